namespace belbebex.wpos.App.Components.PosConfig.View
{
    partial class CreateorUpdateVipStoreRule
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
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroButton2 = new MetroFramework.Controls.MetroButton();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.presentLimit = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.payLimit = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(40, 92);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(100, 24);
            this.metroLabel2.TabIndex = 14;
            this.metroLabel2.Text = "充值金额：";
            // 
            // metroButton2
            // 
            this.metroButton2.BackgroundImageDown = null;
            this.metroButton2.BackgroundImageUp = null;
            this.metroButton2.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroButton2.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton2.IsChecked = false;
            this.metroButton2.Location = new System.Drawing.Point(0, 0);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(208, 40);
            this.metroButton2.TabIndex = 13;
            this.metroButton2.Text = "取消";
            this.metroButton2.UseSelectable = true;
            this.metroButton2.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.IsChecked = false;
            this.metroButton1.Location = new System.Drawing.Point(209, 0);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(208, 40);
            this.metroButton1.TabIndex = 12;
            this.metroButton1.Text = "保存";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // presentLimit
            // 
            this.presentLimit.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.presentLimit.IsNumonly = true;
            this.presentLimit.IsShowBorder = true;
            this.presentLimit.Lines = new string[0];
            this.presentLimit.Location = new System.Drawing.Point(156, 151);
            this.presentLimit.MaxLength = 32767;
            this.presentLimit.Multiline = true;
            this.presentLimit.Name = "presentLimit";
            this.presentLimit.PasswordChar = '\0';
            this.presentLimit.PromptText = "请输入整数金额";
            this.presentLimit.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.presentLimit.SelectedText = "";
            this.presentLimit.SelectionLength = 0;
            this.presentLimit.SelectionStart = 0;
            this.presentLimit.Size = new System.Drawing.Size(229, 36);
            this.presentLimit.TabIndex = 11;
            this.presentLimit.UseCustomBackColor = true;
            this.presentLimit.UseSelectable = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(40, 157);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(100, 24);
            this.metroLabel1.TabIndex = 10;
            this.metroLabel1.Text = "赠送金额：";
            // 
            // payLimit
            // 
            this.payLimit.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.payLimit.IsNumonly = true;
            this.payLimit.IsShowBorder = true;
            this.payLimit.Lines = new string[0];
            this.payLimit.Location = new System.Drawing.Point(156, 88);
            this.payLimit.MaxLength = 32767;
            this.payLimit.Multiline = true;
            this.payLimit.Name = "payLimit";
            this.payLimit.PasswordChar = '\0';
            this.payLimit.PromptText = "请输入整数金额";
            this.payLimit.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.payLimit.SelectedText = "";
            this.payLimit.SelectionLength = 0;
            this.payLimit.SelectionStart = 0;
            this.payLimit.Size = new System.Drawing.Size(229, 36);
            this.payLimit.TabIndex = 15;
            this.payLimit.UseCustomBackColor = true;
            this.payLimit.UseSelectable = true;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.metroButton2);
            this.metroPanel1.Controls.Add(this.metroButton1);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 220);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(417, 40);
            this.metroPanel1.TabIndex = 16;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // CreateorUpdateVipStoreRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(457, 280);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.payLimit);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.presentLimit);
            this.Controls.Add(this.metroLabel1);
            this.KeyPreview = true;
            this.Name = "CreateorUpdateVipStoreRule";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "储值规则—新增";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CreateorUpdateVipStoreRule_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroButton metroButton2;
        private MetroFramework.Controls.MetroButton metroButton1;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox presentLimit;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox payLimit;
        private MetroFramework.Controls.MetroPanel metroPanel1;
    }
}
