namespace belbebex.wpos.App.Components.PosMain
{
    partial class FrmPricePutIn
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
            this.keyCodeSaleNewView1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyCodeSaleNewView();
            this.txt = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.txtMoney = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.SuspendLayout();
            // 
            // keyCodeSaleNewView1
            // 
            this.keyCodeSaleNewView1.BackColor = System.Drawing.Color.White;
            this.keyCodeSaleNewView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.keyCodeSaleNewView1.Location = new System.Drawing.Point(20, 171);
            this.keyCodeSaleNewView1.Name = "keyCodeSaleNewView1";
            this.keyCodeSaleNewView1.Size = new System.Drawing.Size(356, 290);
            this.keyCodeSaleNewView1.TabIndex = 3;
            this.keyCodeSaleNewView1.Btn0Click += new System.Action<object>(this.keyCodeSaleNewView1_Btn0Click);
            this.keyCodeSaleNewView1.btnClearClick += new System.Action<object>(this.keyCodeSaleNewView1_btnClearClick);
            this.keyCodeSaleNewView1.btnCancelClick += new System.Action<object>(this.keyCodeSaleNewView1_btnCancelClick);
            this.keyCodeSaleNewView1.btnCaptureChanged += new System.Action<object>(this.keyCodeSaleNewView1_btnCaptureChanged);
            // 
            // txt
            // 
            this.txt.BackColor = System.Drawing.Color.White;
            this.txt.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txt.IsNumonly = true;
            this.txt.IsShowBorder = true;
            this.txt.Lines = new string[0];
            this.txt.Location = new System.Drawing.Point(98, 114);
            this.txt.MaxLength = 32767;
            this.txt.Name = "txt";
            this.txt.PasswordChar = '\0';
            this.txt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt.SelectedText = "";
            this.txt.SelectionLength = 0;
            this.txt.SelectionStart = 0;
            this.txt.Size = new System.Drawing.Size(240, 40);
            this.txt.TabIndex = 2;
            this.txt.UseCustomBackColor = true;
            this.txt.UseCustomForeColor = true;
            this.txt.UseSelectable = true;
            this.txt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.IsShowBorder = false;
            this.metroLabel1.Location = new System.Drawing.Point(34, 70);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(69, 24);
            this.metroLabel1.TabIndex = 5;
            this.metroLabel1.Text = "名 称：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.IsShowBorder = false;
            this.metroLabel2.Location = new System.Drawing.Point(34, 122);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(69, 24);
            this.metroLabel2.TabIndex = 6;
            this.metroLabel2.Text = "金 额：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMoney
            // 
            this.txtMoney.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.txtMoney.Location = new System.Drawing.Point(98, 63);
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.Size = new System.Drawing.Size(240, 40);
            this.txtMoney.TabIndex = 7;
            this.txtMoney.Text = "京酱肉丝";
            this.txtMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel3
            // 
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.IsShowBorder = false;
            this.metroLabel3.Location = new System.Drawing.Point(344, 114);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(32, 40);
            this.metroLabel3.TabIndex = 8;
            this.metroLabel3.Text = "元";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmPricePutIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 481);
            this.ControlBox = false;
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.txtMoney);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.keyCodeSaleNewView1);
            this.Controls.Add(this.txt);
            this.Controls.Add(this.metroLabel2);
            this.KeyPreview = true;
            this.Name = "FrmPricePutIn";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "价格确认";
            this.Shown += new System.EventHandler(this.FrmPricePutIn_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPricePutIn_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private belbebex.wpos.App.Components.PosKeyBoard.KeyCodeSaleNewView keyCodeSaleNewView1;
        public belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txt;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel txtMoney;
        private MetroFramework.Controls.MetroLabel metroLabel3;
    }
}
