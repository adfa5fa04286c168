namespace belbebex.wpos.App.POS.PosMember
{
    partial class FrmMemberUpdate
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
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.btnOK = new MetroFramework.Controls.MetroButton();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.txtName = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.txtTel = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.txtEmail = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.dateBirthDay = new MetroFramework.Controls.MetroDateTime();
            this.checkBoxMan = new MetroFramework.Controls.MetroCheckBox();
            this.checkBoxFemale = new MetroFramework.Controls.MetroCheckBox();
            this.txtClass = new MetroFramework.Controls.MetroComboBox();
            this.txtCode = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel10 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel11 = new MetroFramework.Controls.MetroLabel();
            this.txtPay = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.txtgive = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.btnRule = new MetroFramework.Controls.MetroButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.txtStore = new MetroFramework.Controls.MetroLabel();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.metroButton2 = new MetroFramework.Controls.MetroButton();
            this.txtPayType = new MetroFramework.Controls.MetroComboBox();
            this.metroBtnKey = new MetroFramework.Controls.MetroButton();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel4 = new MetroFramework.Controls.MetroPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.metroPanel5 = new MetroFramework.Controls.MetroPanel();
            this.metroButton5 = new MetroFramework.Controls.MetroButton();
            this.metroButton6 = new MetroFramework.Controls.MetroButton();
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel1.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.metroPanel4.SuspendLayout();
            this.metroPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel1.Location = new System.Drawing.Point(27, 115);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(100, 32);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "会员姓名";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel2.Location = new System.Drawing.Point(27, 153);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(100, 32);
            this.metroLabel2.TabIndex = 1;
            this.metroLabel2.Text = "性别";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel3.Location = new System.Drawing.Point(27, 193);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(100, 32);
            this.metroLabel3.TabIndex = 2;
            this.metroLabel3.Text = "生日";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel4.Location = new System.Drawing.Point(27, 227);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(100, 32);
            this.metroLabel4.TabIndex = 3;
            this.metroLabel4.Text = "电话";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel4.UseCustomBackColor = true;
            this.metroLabel4.UseCustomForeColor = true;
            // 
            // metroLabel5
            // 
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel5.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel5.Location = new System.Drawing.Point(27, 263);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(100, 32);
            this.metroLabel5.TabIndex = 4;
            this.metroLabel5.Text = "类别";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel5.UseCustomBackColor = true;
            this.metroLabel5.UseCustomForeColor = true;
            // 
            // metroLabel6
            // 
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel6.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel6.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel6.Location = new System.Drawing.Point(27, 301);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(100, 32);
            this.metroLabel6.TabIndex = 5;
            this.metroLabel6.Text = "邮箱";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel6.UseCustomBackColor = true;
            this.metroLabel6.UseCustomForeColor = true;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.btnOK);
            this.metroPanel1.Controls.Add(this.btnCancel);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(30, 532);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(445, 43);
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
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btnOK.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.IsChecked = false;
            this.btnOK.IsShowBottomLine = false;
            this.btnOK.Location = new System.Drawing.Point(221, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(224, 43);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确认";
            this.btnOK.UseCustomBackColor = true;
            this.btnOK.UseCustomForeColor = true;
            this.btnOK.UseSelectable = true;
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
            this.btnCancel.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(224, 43);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtName.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.txtName.ForeColor = System.Drawing.Color.Gray;
            this.txtName.IsShowBorder = true;
            this.txtName.Lines = new string[0];
            this.txtName.Location = new System.Drawing.Point(152, 115);
            this.txtName.MaxLength = 32767;
            this.txtName.Name = "txtName";
            this.txtName.PasswordChar = '\0';
            this.txtName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtName.SelectedText = "";
            this.txtName.SelectionLength = 0;
            this.txtName.SelectionStart = 0;
            this.txtName.Size = new System.Drawing.Size(323, 32);
            this.txtName.TabIndex = 7;
            this.txtName.UseCustomBackColor = true;
            this.txtName.UseCustomForeColor = true;
            this.txtName.UseSelectable = true;
            // 
            // txtTel
            // 
            this.txtTel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtTel.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.txtTel.ForeColor = System.Drawing.Color.Gray;
            this.txtTel.IsShowBorder = true;
            this.txtTel.Lines = new string[0];
            this.txtTel.Location = new System.Drawing.Point(152, 227);
            this.txtTel.MaxLength = 32767;
            this.txtTel.Name = "txtTel";
            this.txtTel.PasswordChar = '\0';
            this.txtTel.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTel.SelectedText = "";
            this.txtTel.SelectionLength = 0;
            this.txtTel.SelectionStart = 0;
            this.txtTel.Size = new System.Drawing.Size(323, 32);
            this.txtTel.TabIndex = 9;
            this.txtTel.UseCustomBackColor = true;
            this.txtTel.UseCustomForeColor = true;
            this.txtTel.UseSelectable = true;
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtEmail.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.txtEmail.ForeColor = System.Drawing.Color.Gray;
            this.txtEmail.IsShowBorder = true;
            this.txtEmail.Lines = new string[0];
            this.txtEmail.Location = new System.Drawing.Point(152, 301);
            this.txtEmail.MaxLength = 32767;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.PasswordChar = '\0';
            this.txtEmail.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmail.SelectedText = "";
            this.txtEmail.SelectionLength = 0;
            this.txtEmail.SelectionStart = 0;
            this.txtEmail.Size = new System.Drawing.Size(323, 32);
            this.txtEmail.TabIndex = 10;
            this.txtEmail.UseCustomBackColor = true;
            this.txtEmail.UseCustomForeColor = true;
            this.txtEmail.UseSelectable = true;
            // 
            // dateBirthDay
            // 
            this.dateBirthDay.Location = new System.Drawing.Point(152, 191);
            this.dateBirthDay.MinimumSize = new System.Drawing.Size(0, 30);
            this.dateBirthDay.Name = "dateBirthDay";
            this.dateBirthDay.Size = new System.Drawing.Size(323, 30);
            this.dateBirthDay.TabIndex = 11;
            // 
            // checkBoxMan
            // 
            this.checkBoxMan.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.checkBoxMan.Location = new System.Drawing.Point(152, 153);
            this.checkBoxMan.Name = "checkBoxMan";
            this.checkBoxMan.Size = new System.Drawing.Size(91, 32);
            this.checkBoxMan.TabIndex = 12;
            this.checkBoxMan.Text = "男";
            this.checkBoxMan.UseSelectable = true;
            this.checkBoxMan.CheckStateChanged += new System.EventHandler(this.metroCheckBox1_CheckStateChanged);
            // 
            // checkBoxFemale
            // 
            this.checkBoxFemale.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.checkBoxFemale.Location = new System.Drawing.Point(263, 153);
            this.checkBoxFemale.Name = "checkBoxFemale";
            this.checkBoxFemale.Size = new System.Drawing.Size(91, 32);
            this.checkBoxFemale.TabIndex = 13;
            this.checkBoxFemale.Text = "女";
            this.checkBoxFemale.UseSelectable = true;
            this.checkBoxFemale.CheckStateChanged += new System.EventHandler(this.metroCheckBox2_CheckStateChanged);
            // 
            // txtClass
            // 
            this.txtClass.BackColor = System.Drawing.Color.White;
            this.txtClass.FormattingEnabled = true;
            this.txtClass.ItemHeight = 24;
            this.txtClass.Items.AddRange(new object[] {
            "金会员"});
            this.txtClass.Location = new System.Drawing.Point(152, 265);
            this.txtClass.Name = "txtClass";
            this.txtClass.Size = new System.Drawing.Size(323, 30);
            this.txtClass.TabIndex = 14;
            this.txtClass.UseCustomBackColor = true;
            this.txtClass.UseSelectable = true;
            this.txtClass.SelectedIndexChanged += new System.EventHandler(this.txtClass_SelectedIndexChanged);
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtCode.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.txtCode.ForeColor = System.Drawing.Color.Gray;
            this.txtCode.IsShowBorder = true;
            this.txtCode.Lines = new string[0];
            this.txtCode.Location = new System.Drawing.Point(152, 77);
            this.txtCode.MaxLength = 32767;
            this.txtCode.Name = "txtCode";
            this.txtCode.PasswordChar = '\0';
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCode.SelectedText = "";
            this.txtCode.SelectionLength = 0;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(323, 32);
            this.txtCode.TabIndex = 16;
            this.txtCode.UseCustomBackColor = true;
            this.txtCode.UseCustomForeColor = true;
            this.txtCode.UseSelectable = true;
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyDown);
            // 
            // metroLabel7
            // 
            this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel7.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel7.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel7.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel7.Location = new System.Drawing.Point(27, 77);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(100, 32);
            this.metroLabel7.TabIndex = 15;
            this.metroLabel7.Text = "会员号";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel7.UseCustomBackColor = true;
            this.metroLabel7.UseCustomForeColor = true;
            // 
            // metroLabel8
            // 
            this.metroLabel8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel8.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel8.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel8.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel8.Location = new System.Drawing.Point(27, 343);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(100, 32);
            this.metroLabel8.TabIndex = 17;
            this.metroLabel8.Text = "当前余额";
            this.metroLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel8.UseCustomBackColor = true;
            this.metroLabel8.UseCustomForeColor = true;
            // 
            // metroLabel9
            // 
            this.metroLabel9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel9.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel9.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel9.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel9.Location = new System.Drawing.Point(27, 386);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(100, 32);
            this.metroLabel9.TabIndex = 19;
            this.metroLabel9.Text = "支付方式";
            this.metroLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel9.UseCustomBackColor = true;
            this.metroLabel9.UseCustomForeColor = true;
            // 
            // metroLabel10
            // 
            this.metroLabel10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel10.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel10.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel10.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel10.Location = new System.Drawing.Point(27, 430);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(100, 32);
            this.metroLabel10.TabIndex = 21;
            this.metroLabel10.Text = "充值金额";
            this.metroLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel10.UseCustomBackColor = true;
            this.metroLabel10.UseCustomForeColor = true;
            // 
            // metroLabel11
            // 
            this.metroLabel11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel11.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel11.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel11.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel11.Location = new System.Drawing.Point(254, 430);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(61, 32);
            this.metroLabel11.TabIndex = 23;
            this.metroLabel11.Text = "赠送";
            this.metroLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel11.UseCustomBackColor = true;
            this.metroLabel11.UseCustomForeColor = true;
            // 
            // txtPay
            // 
            this.txtPay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtPay.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.txtPay.ForeColor = System.Drawing.Color.Gray;
            this.txtPay.IsNumonly = true;
            this.txtPay.IsShowBorder = true;
            this.txtPay.Lines = new string[0];
            this.txtPay.Location = new System.Drawing.Point(149, 430);
            this.txtPay.MaxLength = 32767;
            this.txtPay.Name = "txtPay";
            this.txtPay.PasswordChar = '\0';
            this.txtPay.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPay.SelectedText = "";
            this.txtPay.SelectionLength = 0;
            this.txtPay.SelectionStart = 0;
            this.txtPay.Size = new System.Drawing.Size(99, 32);
            this.txtPay.TabIndex = 24;
            this.txtPay.UseCustomBackColor = true;
            this.txtPay.UseCustomForeColor = true;
            this.txtPay.UseSelectable = true;
            this.txtPay.TextChanged += new System.EventHandler(this.txtPay_TextChanged);
            // 
            // txtgive
            // 
            this.txtgive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtgive.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.txtgive.ForeColor = System.Drawing.Color.Gray;
            this.txtgive.IsNumonly = true;
            this.txtgive.IsShowBorder = true;
            this.txtgive.Lines = new string[0];
            this.txtgive.Location = new System.Drawing.Point(321, 430);
            this.txtgive.MaxLength = 4;
            this.txtgive.Name = "txtgive";
            this.txtgive.PasswordChar = '\0';
            this.txtgive.ReadOnly = true;
            this.txtgive.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtgive.SelectedText = "";
            this.txtgive.SelectionLength = 0;
            this.txtgive.SelectionStart = 0;
            this.txtgive.Size = new System.Drawing.Size(72, 32);
            this.txtgive.TabIndex = 25;
            this.txtgive.UseCustomBackColor = true;
            this.txtgive.UseCustomForeColor = true;
            this.txtgive.UseSelectable = true;
            this.txtgive.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtgive_KeyPress);
            // 
            // btnRule
            // 
            this.btnRule.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnRule.BackgroundImageDown = null;
            this.btnRule.BackgroundImageUp = null;
            this.btnRule.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnRule.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btnRule.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnRule.ForeColor = System.Drawing.Color.Gray;
            this.btnRule.IsChecked = false;
            this.btnRule.IsShowBottomLine = false;
            this.btnRule.Location = new System.Drawing.Point(419, 424);
            this.btnRule.Name = "btnRule";
            this.btnRule.Size = new System.Drawing.Size(56, 49);
            this.btnRule.TabIndex = 26;
            this.btnRule.Text = "储值\r\n规则";
            this.btnRule.UseCustomForeColor = true;
            this.btnRule.Click += new System.EventHandler(this.btnRule_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // txtStore
            // 
            this.txtStore.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.txtStore.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.txtStore.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.txtStore.ForeColor = System.Drawing.SystemColors.GrayText;
            this.txtStore.Location = new System.Drawing.Point(152, 343);
            this.txtStore.Name = "txtStore";
            this.txtStore.Size = new System.Drawing.Size(323, 32);
            this.txtStore.TabIndex = 27;
            this.txtStore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtStore.UseCustomBackColor = true;
            this.txtStore.UseCustomForeColor = true;
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // metroButton2
            // 
            this.metroButton2.BackgroundImageDown = null;
            this.metroButton2.BackgroundImageUp = null;
            this.metroButton2.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton2.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton2.IsChecked = false;
            this.metroButton2.IsShowBottomLine = false;
            this.metroButton2.Location = new System.Drawing.Point(30, 479);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(448, 41);
            this.metroButton2.TabIndex = 31;
            this.metroButton2.Text = "设置消费密码";
            this.metroButton2.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // txtPayType
            // 
            this.txtPayType.BackColor = System.Drawing.Color.White;
            this.txtPayType.FormattingEnabled = true;
            this.txtPayType.ItemHeight = 24;
            this.txtPayType.Location = new System.Drawing.Point(149, 388);
            this.txtPayType.Name = "txtPayType";
            this.txtPayType.Size = new System.Drawing.Size(323, 30);
            this.txtPayType.TabIndex = 32;
            this.txtPayType.UseCustomBackColor = true;
            this.txtPayType.UseSelectable = true;
            // 
            // metroBtnKey
            // 
            this.metroBtnKey.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.启动键盘;
            this.metroBtnKey.BackgroundImageDown = null;
            this.metroBtnKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroBtnKey.BackgroundImageUp = null;
            this.metroBtnKey.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnKey.IsChecked = false;
            this.metroBtnKey.IsShowBottomLine = false;
            this.metroBtnKey.Location = new System.Drawing.Point(419, 583);
            this.metroBtnKey.Name = "metroBtnKey";
            this.metroBtnKey.Size = new System.Drawing.Size(53, 23);
            this.metroBtnKey.TabIndex = 33;
            this.metroBtnKey.UseSelectable = true;
            this.metroBtnKey.Click += new System.EventHandler(this.metroBtnKey_Click);
            // 
            // metroPanel2
            // 
            this.metroPanel2.Controls.Add(this.metroPanel4);
            this.metroPanel2.Controls.Add(this.metroPanel3);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(30, 60);
            this.metroPanel2.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(985, 516);
            this.metroPanel2.TabIndex = 37;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // metroPanel4
            // 
            this.metroPanel4.Controls.Add(this.panel1);
            this.metroPanel4.Controls.Add(this.metroPanel5);
            this.metroPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel4.HorizontalScrollbarBarColor = true;
            this.metroPanel4.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel4.HorizontalScrollbarSize = 10;
            this.metroPanel4.Location = new System.Drawing.Point(485, 0);
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Size = new System.Drawing.Size(500, 516);
            this.metroPanel4.TabIndex = 39;
            this.metroPanel4.VerticalScrollbarBarColor = true;
            this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel4.VerticalScrollbarSize = 10;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(500, 467);
            this.panel1.TabIndex = 43;
            // 
            // metroPanel5
            // 
            this.metroPanel5.Controls.Add(this.metroButton5);
            this.metroPanel5.Controls.Add(this.metroButton6);
            this.metroPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel5.HorizontalScrollbarBarColor = true;
            this.metroPanel5.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel5.HorizontalScrollbarSize = 10;
            this.metroPanel5.Location = new System.Drawing.Point(0, 0);
            this.metroPanel5.Name = "metroPanel5";
            this.metroPanel5.Size = new System.Drawing.Size(500, 49);
            this.metroPanel5.TabIndex = 42;
            this.metroPanel5.VerticalScrollbarBarColor = true;
            this.metroPanel5.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel5.VerticalScrollbarSize = 10;
            // 
            // metroButton5
            // 
            this.metroButton5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.metroButton5.BackgroundImageDown = null;
            this.metroButton5.BackgroundImageUp = null;
            this.metroButton5.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton5.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroButton5.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroButton5.IsChecked = false;
            this.metroButton5.IsShowBottomLine = false;
            this.metroButton5.Location = new System.Drawing.Point(110, 0);
            this.metroButton5.Name = "metroButton5";
            this.metroButton5.Size = new System.Drawing.Size(110, 49);
            this.metroButton5.TabIndex = 6;
            this.metroButton5.Text = "购买次卡";
            this.metroButton5.UseCustomBackColor = true;
            this.metroButton5.UseCustomForeColor = true;
            this.metroButton5.Click += new System.EventHandler(this.metroButton5_Click);
            // 
            // metroButton6
            // 
            this.metroButton6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.metroButton6.BackgroundImageDown = null;
            this.metroButton6.BackgroundImageUp = null;
            this.metroButton6.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton6.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroButton6.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroButton6.IsChecked = false;
            this.metroButton6.IsShowBottomLine = false;
            this.metroButton6.Location = new System.Drawing.Point(0, 0);
            this.metroButton6.Name = "metroButton6";
            this.metroButton6.Size = new System.Drawing.Size(110, 49);
            this.metroButton6.TabIndex = 5;
            this.metroButton6.Text = "会员标签";
            this.metroButton6.UseCustomBackColor = true;
            this.metroButton6.UseCustomForeColor = true;
            this.metroButton6.Click += new System.EventHandler(this.metroButton6_Click);
            // 
            // metroPanel3
            // 
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(0, 0);
            this.metroPanel3.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(485, 516);
            this.metroPanel3.TabIndex = 38;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // FrmMemberUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1045, 616);
            this.ControlBox = false;
            this.Controls.Add(this.metroBtnKey);
            this.Controls.Add(this.txtPayType);
            this.Controls.Add(this.metroButton2);
            this.Controls.Add(this.txtStore);
            this.Controls.Add(this.btnRule);
            this.Controls.Add(this.txtgive);
            this.Controls.Add(this.txtPay);
            this.Controls.Add(this.metroLabel11);
            this.Controls.Add(this.metroLabel10);
            this.Controls.Add(this.metroLabel9);
            this.Controls.Add(this.metroLabel8);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.metroLabel7);
            this.Controls.Add(this.txtClass);
            this.Controls.Add(this.checkBoxFemale);
            this.Controls.Add(this.checkBoxMan);
            this.Controls.Add(this.dateBirthDay);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.metroLabel6);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.metroPanel2);
            this.KeyPreview = true;
            this.Name = "FrmMemberUpdate";
            this.Padding = new System.Windows.Forms.Padding(30, 60, 30, 40);
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "会员修改";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMemberUpdate_FormClosing);
            this.Load += new System.EventHandler(this.FrmMemberUpdate_Load);
            this.Shown += new System.EventHandler(this.FrmMemberUpdate_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMemberUpdate_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.metroPanel4.ResumeLayout(false);
            this.metroPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtName;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtTel;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtEmail;
        private MetroFramework.Controls.MetroDateTime dateBirthDay;
        private MetroFramework.Controls.MetroCheckBox checkBoxMan;
        private MetroFramework.Controls.MetroCheckBox checkBoxFemale;
        private MetroFramework.Controls.MetroComboBox txtClass;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroButton btnOK;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtCode;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroLabel metroLabel8;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private MetroFramework.Controls.MetroLabel metroLabel10;
        private MetroFramework.Controls.MetroLabel metroLabel11;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtPay;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtgive;
        private MetroFramework.Controls.MetroButton btnRule;
        private System.Windows.Forms.Timer timer1;
        private MetroFramework.Controls.MetroLabel txtStore;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private MetroFramework.Controls.MetroButton metroButton2;
        private MetroFramework.Controls.MetroComboBox txtPayType;
        private MetroFramework.Controls.MetroButton metroBtnKey;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        private MetroFramework.Controls.MetroPanel metroPanel4;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        private MetroFramework.Controls.MetroPanel metroPanel5;
        private MetroFramework.Controls.MetroButton metroButton5;
        private MetroFramework.Controls.MetroButton metroButton6;
        private System.Windows.Forms.Panel panel1;
    }
}
