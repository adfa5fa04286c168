using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosConfig.View;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    /// <summary>
    /// 厨打设置: the kitchen plans (each with its dishes), the ticket's font sizes, whole-order or per-dish
    /// printing and summed quantities (DocFontSize), what it prints and the number of copies (ChudaPrintS).
    /// </summary>
    public class FrmChuDaPrintConfig : PrintPlanConfigForm
    {
        private readonly DocFontSize sizes = new DocFontSize();
        private CheckBox chkHead, chkCode, chkPrice;
        private NumericUpDown numCount;
        private int _printType;
        private bool _isNumSum;

        public FrmChuDaPrintConfig() : base("厨打设置", 1)
        {
            sizes.PrintAll.Click += (s, e) => { _printType = 1; Mark(); };
            sizes.PrintSingle.Click += (s, e) => { _printType = 0; Mark(); };
            sizes.btnNumberSum.Click += (s, e) => { _isNumSum = true; Mark(); };
            sizes.btnNumberNoSum.Click += (s, e) => { _isNumSum = false; Mark(); };
        }

        private void Mark()
        {
            sizes.PrintAll.BackColor = _printType == 1 ? Color.FromArgb(235, 125, 4) : Color.WhiteSmoke;
            sizes.PrintSingle.BackColor = _printType == 0 ? Color.FromArgb(235, 125, 4) : Color.WhiteSmoke;
            sizes.btnNumberSum.BackColor = _isNumSum ? Color.FromArgb(235, 125, 4) : Color.WhiteSmoke;
            sizes.btnNumberNoSum.BackColor = !_isNumSum ? Color.FromArgb(235, 125, 4) : Color.WhiteSmoke;
        }

        protected override void ShowSettings(PosConfigS config)
        {
            ChudaPrintS c = config.ChudaPrint ?? new ChudaPrintS { PrintCount = 1, HeadFontSize = 1, DetailFontSize = 1, SqecFontSize = 1 };
            chkHead = AddCheck("单据头", c.IsPrintHead);
            chkCode = AddCheck("账单号", c.IsPrintCode);
            chkPrice = AddCheck("价格", c.isShowPriceCBox);
            numCount = AddNumber("打印份数：", c.PrintCount, 0, 9);
            settings.Controls.Add(sizes);
            sizes.labHeadSize.Text = c.HeadFontSize.ToString();
            sizes.labDetailSize.Text = c.DetailFontSize.ToString();
            sizes.labSpecSize.Text = c.SqecFontSize.ToString();
            _printType = c.PrintType;
            _isNumSum = c.isNumSum;
            Mark();
        }

        protected override void ReadSettings(PosConfigS config)
        {
            ChudaPrintS c = config.ChudaPrint ?? (config.ChudaPrint = new ChudaPrintS());
            c.IsPrintHead = chkHead.Checked;
            c.IsPrintCode = chkCode.Checked;
            c.isShowPriceCBox = chkPrice.Checked;
            c.PrintCount = (int)numCount.Value;
            c.HeadFontSize = int.Parse(sizes.labHeadSize.Text);
            c.DetailFontSize = int.Parse(sizes.labDetailSize.Text);
            c.SqecFontSize = int.Parse(sizes.labSpecSize.Text);
            c.PrintType = _printType;
            c.isNumSum = _isNumSum;
        }
    }
}
