namespace belbebex.wpos.App.Components.PosPayOut.View
{
    partial class PaymentInfoDialog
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
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.payCode = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.btnOk = new MetroFramework.Controls.MetroButton();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.txtPay = new MetroFramework.Controls.MetroLabel();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.btnCancelHZF = new MetroFramework.Controls.MetroButton();
            this.labDetails = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(28, 119);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(92, 27);
            this.metroLabel2.TabIndex = 1;
            this.metroLabel2.Text = "支付金额";
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(28, 175);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(92, 27);
            this.metroLabel3.TabIndex = 2;
            this.metroLabel3.Text = "手机条码";
            // 
            // payCode
            // 
            this.payCode.BackColor = System.Drawing.Color.White;
            this.payCode.IsShowBorder = true;
            this.payCode.Lines = new string[0];
            this.payCode.Location = new System.Drawing.Point(150, 170);
            this.payCode.MaxLength = 32767;
            this.payCode.Multiline = true;
            this.payCode.Name = "payCode";
            this.payCode.PasswordChar = '\0';
            this.payCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.payCode.SelectedText = "";
            this.payCode.SelectionLength = 0;
            this.payCode.SelectionStart = 0;
            this.payCode.Size = new System.Drawing.Size(288, 36);
            this.payCode.TabIndex = 0;
            this.payCode.UseCustomBackColor = true;
            this.payCode.UseSelectable = true;
            this.payCode.TextChanged += new System.EventHandler(this.payCode_TextChanged);
            this.payCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.payCode_KeyDown);
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.btnOk);
            this.metroPanel1.Controls.Add(this.btnCancel);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(28, 234);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(410, 39);
            this.metroPanel1.TabIndex = 5;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.btnOk.BackgroundImageDown = null;
            this.btnOk.BackgroundImageUp = null;
            this.btnOk.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOk.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsChecked = false;
            this.btnOk.IsShowBottomLine = false;
            this.btnOk.Location = new System.Drawing.Point(205, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(205, 39);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定";
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(205, 39);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtPay
            // 
            this.txtPay.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.txtPay.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.txtPay.Location = new System.Drawing.Point(150, 114);
            this.txtPay.Name = "txtPay";
            this.txtPay.Size = new System.Drawing.Size(288, 36);
            this.txtPay.TabIndex = 6;
            this.txtPay.Text = "metroLabel1";
            this.txtPay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroButton1
            // 
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton1.IsChecked = false;
            this.metroButton1.IsShowBottomLine = false;
            this.metroButton1.Location = new System.Drawing.Point(150, 170);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(288, 36);
            this.metroButton1.TabIndex = 7;
            this.metroButton1.Text = "点击刷新当前订单状态";
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Visible = false;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.ForeColor = System.Drawing.Color.YellowGreen;
            this.metroLabel1.Location = new System.Drawing.Point(30, 60);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(383, 27);
            this.metroLabel1.TabIndex = 8;
            this.metroLabel1.Text = "支付进行中，请手动刷新查询订单状态\r\n也可以点击取消按钮撤销本次支付";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.UseCustomForeColor = true;
            this.metroLabel1.Visible = false;
            this.metroLabel1.WrapToLine = true;
            // 
            // btnCancelHZF
            // 
            this.btnCancelHZF.BackColor = System.Drawing.Color.FromArgb(235, 125, 4);
            this.btnCancelHZF.BackgroundImageDown = null;
            this.btnCancelHZF.BackgroundImageUp = null;
            this.btnCancelHZF.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnCancelHZF.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCancelHZF.ForeColor = System.Drawing.Color.White;
            this.btnCancelHZF.IsChecked = false;
            this.btnCancelHZF.IsShowBottomLine = false;
            this.btnCancelHZF.Location = new System.Drawing.Point(415, 53);
            this.btnCancelHZF.Name = "btnCancelHZF";
            this.btnCancelHZF.Size = new System.Drawing.Size(49, 38);
            this.btnCancelHZF.TabIndex = 74;
            this.btnCancelHZF.Text = "取消";
            this.btnCancelHZF.UseSelectable = true;
            this.btnCancelHZF.Visible = false;
            this.btnCancelHZF.Click += new System.EventHandler(this.btnCancelHZF_Click);
            // 
            // labDetails
            // 
            this.labDetails.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labDetails.FontSize = MetroFramework.MetroLabelSize.Px14;
            this.labDetails.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labDetails.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.labDetails.Location = new System.Drawing.Point(31, 93);
            this.labDetails.Name = "labDetails";
            this.labDetails.Size = new System.Drawing.Size(433, 25);
            this.labDetails.TabIndex = 75;
            this.labDetails.Text = "详情";
            this.labDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labDetails.UseCustomForeColor = true;
            this.labDetails.Visible = false;
            this.labDetails.WrapToLine = true;
            // 
            // PaymentInfoDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 293);
            this.ControlBox = false;
            this.Controls.Add(this.labDetails);
            this.Controls.Add(this.btnCancelHZF);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.metroButton1);
            this.Controls.Add(this.txtPay);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.payCode);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroLabel2);
            this.KeyPreview = true;
            this.Name = "PaymentInfoDialog";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "支付宝";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PaymentInfoDialog_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PaymentInfoDialog_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox payCode;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroButton btnOk;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        public MetroFramework.Controls.MetroLabel txtPay;
        private MetroFramework.Controls.MetroButton btnCancelHZF;
        private MetroFramework.Controls.MetroLabel labDetails;
    }
}
