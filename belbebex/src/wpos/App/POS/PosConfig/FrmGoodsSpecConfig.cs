using System.Windows.Forms;
using belbebex.wpos.App.POS.PosConfig.Controller;
using MetroFramework.Controls;

namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>
    /// Goods specs (flavours) as tiles, added, renamed and deleted through GoodsSpecConfigController.
    /// </summary>
    public class FrmGoodsSpecConfig : FrmConfigPage
    {
        private MetroPanel pnlGoodsSpecs;
        private MetroButton metroBtnNew;
        private MetroButton metroBtnDelBatch;
        private GoodsSpecConfigController _goodsSpecConfigController;

        public FrmGoodsSpecConfig() : base("规格设置")
        {
            metroBtnDelBatch = AddButton("批量删除");
            metroBtnNew = AddButton("新增");
            pnlGoodsSpecs = AddPanel(pnlClient, DockStyle.Fill);
        }

        protected override void CreateController()
        {
            _goodsSpecConfigController = new GoodsSpecConfigController(pnlGoodsSpecs, _posConfigBc, metroBtnNew, metroBtnDelBatch);
        }
    }
}
