namespace belbebex.wpos.App.Components.PosConfig.View.GoodConfig
{
    partial class GoodsCreateOrUpdate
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
            this.catName = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.tbGoodsName = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.btnSave = new MetroFramework.Controls.MetroButton();
            this.tbMnemonic = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.tbPrice = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.tbTakeOutprice = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.tbMemprice1 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.cobUnit = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel10 = new MetroFramework.Controls.MetroLabel();
            this.ckIsInUse = new MetroFramework.Controls.MetroButton();
            this.BtnisDsc = new MetroFramework.Controls.MetroButton();
            this.BtnisWeight = new MetroFramework.Controls.MetroButton();
            this.btnIsStore = new MetroFramework.Controls.MetroButton();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.btnIsPrint = new MetroFramework.Controls.MetroButton();
            this.btnIsCurrPrice = new MetroFramework.Controls.MetroButton();
            this.btnIsNew = new MetroFramework.Controls.MetroButton();
            this.btnIsRecommend = new MetroFramework.Controls.MetroButton();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel11 = new MetroFramework.Controls.MetroLabel();
            this.tbMemprice2 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel13 = new MetroFramework.Controls.MetroLabel();
            this.BtnisTakeOut = new MetroFramework.Controls.MetroButton();
            this.metroPnlSpecs = new MetroFramework.Controls.MetroPanel();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // catName
            // 
            this.catName.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.catName.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.catName.Location = new System.Drawing.Point(156, 80);
            this.catName.Name = "catName";
            this.catName.Size = new System.Drawing.Size(229, 24);
            this.catName.TabIndex = 13;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(40, 80);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(64, 24);
            this.metroLabel2.TabIndex = 12;
            this.metroLabel2.Text = "类别：";
            // 
            // tbGoodsName
            // 
            this.tbGoodsName.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tbGoodsName.IsShowBorder = true;
            this.tbGoodsName.Lines = new string[0];
            this.tbGoodsName.Location = new System.Drawing.Point(156, 139);
            this.tbGoodsName.MaxLength = 32767;
            this.tbGoodsName.Name = "tbGoodsName";
            this.tbGoodsName.PasswordChar = '\0';
            this.tbGoodsName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbGoodsName.SelectedText = "";
            this.tbGoodsName.SelectionLength = 0;
            this.tbGoodsName.SelectionStart = 0;
            this.tbGoodsName.Size = new System.Drawing.Size(229, 36);
            this.tbGoodsName.TabIndex = 11;
            this.tbGoodsName.UseCustomBackColor = true;
            this.tbGoodsName.UseSelectable = true;
            this.tbGoodsName.TextChanged += new System.EventHandler(this.tbGoodsName_TextChanged);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(40, 145);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(100, 24);
            this.metroLabel1.TabIndex = 10;
            this.metroLabel1.Text = "商品名称：";
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCancel.IsChecked = false;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(259, 40);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.btnSave.BackgroundImageDown = null;
            this.btnSave.BackgroundImageUp = null;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.IsChecked = false;
            this.btnSave.Location = new System.Drawing.Point(452, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(259, 40);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "保存";
            this.btnSave.UseCustomBackColor = true;
            this.btnSave.UseCustomForeColor = true;
            this.btnSave.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // tbMnemonic
            // 
            this.tbMnemonic.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tbMnemonic.IsShowBorder = true;
            this.tbMnemonic.Lines = new string[0];
            this.tbMnemonic.Location = new System.Drawing.Point(156, 191);
            this.tbMnemonic.MaxLength = 20;
            this.tbMnemonic.Name = "tbMnemonic";
            this.tbMnemonic.PasswordChar = '\0';
            this.tbMnemonic.PromptText = "默认自动生成，可录入";
            this.tbMnemonic.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbMnemonic.SelectedText = "";
            this.tbMnemonic.SelectionLength = 0;
            this.tbMnemonic.SelectionStart = 0;
            this.tbMnemonic.Size = new System.Drawing.Size(229, 36);
            this.tbMnemonic.TabIndex = 17;
            this.tbMnemonic.UseCustomBackColor = true;
            this.tbMnemonic.UseSelectable = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.Location = new System.Drawing.Point(40, 197);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(97, 24);
            this.metroLabel4.TabIndex = 16;
            this.metroLabel4.Text = "店内码   ：";
            // 
            // tbPrice
            // 
            this.tbPrice.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tbPrice.IsNumonly = true;
            this.tbPrice.IsShowBorder = true;
            this.tbPrice.Lines = new string[0];
            this.tbPrice.Location = new System.Drawing.Point(156, 244);
            this.tbPrice.MaxLength = 32767;
            this.tbPrice.Name = "tbPrice";
            this.tbPrice.PasswordChar = '\0';
            this.tbPrice.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbPrice.SelectedText = "";
            this.tbPrice.SelectionLength = 0;
            this.tbPrice.SelectionStart = 0;
            this.tbPrice.Size = new System.Drawing.Size(229, 36);
            this.tbPrice.TabIndex = 21;
            this.tbPrice.UseCustomBackColor = true;
            this.tbPrice.UseSelectable = true;
            this.tbPrice.TextChanged += new System.EventHandler(this.tbPrice_TextChanged);
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.Location = new System.Drawing.Point(40, 250);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(64, 24);
            this.metroLabel5.TabIndex = 20;
            this.metroLabel5.Text = "售价：";
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel6.Location = new System.Drawing.Point(440, 516);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(69, 24);
            this.metroLabel6.TabIndex = 18;
            this.metroLabel6.Text = "单位 ：";
            this.metroLabel6.Visible = false;
            // 
            // tbTakeOutprice
            // 
            this.tbTakeOutprice.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tbTakeOutprice.IsNumonly = true;
            this.tbTakeOutprice.IsShowBorder = true;
            this.tbTakeOutprice.Lines = new string[0];
            this.tbTakeOutprice.Location = new System.Drawing.Point(156, 348);
            this.tbTakeOutprice.MaxLength = 32767;
            this.tbTakeOutprice.Name = "tbTakeOutprice";
            this.tbTakeOutprice.PasswordChar = '\0';
            this.tbTakeOutprice.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbTakeOutprice.SelectedText = "";
            this.tbTakeOutprice.SelectionLength = 0;
            this.tbTakeOutprice.SelectionStart = 0;
            this.tbTakeOutprice.Size = new System.Drawing.Size(229, 36);
            this.tbTakeOutprice.TabIndex = 25;
            this.tbTakeOutprice.UseCustomBackColor = true;
            this.tbTakeOutprice.UseSelectable = true;
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel7.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel7.Location = new System.Drawing.Point(40, 354);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(64, 24);
            this.metroLabel7.TabIndex = 24;
            this.metroLabel7.Text = "进价：";
            // 
            // tbMemprice1
            // 
            this.tbMemprice1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tbMemprice1.IsNumonly = true;
            this.tbMemprice1.IsShowBorder = true;
            this.tbMemprice1.Lines = new string[0];
            this.tbMemprice1.Location = new System.Drawing.Point(156, 298);
            this.tbMemprice1.MaxLength = 32767;
            this.tbMemprice1.Name = "tbMemprice1";
            this.tbMemprice1.PasswordChar = '\0';
            this.tbMemprice1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbMemprice1.SelectedText = "";
            this.tbMemprice1.SelectionLength = 0;
            this.tbMemprice1.SelectionStart = 0;
            this.tbMemprice1.Size = new System.Drawing.Size(229, 36);
            this.tbMemprice1.TabIndex = 23;
            this.tbMemprice1.UseCustomBackColor = true;
            this.tbMemprice1.UseSelectable = true;
            // 
            // metroLabel8
            // 
            this.metroLabel8.AutoSize = true;
            this.metroLabel8.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel8.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel8.Location = new System.Drawing.Point(40, 304);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(93, 24);
            this.metroLabel8.TabIndex = 22;
            this.metroLabel8.Text = "会员价1：";
            // 
            // cobUnit
            // 
            this.cobUnit.FormattingEnabled = true;
            this.cobUnit.ItemHeight = 24;
            this.cobUnit.Location = new System.Drawing.Point(525, 516);
            this.cobUnit.Name = "cobUnit";
            this.cobUnit.Size = new System.Drawing.Size(229, 30);
            this.cobUnit.TabIndex = 27;
            this.cobUnit.UseSelectable = true;
            this.cobUnit.Visible = false;
            // 
            // metroLabel9
            // 
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel9.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel9.Location = new System.Drawing.Point(422, 191);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(64, 24);
            this.metroLabel9.TabIndex = 29;
            this.metroLabel9.Text = "参数：";
            // 
            // metroLabel10
            // 
            this.metroLabel10.AutoSize = true;
            this.metroLabel10.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel10.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel10.Location = new System.Drawing.Point(40, 403);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(64, 24);
            this.metroLabel10.TabIndex = 30;
            this.metroLabel10.Text = "启用：";
            // 
            // ckIsInUse
            // 
            this.ckIsInUse.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.开;
            this.ckIsInUse.BackgroundImageDown = null;
            this.ckIsInUse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ckIsInUse.BackgroundImageUp = null;
            this.ckIsInUse.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.ckIsInUse.IsChecked = false;
            this.ckIsInUse.Location = new System.Drawing.Point(156, 399);
            this.ckIsInUse.Name = "ckIsInUse";
            this.ckIsInUse.Size = new System.Drawing.Size(109, 28);
            this.ckIsInUse.TabIndex = 31;
            this.ckIsInUse.Click += new System.EventHandler(this.IsInUse_Click);
            // 
            // BtnisDsc
            // 
            this.BtnisDsc.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.BtnisDsc.BackgroundImageDown = null;
            this.BtnisDsc.BackgroundImageUp = null;
            this.BtnisDsc.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.BtnisDsc.ForeColor = System.Drawing.Color.White;
            this.BtnisDsc.IsChecked = false;
            this.BtnisDsc.Location = new System.Drawing.Point(470, 228);
            this.BtnisDsc.Name = "BtnisDsc";
            this.BtnisDsc.Size = new System.Drawing.Size(109, 28);
            this.BtnisDsc.TabIndex = 32;
            this.BtnisDsc.Text = "允许折扣";
            this.BtnisDsc.UseCustomBackColor = true;
            this.BtnisDsc.UseCustomForeColor = true;
            this.BtnisDsc.UseSelectable = true;
            this.BtnisDsc.Click += new System.EventHandler(this.BtnisDsc_Click);
            // 
            // BtnisWeight
            // 
            this.BtnisWeight.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.BtnisWeight.BackgroundImageDown = null;
            this.BtnisWeight.BackgroundImageUp = null;
            this.BtnisWeight.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.BtnisWeight.IsChecked = false;
            this.BtnisWeight.Location = new System.Drawing.Point(470, 278);
            this.BtnisWeight.Name = "BtnisWeight";
            this.BtnisWeight.Size = new System.Drawing.Size(109, 28);
            this.BtnisWeight.TabIndex = 33;
            this.BtnisWeight.Text = "称重商品";
            this.BtnisWeight.UseCustomBackColor = true;
            this.BtnisWeight.UseCustomForeColor = true;
            this.BtnisWeight.UseSelectable = true;
            this.BtnisWeight.Click += new System.EventHandler(this.BtnisWeight_Click);
            // 
            // btnIsStore
            // 
            this.btnIsStore.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.btnIsStore.BackgroundImageDown = null;
            this.btnIsStore.BackgroundImageUp = null;
            this.btnIsStore.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnIsStore.ForeColor = System.Drawing.Color.White;
            this.btnIsStore.IsChecked = false;
            this.btnIsStore.Location = new System.Drawing.Point(607, 228);
            this.btnIsStore.Name = "btnIsStore";
            this.btnIsStore.Size = new System.Drawing.Size(109, 28);
            this.btnIsStore.TabIndex = 34;
            this.btnIsStore.Text = "管理库存";
            this.btnIsStore.UseCustomBackColor = true;
            this.btnIsStore.UseCustomForeColor = true;
            this.btnIsStore.UseSelectable = true;
            this.btnIsStore.Click += new System.EventHandler(this.btnIsStore_Click);
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.btnCancel);
            this.metroPanel1.Controls.Add(this.btnSave);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 521);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(711, 40);
            this.metroPanel1.TabIndex = 35;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // btnIsPrint
            // 
            this.btnIsPrint.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnIsPrint.BackgroundImageDown = null;
            this.btnIsPrint.BackgroundImageUp = null;
            this.btnIsPrint.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnIsPrint.IsChecked = false;
            this.btnIsPrint.Location = new System.Drawing.Point(607, 278);
            this.btnIsPrint.Name = "btnIsPrint";
            this.btnIsPrint.Size = new System.Drawing.Size(109, 28);
            this.btnIsPrint.TabIndex = 36;
            this.btnIsPrint.Text = "打印标价签";
            this.btnIsPrint.UseCustomBackColor = true;
            this.btnIsPrint.UseCustomForeColor = true;
            this.btnIsPrint.UseSelectable = true;
            this.btnIsPrint.Click += new System.EventHandler(this.btnIsPrint_Click);
            // 
            // btnIsCurrPrice
            // 
            this.btnIsCurrPrice.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnIsCurrPrice.BackgroundImageDown = null;
            this.btnIsCurrPrice.BackgroundImageUp = null;
            this.btnIsCurrPrice.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnIsCurrPrice.IsChecked = false;
            this.btnIsCurrPrice.Location = new System.Drawing.Point(472, 330);
            this.btnIsCurrPrice.Name = "btnIsCurrPrice";
            this.btnIsCurrPrice.Size = new System.Drawing.Size(109, 28);
            this.btnIsCurrPrice.TabIndex = 37;
            this.btnIsCurrPrice.Text = "时价商品";
            this.btnIsCurrPrice.UseCustomBackColor = true;
            this.btnIsCurrPrice.UseCustomForeColor = true;
            this.btnIsCurrPrice.Click += new System.EventHandler(this.btnIsCurrPrice_Click);
            // 
            // btnIsNew
            // 
            this.btnIsNew.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.btnIsNew.BackgroundImageDown = null;
            this.btnIsNew.BackgroundImageUp = null;
            this.btnIsNew.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnIsNew.ForeColor = System.Drawing.Color.White;
            this.btnIsNew.IsChecked = false;
            this.btnIsNew.Location = new System.Drawing.Point(607, 407);
            this.btnIsNew.Name = "btnIsNew";
            this.btnIsNew.Size = new System.Drawing.Size(109, 28);
            this.btnIsNew.TabIndex = 40;
            this.btnIsNew.Text = "新品";
            this.btnIsNew.UseCustomBackColor = true;
            this.btnIsNew.UseCustomForeColor = true;
            this.btnIsNew.UseSelectable = true;
            this.btnIsNew.Click += new System.EventHandler(this.btnIsNew_Click);
            // 
            // btnIsRecommend
            // 
            this.btnIsRecommend.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.btnIsRecommend.BackgroundImageDown = null;
            this.btnIsRecommend.BackgroundImageUp = null;
            this.btnIsRecommend.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnIsRecommend.ForeColor = System.Drawing.Color.White;
            this.btnIsRecommend.IsChecked = false;
            this.btnIsRecommend.Location = new System.Drawing.Point(470, 407);
            this.btnIsRecommend.Name = "btnIsRecommend";
            this.btnIsRecommend.Size = new System.Drawing.Size(109, 28);
            this.btnIsRecommend.TabIndex = 39;
            this.btnIsRecommend.Text = "推荐";
            this.btnIsRecommend.UseCustomBackColor = true;
            this.btnIsRecommend.UseCustomForeColor = true;
            this.btnIsRecommend.UseSelectable = true;
            this.btnIsRecommend.Click += new System.EventHandler(this.btnIsRecommend_Click);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(422, 369);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(100, 24);
            this.metroLabel3.TabIndex = 38;
            this.metroLabel3.Text = "商品标签：";
            // 
            // metroLabel11
            // 
            this.metroLabel11.AutoSize = true;
            this.metroLabel11.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel11.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel11.Location = new System.Drawing.Point(40, 450);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(64, 24);
            this.metroLabel11.TabIndex = 41;
            this.metroLabel11.Text = "口味：";
            // 
            // tbMemprice2
            // 
            this.tbMemprice2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tbMemprice2.IsNumonly = true;
            this.tbMemprice2.IsShowBorder = true;
            this.tbMemprice2.Lines = new string[0];
            this.tbMemprice2.Location = new System.Drawing.Point(525, 552);
            this.tbMemprice2.MaxLength = 32767;
            this.tbMemprice2.Name = "tbMemprice2";
            this.tbMemprice2.PasswordChar = '\0';
            this.tbMemprice2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbMemprice2.SelectedText = "";
            this.tbMemprice2.SelectionLength = 0;
            this.tbMemprice2.SelectionStart = 0;
            this.tbMemprice2.Size = new System.Drawing.Size(229, 36);
            this.tbMemprice2.TabIndex = 44;
            this.tbMemprice2.UseCustomBackColor = true;
            this.tbMemprice2.UseSelectable = true;
            this.tbMemprice2.Visible = false;
            // 
            // metroLabel13
            // 
            this.metroLabel13.AutoSize = true;
            this.metroLabel13.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel13.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel13.Location = new System.Drawing.Point(409, 558);
            this.metroLabel13.Name = "metroLabel13";
            this.metroLabel13.Size = new System.Drawing.Size(101, 24);
            this.metroLabel13.TabIndex = 43;
            this.metroLabel13.Text = "会员价-2：";
            this.metroLabel13.Visible = false;
            // 
            // BtnisTakeOut
            // 
            this.BtnisTakeOut.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.BtnisTakeOut.BackgroundImageDown = null;
            this.BtnisTakeOut.BackgroundImageUp = null;
            this.BtnisTakeOut.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.BtnisTakeOut.IsChecked = false;
            this.BtnisTakeOut.Location = new System.Drawing.Point(607, 330);
            this.BtnisTakeOut.Name = "BtnisTakeOut";
            this.BtnisTakeOut.Size = new System.Drawing.Size(109, 28);
            this.BtnisTakeOut.TabIndex = 45;
            this.BtnisTakeOut.Text = "允许外卖";
            this.BtnisTakeOut.UseCustomBackColor = true;
            this.BtnisTakeOut.UseCustomForeColor = true;
            this.BtnisTakeOut.UseSelectable = true;
            this.BtnisTakeOut.Visible = false;
            // 
            // metroPnlSpecs
            // 
            this.metroPnlSpecs.HorizontalScrollbarBarColor = true;
            this.metroPnlSpecs.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlSpecs.HorizontalScrollbarSize = 10;
            this.metroPnlSpecs.Location = new System.Drawing.Point(156, 444);
            this.metroPnlSpecs.Name = "metroPnlSpecs";
            this.metroPnlSpecs.Size = new System.Drawing.Size(560, 66);
            this.metroPnlSpecs.TabIndex = 46;
            this.metroPnlSpecs.VerticalScrollbar = true;
            this.metroPnlSpecs.VerticalScrollbarBarColor = true;
            this.metroPnlSpecs.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlSpecs.VerticalScrollbarSize = 10;
            // 
            // GoodsCreateOrUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(751, 581);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.metroPnlSpecs);
            this.Controls.Add(this.BtnisTakeOut);
            this.Controls.Add(this.tbMemprice2);
            this.Controls.Add(this.metroLabel13);
            this.Controls.Add(this.metroLabel11);
            this.Controls.Add(this.btnIsNew);
            this.Controls.Add(this.btnIsRecommend);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.btnIsCurrPrice);
            this.Controls.Add(this.btnIsPrint);
            this.Controls.Add(this.btnIsStore);
            this.Controls.Add(this.BtnisWeight);
            this.Controls.Add(this.BtnisDsc);
            this.Controls.Add(this.ckIsInUse);
            this.Controls.Add(this.metroLabel10);
            this.Controls.Add(this.metroLabel9);
            this.Controls.Add(this.cobUnit);
            this.Controls.Add(this.tbTakeOutprice);
            this.Controls.Add(this.metroLabel7);
            this.Controls.Add(this.tbMemprice1);
            this.Controls.Add(this.metroLabel8);
            this.Controls.Add(this.tbPrice);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.metroLabel6);
            this.Controls.Add(this.tbMnemonic);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.catName);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.tbGoodsName);
            this.Controls.Add(this.metroLabel1);
            this.KeyPreview = true;
            this.Name = "GoodsCreateOrUpdate";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "商品—增加";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GoodsCreateOrUpdate_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel catName;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox tbGoodsName;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroButton btnSave;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox tbMnemonic;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox tbPrice;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox tbTakeOutprice;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox tbMemprice1;
        private MetroFramework.Controls.MetroLabel metroLabel8;
        private MetroFramework.Controls.MetroComboBox cobUnit;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private MetroFramework.Controls.MetroLabel metroLabel10;
        private MetroFramework.Controls.MetroButton ckIsInUse;
        private MetroFramework.Controls.MetroButton BtnisDsc;
        private MetroFramework.Controls.MetroButton BtnisWeight;
        private MetroFramework.Controls.MetroButton btnIsStore;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroButton btnIsPrint;
        private MetroFramework.Controls.MetroButton btnIsCurrPrice;
        private MetroFramework.Controls.MetroButton btnIsNew;
        private MetroFramework.Controls.MetroButton btnIsRecommend;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel11;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox tbMemprice2;
        private MetroFramework.Controls.MetroLabel metroLabel13;
        private MetroFramework.Controls.MetroButton BtnisTakeOut;
        public MetroFramework.Controls.MetroPanel metroPnlSpecs;
    }
}
