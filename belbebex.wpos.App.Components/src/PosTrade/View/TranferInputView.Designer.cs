namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class TranferInputView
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel02 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel01 = new MetroFramework.Controls.MetroLabel();
            this.metroButton01 = new MetroFramework.Controls.MetroButton();
            this.metroTextBox01 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroComboBox01 = new MetroFramework.Controls.MetroComboBox();
            this.keyCodeSaleNewView1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyCodeSaleNewView();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.metroLabel02);
            this.metroPanel1.Controls.Add(this.metroLabel01);
            this.metroPanel1.Controls.Add(this.metroButton01);
            this.metroPanel1.Controls.Add(this.metroTextBox01);
            this.metroPanel1.Controls.Add(this.metroComboBox01);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 60);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(414, 62);
            this.metroPanel1.TabIndex = 0;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroLabel02
            // 
            this.metroLabel02.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel02.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel02.Location = new System.Drawing.Point(344, 14);
            this.metroLabel02.Name = "metroLabel02";
            this.metroLabel02.Size = new System.Drawing.Size(31, 30);
            this.metroLabel02.TabIndex = 6;
            this.metroLabel02.Text = "元";
            this.metroLabel02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroLabel01
            // 
            this.metroLabel01.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel01.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel01.Location = new System.Drawing.Point(126, 14);
            this.metroLabel01.Name = "metroLabel01";
            this.metroLabel01.Size = new System.Drawing.Size(66, 30);
            this.metroLabel01.TabIndex = 5;
            this.metroLabel01.Text = "收款：";
            this.metroLabel01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroButton01
            // 
            this.metroButton01.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.加一行;
            this.metroButton01.BackgroundImageDown = null;
            this.metroButton01.BackgroundImageUp = null;
            this.metroButton01.IsChecked = false;
            this.metroButton01.Location = new System.Drawing.Point(381, 14);
            this.metroButton01.Name = "metroButton01";
            this.metroButton01.Size = new System.Drawing.Size(30, 30);
            this.metroButton01.TabIndex = 4;
            this.metroButton01.UseSelectable = true;
            this.metroButton01.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // metroTextBox01
            // 
            this.metroTextBox01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metroTextBox01.IconRight = true;
            this.metroTextBox01.IsNumonly = true;
            this.metroTextBox01.IsShowBorder = true;
            this.metroTextBox01.Lines = new string[0];
            this.metroTextBox01.Location = new System.Drawing.Point(198, 13);
            this.metroTextBox01.MaxLength = 32767;
            this.metroTextBox01.Name = "metroTextBox01";
            this.metroTextBox01.PasswordChar = '\0';
            this.metroTextBox01.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTextBox01.SelectedText = "";
            this.metroTextBox01.SelectionLength = 0;
            this.metroTextBox01.SelectionStart = 0;
            this.metroTextBox01.Size = new System.Drawing.Size(140, 32);
            this.metroTextBox01.TabIndex = 3;
            this.metroTextBox01.UseCustomBackColor = true;
            this.metroTextBox01.UseSelectable = true;
            // 
            // metroComboBox01
            // 
            this.metroComboBox01.FormattingEnabled = true;
            this.metroComboBox01.ItemHeight = 24;
            this.metroComboBox01.Location = new System.Drawing.Point(8, 14);
            this.metroComboBox01.Name = "metroComboBox01";
            this.metroComboBox01.Size = new System.Drawing.Size(112, 30);
            this.metroComboBox01.TabIndex = 2;
            this.metroComboBox01.UseSelectable = true;
            // 
            // keyCodeSaleNewView1
            // 
            this.keyCodeSaleNewView1.BackColor = System.Drawing.Color.White;
            this.keyCodeSaleNewView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.keyCodeSaleNewView1.Location = new System.Drawing.Point(20, 122);
            this.keyCodeSaleNewView1.Name = "keyCodeSaleNewView1";
            this.keyCodeSaleNewView1.Size = new System.Drawing.Size(414, 290);
            this.keyCodeSaleNewView1.TabIndex = 3;
            this.keyCodeSaleNewView1.Btn0Click += new System.Action<object>(this.keyCodeSaleNewView1_Btn0Click);
            this.keyCodeSaleNewView1.btnClearClick += new System.Action<object>(this.keyCodeSaleNewView1_btnClearClick);
            this.keyCodeSaleNewView1.btnCancelClick += new System.Action<object>(this.keyCodeSaleNewView1_btnCancelClick);
            this.keyCodeSaleNewView1.btnCaptureChanged += new System.Action<object>(this.keyCodeSaleNewView1_btnCaptureChanged);
            // 
            // TranferInputView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 432);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.keyCodeSaleNewView1);
            this.KeyPreview = true;
            this.Name = "TranferInputView";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "交班金额录入";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TranferInputView_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroPanel metroPanel1;
        private UserDefined.Controls.MetroTextBox metroTextBox01;
        private MetroFramework.Controls.MetroComboBox metroComboBox01;
        private PosKeyBoard.KeyCodeSaleNewView keyCodeSaleNewView1;
        private MetroFramework.Controls.MetroButton metroButton01;
        private MetroFramework.Controls.MetroLabel metroLabel02;
        private MetroFramework.Controls.MetroLabel metroLabel01;
    }
}
