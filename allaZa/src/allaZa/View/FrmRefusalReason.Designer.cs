namespace allaZa.View
{
    partial class FrmRefusalReason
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRefusalReason));
            this.metroBtnCommit = new MetroFramework.Controls.MetroButton();
            this.refundReasonComboBox = new MetroFramework.Controls.MetroComboBox();
            this.metroTbReason = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroBtnClose = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // metroBtnCommit
            // 
            this.metroBtnCommit.BackgroundImage = allaZa.Properties.Resources.Send;
            this.metroBtnCommit.BackgroundImageDown = null;
            this.metroBtnCommit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroBtnCommit.BackgroundImageUp = null;
            this.metroBtnCommit.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroBtnCommit.ForeColor = System.Drawing.Color.White;
            this.metroBtnCommit.IsChecked = false;
            this.metroBtnCommit.IsShowBottomLine = false;
            this.metroBtnCommit.Location = new System.Drawing.Point(224, 217);
            this.metroBtnCommit.Name = "metroBtnCommit";
            this.metroBtnCommit.Size = new System.Drawing.Size(126, 44);
            this.metroBtnCommit.TabIndex = 8;
            this.metroBtnCommit.Text = "提交";
            this.metroBtnCommit.UseCustomBackColor = true;
            this.metroBtnCommit.UseCustomForeColor = true;
            this.metroBtnCommit.Click += new System.EventHandler(this.metroBtnCommit_Click);
            // 
            // refundReasonComboBox
            // 
            this.refundReasonComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.refundReasonComboBox.FormattingEnabled = true;
            this.refundReasonComboBox.ItemHeight = 24;
            this.refundReasonComboBox.Items.AddRange(new object[] {
            "无前缀",
            "自定义前缀"});
            this.refundReasonComboBox.Location = new System.Drawing.Point(72, 221);
            this.refundReasonComboBox.Name = "refundReasonComboBox";
            this.refundReasonComboBox.Size = new System.Drawing.Size(295, 30);
            this.refundReasonComboBox.TabIndex = 51;
            this.refundReasonComboBox.UseSelectable = true;
            this.refundReasonComboBox.Visible = false;
            // 
            // metroTbReason
            // 
            this.metroTbReason.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metroTbReason.IsShowBorder = true;
            this.metroTbReason.Lines = new string[0];
            this.metroTbReason.Location = new System.Drawing.Point(23, 80);
            this.metroTbReason.MaxLength = 20;
            this.metroTbReason.Multiline = true;
            this.metroTbReason.Name = "metroTbReason";
            this.metroTbReason.PasswordChar = '\0';
            this.metroTbReason.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTbReason.SelectedText = "";
            this.metroTbReason.SelectionLength = 0;
            this.metroTbReason.SelectionStart = 0;
            this.metroTbReason.Size = new System.Drawing.Size(344, 109);
            this.metroTbReason.TabIndex = 52;
            this.metroTbReason.UseSelectable = true;
            // 
            // metroBtnClose
            // 
            this.metroBtnClose.BackgroundImage = allaZa.Properties.Resources.未选中;
            this.metroBtnClose.BackgroundImageDown = null;
            this.metroBtnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroBtnClose.BackgroundImageUp = null;
            this.metroBtnClose.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroBtnClose.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroBtnClose.IsChecked = false;
            this.metroBtnClose.IsShowBottomLine = false;
            this.metroBtnClose.Location = new System.Drawing.Point(47, 217);
            this.metroBtnClose.Name = "metroBtnClose";
            this.metroBtnClose.Size = new System.Drawing.Size(122, 43);
            this.metroBtnClose.TabIndex = 53;
            this.metroBtnClose.Text = "关闭";
            this.metroBtnClose.Theme = MetroFramework.MetroThemeStyle.Custom;
            this.metroBtnClose.UseCustomBackColor = true;
            this.metroBtnClose.UseCustomForeColor = true;
            this.metroBtnClose.UseSelectable = true;
            this.metroBtnClose.Click += new System.EventHandler(this.metroBtnClose_Click);
            // 
            // FrmRefusalReason
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 284);
            this.ControlBox = false;
            this.Controls.Add(this.metroBtnClose);
            this.Controls.Add(this.metroBtnCommit);
            this.Controls.Add(this.metroTbReason);
            this.Controls.Add(this.refundReasonComboBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRefusalReason";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "拒绝原因";
            this.Load += new System.EventHandler(this.FrmRefusalReason_Load);
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroButton metroBtnCommit;
        private MetroFramework.Controls.MetroComboBox refundReasonComboBox;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTbReason;
        private MetroFramework.Controls.MetroButton metroBtnClose;
    }
}
