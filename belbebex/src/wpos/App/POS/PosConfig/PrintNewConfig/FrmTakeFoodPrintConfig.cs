using System.Windows.Forms;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    /// <summary>
    /// 取货联设置: the take-food plans, the slip's head and what it prints, and the number of copies (TakeFoodPrintS).
    /// </summary>
    public class FrmTakeFoodPrintConfig : PrintPlanConfigForm
    {
        private TextBox txtHead;
        private CheckBox chkHead, chkCode;
        private NumericUpDown numCount;

        public FrmTakeFoodPrintConfig() : base("取货联设置", 2)
        {
        }

        protected override void ShowSettings(PosConfigS config)
        {
            TakeFoodPrintS t = config.TakeFood ?? new TakeFoodPrintS { PrintCount = 1 };
            txtHead = AddText("单据头：", t.Head);
            chkHead = AddCheck("打印单据头", t.IsPrintHead);
            chkCode = AddCheck("打印账单号", t.IsPrintCode);
            numCount = AddNumber("打印份数：", t.PrintCount, 0, 9);
        }

        protected override void ReadSettings(PosConfigS config)
        {
            TakeFoodPrintS t = config.TakeFood ?? (config.TakeFood = new TakeFoodPrintS());
            t.Head = txtHead.Text;
            t.IsPrintHead = chkHead.Checked;
            t.IsPrintCode = chkCode.Checked;
            t.PrintCount = (int)numCount.Value;
        }
    }
}
