namespace belbebex.wpos.App.Components.PosMember.View
{
    partial class FrmMemberCreateQuickly
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.btnOK = new MetroFramework.Controls.MetroButton();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.metrotbMemberName = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metrotbTel = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metrocboClass = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.metrotbNum = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroButton2 = new MetroFramework.Controls.MetroButton();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel1.Location = new System.Drawing.Point(27, 128);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(100, 32);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "会员姓名";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel4.Location = new System.Drawing.Point(30, 176);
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
            this.metroLabel5.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel5.Location = new System.Drawing.Point(30, 221);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(100, 32);
            this.metroLabel5.TabIndex = 4;
            this.metroLabel5.Text = "类别";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel5.UseCustomBackColor = true;
            this.metroLabel5.UseCustomForeColor = true;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.btnOK);
            this.metroPanel1.Controls.Add(this.btnCancel);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(30, 325);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(433, 43);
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
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnOK.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.IsChecked = false;
            this.btnOK.Location = new System.Drawing.Point(210, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(223, 43);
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
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCancel.IsChecked = false;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(210, 43);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseSelectable = true;
            // 
            // metrotbMemberName
            // 
            this.metrotbMemberName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metrotbMemberName.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.metrotbMemberName.ForeColor = System.Drawing.SystemColors.GrayText;
            this.metrotbMemberName.IsShowBorder = true;
            this.metrotbMemberName.Lines = new string[0];
            this.metrotbMemberName.Location = new System.Drawing.Point(152, 128);
            this.metrotbMemberName.MaxLength = 32767;
            this.metrotbMemberName.Name = "metrotbMemberName";
            this.metrotbMemberName.PasswordChar = '\0';
            this.metrotbMemberName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metrotbMemberName.SelectedText = "";
            this.metrotbMemberName.SelectionLength = 0;
            this.metrotbMemberName.SelectionStart = 0;
            this.metrotbMemberName.Size = new System.Drawing.Size(323, 32);
            this.metrotbMemberName.TabIndex = 7;
            this.metrotbMemberName.UseCustomBackColor = true;
            this.metrotbMemberName.UseCustomForeColor = true;
            this.metrotbMemberName.UseSelectable = true;
            // 
            // metrotbTel
            // 
            this.metrotbTel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metrotbTel.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.metrotbTel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.metrotbTel.IsShowBorder = true;
            this.metrotbTel.Lines = new string[0];
            this.metrotbTel.Location = new System.Drawing.Point(152, 176);
            this.metrotbTel.MaxLength = 32767;
            this.metrotbTel.Name = "metrotbTel";
            this.metrotbTel.PasswordChar = '\0';
            this.metrotbTel.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metrotbTel.SelectedText = "";
            this.metrotbTel.SelectionLength = 0;
            this.metrotbTel.SelectionStart = 0;
            this.metrotbTel.Size = new System.Drawing.Size(323, 32);
            this.metrotbTel.TabIndex = 9;
            this.metrotbTel.UseCustomBackColor = true;
            this.metrotbTel.UseCustomForeColor = true;
            this.metrotbTel.UseSelectable = true;
            // 
            // metrocboClass
            // 
            this.metrocboClass.BackColor = System.Drawing.Color.White;
            this.metrocboClass.FormattingEnabled = true;
            this.metrocboClass.ItemHeight = 24;
            this.metrocboClass.Items.AddRange(new object[] {
            "金会员"});
            this.metrocboClass.Location = new System.Drawing.Point(152, 223);
            this.metrocboClass.Name = "metrocboClass";
            this.metrocboClass.Size = new System.Drawing.Size(323, 30);
            this.metrocboClass.TabIndex = 14;
            this.metrocboClass.UseCustomBackColor = true;
            this.metrocboClass.UseSelectable = true;
            // 
            // metroLabel7
            // 
            this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel7.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel7.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel7.Location = new System.Drawing.Point(27, 79);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(100, 32);
            this.metroLabel7.TabIndex = 27;
            this.metroLabel7.Text = "卡号";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.metrotbNum.Location = new System.Drawing.Point(152, 79);
            this.metrotbNum.MaxLength = 32767;
            this.metrotbNum.Name = "metrotbNum";
            this.metrotbNum.PasswordChar = '\0';
            this.metrotbNum.ReadOnly = true;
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
            // metroButton2
            // 
            this.metroButton2.BackgroundImageDown = null;
            this.metroButton2.BackgroundImageUp = null;
            this.metroButton2.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton2.IsChecked = false;
            this.metroButton2.Location = new System.Drawing.Point(30, 268);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(433, 41);
            this.metroButton2.TabIndex = 30;
            this.metroButton2.Text = "设置消费密码";
            this.metroButton2.UseSelectable = true;
            this.metroButton2.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // FrmMemberCreateQuickly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(493, 388);
            this.ControlBox = false;
            this.Controls.Add(this.metroButton2);
            this.Controls.Add(this.metrotbNum);
            this.Controls.Add(this.metroLabel7);
            this.Controls.Add(this.metrocboClass);
            this.Controls.Add(this.metrotbTel);
            this.Controls.Add(this.metrotbMemberName);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metroLabel1);
            this.KeyPreview = true;
            this.Name = "FrmMemberCreateQuickly";
            this.Padding = new System.Windows.Forms.Padding(30, 60, 30, 20);
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "快速开卡";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMemberCreateQuickly_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metrotbMemberName;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metrotbTel;
        private MetroFramework.Controls.MetroComboBox metrocboClass;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroButton btnOK;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metrotbNum;
        private MetroFramework.Controls.MetroButton metroButton2;
    }
}
