using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using MetroFramework.Controls;
using MetroFramework.Forms;
using Newtonsoft.Json.Linq;

namespace belbebex.wpos.App.Components.PosMember.View
{
    /// <summary>
    /// 会员次卡消费：列出会员的次卡（类型、商品、剩余次数），收银员填本次使用次数后按“使用”，
    /// 经 PosApi.UpdateOrRefundCheckTimesCard（business 1 使用）扣减次数。
    /// </summary>
    public class FrmMemberConsumerCard : MetroForm
    {
        private DataGridView gridCards;
        private MetroButton btnUse;
        private MetroButton btnCancel;
        private JArray _cards;
        private int _vipId;

        public FrmMemberConsumerCard()
        {
            Text = "次卡消费";
            Size = new Size(560, 420);
            StartPosition = FormStartPosition.CenterScreen;
            gridCards = new DataGridView { Location = new Point(20, 60), Size = new Size(520, 280), AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            gridCards.Columns.Add("typeName", "次卡");
            gridCards.Columns.Add("tmGoodsName", "商品");
            gridCards.Columns.Add("tmRemainTimes", "剩余次数");
            gridCards.Columns.Add("selectNum", "本次使用");
            for (int i = 0; i < 3; i++) gridCards.Columns[i].ReadOnly = true;
            btnUse = new MetroButton { Text = "使用", Location = new Point(340, 350), Size = new Size(95, 40) };
            btnCancel = new MetroButton { Text = "取消", Location = new Point(445, 350), Size = new Size(95, 40) };
            btnUse.Click += btnUse_Click;
            btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            Controls.AddRange(new Control[] { gridCards, btnUse, btnCancel });
        }

        /// <summary>载入会员的次卡（listCardAccounts 的 rows），用完的不列出。</summary>
        public void SetInit(JArray cards, int vipId)
        {
            _cards = cards;
            _vipId = vipId;
            gridCards.Rows.Clear();
            foreach (JToken card in cards)
            {
                if (card["tmRemainTimes"].ToString() == "0") continue;
                int row = gridCards.Rows.Add(card["typeName"].ToString(), card["tmGoodsName"].ToString(), card["tmRemainTimes"].ToString(), "0");
                gridCards.Rows[row].Tag = card;
            }
        }

        private void btnUse_Click(object sender, EventArgs e)
        {
            JArray data = new JArray();
            foreach (DataGridViewRow row in gridCards.Rows)
            {
                int selectNum, remain = Convert.ToInt32(row.Cells["tmRemainTimes"].Value);
                if (!int.TryParse(Convert.ToString(row.Cells["selectNum"].Value), out selectNum) || selectNum < 0 || selectNum > remain)
                {
                    ShowMessage("使用次数须在 0 到剩余次数之间！");
                    return;
                }
                if (selectNum > 0)
                {
                    data.Add(new JObject { { "id", ((JToken)row.Tag)["id"] }, { "amounts", selectNum }, { "accountType", 1 } });
                }
            }
            if (data.Count == 0)
            {
                ShowMessage("请填写本次使用次数！");
                return;
            }
            JObject result = PosApi.JsonToJobject(PosApi.UpdateOrRefundCheckTimesCard(data.ToString(Newtonsoft.Json.Formatting.None), "1", ""));
            if ("TRUE".Equals(result["isSuccess"].ToString().ToUpper()))
            {
                ShowMessage("次卡使用成功！");
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                ShowMessage("次卡使用失败：" + (string)result["message"]);
            }
        }

        private void ShowMessage(string text)
        {
            FrmConfirmDialog confirm = new FrmConfirmDialog();
            confirm.SetInit(text, false);
            confirm.ShowDialog();
        }
    }
}
