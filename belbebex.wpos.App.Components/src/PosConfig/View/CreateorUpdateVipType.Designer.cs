namespace belbebex.wpos.App.Components.PosConfig.View
{
    partial class CreateorUpdateVipType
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
            this.typename = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.RuleInUse = new MetroFramework.Controls.MetroButton();
            this.preferentialPolicy = new MetroFramework.Controls.MetroComboBox();
            this.disRate = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.vipPrice = new MetroFramework.Controls.MetroComboBox();
            this.metroButton2 = new MetroFramework.Controls.MetroButton();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // typename
            // 
            this.typename.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.typename.IsShowBorder = true;
            this.typename.Lines = new string[0];
            this.typename.Location = new System.Drawing.Point(151, 83);
            this.typename.MaxLength = 32767;
            this.typename.Multiline = true;
            this.typename.Name = "typename";
            this.typename.PasswordChar = '\0';
            this.typename.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.typename.SelectedText = "";
            this.typename.SelectionLength = 0;
            this.typename.SelectionStart = 0;
            this.typename.Size = new System.Drawing.Size(229, 36);
            this.typename.TabIndex = 17;
            this.typename.UseCustomBackColor = true;
            this.typename.UseSelectable = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(35, 87);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(100, 24);
            this.metroLabel2.TabIndex = 16;
            this.metroLabel2.Text = "会员名称：";
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(35, 139);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(100, 24);
            this.metroLabel1.TabIndex = 18;
            this.metroLabel1.Text = "优惠政策：";
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(35, 256);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(100, 24);
            this.metroLabel3.TabIndex = 19;
            this.metroLabel3.Text = "是否积分：";
            // 
            // RuleInUse
            // 
            this.RuleInUse.BackColor = System.Drawing.Color.Transparent;
            this.RuleInUse.BackgroundImage = belbebex.wpos.App.Components.Properties.Resources.开;
            this.RuleInUse.BackgroundImageDown = null;
            this.RuleInUse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RuleInUse.BackgroundImageUp = null;
            this.RuleInUse.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.RuleInUse.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.RuleInUse.IsChecked = false;
            this.RuleInUse.Location = new System.Drawing.Point(151, 252);
            this.RuleInUse.Name = "RuleInUse";
            this.RuleInUse.Size = new System.Drawing.Size(56, 32);
            this.RuleInUse.TabIndex = 20;
            this.RuleInUse.UseCustomBackColor = true;
            this.RuleInUse.UseCustomForeColor = true;
            this.RuleInUse.UseSelectable = true;
            this.RuleInUse.Click += new System.EventHandler(this.RuleInUse_Click);
            // 
            // preferentialPolicy
            // 
            this.preferentialPolicy.FormattingEnabled = true;
            this.preferentialPolicy.ItemHeight = 24;
            this.preferentialPolicy.Items.AddRange(new object[] {
            "无优惠",
            "会员价",
            "固定折扣"});
            this.preferentialPolicy.Location = new System.Drawing.Point(151, 139);
            this.preferentialPolicy.Name = "preferentialPolicy";
            this.preferentialPolicy.Size = new System.Drawing.Size(229, 30);
            this.preferentialPolicy.TabIndex = 21;
            this.preferentialPolicy.UseSelectable = true;
            this.preferentialPolicy.SelectedIndexChanged += new System.EventHandler(this.preferentialPolicy_SelectedIndexChanged);
            // 
            // disRate
            // 
            this.disRate.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.disRate.IsNumonly = true;
            this.disRate.IsShowBorder = true;
            this.disRate.Lines = new string[0];
            this.disRate.Location = new System.Drawing.Point(151, 194);
            this.disRate.MaxLength = 32767;
            this.disRate.Multiline = true;
            this.disRate.Name = "disRate";
            this.disRate.PasswordChar = '\0';
            this.disRate.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.disRate.SelectedText = "";
            this.disRate.SelectionLength = 0;
            this.disRate.SelectionStart = 0;
            this.disRate.Size = new System.Drawing.Size(199, 36);
            this.disRate.TabIndex = 22;
            this.disRate.UseCustomBackColor = true;
            this.disRate.UseSelectable = true;
            this.disRate.Visible = false;
            // 
            // vipPrice
            // 
            this.vipPrice.FormattingEnabled = true;
            this.vipPrice.ItemHeight = 24;
            this.vipPrice.Items.AddRange(new object[] {
            "会员价"});
            this.vipPrice.Location = new System.Drawing.Point(151, 197);
            this.vipPrice.Name = "vipPrice";
            this.vipPrice.Size = new System.Drawing.Size(229, 30);
            this.vipPrice.TabIndex = 23;
            this.vipPrice.UseSelectable = true;
            this.vipPrice.Visible = false;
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
            this.metroButton2.Size = new System.Drawing.Size(183, 40);
            this.metroButton2.TabIndex = 25;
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
            this.metroButton1.Location = new System.Drawing.Point(184, 0);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(183, 40);
            this.metroButton1.TabIndex = 24;
            this.metroButton1.Text = "保存";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // metroLabel4
            // 
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.Location = new System.Drawing.Point(353, 200);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(27, 24);
            this.metroLabel4.TabIndex = 26;
            this.metroLabel4.Text = "%";
            this.metroLabel4.Visible = false;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.metroButton2);
            this.metroPanel1.Controls.Add(this.metroButton1);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 309);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(367, 40);
            this.metroPanel1.TabIndex = 27;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // CreateorUpdateVipType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 369);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.vipPrice);
            this.Controls.Add(this.disRate);
            this.Controls.Add(this.preferentialPolicy);
            this.Controls.Add(this.RuleInUse);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.typename);
            this.Controls.Add(this.metroLabel2);
            this.KeyPreview = true;
            this.Name = "CreateorUpdateVipType";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "会员类型—新增";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CreateorUpdateVipType_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox typename;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroButton RuleInUse;
        private MetroFramework.Controls.MetroComboBox preferentialPolicy;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox disRate;
        private MetroFramework.Controls.MetroComboBox vipPrice;
        private MetroFramework.Controls.MetroButton metroButton2;
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroPanel metroPanel1;
    }
}
