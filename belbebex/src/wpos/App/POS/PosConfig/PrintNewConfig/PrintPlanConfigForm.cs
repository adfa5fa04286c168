using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.Controller;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.Properties;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    /// <summary>
    /// What the bill, kitchen and take-food print settings share: the plans of their plan type on the left
    /// (新增方案 and 修改方案 open FrmPrintScheme, 删除方案 deletes), the settings in the middle, and 保存, which
    /// writes them into the POS print configuration (printconfig.pos).
    /// </summary>
    public abstract class PrintPlanConfigForm : Form
    {
        protected readonly PosTopView posTopView1 = new PosTopView { Dock = DockStyle.Top, Height = 55 };
        protected readonly FlowLayoutPanel settings = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Bounds = new Rectangle(240, 70, 740, 560) };
        protected readonly MetroButton btnSave = new MetroButton { Text = "保存", Bounds = new Rectangle(780, 650, 180, 50) };
        private readonly MetroPanel pnlPlans = new MetroPanel { AutoScroll = true, Bounds = new Rectangle(10, 70, 220, 560) };
        private readonly string _title;
        private readonly int _planType;
        private readonly PosConfigBC _posConfigBc = new PosConfigBC();
        private PrintConfigController _printConfigController;

        protected PrintPlanConfigForm(string title, int planType)
        {
            _title = title;
            _planType = planType;
            FormBorderStyle = FormBorderStyle.None;
            ClientSize = new Size(1024, 768);
            BackColor = Color.White;
            var btnEdit = new MetroButton { Text = "修改方案", Bounds = new Rectangle(10, 650, 105, 50) };
            var btnDelete = new MetroButton { Text = "删除方案", Bounds = new Rectangle(125, 650, 105, 50) };
            btnEdit.Click += (s, e) => EditPlan(_printConfigController.PosPrintPlan.localid == null ? null : _printConfigController.PosPrintPlan);
            btnDelete.Click += DeleteClick;
            btnSave.Click += SaveClick;
            Controls.AddRange(new Control[] { pnlPlans, settings, btnEdit, btnDelete, btnSave, posTopView1 });
        }

        public void SetInit()
        {
            posTopView1.toptitle.Text = _title;
            posTopView1.btnReturn.Click += (s, e) => Close();
            posTopView1.btnReturn.BackgroundImage = Resources.结账返回normal;
            posTopView1.btnReturn.BackgroundImageDown = Resources.结账返回down;
            posTopView1.btnReturn.BackgroundImageUp = Resources.结账返回normal;
            _printConfigController = new PrintConfigController(pnlPlans, _planType);
            _printConfigController.Btn0Click += obj => { if (((Control)obj).Tag is string) EditPlan(null); };
            if (CurrUserLogin.CurrReadAllOpt.PosConfig == null) CurrUserLogin.CurrReadAllOpt.PosConfig = new PosConfigS();
            ShowSettings(CurrUserLogin.CurrReadAllOpt.PosConfig);
        }

        /// <summary>Fills the settings controls from the configuration.</summary>
        protected abstract void ShowSettings(PosConfigS config);

        /// <summary>Puts the settings controls' values into the configuration.</summary>
        protected abstract void ReadSettings(PosConfigS config);

        private void EditPlan(PosPrintPlan plan)
        {
            var frm = new FrmPrintScheme(_planType == 1) { Tag = plan };
            frm.SetInit(_planType);
            if (frm.ShowDialog() == DialogResult.OK) _printConfigController.InitBillView();
        }

        private void DeleteClick(object sender, EventArgs e)
        {
            PosPrintPlan plan = _printConfigController.PosPrintPlan;
            if (plan.localid == null) return;
            var confirm = new FrmConfirmDialog();
            confirm.SetInit("是否确认删除当前打印方案？");
            if (confirm.ShowDialog() != DialogResult.OK) return;
            _posConfigBc.DeletePosPrintPlan(plan.localid);
            _posConfigBc.InitPrintPlan();
            _printConfigController.InitBillView();
        }

        private void SaveClick(object sender, EventArgs e)
        {
            ReadSettings(CurrUserLogin.CurrReadAllOpt.PosConfig);
            new FrmLocalPrintConfigController(_posConfigBc).SavePosConfig(PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig));
            var dialog = new FrmConfirmDialog();
            dialog.SetInit("保存成功", false);
            dialog.ShowDialog();
        }

        protected CheckBox AddCheck(string caption, bool value)
        {
            var box = new MetroCheckBox { Text = caption, Checked = value, AutoSize = true, Margin = new Padding(10, 8, 3, 3) };
            settings.Controls.Add(box);
            return box;
        }

        protected TextBox AddText(string caption, string value)
        {
            var row = new FlowLayoutPanel { AutoSize = true };
            row.Controls.Add(new MetroLabel { Text = caption, Width = 140, Margin = new Padding(10, 8, 3, 3) });
            var box = new TextBox { Text = value, Width = 400 };
            row.Controls.Add(box);
            settings.Controls.Add(row);
            return box;
        }

        protected NumericUpDown AddNumber(string caption, int value, int min, int max)
        {
            var row = new FlowLayoutPanel { AutoSize = true };
            row.Controls.Add(new MetroLabel { Text = caption, Width = 140, Margin = new Padding(10, 8, 3, 3) });
            var box = new NumericUpDown { Minimum = min, Maximum = max, Value = Math.Max(min, Math.Min(max, value)), Width = 80 };
            row.Controls.Add(box);
            settings.Controls.Add(row);
            return box;
        }
    }
}
