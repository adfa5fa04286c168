using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosConfig.Controller;
using MetroTextBox = belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    /// <summary>
    /// 商品选择: the category / subcategory / goods picker of a print plan. GoodsConfigPrintController ticks
    /// and unticks entries in PosPrintPlanGoodrs, the caller's own list, so the caller reads the choice
    /// from its list when the dialog closes.
    /// </summary>
    public class FrmGoodsPrintConfig : MetroFramework.Forms.MetroForm
    {
        public List<PosPrintPlanGoodr> PosPrintPlanGoodrs;
        private readonly MetroPanel pnlBig = new MetroPanel { AutoScroll = true }, pnlSmall = new MetroPanel { AutoScroll = true }, pnlGoods = new MetroPanel { AutoScroll = true };
        private readonly MetroLabel labBig = new MetroLabel(), labSmall = new MetroLabel(), labGoods = new MetroLabel();
        private readonly MetroButton btnSearch = new MetroButton { Text = "查询" }, btnOk = new MetroButton { Text = "确定", DialogResult = DialogResult.OK };
        private readonly MetroTextBox textSearch = new MetroTextBox();
        private GoodsConfigPrintController _controller;

        public FrmGoodsPrintConfig()
        {
            Text = "商品选择";
            Controls.AddRange(new Control[] { labBig, labSmall, labGoods, pnlBig, pnlSmall, pnlGoods, textSearch, btnSearch, btnOk });
            Load += (s, e) => _controller = new GoodsConfigPrintController(pnlBig, pnlSmall, pnlGoods, new PosConfigBC(), labBig, labSmall, labGoods, PosPrintPlanGoodrs, btnSearch, textSearch);
        }

        /// <summary>Sizes the picker to the screen (three columns: top categories, subcategories, goods) and centres it.</summary>
        public void setpostion()
        {
            Rectangle screen = Screen.GetBounds(this);
            Size = new Size(System.Math.Min(1024, screen.Width), System.Math.Min(768, screen.Height));
            StartPosition = FormStartPosition.CenterScreen;
            int w = (Width - 40) / 4, h = Height - 170;
            labBig.SetBounds(10, 70, w, 25);
            labSmall.SetBounds(20 + w, 70, w, 25);
            labGoods.SetBounds(30 + 2 * w, 70, 2 * w, 25);
            pnlBig.SetBounds(10, 100, w, h);
            pnlSmall.SetBounds(20 + w, 100, w, h);
            pnlGoods.SetBounds(30 + 2 * w, 100, 2 * w, h);
            textSearch.SetBounds(10, Height - 60, 240, 36);
            btnSearch.SetBounds(260, Height - 60, 100, 36);
            btnOk.SetBounds(Width - 130, Height - 60, 110, 36);
        }
    }
}
