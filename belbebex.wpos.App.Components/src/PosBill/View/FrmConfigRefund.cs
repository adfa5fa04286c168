using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosBill.View
{
    /// <summary>
    /// Confirms the refund of a whole bill: shows its number, amount and payments; on confirm the
    /// payments made outside the till (Alipay, WeChat, Hui-pay, member wallet, coupons) are given
    /// back through PosApi. OK means every one of them went back; the caller then books the refund
    /// bill locally.
    /// </summary>
    public class FrmConfigRefund : MetroForm
    {
        private PosSale _sale;
        private List<PosSalePayment> _payments = new List<PosSalePayment>();
        private readonly MetroLabel _labInfo = new MetroLabel { Dock = DockStyle.Fill, TextAlign = ContentAlignment.TopLeft };

        public FrmConfigRefund()
        {
            Text = "退单确认";
            Size = new Size(420, 320);
            StartPosition = FormStartPosition.CenterScreen;
            var btnOk = new MetroButton { Text = "确定退单", Size = new Size(120, 40) };
            var btnCancel = new MetroButton { Text = "取消", Size = new Size(120, 40) };
            btnOk.Click += (s, e) => Refund();
            btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 50, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOk });
            Controls.Add(_labInfo);
            Controls.Add(buttons);
        }

        public void SetInit(PosSale sale)
        {
            _sale = sale;
            _payments = new PosReportBC().GetPosSalePayment(sale.id).FindAll(p => p.paymentcode != "0");
            string text = "账单号：" + sale.salecode + "\n退款金额：" + Convert.ToDecimal(sale.receivedamount - sale.changeamount).ToString("0.00") + "\n";
            foreach (var p in _payments)
                text += "\n" + p.pospaymentname + "：" + p.amount.ToString("0.00");
            _labInfo.Text = text + "\n\n确定要整单退单吗？";
        }

        private void Refund()
        {
            foreach (var p in _payments)
            {
                string result = null;
                string amount = p.amount.ToString("0.00");
                switch (p.paymentcode)
                {
                    case "ZFB": result = PosApi.AlipayRefund(p.outtradeno, p.outtradeno, amount); break;
                    case "WX":
                        string fen = Convert.ToInt32(p.amount * 100).ToString();
                        result = PosApi.wxpayRefund(p.outtradeno, p.outtradeno, fen, fen); break;
                    case "HZF": result = PosApi.HZFRefund(p.outtradeno, amount, p.outtradeno); break;
                    case "HYQB": result = PosApi.VipStoreCorrectForPos(Convert.ToString(p.vipid ?? _sale.vipid), amount, _sale.salecode, _sale.salecode); break;
                    case "YHQ": result = PosApi.backupCard(p.YHQCode); break;
                    default: continue;
                }
                JObject jo = PosApi.JsonToJobject(result);
                if (jo == null || !("SUCCESS".Equals((string)jo["result"]) || "True".Equals((string)jo["isSuccess"])))
                {
                    WXLog.Error("退单退款失败：" + _sale.salecode + " " + p.paymentcode + " " + result);
                    var frm = new FrmConfirmDialog();
                    frm.SetInit(p.pospaymentname + "退款失败", false);
                    frm.ShowDialog();
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
