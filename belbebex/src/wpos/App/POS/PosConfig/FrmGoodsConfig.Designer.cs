namespace belbebex.wpos.App.POS.PosConfig
{
    partial class FrmGoodsConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlClient = new MetroFramework.Controls.MetroPanel();
            this.pnlGoods = new MetroFramework.Controls.MetroPanel();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.pnlSmall = new MetroFramework.Controls.MetroPanel();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.pnlBig = new MetroFramework.Controls.MetroPanel();
            this.pnlTop = new MetroFramework.Controls.MetroPanel();
            this.metroBtnDelBatch = new MetroFramework.Controls.MetroButton();
            this.labGoods = new MetroFramework.Controls.MetroLabel();
            this.metroPanel4 = new MetroFramework.Controls.MetroPanel();
            this.labSmall = new MetroFramework.Controls.MetroLabel();
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.labBig = new MetroFramework.Controls.MetroLabel();
            this.metroButton3 = new MetroFramework.Controls.MetroButton();
            this.metroButton2 = new MetroFramework.Controls.MetroButton();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.posTopView1 = new belbebex.wpos.App.Components.PosMain.PosTopView();
            this.pnlClient.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.metroPanel4.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.pnlGoods);
            this.pnlClient.Controls.Add(this.metroPanel2);
            this.pnlClient.Controls.Add(this.metroPanel1);
            this.pnlClient.Controls.Add(this.pnlTop);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.HorizontalScrollbarBarColor = true;
            this.pnlClient.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlClient.HorizontalScrollbarSize = 10;
            this.pnlClient.Location = new System.Drawing.Point(0, 55);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Size = new System.Drawing.Size(1024, 713);
            this.pnlClient.TabIndex = 1;
            this.pnlClient.VerticalScrollbarBarColor = true;
            this.pnlClient.VerticalScrollbarHighlightOnWheel = false;
            this.pnlClient.VerticalScrollbarSize = 10;
            // 
            // pnlGoods
            // 
            this.pnlGoods.AutoScroll = true;
            this.pnlGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGoods.HorizontalScrollbar = true;
            this.pnlGoods.HorizontalScrollbarBarColor = true;
            this.pnlGoods.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlGoods.HorizontalScrollbarSize = 10;
            this.pnlGoods.Location = new System.Drawing.Point(370, 50);
            this.pnlGoods.Name = "pnlGoods";
            this.pnlGoods.Size = new System.Drawing.Size(654, 663);
            this.pnlGoods.TabIndex = 5;
            this.pnlGoods.VerticalScrollbar = true;
            this.pnlGoods.VerticalScrollbarBarColor = true;
            this.pnlGoods.VerticalScrollbarHighlightOnWheel = false;
            this.pnlGoods.VerticalScrollbarSize = 10;
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.metroPanel2.Controls.Add(this.pnlSmall);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(185, 50);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.metroPanel2.Size = new System.Drawing.Size(185, 663);
            this.metroPanel2.TabIndex = 7;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // pnlSmall
            // 
            this.pnlSmall.AutoScroll = true;
            this.pnlSmall.BackColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.pnlSmall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSmall.HorizontalScrollbar = true;
            this.pnlSmall.HorizontalScrollbarBarColor = true;
            this.pnlSmall.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlSmall.HorizontalScrollbarSize = 10;
            this.pnlSmall.Location = new System.Drawing.Point(0, 0);
            this.pnlSmall.Name = "pnlSmall";
            this.pnlSmall.Size = new System.Drawing.Size(184, 663);
            this.pnlSmall.TabIndex = 4;
            this.pnlSmall.VerticalScrollbar = true;
            this.pnlSmall.VerticalScrollbarBarColor = true;
            this.pnlSmall.VerticalScrollbarHighlightOnWheel = false;
            this.pnlSmall.VerticalScrollbarSize = 10;
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.metroPanel1.Controls.Add(this.pnlBig);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 50);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.metroPanel1.Size = new System.Drawing.Size(185, 663);
            this.metroPanel1.TabIndex = 6;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // pnlBig
            // 
            this.pnlBig.AutoScroll = true;
            this.pnlBig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBig.HorizontalScrollbar = true;
            this.pnlBig.HorizontalScrollbarBarColor = true;
            this.pnlBig.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlBig.HorizontalScrollbarSize = 10;
            this.pnlBig.Location = new System.Drawing.Point(0, 0);
            this.pnlBig.Name = "pnlBig";
            this.pnlBig.Size = new System.Drawing.Size(184, 663);
            this.pnlBig.Style = MetroFramework.MetroColorStyle.Orange;
            this.pnlBig.TabIndex = 3;
            this.pnlBig.Theme = MetroFramework.MetroThemeStyle.Light;
            this.pnlBig.UseStyleColors = true;
            this.pnlBig.VerticalScrollbar = true;
            this.pnlBig.VerticalScrollbarBarColor = true;
            this.pnlBig.VerticalScrollbarHighlightOnWheel = true;
            this.pnlBig.VerticalScrollbarSize = 10;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Black;
            this.pnlTop.Controls.Add(this.metroBtnDelBatch);
            this.pnlTop.Controls.Add(this.labGoods);
            this.pnlTop.Controls.Add(this.metroPanel4);
            this.pnlTop.Controls.Add(this.metroPanel3);
            this.pnlTop.Controls.Add(this.metroButton3);
            this.pnlTop.Controls.Add(this.metroButton2);
            this.pnlTop.Controls.Add(this.metroButton1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.HorizontalScrollbarBarColor = true;
            this.pnlTop.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlTop.HorizontalScrollbarSize = 10;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(10);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1024, 50);
            this.pnlTop.TabIndex = 2;
            this.pnlTop.VerticalScrollbarBarColor = true;
            this.pnlTop.VerticalScrollbarHighlightOnWheel = false;
            this.pnlTop.VerticalScrollbarSize = 10;
            // 
            // metroBtnDelBatch
            // 
            this.metroBtnDelBatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroBtnDelBatch.BackgroundImageDown = null;
            this.metroBtnDelBatch.BackgroundImageUp = null;
            this.metroBtnDelBatch.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnDelBatch.IsChecked = false;
            this.metroBtnDelBatch.Location = new System.Drawing.Point(914, 9);
            this.metroBtnDelBatch.Name = "metroBtnDelBatch";
            this.metroBtnDelBatch.Size = new System.Drawing.Size(97, 32);
            this.metroBtnDelBatch.TabIndex = 10;
            this.metroBtnDelBatch.Text = "编辑";
            this.metroBtnDelBatch.UseSelectable = true;
            this.metroBtnDelBatch.Visible = false;
            // 
            // labGoods
            // 
            this.labGoods.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.labGoods.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labGoods.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labGoods.ForeColor = System.Drawing.Color.FromArgb(71, 71, 71);
            this.labGoods.Location = new System.Drawing.Point(370, 0);
            this.labGoods.Name = "labGoods";
            this.labGoods.Size = new System.Drawing.Size(654, 50);
            this.labGoods.TabIndex = 7;
            this.labGoods.Text = "商品";
            this.labGoods.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labGoods.UseCustomBackColor = true;
            this.labGoods.UseCustomForeColor = true;
            // 
            // metroPanel4
            // 
            this.metroPanel4.BackColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.metroPanel4.Controls.Add(this.labSmall);
            this.metroPanel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroPanel4.HorizontalScrollbarBarColor = true;
            this.metroPanel4.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel4.HorizontalScrollbarSize = 10;
            this.metroPanel4.Location = new System.Drawing.Point(185, 0);
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.metroPanel4.Size = new System.Drawing.Size(185, 50);
            this.metroPanel4.TabIndex = 9;
            this.metroPanel4.UseCustomBackColor = true;
            this.metroPanel4.VerticalScrollbarBarColor = true;
            this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel4.VerticalScrollbarSize = 10;
            // 
            // labSmall
            // 
            this.labSmall.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.labSmall.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labSmall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labSmall.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labSmall.ForeColor = System.Drawing.Color.FromArgb(71, 71, 71);
            this.labSmall.Location = new System.Drawing.Point(0, 0);
            this.labSmall.Name = "labSmall";
            this.labSmall.Size = new System.Drawing.Size(184, 50);
            this.labSmall.TabIndex = 6;
            this.labSmall.Text = "小类";
            this.labSmall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labSmall.UseCustomBackColor = true;
            this.labSmall.UseCustomForeColor = true;
            // 
            // metroPanel3
            // 
            this.metroPanel3.BackColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.metroPanel3.Controls.Add(this.labBig);
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(0, 0);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.metroPanel3.Size = new System.Drawing.Size(185, 50);
            this.metroPanel3.TabIndex = 8;
            this.metroPanel3.UseCustomBackColor = true;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // labBig
            // 
            this.labBig.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.labBig.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labBig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labBig.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labBig.ForeColor = System.Drawing.Color.FromArgb(71, 71, 71);
            this.labBig.Location = new System.Drawing.Point(0, 0);
            this.labBig.Name = "labBig";
            this.labBig.Size = new System.Drawing.Size(184, 50);
            this.labBig.TabIndex = 5;
            this.labBig.Text = "大类";
            this.labBig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labBig.UseCustomBackColor = true;
            this.labBig.UseCustomForeColor = true;
            // 
            // metroButton3
            // 
            this.metroButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroButton3.BackColor = System.Drawing.Color.FromArgb(237, 177, 177);
            this.metroButton3.BackgroundImageDown = null;
            this.metroButton3.BackgroundImageUp = null;
            this.metroButton3.FontSize = MetroFramework.MetroButtonSize.Large;
            this.metroButton3.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton3.ForeColor = System.Drawing.Color.FromArgb(127, 67, 67);
            this.metroButton3.IsChecked = false;
            this.metroButton3.Location = new System.Drawing.Point(715, 8);
            this.metroButton3.Margin = new System.Windows.Forms.Padding(10);
            this.metroButton3.Name = "metroButton3";
            this.metroButton3.Size = new System.Drawing.Size(90, 34);
            this.metroButton3.TabIndex = 4;
            this.metroButton3.Text = "添加";
            this.metroButton3.UseCustomBackColor = true;
            this.metroButton3.UseCustomForeColor = true;
            this.metroButton3.UseSelectable = true;
            this.metroButton3.Visible = false;
            // 
            // metroButton2
            // 
            this.metroButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroButton2.BackColor = System.Drawing.Color.FromArgb(237, 177, 177);
            this.metroButton2.BackgroundImageDown = null;
            this.metroButton2.BackgroundImageUp = null;
            this.metroButton2.FontSize = MetroFramework.MetroButtonSize.Large;
            this.metroButton2.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton2.ForeColor = System.Drawing.Color.FromArgb(127, 67, 67);
            this.metroButton2.IsChecked = false;
            this.metroButton2.Location = new System.Drawing.Point(815, 8);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(90, 34);
            this.metroButton2.TabIndex = 3;
            this.metroButton2.Text = "删除";
            this.metroButton2.UseCustomBackColor = true;
            this.metroButton2.UseCustomForeColor = true;
            this.metroButton2.UseSelectable = true;
            this.metroButton2.Visible = false;
            // 
            // metroButton1
            // 
            this.metroButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroButton1.BackColor = System.Drawing.Color.FromArgb(237, 177, 177);
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.FontSize = MetroFramework.MetroButtonSize.Large;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton1.ForeColor = System.Drawing.Color.FromArgb(127, 67, 67);
            this.metroButton1.IsChecked = false;
            this.metroButton1.Location = new System.Drawing.Point(915, 8);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(90, 34);
            this.metroButton1.TabIndex = 2;
            this.metroButton1.Text = "编辑";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Visible = false;
            // 
            // posTopView1
            // 
            this.posTopView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.posTopView1.Location = new System.Drawing.Point(0, 0);
            this.posTopView1.Name = "posTopView1";
            this.posTopView1.Size = new System.Drawing.Size(1024, 55);
            this.posTopView1.TabIndex = 0;
            // 
            // FrmGoodsConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(this.pnlClient);
            this.Controls.Add(this.posTopView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmGoodsConfig";
            this.Text = "FrmGoodsConfig";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.pnlClient.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.metroPanel1.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.metroPanel4.ResumeLayout(false);
            this.metroPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private belbebex.wpos.App.Components.PosMain.PosTopView posTopView1;
        private MetroFramework.Controls.MetroPanel pnlClient;
        private MetroFramework.Controls.MetroButton metroButton3;
        private MetroFramework.Controls.MetroButton metroButton2;
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroPanel pnlBig;
        private MetroFramework.Controls.MetroPanel pnlGoods;
        public MetroFramework.Controls.MetroLabel labGoods;
        public MetroFramework.Controls.MetroLabel labBig;
        public MetroFramework.Controls.MetroPanel pnlTop;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        private MetroFramework.Controls.MetroButton metroBtnDelBatch;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        private MetroFramework.Controls.MetroPanel pnlSmall;
        private MetroFramework.Controls.MetroPanel metroPanel4;
        public MetroFramework.Controls.MetroLabel labSmall;
    }
}
