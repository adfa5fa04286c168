namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class FrmOnDetaliView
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
            this.priceFlaverpanel = new System.Windows.Forms.Panel();
            this.periceFlavorPanel = new MetroFramework.Controls.MetroPanel();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel4 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroPnl = new MetroFramework.Controls.MetroPanel();
            this.metroPnlStandard = new MetroFramework.Controls.MetroPanel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.pnlleft = new MetroFramework.Controls.MetroPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelthree = new MetroFramework.Controls.MetroPanel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.paneltwo = new System.Windows.Forms.Panel();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.btnchprice = new MetroFramework.Controls.MetroButton();
            this.btndis = new MetroFramework.Controls.MetroButton();
            this.btnqty = new MetroFramework.Controls.MetroButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnEnter = new MetroFramework.Controls.MetroButton();
            this.metroButton11 = new MetroFramework.Controls.MetroButton();
            this.btnP = new MetroFramework.Controls.MetroButton();
            this.btn3 = new MetroFramework.Controls.MetroButton();
            this.btn2 = new MetroFramework.Controls.MetroButton();
            this.btn1 = new MetroFramework.Controls.MetroButton();
            this.btn6 = new MetroFramework.Controls.MetroButton();
            this.btn5 = new MetroFramework.Controls.MetroButton();
            this.btn4 = new MetroFramework.Controls.MetroButton();
            this.btn9 = new MetroFramework.Controls.MetroButton();
            this.btn8 = new MetroFramework.Controls.MetroButton();
            this.btn7 = new MetroFramework.Controls.MetroButton();
            this.txtbox = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.panelone = new System.Windows.Forms.Panel();
            this.btnzengsong = new MetroFramework.Controls.MetroButton();
            this.btndel = new MetroFramework.Controls.MetroButton();
            this.btnminus = new MetroFramework.Controls.MetroButton();
            this.btnplus = new MetroFramework.Controls.MetroButton();
            this.labqty = new System.Windows.Forms.Label();
            this.priceFlaverpanel.SuspendLayout();
            this.periceFlavorPanel.SuspendLayout();
            this.metroPanel4.SuspendLayout();
            this.metroPnl.SuspendLayout();
            this.metroPnlStandard.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.pnlleft.SuspendLayout();
            this.panel4.SuspendLayout();
            this.paneltwo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelone.SuspendLayout();
            this.SuspendLayout();
            // 
            // priceFlaverpanel
            // 
            this.priceFlaverpanel.BackColor = System.Drawing.Color.FromArgb(170, 91, 2);
            this.priceFlaverpanel.Controls.Add(this.periceFlavorPanel);
            this.priceFlaverpanel.Controls.Add(this.metroPnl);
            this.priceFlaverpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceFlaverpanel.Location = new System.Drawing.Point(297, 0);
            this.priceFlaverpanel.Name = "priceFlaverpanel";
            this.priceFlaverpanel.Padding = new System.Windows.Forms.Padding(0, 0, 24, 0);
            this.priceFlaverpanel.Size = new System.Drawing.Size(287, 719);
            this.priceFlaverpanel.TabIndex = 5;
            this.priceFlaverpanel.Visible = false;
            // 
            // periceFlavorPanel
            // 
            this.periceFlavorPanel.BackColor = System.Drawing.Color.Transparent;
            this.periceFlavorPanel.Controls.Add(this.metroPanel2);
            this.periceFlavorPanel.Controls.Add(this.metroPanel4);
            this.periceFlavorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.periceFlavorPanel.HorizontalScrollbarBarColor = true;
            this.periceFlavorPanel.HorizontalScrollbarHighlightOnWheel = false;
            this.periceFlavorPanel.HorizontalScrollbarSize = 10;
            this.periceFlavorPanel.Location = new System.Drawing.Point(0, 216);
            this.periceFlavorPanel.Name = "periceFlavorPanel";
            this.periceFlavorPanel.Size = new System.Drawing.Size(263, 503);
            this.periceFlavorPanel.TabIndex = 4;
            this.periceFlavorPanel.UseCustomBackColor = true;
            this.periceFlavorPanel.VerticalScrollbarBarColor = true;
            this.periceFlavorPanel.VerticalScrollbarHighlightOnWheel = false;
            this.periceFlavorPanel.VerticalScrollbarSize = 10;
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(0, 34);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(263, 469);
            this.metroPanel2.TabIndex = 7;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // metroPanel4
            // 
            this.metroPanel4.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel4.Controls.Add(this.metroLabel5);
            this.metroPanel4.Controls.Add(this.metroLabel2);
            this.metroPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel4.HorizontalScrollbarBarColor = true;
            this.metroPanel4.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel4.HorizontalScrollbarSize = 10;
            this.metroPanel4.Location = new System.Drawing.Point(0, 0);
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Size = new System.Drawing.Size(263, 34);
            this.metroPanel4.TabIndex = 6;
            this.metroPanel4.UseCustomBackColor = true;
            this.metroPanel4.VerticalScrollbarBarColor = true;
            this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel4.VerticalScrollbarSize = 10;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel5.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.ForeColor = System.Drawing.Color.White;
            this.metroLabel5.Location = new System.Drawing.Point(0, 214);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(97, 27);
            this.metroLabel5.TabIndex = 2;
            this.metroLabel5.Text = "加价口味:";
            this.metroLabel5.UseCustomBackColor = true;
            this.metroLabel5.UseCustomForeColor = true;
            this.metroLabel5.Visible = false;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(3, 7);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(97, 27);
            this.metroLabel2.TabIndex = 2;
            this.metroLabel2.Text = "加价口味:";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            this.metroLabel2.Visible = false;
            // 
            // metroPnl
            // 
            this.metroPnl.BackColor = System.Drawing.Color.Transparent;
            this.metroPnl.Controls.Add(this.metroPnlStandard);
            this.metroPnl.Controls.Add(this.metroPanel1);
            this.metroPnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPnl.HorizontalScrollbarBarColor = true;
            this.metroPnl.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnl.HorizontalScrollbarSize = 10;
            this.metroPnl.Location = new System.Drawing.Point(0, 0);
            this.metroPnl.Name = "metroPnl";
            this.metroPnl.Size = new System.Drawing.Size(263, 216);
            this.metroPnl.TabIndex = 2;
            this.metroPnl.UseCustomBackColor = true;
            this.metroPnl.VerticalScrollbarBarColor = true;
            this.metroPnl.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnl.VerticalScrollbarSize = 10;
            // 
            // metroPnlStandard
            // 
            this.metroPnlStandard.BackColor = System.Drawing.Color.Transparent;
            this.metroPnlStandard.Controls.Add(this.metroLabel4);
            this.metroPnlStandard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPnlStandard.HorizontalScrollbarBarColor = true;
            this.metroPnlStandard.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlStandard.HorizontalScrollbarSize = 10;
            this.metroPnlStandard.Location = new System.Drawing.Point(0, 34);
            this.metroPnlStandard.Name = "metroPnlStandard";
            this.metroPnlStandard.Size = new System.Drawing.Size(263, 182);
            this.metroPnlStandard.TabIndex = 6;
            this.metroPnlStandard.UseCustomBackColor = true;
            this.metroPnlStandard.VerticalScrollbarBarColor = true;
            this.metroPnlStandard.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlStandard.VerticalScrollbarSize = 10;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.ForeColor = System.Drawing.Color.White;
            this.metroLabel4.Location = new System.Drawing.Point(0, 214);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(97, 27);
            this.metroLabel4.TabIndex = 2;
            this.metroLabel4.Text = "加价口味:";
            this.metroLabel4.UseCustomBackColor = true;
            this.metroLabel4.UseCustomForeColor = true;
            this.metroLabel4.Visible = false;
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel1.Controls.Add(this.metroLabel6);
            this.metroPanel1.Controls.Add(this.metroLabel3);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(263, 34);
            this.metroPanel1.TabIndex = 3;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel6.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel6.ForeColor = System.Drawing.Color.White;
            this.metroLabel6.Location = new System.Drawing.Point(0, 4);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(57, 27);
            this.metroLabel6.TabIndex = 3;
            this.metroLabel6.Text = "规格:";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.metroLabel6.UseCustomBackColor = true;
            this.metroLabel6.UseCustomForeColor = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.Location = new System.Drawing.Point(0, 214);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(97, 27);
            this.metroLabel3.TabIndex = 2;
            this.metroLabel3.Text = "加价口味:";
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            this.metroLabel3.Visible = false;
            // 
            // pnlleft
            // 
            this.pnlleft.BackColor = System.Drawing.Color.FromArgb(170, 91, 2);
            this.pnlleft.Controls.Add(this.panel4);
            this.pnlleft.Controls.Add(this.paneltwo);
            this.pnlleft.Controls.Add(this.panelone);
            this.pnlleft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlleft.HorizontalScrollbarBarColor = true;
            this.pnlleft.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlleft.HorizontalScrollbarSize = 10;
            this.pnlleft.Location = new System.Drawing.Point(0, 0);
            this.pnlleft.Name = "pnlleft";
            this.pnlleft.Size = new System.Drawing.Size(297, 719);
            this.pnlleft.TabIndex = 4;
            this.pnlleft.UseCustomBackColor = true;
            this.pnlleft.VerticalScrollbarBarColor = true;
            this.pnlleft.VerticalScrollbarHighlightOnWheel = false;
            this.pnlleft.VerticalScrollbarSize = 10;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panelthree);
            this.panel4.Controls.Add(this.metroLabel1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 417);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(24, 0, 24, 0);
            this.panel4.Size = new System.Drawing.Size(297, 302);
            this.panel4.TabIndex = 3;
            // 
            // panelthree
            // 
            this.panelthree.BackColor = System.Drawing.Color.Transparent;
            this.panelthree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelthree.HorizontalScrollbarBarColor = true;
            this.panelthree.HorizontalScrollbarHighlightOnWheel = false;
            this.panelthree.HorizontalScrollbarSize = 10;
            this.panelthree.Location = new System.Drawing.Point(24, 27);
            this.panelthree.Name = "panelthree";
            this.panelthree.Size = new System.Drawing.Size(249, 275);
            this.panelthree.TabIndex = 0;
            this.panelthree.UseCustomBackColor = true;
            this.panelthree.VerticalScrollbarBarColor = true;
            this.panelthree.VerticalScrollbarHighlightOnWheel = false;
            this.panelthree.VerticalScrollbarSize = 10;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(24, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(52, 27);
            this.metroLabel1.TabIndex = 1;
            this.metroLabel1.Text = "备注";
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // paneltwo
            // 
            this.paneltwo.Controls.Add(this.metroButton1);
            this.paneltwo.Controls.Add(this.btnchprice);
            this.paneltwo.Controls.Add(this.btndis);
            this.paneltwo.Controls.Add(this.btnqty);
            this.paneltwo.Controls.Add(this.tableLayoutPanel1);
            this.paneltwo.Controls.Add(this.txtbox);
            this.paneltwo.Dock = System.Windows.Forms.DockStyle.Top;
            this.paneltwo.Location = new System.Drawing.Point(0, 108);
            this.paneltwo.Name = "paneltwo";
            this.paneltwo.Size = new System.Drawing.Size(297, 309);
            this.paneltwo.TabIndex = 1;
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.Color.FromArgb(186, 123, 54);
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton1.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.IsChecked = false;
            this.metroButton1.IsShowBottomLine = false;
            this.metroButton1.Location = new System.Drawing.Point(193, 61);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(80, 40);
            this.metroButton1.TabIndex = 21;
            this.metroButton1.Tag = "8";
            this.metroButton1.Text = "←";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Click += new System.EventHandler(this.num0_Click);
            this.metroButton1.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // btnchprice
            // 
            this.btnchprice.BackColor = System.Drawing.Color.FromArgb(186, 123, 54);
            this.btnchprice.BackgroundImageDown = global::belbebex.wpos.App.Components.Properties.Resources.其他down;
            this.btnchprice.BackgroundImageUp = null;
            this.btnchprice.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnchprice.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnchprice.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnchprice.ForeColor = System.Drawing.Color.White;
            this.btnchprice.IsChecked = false;
            this.btnchprice.IsShowBottomLine = false;
            this.btnchprice.Location = new System.Drawing.Point(193, 15);
            this.btnchprice.Name = "btnchprice";
            this.btnchprice.Size = new System.Drawing.Size(80, 40);
            this.btnchprice.TabIndex = 20;
            this.btnchprice.Text = "改价";
            this.btnchprice.UseCustomBackColor = true;
            this.btnchprice.UseCustomForeColor = true;
            this.btnchprice.UseSelectable = true;
            this.btnchprice.Click += new System.EventHandler(this.btnchprice_Click);
            this.btnchprice.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // btndis
            // 
            this.btndis.BackColor = System.Drawing.Color.FromArgb(186, 123, 54);
            this.btndis.BackgroundImageDown = global::belbebex.wpos.App.Components.Properties.Resources.其他down;
            this.btndis.BackgroundImageUp = null;
            this.btndis.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btndis.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btndis.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btndis.ForeColor = System.Drawing.Color.White;
            this.btndis.IsChecked = false;
            this.btndis.IsShowBottomLine = false;
            this.btndis.Location = new System.Drawing.Point(109, 15);
            this.btndis.Name = "btndis";
            this.btndis.Size = new System.Drawing.Size(80, 40);
            this.btndis.TabIndex = 19;
            this.btndis.Text = "折扣";
            this.btndis.UseCustomBackColor = true;
            this.btndis.UseCustomForeColor = true;
            this.btndis.UseSelectable = true;
            this.btndis.Click += new System.EventHandler(this.btndis_Click);
            this.btndis.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // btnqty
            // 
            this.btnqty.BackColor = System.Drawing.Color.FromArgb(186, 123, 54);
            this.btnqty.BackgroundImageDown = global::belbebex.wpos.App.Components.Properties.Resources.其他down;
            this.btnqty.BackgroundImageUp = null;
            this.btnqty.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnqty.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnqty.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnqty.ForeColor = System.Drawing.Color.White;
            this.btnqty.IsChecked = false;
            this.btnqty.IsShowBottomLine = false;
            this.btnqty.Location = new System.Drawing.Point(24, 15);
            this.btnqty.Name = "btnqty";
            this.btnqty.Size = new System.Drawing.Size(80, 40);
            this.btnqty.TabIndex = 18;
            this.btnqty.Text = "数量";
            this.btnqty.UseCustomBackColor = true;
            this.btnqty.UseCustomForeColor = true;
            this.btnqty.UseSelectable = true;
            this.btnqty.Click += new System.EventHandler(this.btnqty_Click);
            this.btnqty.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.键盘口味;
            this.tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.btnEnter, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.metroButton11, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnP, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btn3, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.btn2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btn1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btn6, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn5, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn9, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn8, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn7, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(24, 107);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(249, 199);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnEnter
            // 
            this.btnEnter.BackColor = System.Drawing.Color.Transparent;
            this.btnEnter.BackgroundImageDown = null;
            this.btnEnter.BackgroundImageUp = null;
            this.btnEnter.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnEnter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEnter.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnEnter.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnEnter.ForeColor = System.Drawing.Color.White;
            this.btnEnter.IsChecked = false;
            this.btnEnter.IsShowBottomLine = false;
            this.btnEnter.Location = new System.Drawing.Point(169, 150);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(77, 46);
            this.btnEnter.TabIndex = 11;
            this.btnEnter.Tag = "55";
            this.btnEnter.Text = "确定";
            this.btnEnter.UseCustomBackColor = true;
            this.btnEnter.UseCustomForeColor = true;
            this.btnEnter.Click += new System.EventHandler(this.numEnter_Click);
            this.btnEnter.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // metroButton11
            // 
            this.metroButton11.BackColor = System.Drawing.Color.Transparent;
            this.metroButton11.BackgroundImageDown = null;
            this.metroButton11.BackgroundImageUp = null;
            this.metroButton11.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton11.FontSize = MetroFramework.MetroButtonSize.Px22;
            this.metroButton11.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton11.ForeColor = System.Drawing.Color.White;
            this.metroButton11.IsChecked = false;
            this.metroButton11.IsShowBottomLine = false;
            this.metroButton11.Location = new System.Drawing.Point(86, 150);
            this.metroButton11.Name = "metroButton11";
            this.metroButton11.Size = new System.Drawing.Size(77, 46);
            this.metroButton11.TabIndex = 10;
            this.metroButton11.Tag = "48";
            this.metroButton11.Text = "0";
            this.metroButton11.UseCustomBackColor = true;
            this.metroButton11.UseCustomForeColor = true;
            this.metroButton11.Click += new System.EventHandler(this.num0_Click);
            this.metroButton11.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // btnP
            // 
            this.btnP.BackColor = System.Drawing.Color.Transparent;
            this.btnP.BackgroundImageDown = null;
            this.btnP.BackgroundImageUp = null;
            this.btnP.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnP.FontSize = MetroFramework.MetroButtonSize.Px22;
            this.btnP.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnP.ForeColor = System.Drawing.Color.White;
            this.btnP.IsChecked = false;
            this.btnP.IsShowBottomLine = false;
            this.btnP.Location = new System.Drawing.Point(3, 150);
            this.btnP.Name = "btnP";
            this.btnP.Size = new System.Drawing.Size(77, 46);
            this.btnP.TabIndex = 9;
            this.btnP.Tag = "";
            this.btnP.Text = ".";
            this.btnP.UseCustomBackColor = true;
            this.btnP.UseCustomForeColor = true;
            this.btnP.Click += new System.EventHandler(this.numP_Click);
            this.btnP.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // btn3
            // 
            this.btn3.BackColor = System.Drawing.Color.Transparent;
            this.btn3.BackgroundImageDown = null;
            this.btn3.BackgroundImageUp = null;
            this.btn3.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btn3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn3.FontSize = MetroFramework.MetroButtonSize.Px22;
            this.btn3.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btn3.ForeColor = System.Drawing.Color.White;
            this.btn3.IsChecked = false;
            this.btn3.IsShowBottomLine = false;
            this.btn3.Location = new System.Drawing.Point(169, 101);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(77, 43);
            this.btn3.TabIndex = 8;
            this.btn3.Tag = "51";
            this.btn3.Text = "3";
            this.btn3.UseCustomBackColor = true;
            this.btn3.UseCustomForeColor = true;
            this.btn3.Click += new System.EventHandler(this.num0_Click);
            this.btn3.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // btn2
            // 
            this.btn2.BackColor = System.Drawing.Color.Transparent;
            this.btn2.BackgroundImageDown = null;
            this.btn2.BackgroundImageUp = null;
            this.btn2.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btn2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn2.FontSize = MetroFramework.MetroButtonSize.Px22;
            this.btn2.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btn2.ForeColor = System.Drawing.Color.White;
            this.btn2.IsChecked = false;
            this.btn2.IsShowBottomLine = false;
            this.btn2.Location = new System.Drawing.Point(86, 101);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(77, 43);
            this.btn2.TabIndex = 7;
            this.btn2.Tag = "50";
            this.btn2.Text = "2";
            this.btn2.UseCustomBackColor = true;
            this.btn2.UseCustomForeColor = true;
            this.btn2.Click += new System.EventHandler(this.num0_Click);
            this.btn2.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // btn1
            // 
            this.btn1.BackColor = System.Drawing.Color.Transparent;
            this.btn1.BackgroundImageDown = null;
            this.btn1.BackgroundImageUp = null;
            this.btn1.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn1.FontSize = MetroFramework.MetroButtonSize.Px22;
            this.btn1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btn1.ForeColor = System.Drawing.Color.White;
            this.btn1.IsChecked = false;
            this.btn1.IsShowBottomLine = false;
            this.btn1.Location = new System.Drawing.Point(3, 101);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(77, 43);
            this.btn1.TabIndex = 6;
            this.btn1.Tag = "49";
            this.btn1.Text = "1";
            this.btn1.UseCustomBackColor = true;
            this.btn1.UseCustomForeColor = true;
            this.btn1.Click += new System.EventHandler(this.num0_Click);
            this.btn1.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // btn6
            // 
            this.btn6.BackColor = System.Drawing.Color.Transparent;
            this.btn6.BackgroundImageDown = null;
            this.btn6.BackgroundImageUp = null;
            this.btn6.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btn6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn6.FontSize = MetroFramework.MetroButtonSize.Px22;
            this.btn6.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btn6.ForeColor = System.Drawing.Color.White;
            this.btn6.IsChecked = false;
            this.btn6.IsShowBottomLine = false;
            this.btn6.Location = new System.Drawing.Point(169, 52);
            this.btn6.Name = "btn6";
            this.btn6.Size = new System.Drawing.Size(77, 43);
            this.btn6.TabIndex = 5;
            this.btn6.Tag = "54";
            this.btn6.Text = "6";
            this.btn6.UseCustomBackColor = true;
            this.btn6.UseCustomForeColor = true;
            this.btn6.Click += new System.EventHandler(this.num0_Click);
            this.btn6.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // btn5
            // 
            this.btn5.BackColor = System.Drawing.Color.Transparent;
            this.btn5.BackgroundImageDown = null;
            this.btn5.BackgroundImageUp = null;
            this.btn5.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btn5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn5.FontSize = MetroFramework.MetroButtonSize.Px22;
            this.btn5.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btn5.ForeColor = System.Drawing.Color.White;
            this.btn5.IsChecked = false;
            this.btn5.IsShowBottomLine = false;
            this.btn5.Location = new System.Drawing.Point(86, 52);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(77, 43);
            this.btn5.TabIndex = 4;
            this.btn5.Tag = "53";
            this.btn5.Text = "5";
            this.btn5.UseCustomBackColor = true;
            this.btn5.UseCustomForeColor = true;
            this.btn5.Click += new System.EventHandler(this.num0_Click);
            this.btn5.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // btn4
            // 
            this.btn4.BackColor = System.Drawing.Color.Transparent;
            this.btn4.BackgroundImageDown = null;
            this.btn4.BackgroundImageUp = null;
            this.btn4.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btn4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn4.FontSize = MetroFramework.MetroButtonSize.Px22;
            this.btn4.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btn4.ForeColor = System.Drawing.Color.White;
            this.btn4.IsChecked = false;
            this.btn4.IsShowBottomLine = false;
            this.btn4.Location = new System.Drawing.Point(3, 52);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(77, 43);
            this.btn4.TabIndex = 3;
            this.btn4.Tag = "52";
            this.btn4.Text = "4";
            this.btn4.UseCustomBackColor = true;
            this.btn4.UseCustomForeColor = true;
            this.btn4.Click += new System.EventHandler(this.num0_Click);
            this.btn4.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // btn9
            // 
            this.btn9.BackColor = System.Drawing.Color.Transparent;
            this.btn9.BackgroundImageDown = null;
            this.btn9.BackgroundImageUp = null;
            this.btn9.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btn9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn9.FontSize = MetroFramework.MetroButtonSize.Px22;
            this.btn9.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btn9.ForeColor = System.Drawing.Color.White;
            this.btn9.IsChecked = false;
            this.btn9.IsShowBottomLine = false;
            this.btn9.Location = new System.Drawing.Point(169, 3);
            this.btn9.Name = "btn9";
            this.btn9.Size = new System.Drawing.Size(77, 43);
            this.btn9.TabIndex = 2;
            this.btn9.Tag = "57";
            this.btn9.Text = "9";
            this.btn9.UseCustomBackColor = true;
            this.btn9.UseCustomForeColor = true;
            this.btn9.Click += new System.EventHandler(this.num0_Click);
            this.btn9.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // btn8
            // 
            this.btn8.BackColor = System.Drawing.Color.Transparent;
            this.btn8.BackgroundImageDown = null;
            this.btn8.BackgroundImageUp = null;
            this.btn8.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btn8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn8.FontSize = MetroFramework.MetroButtonSize.Px22;
            this.btn8.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btn8.ForeColor = System.Drawing.Color.White;
            this.btn8.IsChecked = false;
            this.btn8.IsShowBottomLine = false;
            this.btn8.Location = new System.Drawing.Point(86, 3);
            this.btn8.Name = "btn8";
            this.btn8.Size = new System.Drawing.Size(77, 43);
            this.btn8.TabIndex = 1;
            this.btn8.Tag = "56";
            this.btn8.Text = "8";
            this.btn8.UseCustomBackColor = true;
            this.btn8.UseCustomForeColor = true;
            this.btn8.Click += new System.EventHandler(this.num0_Click);
            this.btn8.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // btn7
            // 
            this.btn7.BackColor = System.Drawing.Color.Transparent;
            this.btn7.BackgroundImageDown = null;
            this.btn7.BackgroundImageUp = null;
            this.btn7.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btn7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn7.FontSize = MetroFramework.MetroButtonSize.Px22;
            this.btn7.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btn7.ForeColor = System.Drawing.Color.White;
            this.btn7.IsChecked = false;
            this.btn7.IsShowBottomLine = false;
            this.btn7.Location = new System.Drawing.Point(3, 3);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(77, 43);
            this.btn7.TabIndex = 0;
            this.btn7.Tag = "55";
            this.btn7.Text = "7";
            this.btn7.UseCustomBackColor = true;
            this.btn7.UseCustomForeColor = true;
            this.btn7.Click += new System.EventHandler(this.num0_Click);
            this.btn7.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // txtbox
            // 
            this.txtbox.BackColor = System.Drawing.Color.White;
            this.txtbox.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txtbox.ForeColor = System.Drawing.Color.Black;
            this.txtbox.IsNumonly = true;
            this.txtbox.Lines = new string[0];
            this.txtbox.Location = new System.Drawing.Point(24, 61);
            this.txtbox.MaxLength = 32767;
            this.txtbox.Name = "txtbox";
            this.txtbox.PasswordChar = '\0';
            this.txtbox.PromptText = "请输入数量";
            this.txtbox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtbox.SelectedText = "";
            this.txtbox.SelectionLength = 0;
            this.txtbox.SelectionStart = 0;
            this.txtbox.Size = new System.Drawing.Size(164, 40);
            this.txtbox.TabIndex = 17;
            this.txtbox.UseCustomBackColor = true;
            this.txtbox.UseCustomForeColor = true;
            this.txtbox.UseSelectable = true;
            this.txtbox.TextChanged += new System.EventHandler(this.txtbox_TextChanged);
            this.txtbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.txtbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox_KeyPress);
            // 
            // panelone
            // 
            this.panelone.Controls.Add(this.btnzengsong);
            this.panelone.Controls.Add(this.btndel);
            this.panelone.Controls.Add(this.btnminus);
            this.panelone.Controls.Add(this.btnplus);
            this.panelone.Controls.Add(this.labqty);
            this.panelone.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelone.Location = new System.Drawing.Point(0, 0);
            this.panelone.Name = "panelone";
            this.panelone.Size = new System.Drawing.Size(297, 108);
            this.panelone.TabIndex = 0;
            // 
            // btnzengsong
            // 
            this.btnzengsong.BackColor = System.Drawing.Color.FromArgb(186, 123, 54);
            this.btnzengsong.BackgroundImageDown = global::belbebex.wpos.App.Components.Properties.Resources.右下down;
            this.btnzengsong.BackgroundImageUp = null;
            this.btnzengsong.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnzengsong.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnzengsong.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnzengsong.ForeColor = System.Drawing.Color.White;
            this.btnzengsong.IsChecked = false;
            this.btnzengsong.IsShowBottomLine = false;
            this.btnzengsong.Location = new System.Drawing.Point(151, 60);
            this.btnzengsong.Name = "btnzengsong";
            this.btnzengsong.Size = new System.Drawing.Size(122, 40);
            this.btnzengsong.TabIndex = 9;
            this.btnzengsong.Text = "赠送";
            this.btnzengsong.UseCustomBackColor = true;
            this.btnzengsong.UseCustomForeColor = true;
            this.btnzengsong.Click += new System.EventHandler(this.btnzengsong_Click_1);
            this.btnzengsong.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // btndel
            // 
            this.btndel.BackColor = System.Drawing.Color.FromArgb(186, 123, 54);
            this.btndel.BackgroundImageDown = global::belbebex.wpos.App.Components.Properties.Resources.左下down;
            this.btndel.BackgroundImageUp = null;
            this.btndel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btndel.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btndel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btndel.ForeColor = System.Drawing.Color.White;
            this.btndel.IsChecked = false;
            this.btndel.IsShowBottomLine = false;
            this.btndel.Location = new System.Drawing.Point(24, 60);
            this.btndel.Name = "btndel";
            this.btndel.Size = new System.Drawing.Size(122, 40);
            this.btndel.TabIndex = 8;
            this.btndel.Text = "删除";
            this.btndel.UseCustomBackColor = true;
            this.btndel.UseCustomForeColor = true;
            this.btndel.UseSelectable = true;
            this.btndel.Click += new System.EventHandler(this.btndel_Click);
            this.btndel.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // btnminus
            // 
            this.btnminus.BackColor = System.Drawing.Color.FromArgb(186, 123, 54);
            this.btnminus.BackgroundImageDown = global::belbebex.wpos.App.Components.Properties.Resources.左上down;
            this.btnminus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnminus.BackgroundImageUp = null;
            this.btnminus.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnminus.FontSize = MetroFramework.MetroButtonSize.Px26;
            this.btnminus.ForeColor = System.Drawing.Color.White;
            this.btnminus.IsChecked = false;
            this.btnminus.IsShowBottomLine = false;
            this.btnminus.Location = new System.Drawing.Point(24, 14);
            this.btnminus.Name = "btnminus";
            this.btnminus.Size = new System.Drawing.Size(50, 40);
            this.btnminus.TabIndex = 7;
            this.btnminus.Text = "-";
            this.btnminus.UseCustomBackColor = true;
            this.btnminus.UseCustomForeColor = true;
            this.btnminus.Click += new System.EventHandler(this.btnminus_Click);
            this.btnminus.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // btnplus
            // 
            this.btnplus.BackColor = System.Drawing.Color.FromArgb(186, 123, 54);
            this.btnplus.BackgroundImageDown = global::belbebex.wpos.App.Components.Properties.Resources.右上down;
            this.btnplus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnplus.BackgroundImageUp = null;
            this.btnplus.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnplus.FontSize = MetroFramework.MetroButtonSize.Px26;
            this.btnplus.ForeColor = System.Drawing.Color.White;
            this.btnplus.IsChecked = false;
            this.btnplus.IsShowBottomLine = false;
            this.btnplus.Location = new System.Drawing.Point(223, 14);
            this.btnplus.Name = "btnplus";
            this.btnplus.Size = new System.Drawing.Size(50, 40);
            this.btnplus.TabIndex = 6;
            this.btnplus.Text = "+";
            this.btnplus.UseCustomBackColor = true;
            this.btnplus.UseCustomForeColor = true;
            this.btnplus.Click += new System.EventHandler(this.btnplus_Click);
            this.btnplus.MouseCaptureChanged += new System.EventHandler(this.num0_MouseCaptureChanged);
            // 
            // labqty
            // 
            this.labqty.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labqty.BackColor = System.Drawing.Color.White;
            this.labqty.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labqty.ForeColor = System.Drawing.Color.Black;
            this.labqty.Location = new System.Drawing.Point(80, 13);
            this.labqty.Name = "labqty";
            this.labqty.Size = new System.Drawing.Size(137, 41);
            this.labqty.TabIndex = 2;
            this.labqty.Text = "X1";
            this.labqty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmOnDetaliView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Beige;
            this.ClientSize = new System.Drawing.Size(584, 719);
            this.ControlBox = false;
            this.Controls.Add(this.priceFlaverpanel);
            this.Controls.Add(this.pnlleft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOnDetaliView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TransparencyKey = System.Drawing.Color.Beige;
            this.Deactivate += new System.EventHandler(this.FrmOnDetaliView_Deactivate);
            this.Shown += new System.EventHandler(this.FrmOnDetaliView_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmOnDetaliView_KeyDown);
            this.priceFlaverpanel.ResumeLayout(false);
            this.periceFlavorPanel.ResumeLayout(false);
            this.metroPanel4.ResumeLayout(false);
            this.metroPanel4.PerformLayout();
            this.metroPnl.ResumeLayout(false);
            this.metroPnlStandard.ResumeLayout(false);
            this.metroPnlStandard.PerformLayout();
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.pnlleft.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.paneltwo.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelone.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelone;
        private System.Windows.Forms.Panel paneltwo;
        public System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;


        public belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtbox;

        private MetroFramework.Controls.MetroButton btnplus;
        private MetroFramework.Controls.MetroButton btnminus;
        private MetroFramework.Controls.MetroButton btndel;
        private MetroFramework.Controls.MetroButton btnqty;
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroButton btn7;
        private MetroFramework.Controls.MetroButton btnEnter;
        private MetroFramework.Controls.MetroButton metroButton11;
        private MetroFramework.Controls.MetroButton btnP;
        private MetroFramework.Controls.MetroButton btn3;
        private MetroFramework.Controls.MetroButton btn2;
        private MetroFramework.Controls.MetroButton btn1;
        private MetroFramework.Controls.MetroButton btn6;
        private MetroFramework.Controls.MetroButton btn5;
        private MetroFramework.Controls.MetroButton btn4;
        private MetroFramework.Controls.MetroButton btn9;
        private MetroFramework.Controls.MetroButton btn8;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        public MetroFramework.Controls.MetroPanel panelthree;
        public System.Windows.Forms.Label labqty;
        public MetroFramework.Controls.MetroButton btndis;
        public MetroFramework.Controls.MetroButton btnchprice;
        public MetroFramework.Controls.MetroButton btnzengsong;
        public System.Windows.Forms.Panel priceFlaverpanel;
        public MetroFramework.Controls.MetroPanel metroPnl;
        public MetroFramework.Controls.MetroPanel periceFlavorPanel;
        public MetroFramework.Controls.MetroPanel metroPanel1;
        public MetroFramework.Controls.MetroLabel metroLabel6;
        public MetroFramework.Controls.MetroLabel metroLabel3;
        public MetroFramework.Controls.MetroPanel metroPnlStandard;
        public MetroFramework.Controls.MetroLabel metroLabel4;
        public MetroFramework.Controls.MetroPanel pnlleft;
        public MetroFramework.Controls.MetroPanel metroPanel4;
        public MetroFramework.Controls.MetroLabel metroLabel5;
        public MetroFramework.Controls.MetroLabel metroLabel2;
        public MetroFramework.Controls.MetroPanel metroPanel2;
    }
}
