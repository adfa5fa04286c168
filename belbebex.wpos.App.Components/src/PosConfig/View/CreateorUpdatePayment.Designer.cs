namespace belbebex.wpos.App.Components.PosConfig.View
{
    partial class CreateorUpdatePayment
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
            this.metrotbPayName = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.btnIsScore = new MetroFramework.Controls.MetroButton();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.btnIsInUse = new MetroFramework.Controls.MetroButton();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metrobtnCancel = new MetroFramework.Controls.MetroButton();
            this.metrobtnSave = new MetroFramework.Controls.MetroButton();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.btnIsDjq = new MetroFramework.Controls.MetroButton();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroPnlDjq = new MetroFramework.Controls.MetroPanel();
            this.metrotbFixNum = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metrotbFixValue = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1.SuspendLayout();
            this.metroPnlDjq.SuspendLayout();
            this.SuspendLayout();
            // 
            // metrotbPayName
            // 
            this.metrotbPayName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metrotbPayName.IsShowBorder = true;
            this.metrotbPayName.Lines = new string[0];
            this.metrotbPayName.Location = new System.Drawing.Point(111, 82);
            this.metrotbPayName.MaxLength = 20;
            this.metrotbPayName.Multiline = true;
            this.metrotbPayName.Name = "metrotbPayName";
            this.metrotbPayName.PasswordChar = '\0';
            this.metrotbPayName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metrotbPayName.SelectedText = "";
            this.metrotbPayName.SelectionLength = 0;
            this.metrotbPayName.SelectionStart = 0;
            this.metrotbPayName.Size = new System.Drawing.Size(229, 36);
            this.metrotbPayName.TabIndex = 23;
            this.metrotbPayName.UseCustomBackColor = true;
            this.metrotbPayName.UseSelectable = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(41, 89);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(64, 24);
            this.metroLabel2.TabIndex = 22;
            this.metroLabel2.Text = "名称：";
            // 
            // btnIsScore
            // 
            this.btnIsScore.BackColor = System.Drawing.Color.Transparent;
            this.btnIsScore.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.开;
            this.btnIsScore.BackgroundImageDown = null;
            this.btnIsScore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIsScore.BackgroundImageUp = null;
            this.btnIsScore.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnIsScore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnIsScore.IsChecked = false;
            this.btnIsScore.Location = new System.Drawing.Point(135, 153);
            this.btnIsScore.Name = "btnIsScore";
            this.btnIsScore.Size = new System.Drawing.Size(56, 32);
            this.btnIsScore.TabIndex = 27;
            this.btnIsScore.UseCustomBackColor = true;
            this.btnIsScore.UseCustomForeColor = true;
            this.btnIsScore.Click += new System.EventHandler(this.IsScore_Click);
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.Location = new System.Drawing.Point(41, 157);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(100, 24);
            this.metroLabel4.TabIndex = 26;
            this.metroLabel4.Text = "是否积分：";
            // 
            // btnIsInUse
            // 
            this.btnIsInUse.BackColor = System.Drawing.Color.Transparent;
            this.btnIsInUse.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.开;
            this.btnIsInUse.BackgroundImageDown = null;
            this.btnIsInUse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIsInUse.BackgroundImageUp = null;
            this.btnIsInUse.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnIsInUse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnIsInUse.IsChecked = false;
            this.btnIsInUse.Location = new System.Drawing.Point(284, 153);
            this.btnIsInUse.Name = "btnIsInUse";
            this.btnIsInUse.Size = new System.Drawing.Size(56, 32);
            this.btnIsInUse.TabIndex = 29;
            this.btnIsInUse.UseCustomBackColor = true;
            this.btnIsInUse.UseCustomForeColor = true;
            this.btnIsInUse.Click += new System.EventHandler(this.IsInUse_Click);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(191, 157);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(100, 24);
            this.metroLabel1.TabIndex = 28;
            this.metroLabel1.Text = "是否启用：";
            // 
            // metrobtnCancel
            // 
            this.metrobtnCancel.BackgroundImageDown = null;
            this.metrobtnCancel.BackgroundImageUp = null;
            this.metrobtnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.metrobtnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metrobtnCancel.IsChecked = false;
            this.metrobtnCancel.Location = new System.Drawing.Point(0, 0);
            this.metrobtnCancel.Name = "metrobtnCancel";
            this.metrobtnCancel.Size = new System.Drawing.Size(177, 40);
            this.metrobtnCancel.TabIndex = 31;
            this.metrobtnCancel.Text = "取消";
            this.metrobtnCancel.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // metrobtnSave
            // 
            this.metrobtnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metrobtnSave.BackgroundImageDown = null;
            this.metrobtnSave.BackgroundImageUp = null;
            this.metrobtnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.metrobtnSave.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metrobtnSave.ForeColor = System.Drawing.Color.White;
            this.metrobtnSave.IsChecked = false;
            this.metrobtnSave.Location = new System.Drawing.Point(176, 0);
            this.metrobtnSave.Name = "metrobtnSave";
            this.metrobtnSave.Size = new System.Drawing.Size(177, 40);
            this.metrobtnSave.TabIndex = 30;
            this.metrobtnSave.Text = "保存";
            this.metrobtnSave.UseCustomBackColor = true;
            this.metrobtnSave.UseCustomForeColor = true;
            this.metrobtnSave.Click += new System.EventHandler(this.metroButton3_Click);
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.metrobtnSave);
            this.metroPanel1.Controls.Add(this.metrobtnCancel);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 338);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(353, 40);
            this.metroPanel1.TabIndex = 32;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // btnIsDjq
            // 
            this.btnIsDjq.BackColor = System.Drawing.Color.Transparent;
            this.btnIsDjq.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.关;
            this.btnIsDjq.BackgroundImageDown = null;
            this.btnIsDjq.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIsDjq.BackgroundImageUp = null;
            this.btnIsDjq.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnIsDjq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnIsDjq.IsChecked = false;
            this.btnIsDjq.Location = new System.Drawing.Point(135, 190);
            this.btnIsDjq.Name = "btnIsDjq";
            this.btnIsDjq.Size = new System.Drawing.Size(56, 32);
            this.btnIsDjq.TabIndex = 34;
            this.btnIsDjq.UseCustomBackColor = true;
            this.btnIsDjq.UseCustomForeColor = true;
            this.btnIsDjq.Click += new System.EventHandler(this.btnIsDjq_Click);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(41, 194);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(100, 24);
            this.metroLabel3.TabIndex = 33;
            this.metroLabel3.Text = "是否为劵：";
            // 
            // metroPnlDjq
            // 
            this.metroPnlDjq.Controls.Add(this.metrotbFixNum);
            this.metroPnlDjq.Controls.Add(this.metrotbFixValue);
            this.metroPnlDjq.Controls.Add(this.metroLabel6);
            this.metroPnlDjq.Controls.Add(this.metroLabel5);
            this.metroPnlDjq.HorizontalScrollbarBarColor = true;
            this.metroPnlDjq.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlDjq.HorizontalScrollbarSize = 10;
            this.metroPnlDjq.Location = new System.Drawing.Point(-3, 228);
            this.metroPnlDjq.Name = "metroPnlDjq";
            this.metroPnlDjq.Size = new System.Drawing.Size(399, 104);
            this.metroPnlDjq.TabIndex = 39;
            this.metroPnlDjq.VerticalScrollbarBarColor = true;
            this.metroPnlDjq.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlDjq.VerticalScrollbarSize = 10;
            this.metroPnlDjq.Visible = false;
            // 
            // metrotbFixNum
            // 
            this.metrotbFixNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metrotbFixNum.IsNumonly = true;
            this.metrotbFixNum.IsShowBorder = true;
            this.metrotbFixNum.Lines = new string[0];
            this.metrotbFixNum.Location = new System.Drawing.Point(144, 56);
            this.metrotbFixNum.MaxLength = 32767;
            this.metrotbFixNum.Name = "metrotbFixNum";
            this.metrotbFixNum.PasswordChar = '\0';
            this.metrotbFixNum.PromptText = "请录入单笔交易的最大使用数量";
            this.metrotbFixNum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metrotbFixNum.SelectedText = "";
            this.metrotbFixNum.SelectionLength = 0;
            this.metrotbFixNum.SelectionStart = 0;
            this.metrotbFixNum.Size = new System.Drawing.Size(205, 36);
            this.metrotbFixNum.TabIndex = 42;
            this.metrotbFixNum.UseSelectable = true;
            // 
            // metrotbFixValue
            // 
            this.metrotbFixValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metrotbFixValue.IsNumonly = true;
            this.metrotbFixValue.IsShowBorder = true;
            this.metrotbFixValue.Lines = new string[0];
            this.metrotbFixValue.Location = new System.Drawing.Point(144, 13);
            this.metrotbFixValue.MaxLength = 32767;
            this.metrotbFixValue.Name = "metrotbFixValue";
            this.metrotbFixValue.PasswordChar = '\0';
            this.metrotbFixValue.PromptText = "请录入劵的面额";
            this.metrotbFixValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metrotbFixValue.SelectedText = "";
            this.metrotbFixValue.SelectionLength = 0;
            this.metrotbFixValue.SelectionStart = 0;
            this.metrotbFixValue.Size = new System.Drawing.Size(205, 36);
            this.metrotbFixValue.TabIndex = 41;
            this.metrotbFixValue.UseSelectable = true;
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel6.Location = new System.Drawing.Point(50, 55);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(100, 24);
            this.metroLabel6.TabIndex = 40;
            this.metroLabel6.Text = "单笔限次：";
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.Location = new System.Drawing.Point(50, 15);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(100, 24);
            this.metroLabel5.TabIndex = 39;
            this.metroLabel5.Text = "固定面额：";
            // 
            // CreateorUpdatePayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 398);
            this.ControlBox = false;
            this.Controls.Add(this.metroPnlDjq);
            this.Controls.Add(this.btnIsDjq);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.btnIsInUse);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.btnIsScore);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metrotbPayName);
            this.Controls.Add(this.metroLabel2);
            this.KeyPreview = true;
            this.Name = "CreateorUpdatePayment";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "支付方式—新增";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CreateorUpdatePayment_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.metroPnlDjq.ResumeLayout(false);
            this.metroPnlDjq.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private UserDefined.Controls.MetroTextBox metrotbPayName;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroButton btnIsScore;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroButton btnIsInUse;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroButton metrobtnCancel;
        private MetroFramework.Controls.MetroButton metrobtnSave;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroButton btnIsDjq;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroPanel metroPnlDjq;
        private UserDefined.Controls.MetroTextBox metrotbFixNum;
        private UserDefined.Controls.MetroTextBox metrotbFixValue;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroLabel metroLabel5;
    }
}
