namespace belbebex.wpos.App.Components.PosMain
{
    partial class FrmNumPutIn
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txt = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.keyCodeSaleNewView1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyCodeSaleNewView();
            this.SuspendLayout();
            // 
            // txt
            // 
            this.txt.BackColor = System.Drawing.Color.White;
            this.txt.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txt.IsShowBorder = true;
            this.txt.Lines = new string[0];
            this.txt.Location = new System.Drawing.Point(23, 63);
            this.txt.MaxLength = 20;
            this.txt.Name = "txt";
            this.txt.PasswordChar = '\0';
            this.txt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt.SelectedText = "";
            this.txt.SelectionLength = 0;
            this.txt.SelectionStart = 0;
            this.txt.Size = new System.Drawing.Size(370, 44);
            this.txt.Style = MetroFramework.MetroColorStyle.Orange;
            this.txt.TabIndex = 0;
            this.txt.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.txt.UseCustomBackColor = true;
            this.txt.UseCustomForeColor = true;
            this.txt.UseSelectable = true;
            this.txt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.metroTextBox1_KeyDown);
            // 
            // keyCodeSaleNewView1
            // 
            this.keyCodeSaleNewView1.BackColor = System.Drawing.Color.White;
            this.keyCodeSaleNewView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.keyCodeSaleNewView1.Location = new System.Drawing.Point(20, 126);
            this.keyCodeSaleNewView1.Name = "keyCodeSaleNewView1";
            this.keyCodeSaleNewView1.Size = new System.Drawing.Size(373, 290);
            this.keyCodeSaleNewView1.TabIndex = 1;
            this.keyCodeSaleNewView1.Btn0Click += new System.Action<object>(this.keyCodeSaleNewView1_Btn0Click);
            this.keyCodeSaleNewView1.btnClearClick += new System.Action<object>(this.keyCodeSaleNewView1_btnClearClick);
            this.keyCodeSaleNewView1.btnCancelClick += new System.Action<object>(this.keyCodeSaleNewView1_btnCancelClick);
            this.keyCodeSaleNewView1.btnCaptureChanged += new System.Action<object>(this.keyCodeSaleNewView1_btnCaptureChanged);
            // 
            // FrmNumPutIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 436);
            this.ControlBox = false;
            this.Controls.Add(this.keyCodeSaleNewView1);
            this.Controls.Add(this.txt);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNumPutIn";
            this.ShowIcon = false;
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "会员号";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmMemberPutInNew_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNumPutIn_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion

        private belbebex.wpos.App.Components.PosKeyBoard.KeyCodeSaleNewView keyCodeSaleNewView1;
        public belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txt;
    }
}
