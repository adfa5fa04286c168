namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    partial class FrmPrintConfigNew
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.localPrintConfig = new MetroFramework.Controls.MetroButton();
            this.ltpPrintConfig = new MetroFramework.Controls.MetroButton();
            this.webPrintConfig = new MetroFramework.Controls.MetroButton();
            this.comPrintConfig = new MetroFramework.Controls.MetroButton();
            this.posTopView1 = new belbebex.wpos.App.Components.PosMain.PosTopView();
            this.priceTagPrint = new MetroFramework.Controls.MetroButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.priceTagPrint, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.localPrintConfig, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ltpPrintConfig, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.webPrintConfig, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.comPrintConfig, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 55);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(25, 45, 25, 45);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1024, 713);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // localPrintConfig
            // 
            this.localPrintConfig.BackColor = System.Drawing.Color.FromArgb(67, 195, 235);
            this.localPrintConfig.BackgroundImageDown = null;
            this.localPrintConfig.BackgroundImageUp = null;
            this.localPrintConfig.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.localPrintConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localPrintConfig.FontSize = MetroFramework.MetroButtonSize.Large;
            this.localPrintConfig.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.localPrintConfig.ForeColor = System.Drawing.Color.White;
            this.localPrintConfig.IsChecked = false;
            this.localPrintConfig.IsShowBottomLine = false;
            this.localPrintConfig.Location = new System.Drawing.Point(33, 53);
            this.localPrintConfig.Margin = new System.Windows.Forms.Padding(8);
            this.localPrintConfig.Name = "localPrintConfig";
            this.localPrintConfig.Size = new System.Drawing.Size(227, 168);
            this.localPrintConfig.TabIndex = 0;
            this.localPrintConfig.Text = "账单设置";
            this.localPrintConfig.UseCustomBackColor = true;
            this.localPrintConfig.UseCustomForeColor = true;
            this.localPrintConfig.Click += new System.EventHandler(this.localPrintConfig_Click);
            // 
            // ltpPrintConfig
            // 
            this.ltpPrintConfig.BackColor = System.Drawing.Color.FromArgb(54, 183, 111);
            this.ltpPrintConfig.BackgroundImageDown = null;
            this.ltpPrintConfig.BackgroundImageUp = null;
            this.ltpPrintConfig.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.ltpPrintConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ltpPrintConfig.FontSize = MetroFramework.MetroButtonSize.Large;
            this.ltpPrintConfig.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.ltpPrintConfig.ForeColor = System.Drawing.Color.White;
            this.ltpPrintConfig.IsChecked = false;
            this.ltpPrintConfig.IsShowBottomLine = false;
            this.ltpPrintConfig.Location = new System.Drawing.Point(762, 53);
            this.ltpPrintConfig.Margin = new System.Windows.Forms.Padding(8);
            this.ltpPrintConfig.Name = "ltpPrintConfig";
            this.ltpPrintConfig.Size = new System.Drawing.Size(229, 168);
            this.ltpPrintConfig.TabIndex = 4;
            this.ltpPrintConfig.Text = "打印机设置";
            this.ltpPrintConfig.UseCustomBackColor = true;
            this.ltpPrintConfig.UseCustomForeColor = true;
            this.ltpPrintConfig.UseSelectable = true;
            this.ltpPrintConfig.Click += new System.EventHandler(this.ltpPrintConfig_Click);
            // 
            // webPrintConfig
            // 
            this.webPrintConfig.BackColor = System.Drawing.Color.FromArgb(146, 208, 80);
            this.webPrintConfig.BackgroundImageDown = null;
            this.webPrintConfig.BackgroundImageUp = null;
            this.webPrintConfig.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.webPrintConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webPrintConfig.FontSize = MetroFramework.MetroButtonSize.Large;
            this.webPrintConfig.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.webPrintConfig.ForeColor = System.Drawing.Color.White;
            this.webPrintConfig.IsChecked = false;
            this.webPrintConfig.IsShowBottomLine = false;
            this.webPrintConfig.Location = new System.Drawing.Point(519, 53);
            this.webPrintConfig.Margin = new System.Windows.Forms.Padding(8);
            this.webPrintConfig.Name = "webPrintConfig";
            this.webPrintConfig.Size = new System.Drawing.Size(227, 168);
            this.webPrintConfig.TabIndex = 1;
            this.webPrintConfig.Text = "清单设置";
            this.webPrintConfig.UseCustomBackColor = true;
            this.webPrintConfig.UseCustomForeColor = true;
            this.webPrintConfig.Click += new System.EventHandler(this.webPrintConfig_Click);
            // 
            // comPrintConfig
            // 
            this.comPrintConfig.BackColor = System.Drawing.Color.FromArgb(244, 134, 123);
            this.comPrintConfig.BackgroundImageDown = null;
            this.comPrintConfig.BackgroundImageUp = null;
            this.comPrintConfig.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.comPrintConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comPrintConfig.FontSize = MetroFramework.MetroButtonSize.Large;
            this.comPrintConfig.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.comPrintConfig.ForeColor = System.Drawing.Color.White;
            this.comPrintConfig.IsChecked = false;
            this.comPrintConfig.IsShowBottomLine = false;
            this.comPrintConfig.Location = new System.Drawing.Point(276, 53);
            this.comPrintConfig.Margin = new System.Windows.Forms.Padding(8);
            this.comPrintConfig.Name = "comPrintConfig";
            this.comPrintConfig.Size = new System.Drawing.Size(227, 168);
            this.comPrintConfig.TabIndex = 2;
            this.comPrintConfig.Text = "厨打单设置";
            this.comPrintConfig.UseCustomBackColor = true;
            this.comPrintConfig.UseCustomForeColor = true;
            this.comPrintConfig.Click += new System.EventHandler(this.comPrintConfig_Click);
            // 
            // posTopView1
            // 
            this.posTopView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.posTopView1.Location = new System.Drawing.Point(0, 0);
            this.posTopView1.Name = "posTopView1";
            this.posTopView1.Size = new System.Drawing.Size(1024, 55);
            this.posTopView1.TabIndex = 0;
            // 
            // priceTagPrint
            // 
            this.priceTagPrint.BackColor = System.Drawing.Color.FromArgb(179, 162, 199);
            this.priceTagPrint.BackgroundImageDown = null;
            this.priceTagPrint.BackgroundImageUp = null;
            this.priceTagPrint.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.priceTagPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceTagPrint.FontSize = MetroFramework.MetroButtonSize.Large;
            this.priceTagPrint.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.priceTagPrint.ForeColor = System.Drawing.Color.White;
            this.priceTagPrint.IsChecked = false;
            this.priceTagPrint.IsShowBottomLine = false;
            this.priceTagPrint.Location = new System.Drawing.Point(33, 237);
            this.priceTagPrint.Margin = new System.Windows.Forms.Padding(8);
            this.priceTagPrint.Name = "priceTagPrint";
            this.priceTagPrint.Size = new System.Drawing.Size(227, 168);
            this.priceTagPrint.TabIndex = 8;
            this.priceTagPrint.Text = "标价签打印";
            this.priceTagPrint.UseCustomBackColor = true;
            this.priceTagPrint.UseCustomForeColor = true;
            this.priceTagPrint.Click += new System.EventHandler(this.priceTagPrint_Click);
            // 
            // FrmPrintConfigNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.posTopView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmPrintConfigNew";
            this.Text = "FrmPrintConfig";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private belbebex.wpos.App.Components.PosMain.PosTopView posTopView1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MetroFramework.Controls.MetroButton localPrintConfig;
        private MetroFramework.Controls.MetroButton comPrintConfig;
        private MetroFramework.Controls.MetroButton webPrintConfig;
        private MetroFramework.Controls.MetroButton ltpPrintConfig;
        private MetroFramework.Controls.MetroButton priceTagPrint;
    }
}
