using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace belbebex.wpos.App.Components.PosReport.ReportView
{
    /// <summary>
    /// 报表页顶部：查询条件、开始/结束日期按钮（Name 为 starttime/endtime，Tag 为所选时间）、
    /// 查询、打印、重打、冲正按钮和合计标签；各报表只显示自己用到的部分。
    /// </summary>
    public class TopDateTimeView : UserControl
    {
        public MetroPanel metroPnlSearch;
        public belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTbText;
        public MetroButton metroBtnSearch;
        public belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtnum;
        public MetroButton btnSearch;
        public MetroButton btnCorrect;
        public MetroButton btnRePrint;
        public MetroButton btnPrint;
        public MetroButton starttime;
        public MetroButton endtime;
        public MetroLabel labtotal;

        public TopDateTimeView()
        {
            metroPnlSearch = new MetroPanel { Location = new Point(10, 4), Size = new Size(300, 40), Visible = false };
            metroTbText = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox { Location = new Point(0, 5), Size = new Size(240, 29), PromptText = "输入条件进行检索" };
            metroBtnSearch = Button("metroBtnSearch", "查询", new Point(245, 5), 50);
            metroPnlSearch.Controls.Add(metroTbText);
            metroPnlSearch.Controls.Add(metroBtnSearch);
            txtnum = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox { Name = "txtnum", Location = new Point(10, 9), Size = new Size(180, 29), PromptText = "输入单号", Visible = false };
            btnSearch = Button("btnSearch", "查询", new Point(195, 9), 60);
            btnSearch.Visible = false;
            btnCorrect = Button("btnCorrect", "冲正", new Point(260, 9), 60);
            btnRePrint = Button("btnRePrint", "重打", new Point(325, 9), 60);
            btnPrint = Button("btnPrint", "打印", new Point(390, 9), 60);
            starttime = Button("starttime", CurrentText(), new Point(460, 10), 128);
            starttime.Tag = "0";
            endtime = Button("endtime", CurrentText(), new Point(620, 10), 128);
            endtime.Tag = "1";
            MetroLabel to = new MetroLabel { Text = "至", Location = new Point(594, 10), Size = new Size(24, 28), ForeColor = Color.Gray };
            labtotal = new MetroLabel { Name = "labtotal", Location = new Point(760, 10), Size = new Size(260, 28), ForeColor = Color.Gray };
            Controls.AddRange(new Control[] { metroPnlSearch, txtnum, btnSearch, btnCorrect, btnRePrint, btnPrint, starttime, to, endtime, labtotal });
            BackColor = Color.White;
            Size = new Size(1024, 48);
        }

        private static string CurrentText()
        {
            return belbebex.wpos.App.Common.CurrentDateTime.Now.ToString("yyyy-MM-dd");
        }

        private static MetroButton Button(string name, string text, Point location, int width)
        {
            return new MetroButton { Name = name, Text = text, Location = location, Size = new Size(width, 28), BackColor = Color.FromArgb(255, 128, 0), ForeColor = Color.White, UseCustomBackColor = true, UseCustomForeColor = true };
        }
    }
}
