using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.UserDefined.Controls;

namespace allaZa.View
{
    partial class FrmOrderMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.orderGridBs = new BindingSource(this.components);
            this.reflushTimer = new Timer(this.components) { Interval = 10000 };
            this.checkWebTimer = new Timer(this.components) { Interval = 1000 };
            this.setTimer = new Timer(this.components) { Interval = 1000 };
            this.metroBtnWjd = Tab("未接单", 20);
            this.metroBtnKps = Tab("可配送", 140);
            this.metroBtnYps = Tab("已配送", 260);
            this.metroBtnWjd.ForeColor = this.metroBtnWjd.BottomLineColor = Color.FromArgb(255, 153, 0);
            this.metroBtnHide = new MetroCircularButton { Name = "metroBtnHide", Text = "—", Location = new Point(550, 10), Size = new Size(36, 36) };
            this.metroTbCode = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox { Name = "metroTbCode", Location = new Point(20, 60), Size = new Size(330, 30) };
            this.metroLblClear = new MetroLabel { Name = "metroLblClear", Text = "清空", Location = new Point(360, 64), Size = new Size(50, 24) };
            this.metroBtnSearch = new MetroFramework.Controls.MetroButton { Name = "metroBtnSearch", Text = "查询", Location = new Point(420, 60), Size = new Size(80, 30) };
            this.btnIsSendOrder = new MetroFramework.Controls.MetroButton { Name = "btnIsSendOrder", Text = "自动接单", Location = new Point(420, 10), Size = new Size(60, 30), BackgroundImageLayout = ImageLayout.Stretch };
            this.metroBtnSetting = new MetroFramework.Controls.MetroButton { Name = "metroBtnSetting", Text = "设置", Location = new Point(490, 10), Size = new Size(50, 30) };
            this.metroGridOrderInfos = new belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid
            {
                Name = "metroGridOrderInfos", Location = new Point(20, 100), Size = new Size(566, 380), AutoGenerateColumns = false, ReadOnly = true,
                AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = Color.White
            };
            this.metroGridOrderInfos.RowTemplate.Height = 40;
            // Column order matters: OrderMainControl reads the order id from cell 1 and hides columns 5 and 6 (the reprint buttons) on the new-order tab.
            this.metroGridOrderInfos.Columns.AddRange(new DataGridViewColumn[] {
                TextColumn("ColRowNo", "序号", 50), TextColumn("ColOrderId", "", 0), TextColumn("ColOrderCode", "订单编号", 150), TextColumn("ColCreateTime", "下单时间", 130), TextColumn("ColStatus", "状态", 90),
                new DataGridViewButtonColumn { Name = "ColRePrintChu", HeaderText = "", Text = "重打厨打", UseColumnTextForButtonValue = true, Width = 70 },
                new DataGridViewButtonColumn { Name = "ColRePrintPeiSong", HeaderText = "", Text = "重打配送", UseColumnTextForButtonValue = true, Width = 70 } });
            this.metroGridOrderInfos.Columns[1].Visible = false;
            this.metroGridOrderInfos.DataSource = this.orderGridBs;
            this.metroLblWeb = new MetroLabel { Name = "metroLblWeb", Text = "云后台不通", Location = new Point(20, 490), Size = new Size(200, 24) };
            this.metroLblTime = new MetroLabel { Name = "metroLblTime", Location = new Point(386, 490), Size = new Size(200, 24), TextAlign = ContentAlignment.MiddleRight };
            this.SuspendLayout();
            this.ClientSize = new Size(606, 524);
            this.Controls.AddRange(new Control[] { metroBtnWjd, metroBtnKps, metroBtnYps, metroBtnHide, metroTbCode, metroLblClear, metroBtnSearch, btnIsSendOrder, metroBtnSetting, metroGridOrderInfos, metroLblWeb, metroLblTime });
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = Color.White;
            this.Name = "FrmOrderMain";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "外卖订单";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private static MetroFramework.Controls.MetroButton Tab(string text, int left)
        {
            return new MetroFramework.Controls.MetroButton { Text = text, Location = new Point(left, 10), Size = new Size(110, 36), IsShowBottomLine = true, BottomLineColor = Color.FromArgb(204, 204, 204), UseCustomForeColor = true };
        }

        private static DataGridViewTextBoxColumn TextColumn(string property, string header, int width)
        {
            return new DataGridViewTextBoxColumn { Name = property, DataPropertyName = property, HeaderText = header, ReadOnly = true, Width = width > 0 ? width : 10 };
        }

        private BindingSource orderGridBs;
        private Timer reflushTimer;
        private Timer checkWebTimer;
        private Timer setTimer;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid metroGridOrderInfos;
        private MetroFramework.Controls.MetroButton metroBtnWjd;
        private MetroFramework.Controls.MetroButton metroBtnKps;
        private MetroFramework.Controls.MetroButton metroBtnYps;
        private MetroCircularButton metroBtnHide;
        private MetroFramework.Controls.MetroButton metroBtnSearch;
        private MetroLabel metroLblClear;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTbCode;
        private MetroLabel metroLblWeb;
        private MetroLabel metroLblTime;
        private MetroFramework.Controls.MetroButton btnIsSendOrder;
        private MetroFramework.Controls.MetroButton metroBtnSetting;
    }
}
