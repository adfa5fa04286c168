/*
 * Hosts the goods-setup screen. The constructor only builds the designer controls; the caller must
 * then call setpostion, which sizes and centres the form, sets the top bar's title and return
 * button images, makes the return button close the form, and creates the controller that works on
 * the three column panels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.POS.PosConfig.Controller;

namespace belbebex.wpos.App.POS.PosConfig
{
    public partial class FrmGoodsConfig : Form
    {
        private PosConfigBC _posConfigBc;
        private GoodsConfigController _goodsConfigController;

        public FrmGoodsConfig()
        {
            this.InitializeComponent();
        }

        public void setpostion()
        {
            Rectangle rect = new Rectangle();
            rect = Screen.GetBounds(this);

            int screenWidth = rect.Width;
            int screenHeight = rect.Height;

            this.Width = 1024;
            this.Height = 768;

            // Centres the window on its screen, for example a 1920x1080 screen gives Left 448 and
            // Top 156.
            this.Left = (screenWidth - this.Width) / 2;
            this.Top = (screenHeight - this.Height) / 2;

            this.posTopView1.toptitle.Text = "商品设置";
            this.posTopView1.btnReturn.BackgroundImage = belbebex.wpos.App.POS.Properties.Resources.结账返回normal;
            this.posTopView1.btnReturn.BackgroundImageUp = belbebex.wpos.App.POS.Properties.Resources.结账返回normal;
            this.posTopView1.btnReturn.BackgroundImageDown = belbebex.wpos.App.POS.Properties.Resources.结账返回down;
            this.posTopView1.btnReturn.Click += new EventHandler(this.ReturnClick);
            this._posConfigBc = new PosConfigBC();

            // The controller gets the three scrolling panels and their header labels from left to
            // right, plus the hidden edit button.
            _goodsConfigController = new GoodsConfigController(pnlBig, pnlSmall, pnlGoods, _posConfigBc, labBig, labSmall, labGoods, 0, metroBtnDelBatch);
        }

        private void ReturnClick(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
