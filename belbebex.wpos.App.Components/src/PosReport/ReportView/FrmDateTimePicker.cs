using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;
using belbebex.wpos.App.Common;

namespace belbebex.wpos.App.Components.PosReport.ReportView
{
    /// <summary>
    /// 报表的日期选择框。选日期后确定：PickTime 为所选日期（开始为 00:00:00，结束为 23:59:59），From 为 null；
    /// 点“今天/本周/本月”：From 为 "day"/"week"/"month"，由调用方算出时间段。
    /// </summary>
    public class FrmDateTimePicker : MetroForm
    {
        private readonly MonthCalendar _calendar;
        private readonly MetroPanel _pnlFrom;
        private int _sign;

        /// <summary>
        /// 所选时间，格式 yyyy-MM-dd HH:mm:ss；打开前设为按钮上的时间时，日历从该日期开始
        /// </summary>
        public string PickTime { get; set; }

        /// <summary>
        /// 所选的时间段（day、week、month），选具体日期时为 null
        /// </summary>
        public string From { get; private set; }

        public FrmDateTimePicker()
        {
            Text = "选择日期";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(260, 340);
            _calendar = new MonthCalendar { Location = new Point(20, 60), MaxSelectionCount = 1 };
            _pnlFrom = new MetroPanel { Location = new Point(20, 240), Size = new Size(220, 36) };
            _pnlFrom.Controls.Add(Button("今天", new Point(0, 4), (s, e) => Choose("day")));
            _pnlFrom.Controls.Add(Button("本周", new Point(75, 4), (s, e) => Choose("week")));
            _pnlFrom.Controls.Add(Button("本月", new Point(150, 4), (s, e) => Choose("month")));
            MetroButton btnOk = Button("确定", new Point(20, 290), (s, e) => Choose(null));
            MetroButton btnCancel = Button("取消", new Point(170, 290), (s, e) => { DialogResult = DialogResult.Cancel; });
            Controls.AddRange(new Control[] { _calendar, _pnlFrom, btnOk, btnCancel });
        }

        /// <summary>
        /// sign 0：选开始日期；1：选结束日期
        /// </summary>
        public void SetInit(int sign)
        {
            _sign = sign;
            DateTime time;
            _calendar.SetDate(DateTime.TryParse(PickTime, out time) ? time.Date : CurrentDateTime.Now.Date);
        }

        /// <summary>
        /// 是否显示“今天/本周/本月”
        /// </summary>
        public void SetVisible(bool visible)
        {
            _pnlFrom.Visible = visible;
        }

        private void Choose(string from)
        {
            From = from;
            DateTime date = _calendar.SelectionStart.Date;
            PickTime = (_sign == 1 ? date.AddDays(1).AddSeconds(-1) : date).ToString("yyyy-MM-dd HH:mm:ss");
            DialogResult = DialogResult.OK;
        }

        private static MetroButton Button(string text, Point location, EventHandler click)
        {
            MetroButton button = new MetroButton { Text = text, Location = location, Size = new Size(70, 28), BackColor = Color.FromArgb(255, 128, 0), ForeColor = Color.White, UseCustomBackColor = true, UseCustomForeColor = true };
            button.Click += click;
            return button;
        }
    }
}
