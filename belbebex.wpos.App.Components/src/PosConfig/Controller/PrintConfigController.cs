using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosConfig.Controller
{
    /// <summary>
    /// 打印方案列表: one button per print plan of the given plan type (0 bill, 1 kitchen, 2 take-food, 3 price tag)
    /// in the panel, then the "新增方案" button (its Tag is a string). A click makes the plan the current
    /// PosPrintPlan and is passed on through Btn0Click with the button.
    /// </summary>
    public class PrintConfigController
    {
        private readonly Panel _panel;
        private readonly int _planType;

        public event Action<object> Btn0Click;

        /// <summary>The chosen plan; an empty plan when the type has none.</summary>
        public PosPrintPlan PosPrintPlan { get; set; }

        public PrintConfigController(Panel panel, int planType)
        {
            _panel = panel;
            _planType = planType;
            InitBillView();
        }

        /// <summary>Lists the plans again (after a plan was added, edited or deleted) and keeps the chosen one if it is still there.</summary>
        public void InitBillView()
        {
            var plans = (CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans ?? new System.Collections.Generic.List<PosPrintPlan>())
                .Where(p => p.plantype == _planType).ToList();
            string chosen = PosPrintPlan == null ? null : PosPrintPlan.localid;
            PosPrintPlan = plans.FirstOrDefault(p => p.localid == chosen) ?? plans.FirstOrDefault() ?? new PosPrintPlan();
            _panel.Controls.Clear();
            int y = 10;
            foreach (var plan in plans)
                AddButton(plan.planname, plan, ref y);
            AddButton("新增方案", "add", ref y);
            Mark();
        }

        private void AddButton(string text, object tag, ref int y)
        {
            var btn = new MetroButton { Text = text, Tag = tag, Location = new Point(10, y), Size = new Size(Math.Max(_panel.Width - 20, 120), 45), UseCustomBackColor = true };
            btn.Click += (s, e) =>
            {
                if (btn.Tag is PosPrintPlan) PosPrintPlan = (PosPrintPlan)btn.Tag;
                Mark();
                if (Btn0Click != null) Btn0Click(btn);
            };
            _panel.Controls.Add(btn);
            y += 55;
        }

        private void Mark()
        {
            foreach (Control c in _panel.Controls)
                c.BackColor = c.Tag == PosPrintPlan ? Color.FromArgb(235, 125, 4) : Color.WhiteSmoke;
        }
    }
}
