/*
 * Sizes a 1024x768 control holding big-category, small-category and goods columns under a header,
 * centers it on its screen, and passes those panels and labels to a new GoodsConfigController.
 */
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Forms;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.POS.PosConfig.Controller;

namespace belbebex.wpos.App.POS.PosStack
{
    public partial class FrmOutOfStock : System.Windows.Forms.UserControl
    {
       
        /// <summary>
        /// Null until setpostion runs.
        /// </summary>
        private PosConfigBC _posConfigBc;
 
       
        private GoodsConfigController _goodsConfigController;
       
        public FrmOutOfStock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Centering uses the screen holding this control: on a 1920x1080 screen, Left =
        /// (1920-1024)/2 = 448 and Top = (1080-768)/2 = 156.
        /// </summary>
        public void setpostion()
        {
            Rectangle rect = new Rectangle();
            rect = Screen.GetBounds(this);
            int width = rect.Width;
            int height = rect.Height;
            this.Width = 1024;
            this.Height = 768;

            this.Left = (width - Width) / 2;
            this.Top = (height - Height) / 2;

            _posConfigBc = new PosConfigBC();

            // Keeps the goods header as wide as the goods column.
            labGoods.Width = pnlGoods.Width;
            
            _goodsConfigController = new GoodsConfigController(pnlBig, pnlSmall, pnlGoods, _posConfigBc, labBig,
                                                                   labSmall, labGoods, 1,null);
        }
        
        private void ReturnClick(object sender, System.EventArgs e)
        {
       
            
        }
    }
}
