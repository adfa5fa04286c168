namespace belbebex.wpos.App.POS.PosConfig.CardManager
{
    partial class FrmCardManager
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
            this.MotherCard = new MetroFramework.Controls.MetroButton();
            this.Authorization = new MetroFramework.Controls.MetroButton();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.posTopView1 = new belbebex.wpos.App.Components.PosMain.PosTopView();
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
            this.tableLayoutPanel1.Controls.Add(this.MotherCard, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Authorization, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroButton1, 2, 0);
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
            // MotherCard
            // 
            this.MotherCard.BackColor = System.Drawing.Color.FromArgb(67, 195, 235);
            this.MotherCard.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.类别折扣设置;
            this.MotherCard.BackgroundImageDown = null;
            this.MotherCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.MotherCard.BackgroundImageUp = null;
            this.MotherCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MotherCard.FontSize = MetroFramework.MetroButtonSize.ExtraLarge;
            this.MotherCard.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.MotherCard.ForeColor = System.Drawing.Color.White;
            this.MotherCard.IsChecked = false;
            this.MotherCard.Location = new System.Drawing.Point(33, 53);
            this.MotherCard.Margin = new System.Windows.Forms.Padding(8);
            this.MotherCard.Name = "MotherCard";
            this.MotherCard.Size = new System.Drawing.Size(227, 168);
            this.MotherCard.TabIndex = 0;
            this.MotherCard.Text = "\r\n\r\n\r\n\r\n母卡初始化";
            this.MotherCard.UseCustomBackColor = true;
            this.MotherCard.UseCustomForeColor = true;
            this.MotherCard.Click += new System.EventHandler(this.MotherCard_Click);
            // 
            // Authorization
            // 
            this.Authorization.BackColor = System.Drawing.Color.FromArgb(146, 208, 80);
            this.Authorization.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.会员等级;
            this.Authorization.BackgroundImageDown = null;
            this.Authorization.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Authorization.BackgroundImageUp = null;
            this.Authorization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Authorization.FontSize = MetroFramework.MetroButtonSize.ExtraLarge;
            this.Authorization.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.Authorization.ForeColor = System.Drawing.Color.White;
            this.Authorization.IsChecked = false;
            this.Authorization.Location = new System.Drawing.Point(276, 53);
            this.Authorization.Margin = new System.Windows.Forms.Padding(8);
            this.Authorization.Name = "Authorization";
            this.Authorization.Size = new System.Drawing.Size(227, 168);
            this.Authorization.TabIndex = 2;
            this.Authorization.Text = "\r\n\r\n\r\n\r\n授权卡开卡";
            this.Authorization.UseCustomBackColor = true;
            this.Authorization.UseCustomForeColor = true;
            this.Authorization.Click += new System.EventHandler(this.Authorization_Click);
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.Color.FromArgb(146, 208, 80);
            this.metroButton1.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.会员等级;
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton1.FontSize = MetroFramework.MetroButtonSize.ExtraLarge;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.IsChecked = false;
            this.metroButton1.Location = new System.Drawing.Point(519, 53);
            this.metroButton1.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(227, 168);
            this.metroButton1.TabIndex = 3;
            this.metroButton1.Text = "\r\n\r\n\r\n\r\n卡注销";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // posTopView1
            // 
            this.posTopView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.posTopView1.Location = new System.Drawing.Point(0, 0);
            this.posTopView1.Name = "posTopView1";
            this.posTopView1.Size = new System.Drawing.Size(1024, 55);
            this.posTopView1.TabIndex = 0;
            // 
            // FrmCardManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.posTopView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmCardManager";
            this.Text = "FrmPrintConfig";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private belbebex.wpos.App.Components.PosMain.PosTopView posTopView1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MetroFramework.Controls.MetroButton MotherCard;
        private MetroFramework.Controls.MetroButton Authorization;
        private MetroFramework.Controls.MetroButton metroButton1;
    }
}
