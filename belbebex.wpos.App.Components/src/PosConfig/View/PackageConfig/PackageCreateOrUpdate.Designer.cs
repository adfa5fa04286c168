namespace belbebex.wpos.App.Components.PosConfig.View.PackageConfig
{
    partial class PackageCreateOrUpdate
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
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metrotbPackageName = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metrotbPrice = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metrotbMemberPrice = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.ckIsInUse = new MetroFramework.Controls.MetroButton();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.btnSave = new MetroFramework.Controls.MetroButton();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.btnIsNew = new MetroFramework.Controls.MetroButton();
            this.btnIsRecommend = new MetroFramework.Controls.MetroButton();
            this.BtnisDsc = new MetroFramework.Controls.MetroButton();
            this.BtnisScore = new MetroFramework.Controls.MetroButton();
            this.BtnisHere = new MetroFramework.Controls.MetroButton();
            this.BtnisTakeout = new MetroFramework.Controls.MetroButton();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.BtnisTake = new MetroFramework.Controls.MetroButton();
            this.BtnisOrder = new MetroFramework.Controls.MetroButton();
            this.metrotbMemberPrice2 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(61, 92);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(100, 24);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "套餐名称：";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(97, 141);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(64, 24);
            this.metroLabel2.TabIndex = 1;
            this.metroLabel2.Text = "售价：";
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(61, 192);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(101, 24);
            this.metroLabel3.TabIndex = 2;
            this.metroLabel3.Text = "会员价-1：";
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.Location = new System.Drawing.Point(61, 286);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(100, 24);
            this.metroLabel4.TabIndex = 3;
            this.metroLabel4.Text = "优惠方式：";
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.Location = new System.Drawing.Point(97, 408);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(64, 24);
            this.metroLabel5.TabIndex = 4;
            this.metroLabel5.Text = "启用：";
            // 
            // metrotbPackageName
            // 
            this.metrotbPackageName.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metrotbPackageName.IsShowBorder = true;
            this.metrotbPackageName.Lines = new string[0];
            this.metrotbPackageName.Location = new System.Drawing.Point(195, 92);
            this.metrotbPackageName.MaxLength = 32767;
            this.metrotbPackageName.Multiline = true;
            this.metrotbPackageName.Name = "metrotbPackageName";
            this.metrotbPackageName.PasswordChar = '\0';
            this.metrotbPackageName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metrotbPackageName.SelectedText = "";
            this.metrotbPackageName.SelectionLength = 0;
            this.metrotbPackageName.SelectionStart = 0;
            this.metrotbPackageName.Size = new System.Drawing.Size(229, 36);
            this.metrotbPackageName.TabIndex = 5;
            this.metrotbPackageName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.metrotbPackageName.UseCustomBackColor = true;
            this.metrotbPackageName.UseSelectable = true;
            // 
            // metrotbPrice
            // 
            this.metrotbPrice.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metrotbPrice.IsNumonly = true;
            this.metrotbPrice.IsShowBorder = true;
            this.metrotbPrice.Lines = new string[0];
            this.metrotbPrice.Location = new System.Drawing.Point(195, 141);
            this.metrotbPrice.MaxLength = 32767;
            this.metrotbPrice.Multiline = true;
            this.metrotbPrice.Name = "metrotbPrice";
            this.metrotbPrice.PasswordChar = '\0';
            this.metrotbPrice.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metrotbPrice.SelectedText = "";
            this.metrotbPrice.SelectionLength = 0;
            this.metrotbPrice.SelectionStart = 0;
            this.metrotbPrice.Size = new System.Drawing.Size(229, 36);
            this.metrotbPrice.TabIndex = 6;
            this.metrotbPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.metrotbPrice.UseCustomBackColor = true;
            this.metrotbPrice.UseSelectable = true;
            // 
            // metrotbMemberPrice
            // 
            this.metrotbMemberPrice.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metrotbMemberPrice.IsNumonly = true;
            this.metrotbMemberPrice.IsShowBorder = true;
            this.metrotbMemberPrice.Lines = new string[0];
            this.metrotbMemberPrice.Location = new System.Drawing.Point(195, 192);
            this.metrotbMemberPrice.MaxLength = 32767;
            this.metrotbMemberPrice.Multiline = true;
            this.metrotbMemberPrice.Name = "metrotbMemberPrice";
            this.metrotbMemberPrice.PasswordChar = '\0';
            this.metrotbMemberPrice.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metrotbMemberPrice.SelectedText = "";
            this.metrotbMemberPrice.SelectionLength = 0;
            this.metrotbMemberPrice.SelectionStart = 0;
            this.metrotbMemberPrice.Size = new System.Drawing.Size(229, 36);
            this.metrotbMemberPrice.TabIndex = 7;
            this.metrotbMemberPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.metrotbMemberPrice.UseCustomBackColor = true;
            this.metrotbMemberPrice.UseSelectable = true;
            // 
            // ckIsInUse
            // 
            this.ckIsInUse.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.开;
            this.ckIsInUse.BackgroundImageDown = null;
            this.ckIsInUse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ckIsInUse.BackgroundImageUp = null;
            this.ckIsInUse.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.ckIsInUse.IsChecked = false;
            this.ckIsInUse.Location = new System.Drawing.Point(195, 404);
            this.ckIsInUse.Name = "ckIsInUse";
            this.ckIsInUse.Size = new System.Drawing.Size(109, 28);
            this.ckIsInUse.TabIndex = 32;
            this.ckIsInUse.UseSelectable = true;
            this.ckIsInUse.Click += new System.EventHandler(this.ckIsInUse_Click);
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.btnCancel);
            this.metroPanel1.Controls.Add(this.btnSave);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 437);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(489, 40);
            this.metroPanel1.TabIndex = 36;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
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
            this.btnCancel.Size = new System.Drawing.Size(230, 40);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseSelectable = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            this.btnSave.Location = new System.Drawing.Point(259, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(230, 40);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "保存";
            this.btnSave.UseCustomBackColor = true;
            this.btnSave.UseCustomForeColor = true;
            this.btnSave.UseSelectable = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel6.Location = new System.Drawing.Point(318, 398);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(100, 24);
            this.metroLabel6.TabIndex = 37;
            this.metroLabel6.Text = "商品标签：";
            this.metroLabel6.Visible = false;
            // 
            // btnIsNew
            // 
            this.btnIsNew.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.btnIsNew.BackgroundImageDown = null;
            this.btnIsNew.BackgroundImageUp = null;
            this.btnIsNew.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnIsNew.ForeColor = System.Drawing.Color.White;
            this.btnIsNew.IsChecked = false;
            this.btnIsNew.Location = new System.Drawing.Point(427, 408);
            this.btnIsNew.Name = "btnIsNew";
            this.btnIsNew.Size = new System.Drawing.Size(82, 28);
            this.btnIsNew.TabIndex = 42;
            this.btnIsNew.Text = "新品";
            this.btnIsNew.UseCustomBackColor = true;
            this.btnIsNew.UseCustomForeColor = true;
            this.btnIsNew.UseSelectable = true;
            this.btnIsNew.Visible = false;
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
            this.btnIsRecommend.Location = new System.Drawing.Point(424, 378);
            this.btnIsRecommend.Name = "btnIsRecommend";
            this.btnIsRecommend.Size = new System.Drawing.Size(82, 28);
            this.btnIsRecommend.TabIndex = 41;
            this.btnIsRecommend.Text = "推荐";
            this.btnIsRecommend.UseCustomBackColor = true;
            this.btnIsRecommend.UseCustomForeColor = true;
            this.btnIsRecommend.UseSelectable = true;
            this.btnIsRecommend.Visible = false;
            this.btnIsRecommend.Click += new System.EventHandler(this.btnIsRecommend_Click);
            // 
            // BtnisDsc
            // 
            this.BtnisDsc.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.BtnisDsc.BackgroundImageDown = null;
            this.BtnisDsc.BackgroundImageUp = null;
            this.BtnisDsc.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.BtnisDsc.ForeColor = System.Drawing.Color.White;
            this.BtnisDsc.IsChecked = false;
            this.BtnisDsc.Location = new System.Drawing.Point(197, 282);
            this.BtnisDsc.Name = "BtnisDsc";
            this.BtnisDsc.Size = new System.Drawing.Size(82, 28);
            this.BtnisDsc.TabIndex = 43;
            this.BtnisDsc.Text = "允许折扣";
            this.BtnisDsc.UseCustomBackColor = true;
            this.BtnisDsc.UseCustomForeColor = true;
            this.BtnisDsc.UseSelectable = true;
            this.BtnisDsc.Click += new System.EventHandler(this.BtnisDsc_Click);
            // 
            // BtnisScore
            // 
            this.BtnisScore.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.BtnisScore.BackgroundImageDown = null;
            this.BtnisScore.BackgroundImageUp = null;
            this.BtnisScore.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.BtnisScore.ForeColor = System.Drawing.Color.White;
            this.BtnisScore.IsChecked = false;
            this.BtnisScore.Location = new System.Drawing.Point(294, 282);
            this.BtnisScore.Name = "BtnisScore";
            this.BtnisScore.Size = new System.Drawing.Size(82, 28);
            this.BtnisScore.TabIndex = 44;
            this.BtnisScore.Text = "允许积分";
            this.BtnisScore.UseCustomBackColor = true;
            this.BtnisScore.UseCustomForeColor = true;
            this.BtnisScore.UseSelectable = true;
            this.BtnisScore.Click += new System.EventHandler(this.BtnisScore_Click);
            // 
            // BtnisHere
            // 
            this.BtnisHere.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.BtnisHere.BackgroundImageDown = null;
            this.BtnisHere.BackgroundImageUp = null;
            this.BtnisHere.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.BtnisHere.ForeColor = System.Drawing.Color.White;
            this.BtnisHere.IsChecked = false;
            this.BtnisHere.Location = new System.Drawing.Point(294, 326);
            this.BtnisHere.Name = "BtnisHere";
            this.BtnisHere.Size = new System.Drawing.Size(84, 28);
            this.BtnisHere.TabIndex = 47;
            this.BtnisHere.Text = "可堂食";
            this.BtnisHere.UseCustomBackColor = true;
            this.BtnisHere.UseCustomForeColor = true;
            this.BtnisHere.UseSelectable = true;
            this.BtnisHere.Click += new System.EventHandler(this.BtnisHere_Click);
            // 
            // BtnisTakeout
            // 
            this.BtnisTakeout.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.BtnisTakeout.BackgroundImageDown = null;
            this.BtnisTakeout.BackgroundImageUp = null;
            this.BtnisTakeout.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.BtnisTakeout.ForeColor = System.Drawing.Color.White;
            this.BtnisTakeout.IsChecked = false;
            this.BtnisTakeout.Location = new System.Drawing.Point(197, 326);
            this.BtnisTakeout.Name = "BtnisTakeout";
            this.BtnisTakeout.Size = new System.Drawing.Size(84, 28);
            this.BtnisTakeout.TabIndex = 46;
            this.BtnisTakeout.Text = "可外卖";
            this.BtnisTakeout.UseCustomBackColor = true;
            this.BtnisTakeout.UseCustomForeColor = true;
            this.BtnisTakeout.UseSelectable = true;
            this.BtnisTakeout.Click += new System.EventHandler(this.BtnisTakeout_Click);
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel7.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel7.Location = new System.Drawing.Point(61, 330);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(100, 24);
            this.metroLabel7.TabIndex = 45;
            this.metroLabel7.Text = "售卖方式：";
            // 
            // BtnisTake
            // 
            this.BtnisTake.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.BtnisTake.BackgroundImageDown = null;
            this.BtnisTake.BackgroundImageUp = null;
            this.BtnisTake.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.BtnisTake.ForeColor = System.Drawing.Color.White;
            this.BtnisTake.IsChecked = false;
            this.BtnisTake.Location = new System.Drawing.Point(391, 326);
            this.BtnisTake.Name = "BtnisTake";
            this.BtnisTake.Size = new System.Drawing.Size(84, 28);
            this.BtnisTake.TabIndex = 48;
            this.BtnisTake.Text = "可自提";
            this.BtnisTake.UseCustomBackColor = true;
            this.BtnisTake.UseCustomForeColor = true;
            this.BtnisTake.UseSelectable = true;
            this.BtnisTake.Click += new System.EventHandler(this.BtnisTake_Click);
            // 
            // BtnisOrder
            // 
            this.BtnisOrder.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.BtnisOrder.BackgroundImageDown = null;
            this.BtnisOrder.BackgroundImageUp = null;
            this.BtnisOrder.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.BtnisOrder.ForeColor = System.Drawing.Color.White;
            this.BtnisOrder.IsChecked = false;
            this.BtnisOrder.Location = new System.Drawing.Point(197, 370);
            this.BtnisOrder.Name = "BtnisOrder";
            this.BtnisOrder.Size = new System.Drawing.Size(84, 28);
            this.BtnisOrder.TabIndex = 49;
            this.BtnisOrder.Text = "可预点餐";
            this.BtnisOrder.UseCustomBackColor = true;
            this.BtnisOrder.UseCustomForeColor = true;
            this.BtnisOrder.UseSelectable = true;
            this.BtnisOrder.Click += new System.EventHandler(this.BtnisOrder_Click);
            // 
            // metrotbMemberPrice2
            // 
            this.metrotbMemberPrice2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metrotbMemberPrice2.IsNumonly = true;
            this.metrotbMemberPrice2.IsShowBorder = true;
            this.metrotbMemberPrice2.Lines = new string[0];
            this.metrotbMemberPrice2.Location = new System.Drawing.Point(195, 240);
            this.metrotbMemberPrice2.MaxLength = 32767;
            this.metrotbMemberPrice2.Multiline = true;
            this.metrotbMemberPrice2.Name = "metrotbMemberPrice2";
            this.metrotbMemberPrice2.PasswordChar = '\0';
            this.metrotbMemberPrice2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metrotbMemberPrice2.SelectedText = "";
            this.metrotbMemberPrice2.SelectionLength = 0;
            this.metrotbMemberPrice2.SelectionStart = 0;
            this.metrotbMemberPrice2.Size = new System.Drawing.Size(229, 36);
            this.metrotbMemberPrice2.TabIndex = 51;
            this.metrotbMemberPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.metrotbMemberPrice2.UseCustomBackColor = true;
            this.metrotbMemberPrice2.UseSelectable = true;
            // 
            // metroLabel8
            // 
            this.metroLabel8.AutoSize = true;
            this.metroLabel8.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel8.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel8.Location = new System.Drawing.Point(61, 240);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(101, 24);
            this.metroLabel8.TabIndex = 50;
            this.metroLabel8.Text = "会员价-2：";
            // 
            // PackageCreateOrUpdate
            // 
            this.ClientSize = new System.Drawing.Size(529, 497);
            this.ControlBox = false;
            this.Controls.Add(this.metrotbMemberPrice2);
            this.Controls.Add(this.metroLabel8);
            this.Controls.Add(this.BtnisOrder);
            this.Controls.Add(this.BtnisTake);
            this.Controls.Add(this.BtnisHere);
            this.Controls.Add(this.BtnisTakeout);
            this.Controls.Add(this.metroLabel7);
            this.Controls.Add(this.BtnisScore);
            this.Controls.Add(this.BtnisDsc);
            this.Controls.Add(this.btnIsNew);
            this.Controls.Add(this.btnIsRecommend);
            this.Controls.Add(this.metroLabel6);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.ckIsInUse);
            this.Controls.Add(this.metrotbMemberPrice);
            this.Controls.Add(this.metrotbPrice);
            this.Controls.Add(this.metrotbPackageName);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.KeyPreview = true;
            this.Name = "PackageCreateOrUpdate";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "套餐--增加";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PackageCreateOrUpdate_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metrotbPackageName;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metrotbPrice;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metrotbMemberPrice;
        private MetroFramework.Controls.MetroButton ckIsInUse;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroButton btnSave;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroButton btnIsNew;
        private MetroFramework.Controls.MetroButton btnIsRecommend;
        private MetroFramework.Controls.MetroButton BtnisDsc;
        private MetroFramework.Controls.MetroButton BtnisScore;
        private MetroFramework.Controls.MetroButton BtnisHere;
        private MetroFramework.Controls.MetroButton BtnisTakeout;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroButton BtnisTake;
        private MetroFramework.Controls.MetroButton BtnisOrder;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metrotbMemberPrice2;
        private MetroFramework.Controls.MetroLabel metroLabel8;
    }
}
