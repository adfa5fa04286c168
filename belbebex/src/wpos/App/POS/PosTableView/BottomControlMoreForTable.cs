using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace belbebex.wpos.App.POS.PosTableView
{
    /// <summary>
    /// The "more" pop-up over the ordering screen's bottom bar (FrmTableGoods): the less used actions,
    /// two to a row. The buttons sit on a panel of the pop-up, so a handler that closes the pop-up
    /// disposes the button's grandparent; leaving the pop-up closes it too.
    /// </summary>
    public class BottomControlMoreForTable : Form
    {
        public MetroButton btnOpenCash, btnDis, btnReshi, btnPointAdjust, btnMemberRefundCard,
            guideButton, btn_supply, btnDirectBill, btnPreFight, btnVipChoose;
        private readonly Panel _panel = new Panel { Dock = DockStyle.Fill, BackColor = Color.FromArgb(64, 64, 64) };

        public BottomControlMoreForTable()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Controls.Add(_panel);
            btnOpenCash = Add("银联");
            btnDis = Add("整单备注");
            btnReshi = Add("数据更新");
            btnPointAdjust = Add("积分调整");
            btnMemberRefundCard = Add("会员退卡");
            guideButton = Add("导购员");
            btn_supply = Add("补录");
            btnDirectBill = Add("会员");
            btnPreFight = Add("预打");
            btnVipChoose = Add("清空");
            ClientSize = new Size(2 * 120, (_panel.Controls.Count + 1) / 2 * 60);
            Deactivate += (s, e) => Close();
        }

        private MetroButton Add(string text)
        {
            int i = _panel.Controls.Count;
            var button = new MetroButton { Text = text, Size = new Size(118, 58), Location = new Point(i % 2 * 120 + 1, i / 2 * 60 + 1) };
            _panel.Controls.Add(button);
            return button;
        }
    }
}
