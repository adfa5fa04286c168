namespace belbebex.wpos.App.Components.PosMember.View
{
    partial class FrmMemberRefundCard
    {
        /// <summary>
        /// 设计器所需的容器。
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
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.btnOK = new MetroFramework.Controls.MetroButton();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.mtbMemName = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.metrotbNum = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroCheck = new MetroFramework.Controls.MetroButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.mtbMemTel = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.mtbMemAllGive = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.mtbMemAllRecharge = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.mtbMemLastWay = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel10 = new MetroFramework.Controls.MetroLabel();
            this.mtbMemAllPoint = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel11 = new MetroFramework.Controls.MetroLabel();
            this.mtbMemCurrentBalance = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel12 = new MetroFramework.Controls.MetroLabel();
            this.mtbMemUserPoint = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel13 = new MetroFramework.Controls.MetroLabel();
            this.mtbMemRefundAmount = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroBtnKey = new MetroFramework.Controls.MetroButton();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel1.Location = new System.Drawing.Point(8, 128);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(116, 32);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "会员姓名：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.btnOK);
            this.metroPanel1.Controls.Add(this.btnCancel);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(30, 377);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(513, 43);
            this.metroPanel1.TabIndex = 6;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnOK.BackgroundImageDown = null;
            this.btnOK.BackgroundImageUp = null;
            this.btnOK.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnOK.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.IsChecked = false;
            this.btnOK.IsShowBottomLine = false;
            this.btnOK.Location = new System.Drawing.Point(251, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(262, 43);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确认";
            this.btnOK.UseCustomBackColor = true;
            this.btnOK.UseCustomForeColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(251, 43);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseSelectable = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // mtbMemName
            // 
            this.mtbMemName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mtbMemName.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.mtbMemName.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mtbMemName.IsShowBorder = true;
            this.mtbMemName.Lines = new string[0];
            this.mtbMemName.Location = new System.Drawing.Point(123, 128);
            this.mtbMemName.MaxLength = 32767;
            this.mtbMemName.Name = "mtbMemName";
            this.mtbMemName.PasswordChar = '\0';
            this.mtbMemName.ReadOnly = true;
            this.mtbMemName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtbMemName.SelectedText = "";
            this.mtbMemName.SelectionLength = 0;
            this.mtbMemName.SelectionStart = 0;
            this.mtbMemName.Size = new System.Drawing.Size(144, 32);
            this.mtbMemName.TabIndex = 7;
            this.mtbMemName.UseCustomBackColor = true;
            this.mtbMemName.UseCustomForeColor = true;
            this.mtbMemName.UseSelectable = true;
            // 
            // metroLabel7
            // 
            this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel7.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel7.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel7.Location = new System.Drawing.Point(24, 79);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(100, 32);
            this.metroLabel7.TabIndex = 27;
            this.metroLabel7.Text = "会员：";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel7.UseCustomBackColor = true;
            this.metroLabel7.UseCustomForeColor = true;
            // 
            // metrotbNum
            // 
            this.metrotbNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metrotbNum.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.metrotbNum.ForeColor = System.Drawing.SystemColors.GrayText;
            this.metrotbNum.IsShowBorder = true;
            this.metrotbNum.Lines = new string[0];
            this.metrotbNum.Location = new System.Drawing.Point(123, 79);
            this.metrotbNum.MaxLength = 32767;
            this.metrotbNum.Name = "metrotbNum";
            this.metrotbNum.PasswordChar = '\0';
            this.metrotbNum.PromptText = "请刷卡或录入会员手机号检索会员";
            this.metrotbNum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metrotbNum.SelectedText = "";
            this.metrotbNum.SelectionLength = 0;
            this.metrotbNum.SelectionStart = 0;
            this.metrotbNum.Size = new System.Drawing.Size(323, 32);
            this.metrotbNum.TabIndex = 28;
            this.metrotbNum.UseCustomBackColor = true;
            this.metrotbNum.UseCustomForeColor = true;
            this.metrotbNum.UseSelectable = true;
            this.metrotbNum.TextChanged += new System.EventHandler(this.metrotbNum_TextChanged);
            // 
            // metroCheck
            // 
            this.metroCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroCheck.BackgroundImageDown = null;
            this.metroCheck.BackgroundImageUp = null;
            this.metroCheck.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroCheck.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroCheck.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroCheck.ForeColor = System.Drawing.Color.White;
            this.metroCheck.IsChecked = false;
            this.metroCheck.IsShowBottomLine = false;
            this.metroCheck.Location = new System.Drawing.Point(473, 79);
            this.metroCheck.Name = "metroCheck";
            this.metroCheck.Size = new System.Drawing.Size(85, 32);
            this.metroCheck.TabIndex = 33;
            this.metroCheck.Text = "查询";
            this.metroCheck.UseCustomBackColor = true;
            this.metroCheck.UseCustomForeColor = true;
            this.metroCheck.Click += new System.EventHandler(this.metroCheck_Click);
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
            // mtbMemTel
            // 
            this.mtbMemTel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mtbMemTel.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.mtbMemTel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mtbMemTel.IsShowBorder = true;
            this.mtbMemTel.Lines = new string[0];
            this.mtbMemTel.Location = new System.Drawing.Point(415, 128);
            this.mtbMemTel.MaxLength = 32767;
            this.mtbMemTel.Name = "mtbMemTel";
            this.mtbMemTel.PasswordChar = '\0';
            this.mtbMemTel.ReadOnly = true;
            this.mtbMemTel.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtbMemTel.SelectedText = "";
            this.mtbMemTel.SelectionLength = 0;
            this.mtbMemTel.SelectionStart = 0;
            this.mtbMemTel.Size = new System.Drawing.Size(144, 32);
            this.mtbMemTel.TabIndex = 40;
            this.mtbMemTel.UseCustomBackColor = true;
            this.mtbMemTel.UseCustomForeColor = true;
            this.mtbMemTel.UseSelectable = true;
            // 
            // metroLabel6
            // 
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel6.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel6.Location = new System.Drawing.Point(300, 128);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(116, 32);
            this.metroLabel6.TabIndex = 39;
            this.metroLabel6.Text = "会员电话：";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel6.UseCustomBackColor = true;
            this.metroLabel6.UseCustomForeColor = true;
            // 
            // mtbMemAllGive
            // 
            this.mtbMemAllGive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mtbMemAllGive.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.mtbMemAllGive.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mtbMemAllGive.IsShowBorder = true;
            this.mtbMemAllGive.Lines = new string[0];
            this.mtbMemAllGive.Location = new System.Drawing.Point(415, 177);
            this.mtbMemAllGive.MaxLength = 32767;
            this.mtbMemAllGive.Name = "mtbMemAllGive";
            this.mtbMemAllGive.PasswordChar = '\0';
            this.mtbMemAllGive.ReadOnly = true;
            this.mtbMemAllGive.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtbMemAllGive.SelectedText = "";
            this.mtbMemAllGive.SelectionLength = 0;
            this.mtbMemAllGive.SelectionStart = 0;
            this.mtbMemAllGive.Size = new System.Drawing.Size(144, 32);
            this.mtbMemAllGive.TabIndex = 44;
            this.mtbMemAllGive.UseCustomBackColor = true;
            this.mtbMemAllGive.UseCustomForeColor = true;
            this.mtbMemAllGive.UseSelectable = true;
            // 
            // metroLabel8
            // 
            this.metroLabel8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel8.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel8.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel8.Location = new System.Drawing.Point(300, 177);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(116, 32);
            this.metroLabel8.TabIndex = 43;
            this.metroLabel8.Text = "累计赠送：";
            this.metroLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel8.UseCustomBackColor = true;
            this.metroLabel8.UseCustomForeColor = true;
            // 
            // mtbMemAllRecharge
            // 
            this.mtbMemAllRecharge.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mtbMemAllRecharge.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.mtbMemAllRecharge.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mtbMemAllRecharge.IsShowBorder = true;
            this.mtbMemAllRecharge.Lines = new string[0];
            this.mtbMemAllRecharge.Location = new System.Drawing.Point(123, 177);
            this.mtbMemAllRecharge.MaxLength = 32767;
            this.mtbMemAllRecharge.Name = "mtbMemAllRecharge";
            this.mtbMemAllRecharge.PasswordChar = '\0';
            this.mtbMemAllRecharge.ReadOnly = true;
            this.mtbMemAllRecharge.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtbMemAllRecharge.SelectedText = "";
            this.mtbMemAllRecharge.SelectionLength = 0;
            this.mtbMemAllRecharge.SelectionStart = 0;
            this.mtbMemAllRecharge.Size = new System.Drawing.Size(144, 32);
            this.mtbMemAllRecharge.TabIndex = 42;
            this.mtbMemAllRecharge.UseCustomBackColor = true;
            this.mtbMemAllRecharge.UseCustomForeColor = true;
            this.mtbMemAllRecharge.UseSelectable = true;
            // 
            // metroLabel9
            // 
            this.metroLabel9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel9.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel9.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel9.Location = new System.Drawing.Point(8, 177);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(116, 32);
            this.metroLabel9.TabIndex = 41;
            this.metroLabel9.Text = "累计充值：";
            this.metroLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel9.UseCustomBackColor = true;
            this.metroLabel9.UseCustomForeColor = true;
            // 
            // mtbMemLastWay
            // 
            this.mtbMemLastWay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mtbMemLastWay.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.mtbMemLastWay.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mtbMemLastWay.IsShowBorder = true;
            this.mtbMemLastWay.Lines = new string[0];
            this.mtbMemLastWay.Location = new System.Drawing.Point(415, 224);
            this.mtbMemLastWay.MaxLength = 32767;
            this.mtbMemLastWay.Name = "mtbMemLastWay";
            this.mtbMemLastWay.PasswordChar = '\0';
            this.mtbMemLastWay.ReadOnly = true;
            this.mtbMemLastWay.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtbMemLastWay.SelectedText = "";
            this.mtbMemLastWay.SelectionLength = 0;
            this.mtbMemLastWay.SelectionStart = 0;
            this.mtbMemLastWay.Size = new System.Drawing.Size(144, 32);
            this.mtbMemLastWay.TabIndex = 48;
            this.mtbMemLastWay.UseCustomBackColor = true;
            this.mtbMemLastWay.UseCustomForeColor = true;
            this.mtbMemLastWay.UseSelectable = true;
            // 
            // metroLabel10
            // 
            this.metroLabel10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel10.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel10.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel10.Location = new System.Drawing.Point(263, 224);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(153, 32);
            this.metroLabel10.TabIndex = 47;
            this.metroLabel10.Text = "上次充值方式：";
            this.metroLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel10.UseCustomBackColor = true;
            this.metroLabel10.UseCustomForeColor = true;
            // 
            // mtbMemAllPoint
            // 
            this.mtbMemAllPoint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mtbMemAllPoint.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.mtbMemAllPoint.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mtbMemAllPoint.IsShowBorder = true;
            this.mtbMemAllPoint.Lines = new string[0];
            this.mtbMemAllPoint.Location = new System.Drawing.Point(123, 224);
            this.mtbMemAllPoint.MaxLength = 32767;
            this.mtbMemAllPoint.Name = "mtbMemAllPoint";
            this.mtbMemAllPoint.PasswordChar = '\0';
            this.mtbMemAllPoint.ReadOnly = true;
            this.mtbMemAllPoint.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtbMemAllPoint.SelectedText = "";
            this.mtbMemAllPoint.SelectionLength = 0;
            this.mtbMemAllPoint.SelectionStart = 0;
            this.mtbMemAllPoint.Size = new System.Drawing.Size(144, 32);
            this.mtbMemAllPoint.TabIndex = 46;
            this.mtbMemAllPoint.UseCustomBackColor = true;
            this.mtbMemAllPoint.UseCustomForeColor = true;
            this.mtbMemAllPoint.UseSelectable = true;
            // 
            // metroLabel11
            // 
            this.metroLabel11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel11.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel11.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel11.Location = new System.Drawing.Point(8, 224);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(116, 32);
            this.metroLabel11.TabIndex = 45;
            this.metroLabel11.Text = "累计积分：";
            this.metroLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel11.UseCustomBackColor = true;
            this.metroLabel11.UseCustomForeColor = true;
            // 
            // mtbMemCurrentBalance
            // 
            this.mtbMemCurrentBalance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mtbMemCurrentBalance.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.mtbMemCurrentBalance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mtbMemCurrentBalance.IsShowBorder = true;
            this.mtbMemCurrentBalance.Lines = new string[0];
            this.mtbMemCurrentBalance.Location = new System.Drawing.Point(415, 272);
            this.mtbMemCurrentBalance.MaxLength = 32767;
            this.mtbMemCurrentBalance.Name = "mtbMemCurrentBalance";
            this.mtbMemCurrentBalance.PasswordChar = '\0';
            this.mtbMemCurrentBalance.ReadOnly = true;
            this.mtbMemCurrentBalance.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtbMemCurrentBalance.SelectedText = "";
            this.mtbMemCurrentBalance.SelectionLength = 0;
            this.mtbMemCurrentBalance.SelectionStart = 0;
            this.mtbMemCurrentBalance.Size = new System.Drawing.Size(144, 32);
            this.mtbMemCurrentBalance.TabIndex = 52;
            this.mtbMemCurrentBalance.UseCustomBackColor = true;
            this.mtbMemCurrentBalance.UseCustomForeColor = true;
            this.mtbMemCurrentBalance.UseSelectable = true;
            // 
            // metroLabel12
            // 
            this.metroLabel12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel12.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel12.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel12.Location = new System.Drawing.Point(300, 272);
            this.metroLabel12.Name = "metroLabel12";
            this.metroLabel12.Size = new System.Drawing.Size(116, 32);
            this.metroLabel12.TabIndex = 51;
            this.metroLabel12.Text = "当前余额：";
            this.metroLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel12.UseCustomBackColor = true;
            this.metroLabel12.UseCustomForeColor = true;
            // 
            // mtbMemUserPoint
            // 
            this.mtbMemUserPoint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mtbMemUserPoint.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.mtbMemUserPoint.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mtbMemUserPoint.IsShowBorder = true;
            this.mtbMemUserPoint.Lines = new string[0];
            this.mtbMemUserPoint.Location = new System.Drawing.Point(123, 272);
            this.mtbMemUserPoint.MaxLength = 32767;
            this.mtbMemUserPoint.Name = "mtbMemUserPoint";
            this.mtbMemUserPoint.PasswordChar = '\0';
            this.mtbMemUserPoint.ReadOnly = true;
            this.mtbMemUserPoint.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtbMemUserPoint.SelectedText = "";
            this.mtbMemUserPoint.SelectionLength = 0;
            this.mtbMemUserPoint.SelectionStart = 0;
            this.mtbMemUserPoint.Size = new System.Drawing.Size(144, 32);
            this.mtbMemUserPoint.TabIndex = 50;
            this.mtbMemUserPoint.UseCustomBackColor = true;
            this.mtbMemUserPoint.UseCustomForeColor = true;
            this.mtbMemUserPoint.UseSelectable = true;
            // 
            // metroLabel13
            // 
            this.metroLabel13.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel13.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel13.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel13.Location = new System.Drawing.Point(8, 272);
            this.metroLabel13.Name = "metroLabel13";
            this.metroLabel13.Size = new System.Drawing.Size(116, 32);
            this.metroLabel13.TabIndex = 49;
            this.metroLabel13.Text = "可用积分：";
            this.metroLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel13.UseCustomBackColor = true;
            this.metroLabel13.UseCustomForeColor = true;
            // 
            // mtbMemRefundAmount
            // 
            this.mtbMemRefundAmount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mtbMemRefundAmount.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.mtbMemRefundAmount.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mtbMemRefundAmount.IsNumonly = true;
            this.mtbMemRefundAmount.IsShowBorder = true;
            this.mtbMemRefundAmount.Lines = new string[0];
            this.mtbMemRefundAmount.Location = new System.Drawing.Point(123, 323);
            this.mtbMemRefundAmount.MaxLength = 32767;
            this.mtbMemRefundAmount.Name = "mtbMemRefundAmount";
            this.mtbMemRefundAmount.PasswordChar = '\0';
            this.mtbMemRefundAmount.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtbMemRefundAmount.SelectedText = "";
            this.mtbMemRefundAmount.SelectionLength = 0;
            this.mtbMemRefundAmount.SelectionStart = 0;
            this.mtbMemRefundAmount.Size = new System.Drawing.Size(144, 32);
            this.mtbMemRefundAmount.TabIndex = 54;
            this.mtbMemRefundAmount.UseCustomBackColor = true;
            this.mtbMemRefundAmount.UseCustomForeColor = true;
            this.mtbMemRefundAmount.UseSelectable = true;
            this.mtbMemRefundAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mtbMemRefundAmount_KeyPress);
            // 
            // metroLabel2
            // 
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel2.Location = new System.Drawing.Point(8, 323);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(116, 32);
            this.metroLabel2.TabIndex = 53;
            this.metroLabel2.Text = "退卡金额：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // metroBtnKey
            // 
            this.metroBtnKey.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.启动键盘;
            this.metroBtnKey.BackgroundImageDown = null;
            this.metroBtnKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroBtnKey.BackgroundImageUp = null;
            this.metroBtnKey.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnKey.IsChecked = false;
            this.metroBtnKey.IsShowBottomLine = false;
            this.metroBtnKey.Location = new System.Drawing.Point(300, 332);
            this.metroBtnKey.Name = "metroBtnKey";
            this.metroBtnKey.Size = new System.Drawing.Size(53, 23);
            this.metroBtnKey.TabIndex = 55;
            this.metroBtnKey.UseSelectable = true;
            this.metroBtnKey.Click += new System.EventHandler(this.metroBtnKey_Click_1);
            // 
            // FrmMemberRefundCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(573, 440);
            this.ControlBox = false;
            this.Controls.Add(this.metroBtnKey);
            this.Controls.Add(this.mtbMemRefundAmount);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.mtbMemCurrentBalance);
            this.Controls.Add(this.metroLabel12);
            this.Controls.Add(this.mtbMemUserPoint);
            this.Controls.Add(this.metroLabel13);
            this.Controls.Add(this.mtbMemLastWay);
            this.Controls.Add(this.mtbMemAllPoint);
            this.Controls.Add(this.metroLabel11);
            this.Controls.Add(this.mtbMemAllGive);
            this.Controls.Add(this.metroLabel8);
            this.Controls.Add(this.mtbMemAllRecharge);
            this.Controls.Add(this.metroLabel9);
            this.Controls.Add(this.mtbMemTel);
            this.Controls.Add(this.metroLabel6);
            this.Controls.Add(this.metroCheck);
            this.Controls.Add(this.metrotbNum);
            this.Controls.Add(this.metroLabel7);
            this.Controls.Add(this.mtbMemName);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.metroLabel10);
            this.KeyPreview = true;
            this.Name = "FrmMemberRefundCard";
            this.Padding = new System.Windows.Forms.Padding(30, 60, 30, 20);
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "会员退卡";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMemberPointAdjust_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMemberPointAdjust_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private wpos.App.Components.UserDefined.Controls.MetroTextBox mtbMemName;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroButton btnOK;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private wpos.App.Components.UserDefined.Controls.MetroTextBox metrotbNum;
        private MetroFramework.Controls.MetroButton metroCheck;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private wpos.App.Components.UserDefined.Controls.MetroTextBox mtbMemTel;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private wpos.App.Components.UserDefined.Controls.MetroTextBox mtbMemAllGive;
        private MetroFramework.Controls.MetroLabel metroLabel8;
        private wpos.App.Components.UserDefined.Controls.MetroTextBox mtbMemAllRecharge;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private wpos.App.Components.UserDefined.Controls.MetroTextBox mtbMemLastWay;
        private MetroFramework.Controls.MetroLabel metroLabel10;
        private wpos.App.Components.UserDefined.Controls.MetroTextBox mtbMemAllPoint;
        private MetroFramework.Controls.MetroLabel metroLabel11;
        private wpos.App.Components.UserDefined.Controls.MetroTextBox mtbMemCurrentBalance;
        private MetroFramework.Controls.MetroLabel metroLabel12;
        private wpos.App.Components.UserDefined.Controls.MetroTextBox mtbMemUserPoint;
        private MetroFramework.Controls.MetroLabel metroLabel13;
        private wpos.App.Components.UserDefined.Controls.MetroTextBox mtbMemRefundAmount;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroButton metroBtnKey;
    }
}
