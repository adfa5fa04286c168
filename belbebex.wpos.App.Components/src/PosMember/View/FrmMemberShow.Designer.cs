namespace belbebex.wpos.App.Components.PosMember.View
{
    partial class FrmMemberShow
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
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.btnOK = new MetroFramework.Controls.MetroButton();
            this.txtName = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.txtTel = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.txtEmail = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.txtType = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.txtStore = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.txtremainingscore = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.txtbirthDay = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.txtSex = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.txtCode = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel4 = new MetroFramework.Controls.MetroPanel();
            this.TagShowLabel = new MetroFramework.Controls.MetroPanel();
            this.memberTagMtrLabel = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroPanel5 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel10 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel8 = new MetroFramework.Controls.MetroPanel();
            this.TimerCardShowPanel = new System.Windows.Forms.Panel();
            this.metroPanel6 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel11 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel1.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.metroPanel4.SuspendLayout();
            this.TagShowLabel.SuspendLayout();
            this.metroPanel5.SuspendLayout();
            this.metroPanel8.SuspendLayout();
            this.metroPanel6.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel1.Location = new System.Drawing.Point(40, 109);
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
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel2.Location = new System.Drawing.Point(40, 223);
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
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel3.Location = new System.Drawing.Point(40, 261);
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
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel4.Location = new System.Drawing.Point(40, 299);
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
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel5.Location = new System.Drawing.Point(40, 337);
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
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel6.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel6.Location = new System.Drawing.Point(40, 375);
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
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 383);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.metroPanel1.Size = new System.Drawing.Size(441, 43);
            this.metroPanel1.TabIndex = 6;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.btnOK.BackgroundImageDown = null;
            this.btnOK.BackgroundImageUp = null;
            this.btnOK.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnOK.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.IsChecked = false;
            this.btnOK.IsShowBottomLine = false;
            this.btnOK.Location = new System.Drawing.Point(306, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(105, 43);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确认";
            this.btnOK.UseCustomBackColor = true;
            this.btnOK.UseCustomForeColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtName.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txtName.ForeColor = System.Drawing.Color.Gray;
            this.txtName.IsShowBorder = true;
            this.txtName.Lines = new string[0];
            this.txtName.Location = new System.Drawing.Point(146, 109);
            this.txtName.MaxLength = 32767;
            this.txtName.Name = "txtName";
            this.txtName.PasswordChar = '\0';
            this.txtName.ReadOnly = true;
            this.txtName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtName.SelectedText = "";
            this.txtName.SelectionLength = 0;
            this.txtName.SelectionStart = 0;
            this.txtName.Size = new System.Drawing.Size(291, 32);
            this.txtName.TabIndex = 7;
            this.txtName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtName.UseCustomBackColor = true;
            this.txtName.UseCustomForeColor = true;
            this.txtName.UseSelectable = true;
            // 
            // txtTel
            // 
            this.txtTel.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtTel.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txtTel.ForeColor = System.Drawing.Color.Gray;
            this.txtTel.IsShowBorder = true;
            this.txtTel.Lines = new string[0];
            this.txtTel.Location = new System.Drawing.Point(146, 299);
            this.txtTel.MaxLength = 32767;
            this.txtTel.Name = "txtTel";
            this.txtTel.PasswordChar = '\0';
            this.txtTel.ReadOnly = true;
            this.txtTel.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTel.SelectedText = "";
            this.txtTel.SelectionLength = 0;
            this.txtTel.SelectionStart = 0;
            this.txtTel.Size = new System.Drawing.Size(291, 32);
            this.txtTel.TabIndex = 9;
            this.txtTel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTel.UseCustomBackColor = true;
            this.txtTel.UseCustomForeColor = true;
            this.txtTel.UseSelectable = true;
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtEmail.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txtEmail.ForeColor = System.Drawing.Color.Gray;
            this.txtEmail.IsShowBorder = true;
            this.txtEmail.Lines = new string[0];
            this.txtEmail.Location = new System.Drawing.Point(146, 375);
            this.txtEmail.MaxLength = 32767;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.PasswordChar = '\0';
            this.txtEmail.ReadOnly = true;
            this.txtEmail.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmail.SelectedText = "";
            this.txtEmail.SelectionLength = 0;
            this.txtEmail.SelectionStart = 0;
            this.txtEmail.Size = new System.Drawing.Size(291, 32);
            this.txtEmail.TabIndex = 10;
            this.txtEmail.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEmail.UseCustomBackColor = true;
            this.txtEmail.UseCustomForeColor = true;
            this.txtEmail.UseSelectable = true;
            // 
            // txtType
            // 
            this.txtType.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtType.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txtType.ForeColor = System.Drawing.Color.Gray;
            this.txtType.IsShowBorder = true;
            this.txtType.Lines = new string[0];
            this.txtType.Location = new System.Drawing.Point(146, 337);
            this.txtType.MaxLength = 32767;
            this.txtType.Name = "txtType";
            this.txtType.PasswordChar = '\0';
            this.txtType.ReadOnly = true;
            this.txtType.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtType.SelectedText = "";
            this.txtType.SelectionLength = 0;
            this.txtType.SelectionStart = 0;
            this.txtType.Size = new System.Drawing.Size(291, 32);
            this.txtType.TabIndex = 14;
            this.txtType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtType.UseCustomBackColor = true;
            this.txtType.UseCustomForeColor = true;
            this.txtType.UseSelectable = true;
            // 
            // metroLabel7
            // 
            this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel7.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel7.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel7.Location = new System.Drawing.Point(40, 147);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(100, 32);
            this.metroLabel7.TabIndex = 15;
            this.metroLabel7.Text = "当前余额";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel7.UseCustomBackColor = true;
            this.metroLabel7.UseCustomForeColor = true;
            // 
            // metroLabel8
            // 
            this.metroLabel8.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel8.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel8.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel8.Location = new System.Drawing.Point(40, 185);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(100, 32);
            this.metroLabel8.TabIndex = 16;
            this.metroLabel8.Text = "剩余积分";
            this.metroLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel8.UseCustomBackColor = true;
            this.metroLabel8.UseCustomForeColor = true;
            // 
            // txtStore
            // 
            this.txtStore.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtStore.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txtStore.ForeColor = System.Drawing.Color.Gray;
            this.txtStore.IsShowBorder = true;
            this.txtStore.Lines = new string[0];
            this.txtStore.Location = new System.Drawing.Point(146, 147);
            this.txtStore.MaxLength = 32767;
            this.txtStore.Name = "txtStore";
            this.txtStore.PasswordChar = '\0';
            this.txtStore.ReadOnly = true;
            this.txtStore.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtStore.SelectedText = "";
            this.txtStore.SelectionLength = 0;
            this.txtStore.SelectionStart = 0;
            this.txtStore.Size = new System.Drawing.Size(291, 32);
            this.txtStore.TabIndex = 17;
            this.txtStore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtStore.UseCustomBackColor = true;
            this.txtStore.UseCustomForeColor = true;
            this.txtStore.UseSelectable = true;
            // 
            // txtremainingscore
            // 
            this.txtremainingscore.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtremainingscore.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txtremainingscore.ForeColor = System.Drawing.Color.Gray;
            this.txtremainingscore.IsShowBorder = true;
            this.txtremainingscore.Lines = new string[0];
            this.txtremainingscore.Location = new System.Drawing.Point(146, 185);
            this.txtremainingscore.MaxLength = 32767;
            this.txtremainingscore.Name = "txtremainingscore";
            this.txtremainingscore.PasswordChar = '\0';
            this.txtremainingscore.ReadOnly = true;
            this.txtremainingscore.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtremainingscore.SelectedText = "";
            this.txtremainingscore.SelectionLength = 0;
            this.txtremainingscore.SelectionStart = 0;
            this.txtremainingscore.Size = new System.Drawing.Size(291, 32);
            this.txtremainingscore.TabIndex = 18;
            this.txtremainingscore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtremainingscore.UseCustomBackColor = true;
            this.txtremainingscore.UseCustomForeColor = true;
            this.txtremainingscore.UseSelectable = true;
            // 
            // txtbirthDay
            // 
            this.txtbirthDay.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtbirthDay.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txtbirthDay.ForeColor = System.Drawing.Color.Gray;
            this.txtbirthDay.IsShowBorder = true;
            this.txtbirthDay.Lines = new string[0];
            this.txtbirthDay.Location = new System.Drawing.Point(146, 261);
            this.txtbirthDay.MaxLength = 32767;
            this.txtbirthDay.Name = "txtbirthDay";
            this.txtbirthDay.PasswordChar = '\0';
            this.txtbirthDay.ReadOnly = true;
            this.txtbirthDay.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtbirthDay.SelectedText = "";
            this.txtbirthDay.SelectionLength = 0;
            this.txtbirthDay.SelectionStart = 0;
            this.txtbirthDay.Size = new System.Drawing.Size(291, 32);
            this.txtbirthDay.TabIndex = 19;
            this.txtbirthDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtbirthDay.UseCustomBackColor = true;
            this.txtbirthDay.UseCustomForeColor = true;
            this.txtbirthDay.UseSelectable = true;
            // 
            // txtSex
            // 
            this.txtSex.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtSex.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txtSex.ForeColor = System.Drawing.Color.Gray;
            this.txtSex.IsShowBorder = true;
            this.txtSex.Lines = new string[0];
            this.txtSex.Location = new System.Drawing.Point(146, 223);
            this.txtSex.MaxLength = 32767;
            this.txtSex.Name = "txtSex";
            this.txtSex.PasswordChar = '\0';
            this.txtSex.ReadOnly = true;
            this.txtSex.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSex.SelectedText = "";
            this.txtSex.SelectionLength = 0;
            this.txtSex.SelectionStart = 0;
            this.txtSex.Size = new System.Drawing.Size(291, 32);
            this.txtSex.TabIndex = 20;
            this.txtSex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSex.UseCustomBackColor = true;
            this.txtSex.UseCustomForeColor = true;
            this.txtSex.UseSelectable = true;
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtCode.ForeColor = System.Drawing.Color.Gray;
            this.txtCode.IsShowBorder = true;
            this.txtCode.Lines = new string[0];
            this.txtCode.Location = new System.Drawing.Point(146, 71);
            this.txtCode.MaxLength = 32767;
            this.txtCode.Name = "txtCode";
            this.txtCode.PasswordChar = '\0';
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCode.SelectedText = "";
            this.txtCode.SelectionLength = 0;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(291, 32);
            this.txtCode.TabIndex = 22;
            this.txtCode.UseCustomBackColor = true;
            this.txtCode.UseCustomForeColor = true;
            this.txtCode.UseSelectable = true;
            // 
            // metroLabel9
            // 
            this.metroLabel9.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel9.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel9.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel9.Location = new System.Drawing.Point(40, 71);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(100, 32);
            this.metroLabel9.TabIndex = 21;
            this.metroLabel9.Text = "会员编号";
            this.metroLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel9.UseCustomBackColor = true;
            this.metroLabel9.UseCustomForeColor = true;
            // 
            // metroPanel2
            // 
            this.metroPanel2.Controls.Add(this.metroPanel4);
            this.metroPanel2.Controls.Add(this.metroPanel8);
            this.metroPanel2.Controls.Add(this.metroPanel3);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(30, 60);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(922, 426);
            this.metroPanel2.TabIndex = 37;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // metroPanel4
            // 
            this.metroPanel4.Controls.Add(this.TagShowLabel);
            this.metroPanel4.Controls.Add(this.metroPanel5);
            this.metroPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel4.HorizontalScrollbarBarColor = true;
            this.metroPanel4.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel4.HorizontalScrollbarSize = 10;
            this.metroPanel4.Location = new System.Drawing.Point(441, 0);
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Size = new System.Drawing.Size(481, 207);
            this.metroPanel4.TabIndex = 45;
            this.metroPanel4.VerticalScrollbarBarColor = true;
            this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel4.VerticalScrollbarSize = 10;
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
            this.TagShowLabel.Size = new System.Drawing.Size(481, 178);
            this.TagShowLabel.TabIndex = 43;
            this.TagShowLabel.VerticalScrollbarBarColor = true;
            this.TagShowLabel.VerticalScrollbarHighlightOnWheel = false;
            this.TagShowLabel.VerticalScrollbarSize = 10;
            // 
            // memberTagMtrLabel
            // 
            this.memberTagMtrLabel.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.memberTagMtrLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memberTagMtrLabel.Enabled = false;
            this.memberTagMtrLabel.ForeColor = System.Drawing.Color.Gray;
            this.memberTagMtrLabel.IsShowBorder = true;
            this.memberTagMtrLabel.Lines = new string[0];
            this.memberTagMtrLabel.Location = new System.Drawing.Point(0, 0);
            this.memberTagMtrLabel.MaxLength = 32767;
            this.memberTagMtrLabel.Multiline = true;
            this.memberTagMtrLabel.Name = "memberTagMtrLabel";
            this.memberTagMtrLabel.PasswordChar = '\0';
            this.memberTagMtrLabel.ReadOnly = true;
            this.memberTagMtrLabel.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memberTagMtrLabel.SelectedText = "";
            this.memberTagMtrLabel.SelectionLength = 0;
            this.memberTagMtrLabel.SelectionStart = 0;
            this.memberTagMtrLabel.Size = new System.Drawing.Size(481, 178);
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
            this.metroPanel5.Size = new System.Drawing.Size(481, 29);
            this.metroPanel5.TabIndex = 41;
            this.metroPanel5.VerticalScrollbarBarColor = true;
            this.metroPanel5.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel5.VerticalScrollbarSize = 10;
            // 
            // metroLabel10
            // 
            this.metroLabel10.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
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
            // metroPanel8
            // 
            this.metroPanel8.Controls.Add(this.TimerCardShowPanel);
            this.metroPanel8.Controls.Add(this.metroPanel6);
            this.metroPanel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel8.HorizontalScrollbarBarColor = true;
            this.metroPanel8.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel8.HorizontalScrollbarSize = 10;
            this.metroPanel8.Location = new System.Drawing.Point(441, 207);
            this.metroPanel8.Name = "metroPanel8";
            this.metroPanel8.Size = new System.Drawing.Size(481, 219);
            this.metroPanel8.TabIndex = 44;
            this.metroPanel8.VerticalScrollbarBarColor = true;
            this.metroPanel8.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel8.VerticalScrollbarSize = 10;
            // 
            // TimerCardShowPanel
            // 
            this.TimerCardShowPanel.AutoScroll = true;
            this.TimerCardShowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TimerCardShowPanel.Location = new System.Drawing.Point(0, 26);
            this.TimerCardShowPanel.Name = "TimerCardShowPanel";
            this.TimerCardShowPanel.Size = new System.Drawing.Size(481, 193);
            this.TimerCardShowPanel.TabIndex = 42;
            // 
            // metroPanel6
            // 
            this.metroPanel6.Controls.Add(this.metroLabel11);
            this.metroPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel6.HorizontalScrollbarBarColor = true;
            this.metroPanel6.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel6.HorizontalScrollbarSize = 10;
            this.metroPanel6.Location = new System.Drawing.Point(0, 0);
            this.metroPanel6.Name = "metroPanel6";
            this.metroPanel6.Size = new System.Drawing.Size(481, 26);
            this.metroPanel6.TabIndex = 41;
            this.metroPanel6.VerticalScrollbarBarColor = true;
            this.metroPanel6.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel6.VerticalScrollbarSize = 10;
            // 
            // metroLabel11
            // 
            this.metroLabel11.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroLabel11.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel11.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel11.Location = new System.Drawing.Point(0, 0);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(126, 26);
            this.metroLabel11.TabIndex = 22;
            this.metroLabel11.Text = "会员次卡余额";
            this.metroLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel11.UseCustomBackColor = true;
            this.metroLabel11.UseCustomForeColor = true;
            // 
            // metroPanel3
            // 
            this.metroPanel3.Controls.Add(this.metroPanel1);
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(0, 0);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(441, 426);
            this.metroPanel3.TabIndex = 38;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // FrmMemberShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 506);
            this.ControlBox = false;
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.metroLabel9);
            this.Controls.Add(this.txtSex);
            this.Controls.Add(this.txtbirthDay);
            this.Controls.Add(this.txtremainingscore);
            this.Controls.Add(this.txtStore);
            this.Controls.Add(this.metroLabel8);
            this.Controls.Add(this.metroLabel7);
            this.Controls.Add(this.txtType);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.metroLabel6);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.metroPanel2);
            this.KeyPreview = true;
            this.Name = "FrmMemberShow";
            this.Padding = new System.Windows.Forms.Padding(30, 60, 30, 20);
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "会员信息";
            this.Load += new System.EventHandler(this.FrmMemberShow_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMemberShow_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.metroPanel4.ResumeLayout(false);
            this.TagShowLabel.ResumeLayout(false);
            this.metroPanel5.ResumeLayout(false);
            this.metroPanel8.ResumeLayout(false);
            this.metroPanel6.ResumeLayout(false);
            this.metroPanel3.ResumeLayout(false);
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
        private MetroFramework.Controls.MetroButton btnOK;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtType;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroLabel metroLabel8;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtStore;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtremainingscore;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtbirthDay;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtSex;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtCode;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        private MetroFramework.Controls.MetroPanel metroPanel4;
        private MetroFramework.Controls.MetroPanel metroPanel8;
        private MetroFramework.Controls.MetroPanel metroPanel5;
        private MetroFramework.Controls.MetroPanel metroPanel6;
        private MetroFramework.Controls.MetroPanel TagShowLabel;
        private MetroFramework.Controls.MetroLabel metroLabel10;
        private MetroFramework.Controls.MetroLabel metroLabel11;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox memberTagMtrLabel;
        private System.Windows.Forms.Panel TimerCardShowPanel;
    }
}
