using System;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// 销售界面底部“更多”弹出的按钮面板：退菜、钱箱、备注、重新获取数据、会员、积分调整、会员退卡、导购员、桌号。
    /// 按钮的父控件是面板，面板的父控件是本窗体 (按钮事件以此关闭弹窗)；失去焦点时也关闭。
    /// </summary>
    public class BottomControlMore : Form
    {
        public MetroButton btntuicai;
        public MetroButton btnOpenCash;
        public MetroButton btnDis;
        public MetroButton btnReshi;
        public MetroButton btnVipChoose;
        public MetroButton btnPointAdjust;
        public MetroButton btnMemberRefundCard;
        public MetroButton guideButton;
        public MetroButton btnDeskNum;
        private TableLayoutPanel pnlButtons;

        public BottomControlMore()
        {
            pnlButtons = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 3, Name = "pnlButtons" };
            for (int i = 0; i < 3; i++)
            {
                pnlButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
                pnlButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 33.3F));
            }
            btntuicai = NewButton("btntuicai", "退菜");
            btnOpenCash = NewButton("btnOpenCash", "银联");
            btnDis = NewButton("btnDis", "备注");
            btnReshi = NewButton("btnReshi", "获取数据");
            btnVipChoose = NewButton("btnVipChoose", "会员");
            btnPointAdjust = NewButton("btnPointAdjust", "积分调整");
            btnMemberRefundCard = NewButton("btnMemberRefundCard", "会员退卡");
            guideButton = NewButton("guideButton", "导购员");
            btnDeskNum = NewButton("btnDeskNum", "桌号");
            Controls.Add(pnlButtons);
            ClientSize = new System.Drawing.Size(360, 300);
            FormBorderStyle = FormBorderStyle.None;
            Name = "BottomControlMore";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Deactivate += (s, e) => Close();
        }

        private MetroButton NewButton(string name, string text)
        {
            MetroButton button = new MetroButton { Name = name, Text = text, Dock = DockStyle.Fill, FontSize = MetroFramework.MetroButtonSize.Tall };
            pnlButtons.Controls.Add(button);
            return button;
        }
    }
}
