using System.Windows.Forms;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosConfig.View;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    /// <summary>
    /// 小票打印设置: the bill plans, the receipt's head, second head and three footer rows, what it prints
    /// (PrintContextConfig), the shift reports (PrintReportConfig) and the number of copies (BillPrintS).
    /// </summary>
    public class FrmBillPrintConfig : PrintPlanConfigForm
    {
        private readonly PrintContextConfig content = new PrintContextConfig();
        private readonly PrintReportConfig reports = new PrintReportConfig();
        private TextBox txtHead, txtSecondHead, txtFirstRow, txtSecondRow, txtThirdRow;
        private NumericUpDown numCount;

        public FrmBillPrintConfig() : base("小票打印设置", 0)
        {
            content.isShowPriceCBox.Visible = false;
        }

        protected override void ShowSettings(PosConfigS config)
        {
            BillPrintS b = config.BillPrint ?? new BillPrintS { PrintCount = 1 };
            txtHead = AddText("单据头：", b.Head);
            txtSecondHead = AddText("副标题：", b.SecondHead);
            txtFirstRow = AddText("页脚第一行：", b.FirstRow);
            txtSecondRow = AddText("页脚第二行：", b.SencondRow);
            txtThirdRow = AddText("页脚第三行：", b.ThirdRow);
            numCount = AddNumber("打印份数：", b.PrintCount, 0, 9);
            settings.Controls.Add(content);
            settings.Controls.Add(reports);
            content.IsPrintHead.Checked = b.IsPrintHead;
            content.IsPrintCode.Checked = b.IsPrintCode;
            content.flaverCBox.Checked = b.IsFlaver;
            content.IsPrintN.Checked = b.Isprintn;
            content.IsFullMemo.Checked = b.IsFullMemo;
            content.IsPrintMember.Checked = b.IsPrintMember;
            content.orderNumCheckBox.Checked = b.PrintOrderNum == 1;
            content.guideCheckBox.Checked = b.PrintGuide == 1;
            reports.IsPrintJiaoBan.Checked = !b.NotPrintJiaoBan;
            reports.IsPrintDetail.Checked = !b.NotPrintJiaoBanDetail;
            reports.IsPrintDetailOrderByClass.Checked = b.IsPrintDetailOrderByClass;
        }

        protected override void ReadSettings(PosConfigS config)
        {
            BillPrintS b = config.BillPrint ?? (config.BillPrint = new BillPrintS());
            b.Head = txtHead.Text;
            b.SecondHead = txtSecondHead.Text;
            b.FirstRow = txtFirstRow.Text;
            b.SencondRow = txtSecondRow.Text;
            b.ThirdRow = txtThirdRow.Text;
            b.PrintCount = (int)numCount.Value;
            b.IsPrintHead = content.IsPrintHead.Checked;
            b.IsPrintCode = content.IsPrintCode.Checked;
            b.IsFlaver = content.flaverCBox.Checked;
            b.Isprintn = content.IsPrintN.Checked;
            b.IsFullMemo = content.IsFullMemo.Checked;
            b.IsPrintMember = content.IsPrintMember.Checked;
            b.PrintOrderNum = content.orderNumCheckBox.Checked ? 1 : 0;
            b.PrintGuide = content.guideCheckBox.Checked ? 1 : 0;
            b.NotPrintJiaoBan = !reports.IsPrintJiaoBan.Checked;
            b.NotPrintJiaoBanDetail = !reports.IsPrintDetail.Checked;
            b.IsPrintDetailOrderByClass = reports.IsPrintDetailOrderByClass.Checked;
        }
    }
}
