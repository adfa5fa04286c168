namespace belbebex.wpos.App.Components.PosConfig.View.GoodConfig
{
    partial class GoodsQuickCreateS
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
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroButton2 = new MetroFramework.Controls.MetroButton();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.goodsName = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.price = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.memprice = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.ComboBoxUnit = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.BtnisDsc = new MetroFramework.Controls.MetroButton();
            this.BtnisWeight = new MetroFramework.Controls.MetroButton();
            this.btnIsStore = new MetroFramework.Controls.MetroButton();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.catName = new MetroFramework.Controls.MetroComboBox();
            this.barCodeText = new MetroFramework.Controls.MetroLabel();
            this.takeOutprice = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.btnIsChangePrice = new MetroFramework.Controls.MetroButton();
            this.Btnisprint = new MetroFramework.Controls.MetroButton();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(40, 80);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(100, 24);
            this.metroLabel2.TabIndex = 12;
            this.metroLabel2.Text = "分类名称：";
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(40, 122);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(64, 24);
            this.metroLabel1.TabIndex = 10;
            this.metroLabel1.Text = "条码：";
            // 
            // metroButton2
            // 
            this.metroButton2.BackgroundImageDown = null;
            this.metroButton2.BackgroundImageUp = null;
            this.metroButton2.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton2.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroButton2.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton2.IsChecked = false;
            this.metroButton2.IsShowBottomLine = false;
            this.metroButton2.Location = new System.Drawing.Point(0, 0);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(220, 40);
            this.metroButton2.TabIndex = 13;
            this.metroButton2.Text = "取消";
            this.metroButton2.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.IsChecked = false;
            this.metroButton1.IsShowBottomLine = false;
            this.metroButton1.Location = new System.Drawing.Point(221, 0);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(220, 40);
            this.metroButton1.TabIndex = 12;
            this.metroButton1.Text = "保存";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // goodsName
            // 
            this.goodsName.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.goodsName.IsShowBorder = true;
            this.goodsName.Lines = new string[0];
            this.goodsName.Location = new System.Drawing.Point(156, 169);
            this.goodsName.MaxLength = 32767;
            this.goodsName.Multiline = true;
            this.goodsName.Name = "goodsName";
            this.goodsName.PasswordChar = '\0';
            this.goodsName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.goodsName.SelectedText = "";
            this.goodsName.SelectionLength = 0;
            this.goodsName.SelectionStart = 0;
            this.goodsName.Size = new System.Drawing.Size(276, 36);
            this.goodsName.TabIndex = 3;
            this.goodsName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.goodsName.UseCustomBackColor = true;
            this.goodsName.UseSelectable = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.Location = new System.Drawing.Point(40, 169);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(64, 24);
            this.metroLabel4.TabIndex = 16;
            this.metroLabel4.Text = "名称：";
            // 
            // price
            // 
            this.price.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.price.IsNumonly = true;
            this.price.IsShowBorder = true;
            this.price.Lines = new string[0];
            this.price.Location = new System.Drawing.Point(156, 259);
            this.price.MaxLength = 32767;
            this.price.Multiline = true;
            this.price.Name = "price";
            this.price.PasswordChar = '\0';
            this.price.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.price.SelectedText = "";
            this.price.SelectionLength = 0;
            this.price.SelectionStart = 0;
            this.price.Size = new System.Drawing.Size(276, 36);
            this.price.TabIndex = 5;
            this.price.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.price.UseCustomBackColor = true;
            this.price.UseSelectable = true;
            this.price.TextChanged += new System.EventHandler(this.metroTextBox3_TextChanged);
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.Location = new System.Drawing.Point(40, 259);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(64, 24);
            this.metroLabel5.TabIndex = 20;
            this.metroLabel5.Text = "售价：";
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel6.Enabled = false;
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel6.Location = new System.Drawing.Point(40, 217);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(64, 24);
            this.metroLabel6.TabIndex = 18;
            this.metroLabel6.Text = "单位：";
            // 
            // memprice
            // 
            this.memprice.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.memprice.IsNumonly = true;
            this.memprice.IsShowBorder = true;
            this.memprice.Lines = new string[0];
            this.memprice.Location = new System.Drawing.Point(156, 307);
            this.memprice.MaxLength = 32767;
            this.memprice.Multiline = true;
            this.memprice.Name = "memprice";
            this.memprice.PasswordChar = '\0';
            this.memprice.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memprice.SelectedText = "";
            this.memprice.SelectionLength = 0;
            this.memprice.SelectionStart = 0;
            this.memprice.Size = new System.Drawing.Size(276, 36);
            this.memprice.TabIndex = 6;
            this.memprice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.memprice.UseCustomBackColor = true;
            this.memprice.UseSelectable = true;
            // 
            // metroLabel8
            // 
            this.metroLabel8.AutoSize = true;
            this.metroLabel8.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel8.Enabled = false;
            this.metroLabel8.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel8.Location = new System.Drawing.Point(40, 307);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(82, 24);
            this.metroLabel8.TabIndex = 22;
            this.metroLabel8.Text = "会员价：";
            // 
            // ComboBoxUnit
            // 
            this.ComboBoxUnit.FormattingEnabled = true;
            this.ComboBoxUnit.ItemHeight = 24;
            this.ComboBoxUnit.Location = new System.Drawing.Point(156, 217);
            this.ComboBoxUnit.Name = "ComboBoxUnit";
            this.ComboBoxUnit.Size = new System.Drawing.Size(276, 30);
            this.ComboBoxUnit.TabIndex = 4;
            this.ComboBoxUnit.UseSelectable = true;
            // 
            // metroLabel9
            // 
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel9.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel9.Location = new System.Drawing.Point(40, 417);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(64, 24);
            this.metroLabel9.TabIndex = 29;
            this.metroLabel9.Text = "参数：";
            // 
            // BtnisDsc
            // 
            this.BtnisDsc.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.BtnisDsc.BackgroundImageDown = null;
            this.BtnisDsc.BackgroundImageUp = null;
            this.BtnisDsc.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.BtnisDsc.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.BtnisDsc.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.BtnisDsc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtnisDsc.IsChecked = false;
            this.BtnisDsc.IsShowBottomLine = false;
            this.BtnisDsc.Location = new System.Drawing.Point(110, 413);
            this.BtnisDsc.Name = "BtnisDsc";
            this.BtnisDsc.Size = new System.Drawing.Size(85, 28);
            this.BtnisDsc.TabIndex = 8;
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
            this.BtnisWeight.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.BtnisWeight.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.BtnisWeight.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.BtnisWeight.IsChecked = false;
            this.BtnisWeight.IsShowBottomLine = false;
            this.BtnisWeight.Location = new System.Drawing.Point(201, 413);
            this.BtnisWeight.Name = "BtnisWeight";
            this.BtnisWeight.Size = new System.Drawing.Size(85, 28);
            this.BtnisWeight.TabIndex = 9;
            this.BtnisWeight.Text = "称重商品";
            this.BtnisWeight.UseCustomBackColor = true;
            this.BtnisWeight.UseCustomForeColor = true;
            this.BtnisWeight.UseSelectable = true;
            this.BtnisWeight.Click += new System.EventHandler(this.BtnisWeight_Click);
            // 
            // btnIsStore
            // 
            this.btnIsStore.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnIsStore.BackgroundImageDown = null;
            this.btnIsStore.BackgroundImageUp = null;
            this.btnIsStore.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnIsStore.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btnIsStore.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnIsStore.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnIsStore.IsChecked = false;
            this.btnIsStore.IsShowBottomLine = false;
            this.btnIsStore.Location = new System.Drawing.Point(110, 458);
            this.btnIsStore.Name = "btnIsStore";
            this.btnIsStore.Size = new System.Drawing.Size(85, 28);
            this.btnIsStore.TabIndex = 10;
            this.btnIsStore.Text = "管理库存";
            this.btnIsStore.UseCustomBackColor = true;
            this.btnIsStore.UseCustomForeColor = true;
            this.btnIsStore.UseSelectable = true;
            this.btnIsStore.Click += new System.EventHandler(this.btnIsStore_Click);
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.metroButton2);
            this.metroPanel1.Controls.Add(this.metroButton1);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 502);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(441, 40);
            this.metroPanel1.TabIndex = 35;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // catName
            // 
            this.catName.FormattingEnabled = true;
            this.catName.ItemHeight = 24;
            this.catName.Location = new System.Drawing.Point(156, 78);
            this.catName.Name = "catName";
            this.catName.Size = new System.Drawing.Size(276, 30);
            this.catName.TabIndex = 1;
            this.catName.UseSelectable = true;
            // 
            // barCodeText
            // 
            this.barCodeText.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.barCodeText.Enabled = false;
            this.barCodeText.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.barCodeText.IsShowBorder = true;
            this.barCodeText.Location = new System.Drawing.Point(156, 122);
            this.barCodeText.Name = "barCodeText";
            this.barCodeText.Size = new System.Drawing.Size(276, 36);
            this.barCodeText.TabIndex = 2;
            this.barCodeText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // takeOutprice
            // 
            this.takeOutprice.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.takeOutprice.IsNumonly = true;
            this.takeOutprice.IsShowBorder = true;
            this.takeOutprice.Lines = new string[] { "0" };
            this.takeOutprice.Location = new System.Drawing.Point(156, 359);
            this.takeOutprice.MaxLength = 32767;
            this.takeOutprice.Multiline = true;
            this.takeOutprice.Name = "takeOutprice";
            this.takeOutprice.PasswordChar = '\0';
            this.takeOutprice.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.takeOutprice.SelectedText = "";
            this.takeOutprice.SelectionLength = 0;
            this.takeOutprice.SelectionStart = 0;
            this.takeOutprice.Size = new System.Drawing.Size(276, 36);
            this.takeOutprice.TabIndex = 7;
            this.takeOutprice.Text = "0";
            this.takeOutprice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.takeOutprice.UseCustomBackColor = true;
            this.takeOutprice.UseSelectable = true;
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel7.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel7.Location = new System.Drawing.Point(40, 359);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(64, 24);
            this.metroLabel7.TabIndex = 39;
            this.metroLabel7.Text = "进价：";
            // 
            // btnIsChangePrice
            // 
            this.btnIsChangePrice.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnIsChangePrice.BackgroundImageDown = null;
            this.btnIsChangePrice.BackgroundImageUp = null;
            this.btnIsChangePrice.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnIsChangePrice.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btnIsChangePrice.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnIsChangePrice.IsChecked = false;
            this.btnIsChangePrice.IsShowBottomLine = false;
            this.btnIsChangePrice.Location = new System.Drawing.Point(201, 458);
            this.btnIsChangePrice.Name = "btnIsChangePrice";
            this.btnIsChangePrice.Size = new System.Drawing.Size(85, 28);
            this.btnIsChangePrice.TabIndex = 11;
            this.btnIsChangePrice.Text = "时价";
            this.btnIsChangePrice.UseCustomBackColor = true;
            this.btnIsChangePrice.UseCustomForeColor = true;
            this.btnIsChangePrice.Click += new System.EventHandler(this.btnIsChangePrice_Click);
            // 
            // Btnisprint
            // 
            this.Btnisprint.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.Btnisprint.BackgroundImageDown = null;
            this.Btnisprint.BackgroundImageUp = null;
            this.Btnisprint.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.Btnisprint.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.Btnisprint.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.Btnisprint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Btnisprint.IsChecked = false;
            this.Btnisprint.IsShowBottomLine = false;
            this.Btnisprint.Location = new System.Drawing.Point(292, 413);
            this.Btnisprint.Name = "Btnisprint";
            this.Btnisprint.Size = new System.Drawing.Size(85, 28);
            this.Btnisprint.TabIndex = 40;
            this.Btnisprint.Text = "打印标签";
            this.Btnisprint.UseCustomBackColor = true;
            this.Btnisprint.UseCustomForeColor = true;
            this.Btnisprint.Click += new System.EventHandler(this.Btnisprint_Click);
            // 
            // GoodsQuickCreateS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(481, 562);
            this.ControlBox = false;
            this.Controls.Add(this.Btnisprint);
            this.Controls.Add(this.takeOutprice);
            this.Controls.Add(this.metroLabel7);
            this.Controls.Add(this.btnIsChangePrice);
            this.Controls.Add(this.barCodeText);
            this.Controls.Add(this.catName);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.btnIsStore);
            this.Controls.Add(this.BtnisWeight);
            this.Controls.Add(this.BtnisDsc);
            this.Controls.Add(this.metroLabel9);
            this.Controls.Add(this.ComboBoxUnit);
            this.Controls.Add(this.memprice);
            this.Controls.Add(this.metroLabel8);
            this.Controls.Add(this.price);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.metroLabel6);
            this.Controls.Add(this.goodsName);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.KeyPreview = true;
            this.Name = "GoodsQuickCreateS";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "商品建档";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GoodsQuickCreateS_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroButton metroButton2;
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox price;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox memprice;
        private MetroFramework.Controls.MetroLabel metroLabel8;
        private MetroFramework.Controls.MetroComboBox ComboBoxUnit;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private MetroFramework.Controls.MetroButton BtnisDsc;
        private MetroFramework.Controls.MetroButton BtnisWeight;
        private MetroFramework.Controls.MetroButton btnIsStore;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroComboBox catName;
        public belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox goodsName;
        public MetroFramework.Controls.MetroLabel barCodeText;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox takeOutprice;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroButton btnIsChangePrice;
        private MetroFramework.Controls.MetroButton Btnisprint;
    }
}
