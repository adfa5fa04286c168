namespace belbebex.wpos.App.Components.PosConfig.View
{
    partial class CreateorUpdateEmployee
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.payName = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroButton2 = new MetroFramework.Controls.MetroButton();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.discount = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.amount = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.RuleInUse = new MetroFramework.Controls.MetroButton();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroComboBox1 = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // payName
            // 
            this.payName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.payName.IsShowBorder = true;
            this.payName.Lines = new string[0];
            this.payName.Location = new System.Drawing.Point(157, 85);
            this.payName.MaxLength = 32767;
            this.payName.Multiline = true;
            this.payName.Name = "payName";
            this.payName.PasswordChar = '\0';
            this.payName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.payName.SelectedText = "";
            this.payName.SelectionLength = 0;
            this.payName.SelectionStart = 0;
            this.payName.Size = new System.Drawing.Size(229, 36);
            this.payName.TabIndex = 21;
            this.payName.UseCustomBackColor = true;
            this.payName.UseSelectable = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(41, 89);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(64, 24);
            this.metroLabel2.TabIndex = 20;
            this.metroLabel2.Text = "姓名：";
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
            this.metroButton2.Size = new System.Drawing.Size(204, 40);
            this.metroButton2.TabIndex = 19;
            this.metroButton2.Text = "取消";
            this.metroButton2.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.IsChecked = false;
            this.metroButton1.Location = new System.Drawing.Point(216, 0);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(204, 40);
            this.metroButton1.TabIndex = 18;
            this.metroButton1.Text = "保存";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // discount
            // 
            this.discount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.discount.IsNumonly = true;
            this.discount.IsShowBorder = true;
            this.discount.Lines = new string[0];
            this.discount.Location = new System.Drawing.Point(157, 188);
            this.discount.MaxLength = 32767;
            this.discount.Multiline = true;
            this.discount.Name = "discount";
            this.discount.PasswordChar = '\0';
            this.discount.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.discount.SelectedText = "";
            this.discount.SelectionLength = 0;
            this.discount.SelectionStart = 0;
            this.discount.Size = new System.Drawing.Size(229, 36);
            this.discount.TabIndex = 17;
            this.discount.UseCustomBackColor = true;
            this.discount.UseSelectable = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(41, 194);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(100, 24);
            this.metroLabel1.TabIndex = 16;
            this.metroLabel1.Text = "折扣上限：";
            // 
            // amount
            // 
            this.amount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.amount.IsNumonly = true;
            this.amount.IsShowBorder = true;
            this.amount.Lines = new string[0];
            this.amount.Location = new System.Drawing.Point(157, 250);
            this.amount.MaxLength = 32767;
            this.amount.Multiline = true;
            this.amount.Name = "amount";
            this.amount.PasswordChar = '\0';
            this.amount.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.amount.SelectedText = "";
            this.amount.SelectionLength = 0;
            this.amount.SelectionStart = 0;
            this.amount.Size = new System.Drawing.Size(229, 36);
            this.amount.TabIndex = 23;
            this.amount.UseCustomBackColor = true;
            this.amount.UseSelectable = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(41, 256);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(100, 24);
            this.metroLabel3.TabIndex = 22;
            this.metroLabel3.Text = "优惠上限：";
            // 
            // RuleInUse
            // 
            this.RuleInUse.BackColor = System.Drawing.Color.Transparent;
            this.RuleInUse.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.开;
            this.RuleInUse.BackgroundImageDown = null;
            this.RuleInUse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RuleInUse.BackgroundImageUp = null;
            this.RuleInUse.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.RuleInUse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.RuleInUse.IsChecked = false;
            this.RuleInUse.Location = new System.Drawing.Point(157, 313);
            this.RuleInUse.Name = "RuleInUse";
            this.RuleInUse.Size = new System.Drawing.Size(56, 32);
            this.RuleInUse.TabIndex = 25;
            this.RuleInUse.UseCustomBackColor = true;
            this.RuleInUse.UseCustomForeColor = true;
            this.RuleInUse.UseSelectable = true;
            this.RuleInUse.Visible = false;
            this.RuleInUse.Click += new System.EventHandler(this.RuleInUse_Click);
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.Location = new System.Drawing.Point(41, 317);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(64, 24);
            this.metroLabel4.TabIndex = 24;
            this.metroLabel4.Text = "启用：";
            this.metroLabel4.Visible = false;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.Location = new System.Drawing.Point(41, 140);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(64, 24);
            this.metroLabel5.TabIndex = 26;
            this.metroLabel5.Text = "角色：";
            // 
            // metroComboBox1
            // 
            this.metroComboBox1.FormattingEnabled = true;
            this.metroComboBox1.ItemHeight = 24;
            this.metroComboBox1.Location = new System.Drawing.Point(157, 140);
            this.metroComboBox1.Name = "metroComboBox1";
            this.metroComboBox1.Size = new System.Drawing.Size(229, 30);
            this.metroComboBox1.TabIndex = 27;
            this.metroComboBox1.UseSelectable = true;
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel6.FontSize = MetroFramework.MetroLabelSize.Px14;
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.metroLabel6.Location = new System.Drawing.Point(159, 227);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(229, 20);
            this.metroLabel6.TabIndex = 28;
            this.metroLabel6.Text = "单笔交易最大折扣，如80则为8折。";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel6.UseCustomForeColor = true;
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel7.FontSize = MetroFramework.MetroLabelSize.Px14;
            this.metroLabel7.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.metroLabel7.Location = new System.Drawing.Point(157, 289);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(293, 20);
            this.metroLabel7.TabIndex = 29;
            this.metroLabel7.Text = "单笔交易最高优惠金额，如20则为优惠20元。";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel7.UseCustomForeColor = true;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.metroButton1);
            this.metroPanel1.Controls.Add(this.metroButton2);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 315);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(420, 40);
            this.metroPanel1.TabIndex = 30;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // CreateorUpdateEmployee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 375);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.metroLabel7);
            this.Controls.Add(this.metroLabel6);
            this.Controls.Add(this.metroComboBox1);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.RuleInUse);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.amount);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.payName);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.discount);
            this.Controls.Add(this.metroLabel1);
            this.KeyPreview = true;
            this.Name = "CreateorUpdateEmployee";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "员工—新增";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CreateorUpdateEmployee_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox payName;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroButton metroButton2;
        private MetroFramework.Controls.MetroButton metroButton1;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox discount;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox amount;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroButton RuleInUse;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroComboBox metroComboBox1;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroPanel metroPanel1;
    }
}
