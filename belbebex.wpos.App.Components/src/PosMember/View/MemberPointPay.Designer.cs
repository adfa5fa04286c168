namespace belbebex.wpos.App.Components.PosMember.View
{
    partial class MemberPointPay
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel4 = new MetroFramework.Controls.MetroPanel();
            this.keyCodeSaleNewView1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyCodeSaleNewView();
            this.pnlPayWay = new MetroFramework.Controls.MetroPanel();
            this.txtCanUsePoint = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.labCanUseMoney = new MetroFramework.Controls.MetroLabel();
            this.txtCode = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.metroPanel2.SuspendLayout();
            this.metroPanel4.SuspendLayout();
            this.pnlPayWay.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel2
            // 
            this.metroPanel2.Controls.Add(this.metroPanel4);
            this.metroPanel2.Controls.Add(this.pnlPayWay);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(20, 60);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.metroPanel2.Size = new System.Drawing.Size(443, 455);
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
            this.metroPanel4.Location = new System.Drawing.Point(0, 150);
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Padding = new System.Windows.Forms.Padding(30, 20, 30, 0);
            this.metroPanel4.Size = new System.Drawing.Size(443, 303);
            this.metroPanel4.TabIndex = 4;
            this.metroPanel4.VerticalScrollbarBarColor = true;
            this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel4.VerticalScrollbarSize = 10;
            // 
            // keyCodeSaleNewView1
            // 
            this.keyCodeSaleNewView1.BackColor = System.Drawing.Color.Transparent;
            this.keyCodeSaleNewView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyCodeSaleNewView1.Location = new System.Drawing.Point(30, 20);
            this.keyCodeSaleNewView1.Name = "keyCodeSaleNewView1";
            this.keyCodeSaleNewView1.Size = new System.Drawing.Size(383, 283);
            this.keyCodeSaleNewView1.TabIndex = 2;
            this.keyCodeSaleNewView1.Btn0Click += new System.Action<object>(this.keyCodeSaleNewView1_Btn0Click);
            this.keyCodeSaleNewView1.btnClearClick += new System.Action<object>(this.keyCodeSaleNewView1_btnClearClick);
            this.keyCodeSaleNewView1.btnCancelClick += new System.Action<object>(this.keyCodeSaleNewView1_btnCancelClick);
            this.keyCodeSaleNewView1.btnCaptureChanged += new System.Action<object>(this.keyCodeSaleNewView1_btnCaptureChanged);
            // 
            // pnlPayWay
            // 
            this.pnlPayWay.Controls.Add(this.txtCanUsePoint);
            this.pnlPayWay.Controls.Add(this.labCanUseMoney);
            this.pnlPayWay.Controls.Add(this.txtCode);
            this.pnlPayWay.Controls.Add(this.metroLabel4);
            this.pnlPayWay.Controls.Add(this.metroLabel3);
            this.pnlPayWay.Controls.Add(this.metroLabel2);
            this.pnlPayWay.Controls.Add(this.metroLabel1);
            this.pnlPayWay.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPayWay.HorizontalScrollbarBarColor = true;
            this.pnlPayWay.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlPayWay.HorizontalScrollbarSize = 10;
            this.pnlPayWay.Location = new System.Drawing.Point(0, 0);
            this.pnlPayWay.Name = "pnlPayWay";
            this.pnlPayWay.Size = new System.Drawing.Size(443, 150);
            this.pnlPayWay.TabIndex = 3;
            this.pnlPayWay.VerticalScrollbarBarColor = true;
            this.pnlPayWay.VerticalScrollbarHighlightOnWheel = false;
            this.pnlPayWay.VerticalScrollbarSize = 10;
            // 
            // txtCanUsePoint
            // 
            this.txtCanUsePoint.BackColor = System.Drawing.Color.White;
            this.txtCanUsePoint.IsNumonly = true;
            this.txtCanUsePoint.IsShowBorder = true;
            this.txtCanUsePoint.Lines = new string[0];
            this.txtCanUsePoint.Location = new System.Drawing.Point(172, 110);
            this.txtCanUsePoint.MaxLength = 32767;
            this.txtCanUsePoint.Name = "txtCanUsePoint";
            this.txtCanUsePoint.PasswordChar = '\0';
            this.txtCanUsePoint.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCanUsePoint.SelectedText = "";
            this.txtCanUsePoint.SelectionLength = 0;
            this.txtCanUsePoint.SelectionStart = 0;
            this.txtCanUsePoint.Size = new System.Drawing.Size(78, 31);
            this.txtCanUsePoint.TabIndex = 15;
            this.txtCanUsePoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCanUsePoint.UseCustomBackColor = true;
            this.txtCanUsePoint.UseCustomForeColor = true;
            this.txtCanUsePoint.UseSelectable = true;
            this.txtCanUsePoint.TextChanged += new System.EventHandler(this.txtCanUsePoint_TextChanged);
            // 
            // labCanUseMoney
            // 
            this.labCanUseMoney.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labCanUseMoney.FontSize = MetroFramework.MetroLabelSize.Px28;
            this.labCanUseMoney.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labCanUseMoney.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.labCanUseMoney.Location = new System.Drawing.Point(282, 110);
            this.labCanUseMoney.Name = "labCanUseMoney";
            this.labCanUseMoney.Size = new System.Drawing.Size(129, 35);
            this.labCanUseMoney.TabIndex = 13;
            this.labCanUseMoney.Tag = "S";
            this.labCanUseMoney.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labCanUseMoney.UseCustomForeColor = true;
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.White;
            this.txtCode.IsShowBorder = true;
            this.txtCode.Lines = new string[0];
            this.txtCode.Location = new System.Drawing.Point(172, 19);
            this.txtCode.MaxLength = 32767;
            this.txtCode.Name = "txtCode";
            this.txtCode.PasswordChar = '\0';
            this.txtCode.PromptText = "请录入卡号";
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCode.SelectedText = "";
            this.txtCode.SelectionLength = 0;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(239, 31);
            this.txtCode.TabIndex = 11;
            this.txtCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCode.UseCustomBackColor = true;
            this.txtCode.UseCustomForeColor = true;
            this.txtCode.UseSelectable = true;
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCodeKeyDown);
            // 
            // metroLabel4
            // 
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Px16;
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel4.IsShowBorder = true;
            this.metroLabel4.Location = new System.Drawing.Point(172, 66);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(239, 31);
            this.metroLabel4.TabIndex = 10;
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel4.UseCustomForeColor = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(32, 116);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(117, 25);
            this.metroLabel3.TabIndex = 9;
            this.metroLabel3.Text = "可用积分：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(32, 69);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(117, 25);
            this.metroLabel2.TabIndex = 8;
            this.metroLabel2.Text = "兑换比例：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(32, 19);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(117, 25);
            this.metroLabel1.TabIndex = 7;
            this.metroLabel1.Text = "会员卡号：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // MemberPointPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 535);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel2);
            this.KeyPreview = true;
            this.Name = "MemberPointPay";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "会员支付";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMemberPoint_FormClosing);
            this.Load += new System.EventHandler(this.MemberPointPay_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MemberPointPay_KeyDown);
            this.metroPanel2.ResumeLayout(false);
            this.metroPanel4.ResumeLayout(false);
            this.pnlPayWay.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private MetroFramework.Controls.MetroPanel metroPanel2;
        private MetroFramework.Controls.MetroPanel pnlPayWay;
        private PosKeyBoard.KeyCodeSaleNewView keyCodeSaleNewView1;
        private MetroFramework.Controls.MetroPanel metroPanel4;
        public MetroFramework.Controls.MetroLabel labCanUseMoney;
        public UserDefined.Controls.MetroTextBox txtCode;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        public UserDefined.Controls.MetroTextBox txtCanUsePoint;
    }
}
