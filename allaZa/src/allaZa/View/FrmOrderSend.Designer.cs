namespace allaZa.View
{
    partial class FrmOrderSend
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOrderSend));
            this.metroLblSenderName = new MetroFramework.Controls.MetroLabel();
            this.metroLblSenderTel = new MetroFramework.Controls.MetroLabel();
            this.metroTbSenderName = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroTbSenderTel = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroBtnCancel = new MetroFramework.Controls.MetroButton();
            this.metroBtnSend = new MetroFramework.Controls.MetroButton();
            this.metroBtnByMT = new MetroFramework.Controls.MetroButton();
            this.metroBtnByMySelf = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // metroLblSenderName
            // 
            this.metroLblSenderName.AutoSize = true;
            this.metroLblSenderName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLblSenderName.FontSize = MetroFramework.MetroLabelSize.Large;
            this.metroLblSenderName.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLblSenderName.Location = new System.Drawing.Point(30, 173);
            this.metroLblSenderName.Name = "metroLblSenderName";
            this.metroLblSenderName.Size = new System.Drawing.Size(132, 27);
            this.metroLblSenderName.TabIndex = 2;
            this.metroLblSenderName.Text = "配送员姓名：";
            // 
            // metroLblSenderTel
            // 
            this.metroLblSenderTel.AutoSize = true;
            this.metroLblSenderTel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLblSenderTel.FontSize = MetroFramework.MetroLabelSize.Large;
            this.metroLblSenderTel.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLblSenderTel.Location = new System.Drawing.Point(30, 232);
            this.metroLblSenderTel.Name = "metroLblSenderTel";
            this.metroLblSenderTel.Size = new System.Drawing.Size(132, 27);
            this.metroLblSenderTel.TabIndex = 3;
            this.metroLblSenderTel.Text = "配送员电话：";
            // 
            // metroTbSenderName
            // 
            this.metroTbSenderName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metroTbSenderName.IsShowBorder = true;
            this.metroTbSenderName.Lines = new string[0];
            this.metroTbSenderName.Location = new System.Drawing.Point(182, 168);
            this.metroTbSenderName.MaxLength = 20;
            this.metroTbSenderName.Name = "metroTbSenderName";
            this.metroTbSenderName.PasswordChar = '\0';
            this.metroTbSenderName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTbSenderName.SelectedText = "";
            this.metroTbSenderName.SelectionLength = 0;
            this.metroTbSenderName.SelectionStart = 0;
            this.metroTbSenderName.Size = new System.Drawing.Size(203, 45);
            this.metroTbSenderName.TabIndex = 5;
            this.metroTbSenderName.UseSelectable = true;
            // 
            // metroTbSenderTel
            // 
            this.metroTbSenderTel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metroTbSenderTel.IsNumonly = true;
            this.metroTbSenderTel.IsShowBorder = true;
            this.metroTbSenderTel.Lines = new string[0];
            this.metroTbSenderTel.Location = new System.Drawing.Point(181, 225);
            this.metroTbSenderTel.MaxLength = 11;
            this.metroTbSenderTel.Name = "metroTbSenderTel";
            this.metroTbSenderTel.PasswordChar = '\0';
            this.metroTbSenderTel.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTbSenderTel.SelectedText = "";
            this.metroTbSenderTel.SelectionLength = 0;
            this.metroTbSenderTel.SelectionStart = 0;
            this.metroTbSenderTel.Size = new System.Drawing.Size(203, 45);
            this.metroTbSenderTel.TabIndex = 6;
            this.metroTbSenderTel.UseSelectable = true;
            // 
            // metroBtnCancel
            // 
            this.metroBtnCancel.BackgroundImage = global::allaZa.Properties.Resources.未选中灰;
            this.metroBtnCancel.BackgroundImageDown = null;
            this.metroBtnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroBtnCancel.BackgroundImageUp = null;
            this.metroBtnCancel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.metroBtnCancel.IsChecked = false;
            this.metroBtnCancel.IsShowBottomLine = false;
            this.metroBtnCancel.Location = new System.Drawing.Point(54, 294);
            this.metroBtnCancel.Name = "metroBtnCancel";
            this.metroBtnCancel.Size = new System.Drawing.Size(145, 54);
            this.metroBtnCancel.TabIndex = 7;
            this.metroBtnCancel.Text = "取消";
            this.metroBtnCancel.UseCustomForeColor = true;
            this.metroBtnCancel.UseSelectable = true;
            // 
            // metroBtnSend
            // 
            this.metroBtnSend.BackgroundImage = global::allaZa.Properties.Resources.Send;
            this.metroBtnSend.BackgroundImageDown = null;
            this.metroBtnSend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroBtnSend.BackgroundImageUp = null;
            this.metroBtnSend.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnSend.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnSend.ForeColor = System.Drawing.Color.White;
            this.metroBtnSend.IsChecked = false;
            this.metroBtnSend.IsShowBottomLine = false;
            this.metroBtnSend.Location = new System.Drawing.Point(239, 294);
            this.metroBtnSend.Name = "metroBtnSend";
            this.metroBtnSend.Size = new System.Drawing.Size(145, 54);
            this.metroBtnSend.TabIndex = 4;
            this.metroBtnSend.Text = "发起配送";
            this.metroBtnSend.UseCustomForeColor = true;
            // 
            // metroBtnByMT
            // 
            this.metroBtnByMT.BackgroundImage = global::allaZa.Properties.Resources.未选中;
            this.metroBtnByMT.BackgroundImageDown = null;
            this.metroBtnByMT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroBtnByMT.BackgroundImageUp = null;
            this.metroBtnByMT.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnByMT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.metroBtnByMT.IsChecked = false;
            this.metroBtnByMT.IsShowBottomLine = false;
            this.metroBtnByMT.Location = new System.Drawing.Point(191, 89);
            this.metroBtnByMT.Name = "metroBtnByMT";
            this.metroBtnByMT.Size = new System.Drawing.Size(117, 59);
            this.metroBtnByMT.TabIndex = 1;
            this.metroBtnByMT.Text = "美团专送";
            this.metroBtnByMT.Theme = MetroFramework.MetroThemeStyle.Custom;
            this.metroBtnByMT.UseCustomForeColor = true;
            this.metroBtnByMT.UseSelectable = true;
            // 
            // metroBtnByMySelf
            // 
            this.metroBtnByMySelf.BackgroundImage = global::allaZa.Properties.Resources.选中;
            this.metroBtnByMySelf.BackgroundImageDown = null;
            this.metroBtnByMySelf.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroBtnByMySelf.BackgroundImageUp = null;
            this.metroBtnByMySelf.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnByMySelf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.metroBtnByMySelf.IsChecked = false;
            this.metroBtnByMySelf.IsShowBottomLine = false;
            this.metroBtnByMySelf.Location = new System.Drawing.Point(37, 89);
            this.metroBtnByMySelf.Name = "metroBtnByMySelf";
            this.metroBtnByMySelf.Size = new System.Drawing.Size(117, 59);
            this.metroBtnByMySelf.TabIndex = 0;
            this.metroBtnByMySelf.Text = "自配送";
            this.metroBtnByMySelf.Theme = MetroFramework.MetroThemeStyle.Custom;
            this.metroBtnByMySelf.UseCustomForeColor = true;
            this.metroBtnByMySelf.UseSelectable = true;
            // 
            // FrmOrderSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 361);
            this.ControlBox = false;
            this.Controls.Add(this.metroBtnCancel);
            this.Controls.Add(this.metroTbSenderTel);
            this.Controls.Add(this.metroTbSenderName);
            this.Controls.Add(this.metroBtnSend);
            this.Controls.Add(this.metroLblSenderTel);
            this.Controls.Add(this.metroLblSenderName);
            this.Controls.Add(this.metroBtnByMT);
            this.Controls.Add(this.metroBtnByMySelf);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Movable = false;
            this.Name = "FrmOrderSend";
            this.ShowIcon = false;
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "订单配送";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmOrderSend_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private MetroFramework.Controls.MetroButton metroBtnByMySelf;
        private MetroFramework.Controls.MetroButton metroBtnByMT;
        private MetroFramework.Controls.MetroLabel metroLblSenderName;
        private MetroFramework.Controls.MetroLabel metroLblSenderTel;
        private MetroFramework.Controls.MetroButton metroBtnSend;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTbSenderName;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTbSenderTel;
        private MetroFramework.Controls.MetroButton metroBtnCancel;
    }
}
