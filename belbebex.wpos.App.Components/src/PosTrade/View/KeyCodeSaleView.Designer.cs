namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class KeyCodeSaleView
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
            this.keyCodeSaleNewView1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyCodeSaleNewView();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroTextBox1 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.btnKeyCode = new MetroFramework.Controls.MetroButton();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // keyCodeSaleNewView1
            // 
            this.keyCodeSaleNewView1.BackColor = System.Drawing.Color.Transparent;
            this.keyCodeSaleNewView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyCodeSaleNewView1.Location = new System.Drawing.Point(0, 39);
            this.keyCodeSaleNewView1.Name = "keyCodeSaleNewView1";
            this.keyCodeSaleNewView1.Size = new System.Drawing.Size(334, 255);
            this.keyCodeSaleNewView1.TabIndex = 0;
            this.keyCodeSaleNewView1.Btn0Click += new System.Action<object>(this.keyCodeSaleNewView1_Btn0Click);
            this.keyCodeSaleNewView1.btnClearClick += new System.Action<object>(this.keyCodeSaleNewView1_btnClearClick);
            this.keyCodeSaleNewView1.btnCancelClick += new System.Action<object>(this.keyCodeSaleNewView1_btnCancelClick);
            this.keyCodeSaleNewView1.btnCaptureChanged += new System.Action<object>(this.keyCodeSaleNewView1_btnCaptureChanged);
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.White;
            this.metroPanel1.Controls.Add(this.metroTextBox1);
            this.metroPanel1.Controls.Add(this.btnKeyCode);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.metroPanel1.Size = new System.Drawing.Size(334, 39);
            this.metroPanel1.TabIndex = 1;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroTextBox1
            // 
            this.metroTextBox1.BackColor = System.Drawing.Color.White;
            this.metroTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTextBox1.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.metroTextBox1.IsShowBorder = true;
            this.metroTextBox1.Lines = new string[0];
            this.metroTextBox1.Location = new System.Drawing.Point(0, 0);
            this.metroTextBox1.MaxLength = 32767;
            this.metroTextBox1.Name = "metroTextBox1";
            this.metroTextBox1.PasswordChar = '\0';
            this.metroTextBox1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTextBox1.SelectedText = "";
            this.metroTextBox1.SelectionLength = 0;
            this.metroTextBox1.SelectionStart = 0;
            this.metroTextBox1.Size = new System.Drawing.Size(299, 38);
            this.metroTextBox1.TabIndex = 1;
            this.metroTextBox1.UseCustomBackColor = true;
            this.metroTextBox1.UseSelectable = true;
            // 
            // btnKeyCode
            // 
            this.btnKeyCode.BackColor = System.Drawing.Color.White;
            this.btnKeyCode.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.右滑剪头normal;
            this.btnKeyCode.BackgroundImageDown = null;
            this.btnKeyCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnKeyCode.BackgroundImageUp = null;
            this.btnKeyCode.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnKeyCode.Location = new System.Drawing.Point(299, 0);
            this.btnKeyCode.Name = "btnKeyCode";
            this.btnKeyCode.Size = new System.Drawing.Size(35, 38);
            this.btnKeyCode.TabIndex = 3;
            this.btnKeyCode.UseCustomBackColor = true;
            this.btnKeyCode.UseCustomForeColor = true;
            this.btnKeyCode.UseSelectable = true;
            // 
            // KeyCodeSaleView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.keyCodeSaleNewView1);
            this.Controls.Add(this.metroPanel1);
            this.Name = "KeyCodeSaleView";
            this.Size = new System.Drawing.Size(334, 294);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PosKeyBoard.KeyCodeSaleNewView keyCodeSaleNewView1;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        public UserDefined.Controls.MetroTextBox metroTextBox1;
        public MetroFramework.Controls.MetroButton btnKeyCode;


    }
}
