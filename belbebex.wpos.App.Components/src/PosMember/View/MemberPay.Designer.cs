namespace belbebex.wpos.App.Components.PosMember.View
{
    partial class MemberPay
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
            this.components = new System.ComponentModel.Container();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel4 = new MetroFramework.Controls.MetroPanel();
            this.keyCodeSaleNewView1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyCodeSaleNewView();
            this.pnlPayWay = new MetroFramework.Controls.MetroPanel();
            this.metrolblTel = new MetroFramework.Controls.MetroLabel();
            this.metrolblName = new MetroFramework.Controls.MetroLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labCanUseMoney = new MetroFramework.Controls.MetroLabel();
            this.txtCode = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.TagShowLabel = new MetroFramework.Controls.MetroPanel();
            this.memberTagMtrLabel = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroPanel5 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel10 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel2.SuspendLayout();
            this.metroPanel4.SuspendLayout();
            this.pnlPayWay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.metroPanel1.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            this.TagShowLabel.SuspendLayout();
            this.metroPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel2
            // 
            this.metroPanel2.Controls.Add(this.metroPanel4);
            this.metroPanel2.Controls.Add(this.pnlPayWay);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(0, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.metroPanel2.Size = new System.Drawing.Size(470, 534);
            this.metroPanel2.TabIndex = 9;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // metroPanel4
            // 
            this.metroPanel4.Controls.Add(this.keyCodeSaleNewView1);
            this.metroPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel4.HorizontalScrollbarBarColor = true;
            this.metroPanel4.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel4.HorizontalScrollbarSize = 10;
            this.metroPanel4.Location = new System.Drawing.Point(0, 181);
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.metroPanel4.Size = new System.Drawing.Size(470, 351);
            this.metroPanel4.TabIndex = 4;
            this.metroPanel4.VerticalScrollbarBarColor = true;
            this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel4.VerticalScrollbarSize = 10;
            // 
            // keyCodeSaleNewView1
            // 
            this.keyCodeSaleNewView1.BackColor = System.Drawing.Color.Transparent;
            this.keyCodeSaleNewView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyCodeSaleNewView1.Location = new System.Drawing.Point(30, 0);
            this.keyCodeSaleNewView1.Name = "keyCodeSaleNewView1";
            this.keyCodeSaleNewView1.Size = new System.Drawing.Size(410, 351);
            this.keyCodeSaleNewView1.TabIndex = 2;
            this.keyCodeSaleNewView1.Btn0Click += new System.Action<object>(this.keyCodeSaleNewView1_Btn0Click);
            this.keyCodeSaleNewView1.btnClearClick += new System.Action<object>(this.keyCodeSaleNewView1_btnClearClick);
            this.keyCodeSaleNewView1.btnCancelClick += new System.Action<object>(this.keyCodeSaleNewView1_btnCancelClick);
            this.keyCodeSaleNewView1.btnCaptureChanged += new System.Action<object>(this.keyCodeSaleNewView1_btnCaptureChanged);
            // 
            // pnlPayWay
            // 
            this.pnlPayWay.Controls.Add(this.metrolblTel);
            this.pnlPayWay.Controls.Add(this.metrolblName);
            this.pnlPayWay.Controls.Add(this.pictureBox1);
            this.pnlPayWay.Controls.Add(this.labCanUseMoney);
            this.pnlPayWay.Controls.Add(this.txtCode);
            this.pnlPayWay.Controls.Add(this.metroLabel3);
            this.pnlPayWay.Controls.Add(this.metroLabel2);
            this.pnlPayWay.Controls.Add(this.metroLabel1);
            this.pnlPayWay.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPayWay.HorizontalScrollbarBarColor = true;
            this.pnlPayWay.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlPayWay.HorizontalScrollbarSize = 10;
            this.pnlPayWay.Location = new System.Drawing.Point(0, 0);
            this.pnlPayWay.Name = "pnlPayWay";
            this.pnlPayWay.Size = new System.Drawing.Size(470, 181);
            this.pnlPayWay.TabIndex = 3;
            this.pnlPayWay.VerticalScrollbarBarColor = true;
            this.pnlPayWay.VerticalScrollbarHighlightOnWheel = false;
            this.pnlPayWay.VerticalScrollbarSize = 10;
            // 
            // metrolblTel
            // 
            this.metrolblTel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metrolblTel.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metrolblTel.Location = new System.Drawing.Point(167, 81);
            this.metrolblTel.Name = "metrolblTel";
            this.metrolblTel.Size = new System.Drawing.Size(154, 32);
            this.metrolblTel.TabIndex = 17;
            this.metrolblTel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metrolblName
            // 
            this.metrolblName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metrolblName.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metrolblName.Location = new System.Drawing.Point(7, 81);
            this.metrolblName.Name = "metrolblName";
            this.metrolblName.Size = new System.Drawing.Size(154, 32);
            this.metrolblName.TabIndex = 16;
            this.metrolblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.注意图标;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(7, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(13, 13);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // labCanUseMoney
            // 
            this.labCanUseMoney.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labCanUseMoney.FontSize = MetroFramework.MetroLabelSize.Px28;
            this.labCanUseMoney.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labCanUseMoney.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.labCanUseMoney.IsShowBorder = true;
            this.labCanUseMoney.Location = new System.Drawing.Point(167, 120);
            this.labCanUseMoney.Name = "labCanUseMoney";
            this.labCanUseMoney.Size = new System.Drawing.Size(269, 42);
            this.labCanUseMoney.TabIndex = 14;
            this.labCanUseMoney.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labCanUseMoney.UseCustomForeColor = true;
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.White;
            this.txtCode.IsShowBorder = true;
            this.txtCode.Lines = new string[0];
            this.txtCode.Location = new System.Drawing.Point(167, 33);
            this.txtCode.MaxLength = 32767;
            this.txtCode.Name = "txtCode";
            this.txtCode.PasswordChar = '\0';
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCode.SelectedText = "";
            this.txtCode.SelectionLength = 0;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(269, 34);
            this.txtCode.TabIndex = 0;
            this.txtCode.UseCustomBackColor = true;
            this.txtCode.UseCustomForeColor = true;
            this.txtCode.UseSelectable = true;
            this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCodeKeyDown);
            // 
            // metroLabel3
            // 
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(7, 125);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(154, 32);
            this.metroLabel3.TabIndex = 13;
            this.metroLabel3.Text = "余额：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(7, 33);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(154, 34);
            this.metroLabel2.TabIndex = 12;
            this.metroLabel2.Text = "卡号及验证信息：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.White;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Px12;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(108)))), ((int)(((byte)(68)))));
            this.metroLabel1.Location = new System.Drawing.Point(18, 6);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(363, 21);
            this.metroLabel1.TabIndex = 11;
            this.metroLabel1.Text = "请刷卡确认或扫描微信动态密码";
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.metroPanel3);
            this.metroPanel1.Controls.Add(this.metroPanel2);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 60);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.metroPanel1.Size = new System.Drawing.Size(910, 536);
            this.metroPanel1.TabIndex = 11;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroPanel3
            // 
            this.metroPanel3.Controls.Add(this.TagShowLabel);
            this.metroPanel3.Controls.Add(this.metroPanel5);
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(470, 0);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(440, 534);
            this.metroPanel3.TabIndex = 46;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // TagShowLabel
            // 
            this.TagShowLabel.Controls.Add(this.memberTagMtrLabel);
            this.TagShowLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TagShowLabel.HorizontalScrollbarBarColor = true;
            this.TagShowLabel.HorizontalScrollbarHighlightOnWheel = false;
            this.TagShowLabel.HorizontalScrollbarSize = 10;
            this.TagShowLabel.Location = new System.Drawing.Point(0, 29);
            this.TagShowLabel.Name = "TagShowLabel";
            this.TagShowLabel.Size = new System.Drawing.Size(440, 505);
            this.TagShowLabel.TabIndex = 43;
            this.TagShowLabel.VerticalScrollbarBarColor = true;
            this.TagShowLabel.VerticalScrollbarHighlightOnWheel = false;
            this.TagShowLabel.VerticalScrollbarSize = 10;
            // 
            // memberTagMtrLabel
            // 
            this.memberTagMtrLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.memberTagMtrLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memberTagMtrLabel.ForeColor = System.Drawing.Color.Gray;
            this.memberTagMtrLabel.IsShowBorder = true;
            this.memberTagMtrLabel.Lines = new string[0];
            this.memberTagMtrLabel.Location = new System.Drawing.Point(0, 0);
            this.memberTagMtrLabel.MaxLength = 32767;
            this.memberTagMtrLabel.Multiline = true;
            this.memberTagMtrLabel.Name = "memberTagMtrLabel";
            this.memberTagMtrLabel.PasswordChar = '\0';
            this.memberTagMtrLabel.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memberTagMtrLabel.SelectedText = "";
            this.memberTagMtrLabel.SelectionLength = 0;
            this.memberTagMtrLabel.SelectionStart = 0;
            this.memberTagMtrLabel.Size = new System.Drawing.Size(440, 505);
            this.memberTagMtrLabel.TabIndex = 23;
            this.memberTagMtrLabel.UseCustomBackColor = true;
            this.memberTagMtrLabel.UseCustomForeColor = true;
            this.memberTagMtrLabel.UseSelectable = true;
            // 
            // metroPanel5
            // 
            this.metroPanel5.Controls.Add(this.metroLabel10);
            this.metroPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel5.HorizontalScrollbarBarColor = true;
            this.metroPanel5.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel5.HorizontalScrollbarSize = 10;
            this.metroPanel5.Location = new System.Drawing.Point(0, 0);
            this.metroPanel5.Name = "metroPanel5";
            this.metroPanel5.Size = new System.Drawing.Size(440, 29);
            this.metroPanel5.TabIndex = 41;
            this.metroPanel5.VerticalScrollbarBarColor = true;
            this.metroPanel5.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel5.VerticalScrollbarSize = 10;
            // 
            // metroLabel10
            // 
            this.metroLabel10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel10.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroLabel10.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel10.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel10.Location = new System.Drawing.Point(0, 0);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(100, 29);
            this.metroLabel10.TabIndex = 22;
            this.metroLabel10.Text = "会员标签";
            this.metroLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel10.UseCustomBackColor = true;
            this.metroLabel10.UseCustomForeColor = true;
            // 
            // MemberPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(950, 616);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel1);
            this.KeyPreview = true;
            this.Name = "MemberPay";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "会员支付";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMemberPay_FormClosing);
            this.Load += new System.EventHandler(this.Memberpay_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MemberPay_KeyDown);
            this.metroPanel2.ResumeLayout(false);
            this.metroPanel4.ResumeLayout(false);
            this.pnlPayWay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel3.ResumeLayout(false);
            this.TagShowLabel.ResumeLayout(false);
            this.metroPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private MetroFramework.Controls.MetroPanel metroPanel2;
        private MetroFramework.Controls.MetroPanel pnlPayWay;
        private belbebex.wpos.App.Components.PosKeyBoard.KeyCodeSaleNewView keyCodeSaleNewView1;
        private MetroFramework.Controls.MetroPanel metroPanel4;
        public MetroFramework.Controls.MetroLabel labCanUseMoney;
        public belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtCode;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private MetroFramework.Controls.MetroLabel metrolblTel;
        private MetroFramework.Controls.MetroLabel metrolblName;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        private MetroFramework.Controls.MetroPanel TagShowLabel;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox memberTagMtrLabel;
        private MetroFramework.Controls.MetroPanel metroPanel5;
        private MetroFramework.Controls.MetroLabel metroLabel10;
    }
}
