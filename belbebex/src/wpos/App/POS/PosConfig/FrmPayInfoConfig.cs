using System.Windows.Forms;
using belbebex.wpos.App.POS.PosConfig.Controller;
using MetroFramework.Controls;

namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>
    /// Payment methods as tiles, added, edited and deleted through PayInfoConfigController; the
    /// timer the controller starts after a change redraws the tiles.
    /// </summary>
    public class FrmPayInfoConfig : FrmConfigPage
    {
        private MetroPanel pnlPayInfo;
        private MetroButton metroBtnNew;
        private MetroButton metroBtnDelBatch;
        private Timer timer1 = new Timer { Interval = 1000 };
        private PayInfoConfigController _payInfoConfigController;

        public FrmPayInfoConfig() : base("支付方式设置")
        {
            metroBtnDelBatch = AddButton("批量删除");
            metroBtnNew = AddButton("新增");
            pnlPayInfo = AddPanel(pnlClient, DockStyle.Fill);
            timer1.Tick += (s, e) =>
            {
                timer1.Enabled = false;
                _payInfoConfigController.InitBtnbody();
            };
        }

        protected override void CreateController()
        {
            _payInfoConfigController = new PayInfoConfigController(pnlPayInfo, metroBtnNew, metroBtnDelBatch, _posConfigBc, timer1);
            _payInfoConfigController.InitBtnbody();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer1.Dispose();
            base.Dispose(disposing);
        }
    }
}
