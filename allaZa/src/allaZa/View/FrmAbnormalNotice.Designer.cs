using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.UserDefined.Controls;

namespace allaZa.View
{
    partial class FrmAbnormalNotice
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
            this.detailInfoBs = new BindingSource(this.components);
            this.metroLblTitle = new MetroLabel { Text = "配送取消", Location = new Point(14, 12), Size = new Size(290, 30), TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.FromArgb(255, 137, 1) };
            this.metroLblOrderCode = new MetroLabel { Name = "metroLblOrderCode", Location = new Point(14, 48), Size = new Size(180, 24) };
            this.metroLblCreateDate = new MetroLabel { Name = "metroLblCreateDate", Location = new Point(200, 48), Size = new Size(104, 24) };
            this.metroLblPhone = new MetroLabel { Name = "metroLblPhone", Location = new Point(14, 76), Size = new Size(180, 24) };
            this.metroLblServiceDate = new MetroLabel { Name = "metroLblServiceDate", Location = new Point(200, 76), Size = new Size(104, 24) };
            this.metroGridDetailInfos = DetailGrid(this.detailInfoBs, new Point(14, 106), new Size(290, 200));
            this.metroBtnReject = new MetroFramework.Controls.MetroButton { Name = "metroBtnReject", Text = "取消订单", Location = new Point(14, 318), Size = new Size(126, 45) };
            this.metroBtnReceive = new MetroFramework.Controls.MetroButton { Name = "metroBtnReceive", Text = "自配送", Location = new Point(178, 318), Size = new Size(126, 45) };
            this.SuspendLayout();
            this.ClientSize = new Size(318, 376);
            this.Controls.AddRange(new Control[] { metroLblTitle, metroLblOrderCode, metroLblCreateDate, metroLblPhone, metroLblServiceDate, metroGridDetailInfos, metroBtnReject, metroBtnReceive });
            this.BackColor = Color.White;
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "FrmAbnormalNotice";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "配送异常";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        /// <summary>The order lines grid of the notices (name and quantity of DetailInfoNoticeGridClass rows).</summary>
        internal static MetroGrid DetailGrid(BindingSource source, Point location, Size size)
        {
            MetroGrid grid = new MetroGrid { Name = "metroGridDetailInfos", Location = location, Size = size, AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false,
                RowHeadersVisible = false, ColumnHeadersVisible = false, BackgroundColor = Color.White, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            grid.RowTemplate.Height = 40;
            foreach (string property in new[] { "ColRowNo", "ColOrderId", "ColDetailName", "ColQty" })
                grid.Columns.Add(new DataGridViewTextBoxColumn { Name = property, DataPropertyName = property, ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, Visible = property == "ColDetailName" || property == "ColQty" });
            grid.DataSource = source;
            return grid;
        }

        private BindingSource detailInfoBs;
        private MetroLabel metroLblTitle;
        private MetroLabel metroLblCreateDate;
        private MetroLabel metroLblServiceDate;
        private MetroLabel metroLblOrderCode;
        private MetroLabel metroLblPhone;
        private MetroGrid metroGridDetailInfos;
        private MetroFramework.Controls.MetroButton metroBtnReceive;
        private MetroFramework.Controls.MetroButton metroBtnReject;
    }
}
