namespace allaZa.View
{
    partial class FrmRefusalOrder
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRefusalOrder));
            this.metroLblCreateTime = new MetroFramework.Controls.MetroLabel();
            this.metroLblCustomerName = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLblCustomerTel = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroButton2 = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // metroLblCreateTime
            // 
            this.metroLblCreateTime.AutoSize = true;
            this.metroLblCreateTime.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLblCreateTime.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLblCreateTime.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLblCreateTime.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLblCreateTime.Location = new System.Drawing.Point(155, 168);
            this.metroLblCreateTime.Name = "metroLblCreateTime";
            this.metroLblCreateTime.Size = new System.Drawing.Size(94, 21);
            this.metroLblCreateTime.TabIndex = 10;
            this.metroLblCreateTime.Text = "上午15：37";
            this.metroLblCreateTime.UseCustomForeColor = true;
            // 
            // metroLblCustomerName
            // 
            this.metroLblCustomerName.AutoSize = true;
            this.metroLblCustomerName.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLblCustomerName.FontSize = MetroFramework.MetroLabelSize.ExtraTall;
            this.metroLblCustomerName.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLblCustomerName.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLblCustomerName.Location = new System.Drawing.Point(155, 80);
            this.metroLblCustomerName.Name = "metroLblCustomerName";
            this.metroLblCustomerName.Size = new System.Drawing.Size(72, 27);
            this.metroLblCustomerName.TabIndex = 9;
            this.metroLblCustomerName.Text = "诸葛亮";
            this.metroLblCustomerName.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.ExtraTall;
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLabel2.Location = new System.Drawing.Point(37, 162);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(112, 27);
            this.metroLabel2.TabIndex = 8;
            this.metroLabel2.Text = "下单时间：";
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.ExtraTall;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLabel1.Location = new System.Drawing.Point(37, 80);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(112, 27);
            this.metroLabel1.TabIndex = 7;
            this.metroLabel1.Text = "顾客姓名：";
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // metroLblCustomerTel
            // 
            this.metroLblCustomerTel.AutoSize = true;
            this.metroLblCustomerTel.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLblCustomerTel.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLblCustomerTel.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLblCustomerTel.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLblCustomerTel.Location = new System.Drawing.Point(155, 126);
            this.metroLblCustomerTel.Name = "metroLblCustomerTel";
            this.metroLblCustomerTel.Size = new System.Drawing.Size(109, 21);
            this.metroLblCustomerTel.TabIndex = 12;
            this.metroLblCustomerTel.Text = "13800000000";
            this.metroLblCustomerTel.UseCustomForeColor = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.ExtraTall;
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.metroLabel4.Location = new System.Drawing.Point(37, 120);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(112, 27);
            this.metroLabel4.TabIndex = 11;
            this.metroLabel4.Text = "顾客电话：";
            this.metroLabel4.UseCustomForeColor = true;
            // 
            // metroButton2
            // 
            this.metroButton2.BackgroundImage = allaZa.Properties.Resources.未选中;
            this.metroButton2.BackgroundImageDown = null;
            this.metroButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton2.BackgroundImageUp = null;
            this.metroButton2.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton2.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton2.IsChecked = false;
            this.metroButton2.IsShowBottomLine = false;
            this.metroButton2.Location = new System.Drawing.Point(195, 231);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(154, 43);
            this.metroButton2.TabIndex = 13;
            this.metroButton2.Text = "关闭";
            this.metroButton2.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.metroButton2.UseCustomBackColor = true;
            this.metroButton2.UseCustomForeColor = true;
            this.metroButton2.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // FrmRefusalOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 288);
            this.ControlBox = false;
            this.Controls.Add(this.metroButton2);
            this.Controls.Add(this.metroLblCustomerTel);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metroLblCreateTime);
            this.Controls.Add(this.metroLblCustomerName);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Movable = false;
            this.Name = "FrmRefusalOrder";
            this.ShowIcon = false;
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "超时拒绝";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmRefusalOrder_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroFramework.Controls.MetroLabel metroLblCreateTime;
        private MetroFramework.Controls.MetroLabel metroLblCustomerName;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLblCustomerTel;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroButton metroButton2;
    }
}
