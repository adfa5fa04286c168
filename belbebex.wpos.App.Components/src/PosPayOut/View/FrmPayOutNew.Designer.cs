namespace belbebex.wpos.App.Components.PosPayOut.View
{
    partial class FrmPayOutNew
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
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.NextPageButton = new MetroFramework.Controls.MetroButton();
            this.PrePageButton = new MetroFramework.Controls.MetroButton();
            this.toppanel = new MetroFramework.Controls.MetroPanel();
            this.payInfoPanel = new MetroFramework.Controls.MetroPanel();
            this.payInfoDetail = new MetroFramework.Controls.MetroPanel();
            this.payInfoTop = new MetroFramework.Controls.MetroPanel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.othFunPanel = new MetroFramework.Controls.MetroPanel();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.btnZhekou = new MetroFramework.Controls.MetroButton();
            this.btnYouhui = new MetroFramework.Controls.MetroButton();
            this.payOutKeyView1 = new belbebex.wpos.App.Components.PosPayOut.View.PayOutKeyView();
            this.metroPanel4 = new MetroFramework.Controls.MetroPanel();
            this.retailListProdView1 = new belbebex.wpos.App.Components.PosTrade.View.RetailListProdView();
            this.metroPanel5 = new MetroFramework.Controls.MetroPanel();
            this.labWay = new MetroFramework.Controls.MetroButton();
            this.btnVip = new MetroFramework.Controls.MetroButton();
            this.lblVip = new System.Windows.Forms.Label();
            this.posTopView1 = new belbebex.wpos.App.Components.PosMain.PosTopView();
            this.metroPanel3.SuspendLayout();
            this.toppanel.SuspendLayout();
            this.payInfoPanel.SuspendLayout();
            this.payInfoTop.SuspendLayout();
            this.othFunPanel.SuspendLayout();
            this.metroPanel4.SuspendLayout();
            this.metroPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel3
            // 
            this.metroPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.metroPanel3.Controls.Add(this.NextPageButton);
            this.metroPanel3.Controls.Add(this.PrePageButton);
            this.metroPanel3.Controls.Add(this.toppanel);
            this.metroPanel3.Controls.Add(this.payOutKeyView1);
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(323, 55);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Padding = new System.Windows.Forms.Padding(20, 0, 20, 50);
            this.metroPanel3.Size = new System.Drawing.Size(701, 713);
            this.metroPanel3.TabIndex = 4;
            this.metroPanel3.UseCustomBackColor = true;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // NextPageButton
            // 
            this.NextPageButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.NextPageButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.NextPageButton.BackgroundImageDown = null;
            this.NextPageButton.BackgroundImageUp = null;
            this.NextPageButton.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.NextPageButton.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.NextPageButton.IsChecked = false;
            this.NextPageButton.IsShowBottomLine = false;
            this.NextPageButton.Location = new System.Drawing.Point(533, 669);
            this.NextPageButton.Name = "NextPageButton";
            this.NextPageButton.Size = new System.Drawing.Size(128, 32);
            this.NextPageButton.TabIndex = 4;
            this.NextPageButton.Tag = "NextPage";
            this.NextPageButton.Text = "→";
            this.NextPageButton.UseCustomBackColor = true;
            this.NextPageButton.Visible = false;
            // 
            // PrePageButton
            // 
            this.PrePageButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PrePageButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.PrePageButton.BackgroundImageDown = null;
            this.PrePageButton.BackgroundImageUp = null;
            this.PrePageButton.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.PrePageButton.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.PrePageButton.IsChecked = false;
            this.PrePageButton.IsShowBottomLine = false;
            this.PrePageButton.Location = new System.Drawing.Point(375, 669);
            this.PrePageButton.Name = "PrePageButton";
            this.PrePageButton.Size = new System.Drawing.Size(128, 32);
            this.PrePageButton.TabIndex = 3;
            this.PrePageButton.Tag = "PrePage";
            this.PrePageButton.Text = "←";
            this.PrePageButton.UseCustomBackColor = true;
            this.PrePageButton.UseSelectable = true;
            this.PrePageButton.Visible = false;
            // 
            // toppanel
            // 
            this.toppanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.toppanel.Controls.Add(this.payInfoPanel);
            this.toppanel.Controls.Add(this.othFunPanel);
            this.toppanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toppanel.HorizontalScrollbarBarColor = true;
            this.toppanel.HorizontalScrollbarHighlightOnWheel = false;
            this.toppanel.HorizontalScrollbarSize = 10;
            this.toppanel.Location = new System.Drawing.Point(20, 0);
            this.toppanel.Name = "toppanel";
            this.toppanel.Size = new System.Drawing.Size(661, 311);
            this.toppanel.TabIndex = 2;
            this.toppanel.UseCustomBackColor = true;
            this.toppanel.VerticalScrollbarBarColor = true;
            this.toppanel.VerticalScrollbarHighlightOnWheel = false;
            this.toppanel.VerticalScrollbarSize = 10;
            // 
            // payInfoPanel
            // 
            this.payInfoPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.payInfoPanel.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.菜单bg;
            this.payInfoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.payInfoPanel.Controls.Add(this.payInfoDetail);
            this.payInfoPanel.Controls.Add(this.payInfoTop);
            this.payInfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.payInfoPanel.HorizontalScrollbarBarColor = true;
            this.payInfoPanel.HorizontalScrollbarHighlightOnWheel = false;
            this.payInfoPanel.HorizontalScrollbarSize = 10;
            this.payInfoPanel.Location = new System.Drawing.Point(0, 52);
            this.payInfoPanel.Name = "payInfoPanel";
            this.payInfoPanel.Padding = new System.Windows.Forms.Padding(3, 15, 3, 10);
            this.payInfoPanel.Size = new System.Drawing.Size(661, 259);
            this.payInfoPanel.TabIndex = 2;
            this.payInfoPanel.UseCustomBackColor = true;
            this.payInfoPanel.VerticalScrollbarBarColor = true;
            this.payInfoPanel.VerticalScrollbarHighlightOnWheel = false;
            this.payInfoPanel.VerticalScrollbarSize = 10;
            // 
            // payInfoDetail
            // 
            this.payInfoDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.payInfoDetail.HorizontalScrollbarBarColor = true;
            this.payInfoDetail.HorizontalScrollbarHighlightOnWheel = false;
            this.payInfoDetail.HorizontalScrollbarSize = 10;
            this.payInfoDetail.Location = new System.Drawing.Point(3, 45);
            this.payInfoDetail.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.payInfoDetail.Name = "payInfoDetail";
            this.payInfoDetail.Size = new System.Drawing.Size(655, 204);
            this.payInfoDetail.TabIndex = 3;
            this.payInfoDetail.VerticalScrollbarBarColor = true;
            this.payInfoDetail.VerticalScrollbarHighlightOnWheel = false;
            this.payInfoDetail.VerticalScrollbarSize = 10;
            // 
            // payInfoTop
            // 
            this.payInfoTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.payInfoTop.Controls.Add(this.metroLabel3);
            this.payInfoTop.Controls.Add(this.metroLabel1);
            this.payInfoTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.payInfoTop.HorizontalScrollbarBarColor = true;
            this.payInfoTop.HorizontalScrollbarHighlightOnWheel = false;
            this.payInfoTop.HorizontalScrollbarSize = 10;
            this.payInfoTop.Location = new System.Drawing.Point(3, 15);
            this.payInfoTop.Name = "payInfoTop";
            this.payInfoTop.Size = new System.Drawing.Size(655, 30);
            this.payInfoTop.TabIndex = 2;
            this.payInfoTop.VerticalScrollbarBarColor = true;
            this.payInfoTop.VerticalScrollbarHighlightOnWheel = false;
            this.payInfoTop.VerticalScrollbarSize = 10;
            // 
            // metroLabel3
            // 
            this.metroLabel3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel3.Location = new System.Drawing.Point(473, 3);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(46, 24);
            this.metroLabel3.TabIndex = 4;
            this.metroLabel3.Text = "金额";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel1.Location = new System.Drawing.Point(3, 3);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(154, 24);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "已选择的支付方式";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // othFunPanel
            // 
            this.othFunPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.othFunPanel.Controls.Add(this.btnCancel);
            this.othFunPanel.Controls.Add(this.btnZhekou);
            this.othFunPanel.Controls.Add(this.btnYouhui);
            this.othFunPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.othFunPanel.HorizontalScrollbarBarColor = true;
            this.othFunPanel.HorizontalScrollbarHighlightOnWheel = false;
            this.othFunPanel.HorizontalScrollbarSize = 10;
            this.othFunPanel.Location = new System.Drawing.Point(0, 0);
            this.othFunPanel.Name = "othFunPanel";
            this.othFunPanel.Size = new System.Drawing.Size(661, 52);
            this.othFunPanel.TabIndex = 3;
            this.othFunPanel.UseCustomBackColor = true;
            this.othFunPanel.VerticalScrollbarBarColor = true;
            this.othFunPanel.VerticalScrollbarHighlightOnWheel = false;
            this.othFunPanel.VerticalScrollbarSize = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCancel.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(556, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(102, 33);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Tag = " ";
            this.btnCancel.Text = "取消交易";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseSelectable = true;
            this.btnCancel.Click += new System.EventHandler(this.metroButton4_Click);
            // 
            // btnZhekou
            // 
            this.btnZhekou.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnZhekou.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnZhekou.BackgroundImageDown = null;
            this.btnZhekou.BackgroundImageUp = null;
            this.btnZhekou.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnZhekou.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnZhekou.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnZhekou.ForeColor = System.Drawing.Color.White;
            this.btnZhekou.IsChecked = false;
            this.btnZhekou.IsShowBottomLine = false;
            this.btnZhekou.Location = new System.Drawing.Point(448, 10);
            this.btnZhekou.Name = "btnZhekou";
            this.btnZhekou.Size = new System.Drawing.Size(102, 33);
            this.btnZhekou.TabIndex = 4;
            this.btnZhekou.Tag = " ";
            this.btnZhekou.Text = "整单折扣";
            this.btnZhekou.UseCustomBackColor = true;
            this.btnZhekou.UseCustomForeColor = true;
            this.btnZhekou.UseSelectable = true;
            this.btnZhekou.Click += new System.EventHandler(this.metroButton3_Click);
            // 
            // btnYouhui
            // 
            this.btnYouhui.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnYouhui.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnYouhui.BackgroundImageDown = null;
            this.btnYouhui.BackgroundImageUp = null;
            this.btnYouhui.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnYouhui.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnYouhui.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnYouhui.ForeColor = System.Drawing.Color.White;
            this.btnYouhui.IsChecked = false;
            this.btnYouhui.IsShowBottomLine = false;
            this.btnYouhui.Location = new System.Drawing.Point(340, 10);
            this.btnYouhui.Name = "btnYouhui";
            this.btnYouhui.Size = new System.Drawing.Size(102, 33);
            this.btnYouhui.TabIndex = 3;
            this.btnYouhui.Tag = " ";
            this.btnYouhui.Text = "整单优惠";
            this.btnYouhui.UseCustomBackColor = true;
            this.btnYouhui.UseCustomForeColor = true;
            this.btnYouhui.UseSelectable = true;
            this.btnYouhui.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // payOutKeyView1
            // 
            this.payOutKeyView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.payOutKeyView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.payOutKeyView1.Location = new System.Drawing.Point(20, 311);
            this.payOutKeyView1.Name = "payOutKeyView1";
            this.payOutKeyView1.Size = new System.Drawing.Size(661, 352);
            this.payOutKeyView1.TabIndex = 0;
            // 
            // metroPanel4
            // 
            this.metroPanel4.Controls.Add(this.retailListProdView1);
            this.metroPanel4.Controls.Add(this.metroPanel5);
            this.metroPanel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroPanel4.HorizontalScrollbarBarColor = true;
            this.metroPanel4.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel4.HorizontalScrollbarSize = 10;
            this.metroPanel4.Location = new System.Drawing.Point(0, 55);
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Size = new System.Drawing.Size(323, 713);
            this.metroPanel4.TabIndex = 5;
            this.metroPanel4.VerticalScrollbarBarColor = true;
            this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel4.VerticalScrollbarSize = 10;
            // 
            // retailListProdView1
            // 
            this.retailListProdView1.BackColor = System.Drawing.SystemColors.Control;
            this.retailListProdView1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.retailListProdView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.retailListProdView1.Location = new System.Drawing.Point(0, 50);
            this.retailListProdView1.Name = "retailListProdView1";
            this.retailListProdView1.Size = new System.Drawing.Size(323, 663);
            this.retailListProdView1.TabIndex = 3;
            // 
            // metroPanel5
            // 
            this.metroPanel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.metroPanel5.Controls.Add(this.labWay);
            this.metroPanel5.Controls.Add(this.btnVip);
            this.metroPanel5.Controls.Add(this.lblVip);
            this.metroPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel5.HorizontalScrollbarBarColor = true;
            this.metroPanel5.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel5.HorizontalScrollbarSize = 10;
            this.metroPanel5.Location = new System.Drawing.Point(0, 0);
            this.metroPanel5.Name = "metroPanel5";
            this.metroPanel5.Size = new System.Drawing.Size(323, 50);
            this.metroPanel5.TabIndex = 2;
            this.metroPanel5.UseCustomBackColor = true;
            this.metroPanel5.VerticalScrollbarBarColor = true;
            this.metroPanel5.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel5.VerticalScrollbarSize = 10;
            // 
            // labWay
            // 
            this.labWay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.labWay.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.WaiMaiDown;
            this.labWay.BackgroundImageDown = null;
            this.labWay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.labWay.BackgroundImageUp = null;
            this.labWay.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labWay.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.labWay.ForeColor = System.Drawing.Color.White;
            this.labWay.IsChecked = false;
            this.labWay.IsShowBottomLine = false;
            this.labWay.Location = new System.Drawing.Point(216, 9);
            this.labWay.Name = "labWay";
            this.labWay.Size = new System.Drawing.Size(90, 29);
            this.labWay.TabIndex = 11;
            this.labWay.Text = "堂食";
            this.labWay.UseCustomBackColor = true;
            this.labWay.UseCustomForeColor = true;
            this.labWay.UseSelectable = true;
            // 
            // btnVip
            // 
            this.btnVip.BackColor = System.Drawing.Color.Transparent;
            this.btnVip.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.VipNormal;
            this.btnVip.BackgroundImageDown = null;
            this.btnVip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnVip.BackgroundImageUp = null;
            this.btnVip.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnVip.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btnVip.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnVip.ForeColor = System.Drawing.Color.White;
            this.btnVip.IsChecked = false;
            this.btnVip.IsShowBottomLine = false;
            this.btnVip.Location = new System.Drawing.Point(25, 9);
            this.btnVip.Name = "btnVip";
            this.btnVip.Size = new System.Drawing.Size(84, 29);
            this.btnVip.TabIndex = 10;
            this.btnVip.Text = "    非会员";
            this.btnVip.UseCustomBackColor = true;
            this.btnVip.UseCustomForeColor = true;
            // 
            // lblVip
            // 
            this.lblVip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.lblVip.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblVip.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVip.Location = new System.Drawing.Point(0, 0);
            this.lblVip.Margin = new System.Windows.Forms.Padding(0);
            this.lblVip.Name = "lblVip";
            this.lblVip.Size = new System.Drawing.Size(207, 50);
            this.lblVip.TabIndex = 12;
            this.lblVip.Text = "张三  13000000000\r\n余额:123456.00 积分:12345";
            // 
            // posTopView1
            // 
            this.posTopView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.posTopView1.Location = new System.Drawing.Point(0, 0);
            this.posTopView1.Name = "posTopView1";
            this.posTopView1.Size = new System.Drawing.Size(1024, 55);
            this.posTopView1.TabIndex = 3;
            // 
            // FrmPayOutNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel3);
            this.Controls.Add(this.metroPanel4);
            this.Controls.Add(this.posTopView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmPayOutNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmPayOutNew";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPayOutNew_FormClosing);
            this.Load += new System.EventHandler(this.FrmPayOutNew_Load);
            this.Shown += new System.EventHandler(this.FrmPayOutNew_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPayOutNew_KeyDown);
            this.metroPanel3.ResumeLayout(false);
            this.toppanel.ResumeLayout(false);
            this.payInfoPanel.ResumeLayout(false);
            this.payInfoTop.ResumeLayout(false);
            this.payInfoTop.PerformLayout();
            this.othFunPanel.ResumeLayout(false);
            this.metroPanel4.ResumeLayout(false);
            this.metroPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public MetroFramework.Controls.MetroPanel toppanel;
        public PayOutKeyView payOutKeyView1;
        private belbebex.wpos.App.Components.PosMain.PosTopView posTopView1;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        private MetroFramework.Controls.MetroPanel metroPanel5;
        public MetroFramework.Controls.MetroPanel metroPanel4;
        private MetroFramework.Controls.MetroPanel payInfoPanel;
        private MetroFramework.Controls.MetroPanel othFunPanel;
        private MetroFramework.Controls.MetroPanel payInfoTop;
        private MetroFramework.Controls.MetroButton btnYouhui;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroButton btnZhekou;
        public MetroFramework.Controls.MetroPanel payInfoDetail;
        public MetroFramework.Controls.MetroLabel metroLabel1;
        public MetroFramework.Controls.MetroLabel metroLabel3;
        public MetroFramework.Controls.MetroPanel pnlToPrePage;
        public MetroFramework.Controls.MetroPanel pnlToNextPage;
        private MetroFramework.Controls.MetroButton btnToPrePage;
        private MetroFramework.Controls.MetroButton btnToNextPage;
        public MetroFramework.Controls.MetroButton PrePageButton;
        public MetroFramework.Controls.MetroButton NextPageButton;
        public belbebex.wpos.App.Components.PosTrade.View.RetailListProdView retailListProdView1;
        private MetroFramework.Controls.MetroButton btnVip;
        private MetroFramework.Controls.MetroButton labWay;
        private System.Windows.Forms.Label lblVip;
    }
}
