namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    partial class FrmPrintScheme
    {
        /// <summary>
        /// 设计器所需的变量。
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
            this.posTopView1 = new belbebex.wpos.App.Components.PosMain.PosTopView();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.cbIsAutoAddPrint = new MetroFramework.Controls.MetroCheckBox();
            this.PanlBillandDelivery = new MetroFramework.Controls.MetroPanel();
            this.btnPrintBill = new MetroFramework.Controls.MetroButton();
            this.btnPrintDelivery = new MetroFramework.Controls.MetroButton();
            this.metroLabel13 = new MetroFramework.Controls.MetroLabel();
            this.btnCancelPrintChu = new MetroFramework.Controls.MetroButton();
            this.btnCanPrintChu = new MetroFramework.Controls.MetroButton();
            this.metroLabel10 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel12 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.btnUseCancel = new MetroFramework.Controls.MetroButton();
            this.btnUseOk = new MetroFramework.Controls.MetroButton();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.textBox1 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.leftMargin = new MetroFramework.Controls.MetroLabel();
            this.leftMarginPlus = new MetroFramework.Controls.MetroButton();
            this.leftMarginMinus = new MetroFramework.Controls.MetroButton();
            this.bottonRow = new MetroFramework.Controls.MetroLabel();
            this.bottonRowplus = new MetroFramework.Controls.MetroButton();
            this.bottonRowMinus = new MetroFramework.Controls.MetroButton();
            this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.btnNoInvoice = new MetroFramework.Controls.MetroButton();
            this.btnNoLogo = new MetroFramework.Controls.MetroButton();
            this.btnIsInvoice = new MetroFramework.Controls.MetroButton();
            this.btn80 = new MetroFramework.Controls.MetroButton();
            this.metroLabel11 = new MetroFramework.Controls.MetroLabel();
            this.btnIsLogo = new MetroFramework.Controls.MetroButton();
            this.metroLogo = new MetroFramework.Controls.MetroLabel();
            this.btn58 = new MetroFramework.Controls.MetroButton();
            this.paperType = new MetroFramework.Controls.MetroLabel();
            this.ComPort = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.btnAdd = new MetroFramework.Controls.MetroButton();
            this.printConfig = new MetroFramework.Controls.MetroButton();
            this.metroPanel1.SuspendLayout();
            this.PanlBillandDelivery.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // posTopView1
            // 
            this.posTopView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.posTopView1.Location = new System.Drawing.Point(0, 0);
            this.posTopView1.Name = "posTopView1";
            this.posTopView1.Size = new System.Drawing.Size(1024, 55);
            this.posTopView1.TabIndex = 0;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.cbIsAutoAddPrint);
            this.metroPanel1.Controls.Add(this.PanlBillandDelivery);
            this.metroPanel1.Controls.Add(this.btnCancelPrintChu);
            this.metroPanel1.Controls.Add(this.btnCanPrintChu);
            this.metroPanel1.Controls.Add(this.metroLabel10);
            this.metroPanel1.Controls.Add(this.metroLabel12);
            this.metroPanel1.Controls.Add(this.metroLabel9);
            this.metroPanel1.Controls.Add(this.btnUseCancel);
            this.metroPanel1.Controls.Add(this.btnUseOk);
            this.metroPanel1.Controls.Add(this.metroLabel4);
            this.metroPanel1.Controls.Add(this.textBox1);
            this.metroPanel1.Controls.Add(this.leftMargin);
            this.metroPanel1.Controls.Add(this.leftMarginPlus);
            this.metroPanel1.Controls.Add(this.leftMarginMinus);
            this.metroPanel1.Controls.Add(this.bottonRow);
            this.metroPanel1.Controls.Add(this.bottonRowplus);
            this.metroPanel1.Controls.Add(this.bottonRowMinus);
            this.metroPanel1.Controls.Add(this.metroLabel8);
            this.metroPanel1.Controls.Add(this.metroLabel5);
            this.metroPanel1.Controls.Add(this.btnNoInvoice);
            this.metroPanel1.Controls.Add(this.btnNoLogo);
            this.metroPanel1.Controls.Add(this.btnIsInvoice);
            this.metroPanel1.Controls.Add(this.btn80);
            this.metroPanel1.Controls.Add(this.metroLabel11);
            this.metroPanel1.Controls.Add(this.btnIsLogo);
            this.metroPanel1.Controls.Add(this.metroLogo);
            this.metroPanel1.Controls.Add(this.btn58);
            this.metroPanel1.Controls.Add(this.paperType);
            this.metroPanel1.Controls.Add(this.ComPort);
            this.metroPanel1.Controls.Add(this.metroLabel3);
            this.metroPanel1.Controls.Add(this.metroLabel2);
            this.metroPanel1.Controls.Add(this.metroButton1);
            this.metroPanel1.Controls.Add(this.metroLabel1);
            this.metroPanel1.Controls.Add(this.metroLabel7);
            this.metroPanel1.Controls.Add(this.metroLabel6);
            this.metroPanel1.Controls.Add(this.metroPanel2);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 55);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(1024, 752);
            this.metroPanel1.TabIndex = 1;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // cbIsAutoAddPrint
            // 
            this.cbIsAutoAddPrint.AutoSize = true;
            this.cbIsAutoAddPrint.BackColor = System.Drawing.Color.Transparent;
            this.cbIsAutoAddPrint.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
            this.cbIsAutoAddPrint.ForeColor = System.Drawing.Color.Black;
            this.cbIsAutoAddPrint.Location = new System.Drawing.Point(518, 292);
            this.cbIsAutoAddPrint.Name = "cbIsAutoAddPrint";
            this.cbIsAutoAddPrint.Size = new System.Drawing.Size(260, 24);
            this.cbIsAutoAddPrint.TabIndex = 80;
            this.cbIsAutoAddPrint.Text = "新增商品自动添加该厨打方案";
            this.cbIsAutoAddPrint.UseCustomBackColor = true;
            this.cbIsAutoAddPrint.UseCustomForeColor = true;
            this.cbIsAutoAddPrint.UseSelectable = true;
            // 
            // PanlBillandDelivery
            // 
            this.PanlBillandDelivery.Controls.Add(this.btnPrintBill);
            this.PanlBillandDelivery.Controls.Add(this.btnPrintDelivery);
            this.PanlBillandDelivery.Controls.Add(this.metroLabel13);
            this.PanlBillandDelivery.HorizontalScrollbarBarColor = true;
            this.PanlBillandDelivery.HorizontalScrollbarHighlightOnWheel = false;
            this.PanlBillandDelivery.HorizontalScrollbarSize = 10;
            this.PanlBillandDelivery.Location = new System.Drawing.Point(42, 704);
            this.PanlBillandDelivery.Name = "PanlBillandDelivery";
            this.PanlBillandDelivery.Size = new System.Drawing.Size(793, 48);
            this.PanlBillandDelivery.TabIndex = 79;
            this.PanlBillandDelivery.VerticalScrollbarBarColor = true;
            this.PanlBillandDelivery.VerticalScrollbarHighlightOnWheel = false;
            this.PanlBillandDelivery.VerticalScrollbarSize = 10;
            // 
            // btnPrintBill
            // 
            this.btnPrintBill.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnPrintBill.BackgroundImageDown = null;
            this.btnPrintBill.BackgroundImageUp = null;
            this.btnPrintBill.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnPrintBill.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnPrintBill.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btnPrintBill.ForeColor = System.Drawing.Color.Black;
            this.btnPrintBill.IsChecked = true;
            this.btnPrintBill.IsShowBottomLine = false;
            this.btnPrintBill.Location = new System.Drawing.Point(142, 13);
            this.btnPrintBill.Name = "btnPrintBill";
            this.btnPrintBill.Size = new System.Drawing.Size(119, 24);
            this.btnPrintBill.TabIndex = 76;
            this.btnPrintBill.Text = "结账单";
            this.btnPrintBill.UseCustomBackColor = true;
            this.btnPrintBill.UseCustomForeColor = true;
            this.btnPrintBill.UseSelectable = true;
            this.btnPrintBill.Click += new System.EventHandler(this.btnPrintBill_Click_1);
            // 
            // btnPrintDelivery
            // 
            this.btnPrintDelivery.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnPrintDelivery.BackgroundImageDown = null;
            this.btnPrintDelivery.BackgroundImageUp = null;
            this.btnPrintDelivery.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnPrintDelivery.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnPrintDelivery.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btnPrintDelivery.ForeColor = System.Drawing.Color.Black;
            this.btnPrintDelivery.IsChecked = true;
            this.btnPrintDelivery.IsShowBottomLine = false;
            this.btnPrintDelivery.Location = new System.Drawing.Point(313, 13);
            this.btnPrintDelivery.Name = "btnPrintDelivery";
            this.btnPrintDelivery.Size = new System.Drawing.Size(119, 24);
            this.btnPrintDelivery.TabIndex = 77;
            this.btnPrintDelivery.Text = "配送单";
            this.btnPrintDelivery.UseCustomBackColor = true;
            this.btnPrintDelivery.UseCustomForeColor = true;
            this.btnPrintDelivery.UseSelectable = true;
            this.btnPrintDelivery.Click += new System.EventHandler(this.btnPrintDelivery_Click_1);
            // 
            // metroLabel13
            // 
            this.metroLabel13.AutoSize = true;
            this.metroLabel13.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel13.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.metroLabel13.Location = new System.Drawing.Point(0, 13);
            this.metroLabel13.Name = "metroLabel13";
            this.metroLabel13.Size = new System.Drawing.Size(100, 24);
            this.metroLabel13.TabIndex = 75;
            this.metroLabel13.Text = "打印单据：";
            // 
            // btnCancelPrintChu
            // 
            this.btnCancelPrintChu.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnCancelPrintChu.BackgroundImageDown = null;
            this.btnCancelPrintChu.BackgroundImageUp = null;
            this.btnCancelPrintChu.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnCancelPrintChu.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnCancelPrintChu.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btnCancelPrintChu.ForeColor = System.Drawing.Color.Black;
            this.btnCancelPrintChu.IsChecked = false;
            this.btnCancelPrintChu.IsShowBottomLine = false;
            this.btnCancelPrintChu.Location = new System.Drawing.Point(420, 677);
            this.btnCancelPrintChu.Name = "btnCancelPrintChu";
            this.btnCancelPrintChu.Size = new System.Drawing.Size(119, 24);
            this.btnCancelPrintChu.TabIndex = 74;
            this.btnCancelPrintChu.Text = "禁用";
            this.btnCancelPrintChu.UseCustomBackColor = true;
            this.btnCancelPrintChu.UseCustomForeColor = true;
            this.btnCancelPrintChu.UseSelectable = true;
            this.btnCancelPrintChu.Click += new System.EventHandler(this.btnCancelPrintChu_Click);
            // 
            // btnCanPrintChu
            // 
            this.btnCanPrintChu.BackColor = System.Drawing.Color.FromArgb(235, 125, 4);
            this.btnCanPrintChu.BackgroundImageDown = null;
            this.btnCanPrintChu.BackgroundImageUp = null;
            this.btnCanPrintChu.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnCanPrintChu.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnCanPrintChu.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btnCanPrintChu.ForeColor = System.Drawing.Color.White;
            this.btnCanPrintChu.IsChecked = false;
            this.btnCanPrintChu.IsShowBottomLine = false;
            this.btnCanPrintChu.Location = new System.Drawing.Point(256, 677);
            this.btnCanPrintChu.Name = "btnCanPrintChu";
            this.btnCanPrintChu.Size = new System.Drawing.Size(119, 24);
            this.btnCanPrintChu.TabIndex = 73;
            this.btnCanPrintChu.Text = "启用";
            this.btnCanPrintChu.UseCustomBackColor = true;
            this.btnCanPrintChu.UseCustomForeColor = true;
            this.btnCanPrintChu.UseSelectable = true;
            this.btnCanPrintChu.Click += new System.EventHandler(this.btnCanPrintChu_Click);
            // 
            // metroLabel10
            // 
            this.metroLabel10.AutoSize = true;
            this.metroLabel10.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel10.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.metroLabel10.Location = new System.Drawing.Point(42, 677);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(208, 24);
            this.metroLabel10.TabIndex = 72;
            this.metroLabel10.Text = "打印第三方外卖厨打单：";
            // 
            // metroLabel12
            // 
            this.metroLabel12.AutoSize = true;
            this.metroLabel12.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel12.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.metroLabel12.Location = new System.Drawing.Point(809, 193);
            this.metroLabel12.Name = "metroLabel12";
            this.metroLabel12.Size = new System.Drawing.Size(148, 24);
            this.metroLabel12.TabIndex = 70;
            this.metroLabel12.Text = "(只限驱动打印机)";
            this.metroLabel12.Visible = false;
            // 
            // metroLabel9
            // 
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel9.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.metroLabel9.Location = new System.Drawing.Point(809, 88);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(148, 24);
            this.metroLabel9.TabIndex = 70;
            this.metroLabel9.Text = "(只限驱动打印机)";
            // 
            // btnUseCancel
            // 
            this.btnUseCancel.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnUseCancel.BackgroundImageDown = null;
            this.btnUseCancel.BackgroundImageUp = null;
            this.btnUseCancel.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnUseCancel.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnUseCancel.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btnUseCancel.ForeColor = System.Drawing.Color.Black;
            this.btnUseCancel.IsChecked = false;
            this.btnUseCancel.IsShowBottomLine = false;
            this.btnUseCancel.Location = new System.Drawing.Point(355, 637);
            this.btnUseCancel.Name = "btnUseCancel";
            this.btnUseCancel.Size = new System.Drawing.Size(119, 24);
            this.btnUseCancel.TabIndex = 69;
            this.btnUseCancel.Text = "禁用";
            this.btnUseCancel.UseCustomBackColor = true;
            this.btnUseCancel.UseCustomForeColor = true;
            this.btnUseCancel.Click += new System.EventHandler(this.btnUseCancel_Click);
            // 
            // btnUseOk
            // 
            this.btnUseOk.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnUseOk.BackgroundImageDown = null;
            this.btnUseOk.BackgroundImageUp = null;
            this.btnUseOk.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnUseOk.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnUseOk.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btnUseOk.ForeColor = System.Drawing.Color.Black;
            this.btnUseOk.IsChecked = false;
            this.btnUseOk.IsShowBottomLine = false;
            this.btnUseOk.Location = new System.Drawing.Point(184, 637);
            this.btnUseOk.Name = "btnUseOk";
            this.btnUseOk.Size = new System.Drawing.Size(119, 24);
            this.btnUseOk.TabIndex = 68;
            this.btnUseOk.Text = "启用";
            this.btnUseOk.UseCustomBackColor = true;
            this.btnUseOk.UseCustomForeColor = true;
            this.btnUseOk.Click += new System.EventHandler(this.btnUseOk_Click);
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.metroLabel4.Location = new System.Drawing.Point(42, 637);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(100, 24);
            this.metroLabel4.TabIndex = 67;
            this.metroLabel4.Text = "是否启用：";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.IsShowBorder = true;
            this.textBox1.Lines = new string[0];
            this.textBox1.Location = new System.Drawing.Point(184, 84);
            this.textBox1.MaxLength = 32767;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.PasswordChar = '\0';
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBox1.SelectedText = "";
            this.textBox1.SelectionLength = 0;
            this.textBox1.SelectionStart = 0;
            this.textBox1.Size = new System.Drawing.Size(247, 30);
            this.textBox1.TabIndex = 66;
            this.textBox1.UseCustomBackColor = true;
            this.textBox1.UseCustomForeColor = true;
            this.textBox1.UseSelectable = true;
            // 
            // leftMargin
            // 
            this.leftMargin.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.leftMargin.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.leftMargin.ForeColor = System.Drawing.Color.DimGray;
            this.leftMargin.Location = new System.Drawing.Point(223, 235);
            this.leftMargin.Name = "leftMargin";
            this.leftMargin.Size = new System.Drawing.Size(106, 24);
            this.leftMargin.TabIndex = 64;
            this.leftMargin.Text = "0";
            this.leftMargin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.leftMargin.UseCustomForeColor = true;
            // 
            // leftMarginPlus
            // 
            this.leftMarginPlus.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.leftMarginPlus.BackgroundImageDown = null;
            this.leftMarginPlus.BackgroundImageUp = null;
            this.leftMarginPlus.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.leftMarginPlus.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.leftMarginPlus.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.leftMarginPlus.ForeColor = System.Drawing.Color.White;
            this.leftMarginPlus.IsChecked = false;
            this.leftMarginPlus.IsShowBottomLine = false;
            this.leftMarginPlus.Location = new System.Drawing.Point(335, 235);
            this.leftMarginPlus.Name = "leftMarginPlus";
            this.leftMarginPlus.Size = new System.Drawing.Size(25, 24);
            this.leftMarginPlus.TabIndex = 63;
            this.leftMarginPlus.Text = "+";
            this.leftMarginPlus.UseCustomBackColor = true;
            this.leftMarginPlus.UseCustomForeColor = true;
            this.leftMarginPlus.UseSelectable = true;
            this.leftMarginPlus.Click += new System.EventHandler(this.leftMarginPlus_Click);
            // 
            // leftMarginMinus
            // 
            this.leftMarginMinus.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.leftMarginMinus.BackgroundImageDown = null;
            this.leftMarginMinus.BackgroundImageUp = null;
            this.leftMarginMinus.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.leftMarginMinus.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.leftMarginMinus.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.leftMarginMinus.ForeColor = System.Drawing.Color.White;
            this.leftMarginMinus.IsChecked = false;
            this.leftMarginMinus.IsShowBottomLine = false;
            this.leftMarginMinus.Location = new System.Drawing.Point(183, 235);
            this.leftMarginMinus.Name = "leftMarginMinus";
            this.leftMarginMinus.Size = new System.Drawing.Size(25, 24);
            this.leftMarginMinus.TabIndex = 62;
            this.leftMarginMinus.Text = "-";
            this.leftMarginMinus.UseCustomBackColor = true;
            this.leftMarginMinus.UseCustomForeColor = true;
            this.leftMarginMinus.UseSelectable = true;
            this.leftMarginMinus.Click += new System.EventHandler(this.leftMarginMinus_Click);
            // 
            // bottonRow
            // 
            this.bottonRow.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.bottonRow.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.bottonRow.ForeColor = System.Drawing.Color.DimGray;
            this.bottonRow.Location = new System.Drawing.Point(223, 195);
            this.bottonRow.Name = "bottonRow";
            this.bottonRow.Size = new System.Drawing.Size(106, 24);
            this.bottonRow.TabIndex = 61;
            this.bottonRow.Text = "0";
            this.bottonRow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bottonRow.UseCustomForeColor = true;
            // 
            // bottonRowplus
            // 
            this.bottonRowplus.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.bottonRowplus.BackgroundImageDown = null;
            this.bottonRowplus.BackgroundImageUp = null;
            this.bottonRowplus.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.bottonRowplus.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.bottonRowplus.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.bottonRowplus.ForeColor = System.Drawing.Color.White;
            this.bottonRowplus.IsChecked = false;
            this.bottonRowplus.IsShowBottomLine = false;
            this.bottonRowplus.Location = new System.Drawing.Point(335, 195);
            this.bottonRowplus.Name = "bottonRowplus";
            this.bottonRowplus.Size = new System.Drawing.Size(25, 24);
            this.bottonRowplus.TabIndex = 60;
            this.bottonRowplus.Text = "+";
            this.bottonRowplus.UseCustomBackColor = true;
            this.bottonRowplus.UseCustomForeColor = true;
            this.bottonRowplus.UseSelectable = true;
            this.bottonRowplus.Click += new System.EventHandler(this.bottonRowplus_Click);
            // 
            // bottonRowMinus
            // 
            this.bottonRowMinus.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.bottonRowMinus.BackgroundImageDown = null;
            this.bottonRowMinus.BackgroundImageUp = null;
            this.bottonRowMinus.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.bottonRowMinus.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.bottonRowMinus.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.bottonRowMinus.ForeColor = System.Drawing.Color.White;
            this.bottonRowMinus.IsChecked = false;
            this.bottonRowMinus.IsShowBottomLine = false;
            this.bottonRowMinus.Location = new System.Drawing.Point(183, 195);
            this.bottonRowMinus.Name = "bottonRowMinus";
            this.bottonRowMinus.Size = new System.Drawing.Size(25, 24);
            this.bottonRowMinus.TabIndex = 59;
            this.bottonRowMinus.Text = "-";
            this.bottonRowMinus.UseCustomBackColor = true;
            this.bottonRowMinus.UseCustomForeColor = true;
            this.bottonRowMinus.UseSelectable = true;
            this.bottonRowMinus.Click += new System.EventHandler(this.bottonRowMinus_Click);
            // 
            // metroLabel8
            // 
            this.metroLabel8.AutoSize = true;
            this.metroLabel8.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel8.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.metroLabel8.Location = new System.Drawing.Point(42, 235);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(82, 24);
            this.metroLabel8.TabIndex = 58;
            this.metroLabel8.Text = "左边距：";
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.metroLabel5.Location = new System.Drawing.Point(42, 195);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(100, 24);
            this.metroLabel5.TabIndex = 57;
            this.metroLabel5.Text = "底部空行：";
            // 
            // btnNoInvoice
            // 
            this.btnNoInvoice.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnNoInvoice.BackgroundImageDown = null;
            this.btnNoInvoice.BackgroundImageUp = null;
            this.btnNoInvoice.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnNoInvoice.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnNoInvoice.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btnNoInvoice.ForeColor = System.Drawing.Color.Black;
            this.btnNoInvoice.IsChecked = false;
            this.btnNoInvoice.IsShowBottomLine = false;
            this.btnNoInvoice.Location = new System.Drawing.Point(711, 195);
            this.btnNoInvoice.Name = "btnNoInvoice";
            this.btnNoInvoice.Size = new System.Drawing.Size(86, 24);
            this.btnNoInvoice.TabIndex = 56;
            this.btnNoInvoice.Text = "否";
            this.btnNoInvoice.UseCustomBackColor = true;
            this.btnNoInvoice.UseCustomForeColor = true;
            this.btnNoInvoice.UseSelectable = true;
            this.btnNoInvoice.Visible = false;
            this.btnNoInvoice.Click += new System.EventHandler(this.btnNoInvoice_Click);
            // 
            // btnNoLogo
            // 
            this.btnNoLogo.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnNoLogo.BackgroundImageDown = null;
            this.btnNoLogo.BackgroundImageUp = null;
            this.btnNoLogo.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnNoLogo.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnNoLogo.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btnNoLogo.ForeColor = System.Drawing.Color.Black;
            this.btnNoLogo.IsChecked = false;
            this.btnNoLogo.IsShowBottomLine = false;
            this.btnNoLogo.Location = new System.Drawing.Point(711, 90);
            this.btnNoLogo.Name = "btnNoLogo";
            this.btnNoLogo.Size = new System.Drawing.Size(86, 24);
            this.btnNoLogo.TabIndex = 56;
            this.btnNoLogo.Text = "否";
            this.btnNoLogo.UseCustomBackColor = true;
            this.btnNoLogo.UseCustomForeColor = true;
            this.btnNoLogo.Click += new System.EventHandler(this.btnNoLogo_Click);
            // 
            // btnIsInvoice
            // 
            this.btnIsInvoice.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnIsInvoice.BackgroundImageDown = null;
            this.btnIsInvoice.BackgroundImageUp = null;
            this.btnIsInvoice.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnIsInvoice.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnIsInvoice.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btnIsInvoice.ForeColor = System.Drawing.Color.Black;
            this.btnIsInvoice.IsChecked = false;
            this.btnIsInvoice.IsShowBottomLine = false;
            this.btnIsInvoice.Location = new System.Drawing.Point(580, 195);
            this.btnIsInvoice.Name = "btnIsInvoice";
            this.btnIsInvoice.Size = new System.Drawing.Size(86, 24);
            this.btnIsInvoice.TabIndex = 55;
            this.btnIsInvoice.Text = "是";
            this.btnIsInvoice.UseCustomBackColor = true;
            this.btnIsInvoice.UseCustomForeColor = true;
            this.btnIsInvoice.UseSelectable = true;
            this.btnIsInvoice.Visible = false;
            this.btnIsInvoice.Click += new System.EventHandler(this.btnIsInvoice_Click);
            // 
            // btn80
            // 
            this.btn80.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btn80.BackgroundImageDown = null;
            this.btn80.BackgroundImageUp = null;
            this.btn80.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btn80.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btn80.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btn80.ForeColor = System.Drawing.Color.Black;
            this.btn80.IsChecked = false;
            this.btn80.IsShowBottomLine = false;
            this.btn80.Location = new System.Drawing.Point(711, 152);
            this.btn80.Name = "btn80";
            this.btn80.Size = new System.Drawing.Size(86, 24);
            this.btn80.TabIndex = 56;
            this.btn80.Text = "80mm";
            this.btn80.UseCustomBackColor = true;
            this.btn80.UseCustomForeColor = true;
            this.btn80.UseSelectable = true;
            this.btn80.Click += new System.EventHandler(this.btn80_Click);
            // 
            // metroLabel11
            // 
            this.metroLabel11.AutoSize = true;
            this.metroLabel11.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel11.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.metroLabel11.Location = new System.Drawing.Point(458, 195);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(100, 24);
            this.metroLabel11.TabIndex = 54;
            this.metroLabel11.Text = "电子发票：";
            this.metroLabel11.Visible = false;
            // 
            // btnIsLogo
            // 
            this.btnIsLogo.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnIsLogo.BackgroundImageDown = null;
            this.btnIsLogo.BackgroundImageUp = null;
            this.btnIsLogo.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnIsLogo.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnIsLogo.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btnIsLogo.ForeColor = System.Drawing.Color.Black;
            this.btnIsLogo.IsChecked = false;
            this.btnIsLogo.IsShowBottomLine = false;
            this.btnIsLogo.Location = new System.Drawing.Point(580, 90);
            this.btnIsLogo.Name = "btnIsLogo";
            this.btnIsLogo.Size = new System.Drawing.Size(86, 24);
            this.btnIsLogo.TabIndex = 55;
            this.btnIsLogo.Text = "是";
            this.btnIsLogo.UseCustomBackColor = true;
            this.btnIsLogo.UseCustomForeColor = true;
            this.btnIsLogo.Click += new System.EventHandler(this.btnIsLogo_Click);
            // 
            // metroLogo
            // 
            this.metroLogo.AutoSize = true;
            this.metroLogo.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLogo.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.metroLogo.Location = new System.Drawing.Point(458, 90);
            this.metroLogo.Name = "metroLogo";
            this.metroLogo.Size = new System.Drawing.Size(116, 24);
            this.metroLogo.TabIndex = 54;
            this.metroLogo.Text = "打印LOGO：";
            // 
            // btn58
            // 
            this.btn58.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btn58.BackgroundImageDown = null;
            this.btn58.BackgroundImageUp = null;
            this.btn58.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btn58.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btn58.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btn58.ForeColor = System.Drawing.Color.Black;
            this.btn58.IsChecked = false;
            this.btn58.IsShowBottomLine = false;
            this.btn58.Location = new System.Drawing.Point(580, 152);
            this.btn58.Name = "btn58";
            this.btn58.Size = new System.Drawing.Size(86, 24);
            this.btn58.TabIndex = 55;
            this.btn58.Text = "58mm";
            this.btn58.UseCustomBackColor = true;
            this.btn58.UseCustomForeColor = true;
            this.btn58.UseSelectable = true;
            this.btn58.Click += new System.EventHandler(this.btn58_Click);
            // 
            // paperType
            // 
            this.paperType.AutoSize = true;
            this.paperType.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.paperType.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.paperType.Location = new System.Drawing.Point(453, 152);
            this.paperType.Name = "paperType";
            this.paperType.Size = new System.Drawing.Size(100, 24);
            this.paperType.TabIndex = 54;
            this.paperType.Text = "纸张选择：";
            // 
            // ComPort
            // 
            this.ComPort.FormattingEnabled = true;
            this.ComPort.ItemHeight = 24;
            this.ComPort.Location = new System.Drawing.Point(184, 149);
            this.ComPort.Name = "ComPort";
            this.ComPort.Size = new System.Drawing.Size(247, 30);
            this.ComPort.TabIndex = 53;
            this.ComPort.UseSelectable = true;
            this.ComPort.SelectedValueChanged += new System.EventHandler(this.ComPort_SelectedValueChanged);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.metroLabel3.Location = new System.Drawing.Point(42, 335);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(136, 24);
            this.metroLabel3.TabIndex = 51;
            this.metroLabel3.Text = "已选商品列表：";
            // 
            // metroLabel2
            // 
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.metroLabel2.Location = new System.Drawing.Point(42, 377);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(688, 230);
            this.metroLabel2.TabIndex = 50;
            this.metroLabel2.Tag = "s";
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.WrapToLine = true;
            this.metroLabel2.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton1.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.IsChecked = false;
            this.metroButton1.IsShowBottomLine = false;
            this.metroButton1.Location = new System.Drawing.Point(184, 292);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(119, 24);
            this.metroButton1.TabIndex = 48;
            this.metroButton1.Text = "点击选择";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.metroLabel1.Location = new System.Drawing.Point(42, 292);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(100, 24);
            this.metroLabel1.TabIndex = 47;
            this.metroLabel1.Text = "商品选择：";
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel7.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.metroLabel7.Location = new System.Drawing.Point(42, 152);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(82, 24);
            this.metroLabel7.TabIndex = 43;
            this.metroLabel7.Text = "打印机：";
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.metroLabel6.Location = new System.Drawing.Point(42, 86);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(136, 24);
            this.metroLabel6.TabIndex = 42;
            this.metroLabel6.Text = "打印方案名称：";
            // 
            // metroPanel2
            // 
            this.metroPanel2.Controls.Add(this.btnAdd);
            this.metroPanel2.Controls.Add(this.printConfig);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(0, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(1024, 52);
            this.metroPanel2.TabIndex = 2;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
            this.btnAdd.BackgroundImageDown = null;
            this.btnAdd.BackgroundImageUp = null;
            this.btnAdd.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnAdd.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnAdd.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.IsChecked = false;
            this.btnAdd.IsShowBottomLine = false;
            this.btnAdd.Location = new System.Drawing.Point(910, 9);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(102, 33);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "保存";
            this.btnAdd.UseCustomBackColor = true;
            this.btnAdd.UseCustomForeColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // printConfig
            // 
            this.printConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.printConfig.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
            this.printConfig.BackgroundImageDown = null;
            this.printConfig.BackgroundImageUp = null;
            this.printConfig.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.printConfig.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.printConfig.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.printConfig.ForeColor = System.Drawing.Color.White;
            this.printConfig.IsChecked = false;
            this.printConfig.IsShowBottomLine = false;
            this.printConfig.Location = new System.Drawing.Point(722, 9);
            this.printConfig.Name = "printConfig";
            this.printConfig.Size = new System.Drawing.Size(140, 33);
            this.printConfig.TabIndex = 65;
            this.printConfig.Text = "打印机设置";
            this.printConfig.UseCustomBackColor = true;
            this.printConfig.UseCustomForeColor = true;
            this.printConfig.UseSelectable = true;
            this.printConfig.Click += new System.EventHandler(this.printConfig_Click);
            // 
            // FrmPrintScheme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 807);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.posTopView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmPrintScheme";
            this.Text = "FrmPrintScheme";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.PanlBillandDelivery.ResumeLayout(false);
            this.PanlBillandDelivery.PerformLayout();
            this.metroPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Components.PosMain.PosTopView posTopView1;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        private MetroFramework.Controls.MetroButton btnAdd;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroComboBox ComPort;
        private MetroFramework.Controls.MetroLabel paperType;
        private MetroFramework.Controls.MetroButton btn80;
        private MetroFramework.Controls.MetroButton btn58;
        private MetroFramework.Controls.MetroLabel metroLabel8;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        public MetroFramework.Controls.MetroLabel leftMargin;
        private MetroFramework.Controls.MetroButton leftMarginPlus;
        private MetroFramework.Controls.MetroButton leftMarginMinus;
        public MetroFramework.Controls.MetroLabel bottonRow;
        private MetroFramework.Controls.MetroButton bottonRowplus;
        private MetroFramework.Controls.MetroButton bottonRowMinus;
        private MetroFramework.Controls.MetroButton printConfig;
        private Components.UserDefined.Controls.MetroTextBox textBox1;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroButton btnUseCancel;
        private MetroFramework.Controls.MetroButton btnUseOk;
        private MetroFramework.Controls.MetroButton btnNoLogo;
        private MetroFramework.Controls.MetroButton btnIsLogo;
        private MetroFramework.Controls.MetroLabel metroLogo;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private MetroFramework.Controls.MetroButton btnCancelPrintChu;
        private MetroFramework.Controls.MetroButton btnCanPrintChu;
        private MetroFramework.Controls.MetroLabel metroLabel10;
        private MetroFramework.Controls.MetroLabel metroLabel12;
        private MetroFramework.Controls.MetroButton btnNoInvoice;
        private MetroFramework.Controls.MetroButton btnIsInvoice;
        private MetroFramework.Controls.MetroLabel metroLabel11;
        private MetroFramework.Controls.MetroPanel PanlBillandDelivery;
        private MetroFramework.Controls.MetroButton btnPrintBill;
        private MetroFramework.Controls.MetroButton btnPrintDelivery;
        private MetroFramework.Controls.MetroLabel metroLabel13;
        public MetroFramework.Controls.MetroCheckBox cbIsAutoAddPrint;

    }
}
