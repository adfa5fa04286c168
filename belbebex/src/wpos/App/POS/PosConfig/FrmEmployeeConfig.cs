using System.Windows.Forms;
using belbebex.wpos.App.POS.PosConfig.Controller;
using MetroFramework.Controls;

namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>
    /// Employees as tiles, added, edited, deleted and their password reset through
    /// EmployeeConfigController.
    /// </summary>
    public class FrmEmployeeConfig : FrmConfigPage
    {
        private MetroPanel pnlEmployees;
        private MetroButton metroBtnNew;
        private MetroButton metroBtnDelBatch;
        private MetroButton metroBtnResPwd;
        private EmployeeConfigController _employeeConfigController;

        public FrmEmployeeConfig() : base("员工设置")
        {
            metroBtnResPwd = AddButton("重置密码");
            metroBtnDelBatch = AddButton("批量删除");
            metroBtnNew = AddButton("新增");
            pnlEmployees = AddPanel(pnlClient, DockStyle.Fill);
        }

        protected override void CreateController()
        {
            _employeeConfigController = new EmployeeConfigController(pnlEmployees, _posConfigBc, metroBtnNew, metroBtnDelBatch, metroBtnResPwd);
        }
    }
}
