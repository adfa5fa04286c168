using System.Windows.Forms;
using belbebex.wpos.App.POS.PosConfig.Controller;
using MetroFramework.Controls;

namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>
    /// Table settings: the areas in the left column, the tables of the chosen area on the right,
    /// driven by DesksConfigController.
    /// </summary>
    public class FrmDesksConfig : FrmConfigPage
    {
        private MetroPanel pnlArea;
        private MetroPanel pnlTables;
        private MetroLabel labArea = new MetroLabel { Dock = DockStyle.Top, Height = 30 };
        private MetroLabel labTables = new MetroLabel { Dock = DockStyle.Top, Height = 30 };
        private MetroButton metroBtnEdit;
        private DesksConfigController _desksConfigController;

        public FrmDesksConfig() : base("桌台设置")
        {
            metroBtnEdit = AddButton("编辑");
            var pnlLeft = AddPanel(pnlClient, DockStyle.Left, 200);
            pnlLeft.AutoScroll = false;
            pnlArea = AddPanel(pnlLeft, DockStyle.Fill);
            pnlLeft.Controls.Add(labArea);
            pnlTables = AddPanel(pnlClient, DockStyle.Fill);
            pnlClient.Controls.Add(labTables);
            labTables.BringToFront();
            pnlTables.BringToFront();
        }

        protected override void CreateController()
        {
            _desksConfigController = new DesksConfigController(pnlArea, pnlTables, _posConfigBc, labArea, labTables, metroBtnEdit);
        }
    }
}
