namespace belbebex.wpos.App.Components.PosPayOut.View
{
    partial class FrmProdDsc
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
            this.keyCodeSaleNewView1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyCodeSaleNewView();
            this.txtBox = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.SuspendLayout();
            // 
            // keyCodeSaleNewView1
            // 
            this.keyCodeSaleNewView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.keyCodeSaleNewView1.Location = new System.Drawing.Point(20, 124);
            this.keyCodeSaleNewView1.Name = "keyCodeSaleNewView1";
            this.keyCodeSaleNewView1.Size = new System.Drawing.Size(328, 285);
            this.keyCodeSaleNewView1.TabIndex = 0;
            this.keyCodeSaleNewView1.Btn0Click += new System.Action<object>(this.keyCodeSaleNewView1_Btn0Click);
            this.keyCodeSaleNewView1.btnClearClick += new System.Action<object>(this.keyCodeSaleNewView1_btnClearClick);
            this.keyCodeSaleNewView1.btnCancelClick += new System.Action<object>(this.keyCodeSaleNewView1_btnCancelClick);
            this.keyCodeSaleNewView1.btnCaptureChanged += new System.Action<object>(this.keyCodeSaleNewView1_btnCaptureChanged);
            // 
            // txtBox
            // 
            this.txtBox.BackColor = System.Drawing.Color.White;
            this.txtBox.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txtBox.IsNumonly = true;
            this.txtBox.IsShowBorder = true;
            this.txtBox.Lines = new string[0];
            this.txtBox.Location = new System.Drawing.Point(20, 67);
            this.txtBox.MaxLength = 32767;
            this.txtBox.Name = "txtBox";
            this.txtBox.PasswordChar = '\0';
            this.txtBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtBox.SelectedText = "";
            this.txtBox.SelectionLength = 0;
            this.txtBox.SelectionStart = 0;
            this.txtBox.Size = new System.Drawing.Size(328, 44);
            this.txtBox.Style = MetroFramework.MetroColorStyle.Orange;
            this.txtBox.TabIndex = 1;
            this.txtBox.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.txtBox.UseCustomBackColor = true;
            this.txtBox.UseCustomForeColor = true;
            this.txtBox.UseSelectable = true;
            this.txtBox.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
            // 
            // FrmProdDsc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 431);
            this.ControlBox = false;
            this.Controls.Add(this.txtBox);
            this.Controls.Add(this.keyCodeSaleNewView1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProdDsc";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "商品打折优惠";
            this.Shown += new System.EventHandler(this.ProdDsc_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProdDsc_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion

        public UserDefined.Controls.MetroTextBox txtBox;
        private belbebex.wpos.App.Components.PosKeyBoard.KeyCodeSaleNewView keyCodeSaleNewView1;
    }
}
