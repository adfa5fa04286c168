namespace belbebex.wpos.App.POS.PosConfig
{
    partial class FrmConfigMain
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.metroButton4 = new MetroFramework.Controls.MetroButton();
            this.metroButton5 = new MetroFramework.Controls.MetroButton();
            this.metroButton2 = new MetroFramework.Controls.MetroButton();
            this.metroButton3 = new MetroFramework.Controls.MetroButton();
            this.metroButton6 = new MetroFramework.Controls.MetroButton();
            this.metroButton8 = new MetroFramework.Controls.MetroButton();
            this.metroButton12 = new MetroFramework.Controls.MetroButton();
            this.metroButton10 = new MetroFramework.Controls.MetroButton();
            this.metroButton11 = new MetroFramework.Controls.MetroButton();
            this.metroButton9 = new MetroFramework.Controls.MetroButton();
            this.metroButton7 = new MetroFramework.Controls.MetroButton();
            this.metroButton13 = new MetroFramework.Controls.MetroButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.metroButton1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroButton4, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroButton5, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroButton2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroButton3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroButton6, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroButton8, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroButton12, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.metroButton10, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.metroButton11, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.metroButton9, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.metroButton7, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.metroButton13, 3, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(25, 45, 25, 45);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1024, 768);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(195)))), ((int)(((byte)(235)))));
            this.metroButton1.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.类别折扣设置;
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton1.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.IsChecked = false;
            this.metroButton1.IsShowBottomLine = false;
            this.metroButton1.Location = new System.Drawing.Point(33, 53);
            this.metroButton1.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(227, 153);
            this.metroButton1.TabIndex = 0;
            this.metroButton1.Text = "\r\n\r\n\r\n\r\n商品档案";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.Click += new System.EventHandler(this.metroTile1_Click);
            // 
            // metroButton4
            // 
            this.metroButton4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(134)))), ((int)(((byte)(123)))));
            this.metroButton4.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.积分兑换;
            this.metroButton4.BackgroundImageDown = null;
            this.metroButton4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton4.BackgroundImageUp = null;
            this.metroButton4.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton4.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton4.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.metroButton4.ForeColor = System.Drawing.Color.White;
            this.metroButton4.IsChecked = false;
            this.metroButton4.IsShowBottomLine = false;
            this.metroButton4.Location = new System.Drawing.Point(519, 53);
            this.metroButton4.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton4.Name = "metroButton4";
            this.metroButton4.Size = new System.Drawing.Size(227, 153);
            this.metroButton4.TabIndex = 3;
            this.metroButton4.Text = "\r\n\r\n\r\n\r\n促销设置";
            this.metroButton4.UseCustomBackColor = true;
            this.metroButton4.UseCustomForeColor = true;
            this.metroButton4.Click += new System.EventHandler(this.metroButton4_Click);
            // 
            // metroButton5
            // 
            this.metroButton5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(183)))), ((int)(((byte)(111)))));
            this.metroButton5.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.打印机设置;
            this.metroButton5.BackgroundImageDown = null;
            this.metroButton5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton5.BackgroundImageUp = null;
            this.metroButton5.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton5.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton5.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.metroButton5.ForeColor = System.Drawing.Color.White;
            this.metroButton5.IsChecked = false;
            this.metroButton5.IsShowBottomLine = false;
            this.metroButton5.Location = new System.Drawing.Point(762, 53);
            this.metroButton5.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton5.Name = "metroButton5";
            this.metroButton5.Size = new System.Drawing.Size(229, 153);
            this.metroButton5.TabIndex = 4;
            this.metroButton5.Text = "\r\n\r\n\r\n\r\n打印设置";
            this.metroButton5.UseCustomBackColor = true;
            this.metroButton5.UseCustomForeColor = true;
            this.metroButton5.Click += new System.EventHandler(this.metroTile7_Click);
            // 
            // metroButton2
            // 
            this.metroButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.metroButton2.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.菜品设置1;
            this.metroButton2.BackgroundImageDown = null;
            this.metroButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton2.BackgroundImageUp = null;
            this.metroButton2.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton2.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton2.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.metroButton2.ForeColor = System.Drawing.Color.White;
            this.metroButton2.IsChecked = false;
            this.metroButton2.IsShowBottomLine = false;
            this.metroButton2.Location = new System.Drawing.Point(276, 53);
            this.metroButton2.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(227, 153);
            this.metroButton2.TabIndex = 6;
            this.metroButton2.Text = "\r\n\r\n\r\n\r\n营业参数设置";
            this.metroButton2.UseCustomBackColor = true;
            this.metroButton2.UseCustomForeColor = true;
            this.metroButton2.UseSelectable = true;
            this.metroButton2.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // metroButton3
            // 
            this.metroButton3.BackColor = System.Drawing.Color.DarkCyan;
            this.metroButton3.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.会员等级;
            this.metroButton3.BackgroundImageDown = null;
            this.metroButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton3.BackgroundImageUp = null;
            this.metroButton3.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton3.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton3.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.metroButton3.ForeColor = System.Drawing.Color.White;
            this.metroButton3.IsChecked = false;
            this.metroButton3.IsShowBottomLine = false;
            this.metroButton3.Location = new System.Drawing.Point(33, 222);
            this.metroButton3.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton3.Name = "metroButton3";
            this.metroButton3.Size = new System.Drawing.Size(227, 153);
            this.metroButton3.TabIndex = 2;
            this.metroButton3.Text = "\r\n\r\n\r\n\r\n会员管理";
            this.metroButton3.UseCustomBackColor = true;
            this.metroButton3.UseCustomForeColor = true;
            this.metroButton3.Click += new System.EventHandler(this.metroButton3_Click);
            // 
            // metroButton6
            // 
            this.metroButton6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(112)))), ((int)(((byte)(225)))));
            this.metroButton6.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.ID卡设置;
            this.metroButton6.BackgroundImageDown = null;
            this.metroButton6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton6.BackgroundImageUp = null;
            this.metroButton6.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton6.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton6.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.metroButton6.ForeColor = System.Drawing.Color.White;
            this.metroButton6.IsChecked = false;
            this.metroButton6.IsShowBottomLine = false;
            this.metroButton6.Location = new System.Drawing.Point(276, 222);
            this.metroButton6.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton6.Name = "metroButton6";
            this.metroButton6.Size = new System.Drawing.Size(227, 153);
            this.metroButton6.TabIndex = 5;
            this.metroButton6.Text = "\r\n\r\n\r\n\r\n卡片管理";
            this.metroButton6.UseCustomBackColor = true;
            this.metroButton6.UseCustomForeColor = true;
            this.metroButton6.Click += new System.EventHandler(this.metroButton6_Click);
            // 
            // metroButton8
            // 
            this.metroButton8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(125)))), ((int)(((byte)(246)))));
            this.metroButton8.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.hardwaresetting;
            this.metroButton8.BackgroundImageDown = null;
            this.metroButton8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton8.BackgroundImageUp = null;
            this.metroButton8.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton8.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton8.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.metroButton8.ForeColor = System.Drawing.Color.White;
            this.metroButton8.IsChecked = false;
            this.metroButton8.IsShowBottomLine = false;
            this.metroButton8.Location = new System.Drawing.Point(519, 222);
            this.metroButton8.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton8.Name = "metroButton8";
            this.metroButton8.Size = new System.Drawing.Size(227, 153);
            this.metroButton8.TabIndex = 8;
            this.metroButton8.Text = "\r\n\r\n\r\n\r\n外设设置";
            this.metroButton8.UseCustomBackColor = true;
            this.metroButton8.UseCustomForeColor = true;
            this.metroButton8.Click += new System.EventHandler(this.metroButton8_Click);
            // 
            // metroButton12
            // 
            this.metroButton12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(113)))), ((int)(((byte)(133)))));
            this.metroButton12.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.员工管理;
            this.metroButton12.BackgroundImageDown = null;
            this.metroButton12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton12.BackgroundImageUp = null;
            this.metroButton12.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton12.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton12.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.metroButton12.ForeColor = System.Drawing.Color.White;
            this.metroButton12.IsChecked = false;
            this.metroButton12.IsShowBottomLine = false;
            this.metroButton12.Location = new System.Drawing.Point(33, 560);
            this.metroButton12.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton12.Name = "metroButton12";
            this.metroButton12.Size = new System.Drawing.Size(227, 153);
            this.metroButton12.TabIndex = 12;
            this.metroButton12.Text = "\r\n\r\n\r\n\r\n员工管理";
            this.metroButton12.UseCustomBackColor = true;
            this.metroButton12.UseCustomForeColor = true;
            this.metroButton12.Visible = false;
            this.metroButton12.Click += new System.EventHandler(this.EmployeeManage_Click);
            // 
            // metroButton10
            // 
            this.metroButton10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(113)))), ((int)(((byte)(133)))));
            this.metroButton10.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.othersetting;
            this.metroButton10.BackgroundImageDown = null;
            this.metroButton10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton10.BackgroundImageUp = null;
            this.metroButton10.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton10.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton10.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.metroButton10.ForeColor = System.Drawing.Color.White;
            this.metroButton10.IsChecked = false;
            this.metroButton10.IsShowBottomLine = false;
            this.metroButton10.Location = new System.Drawing.Point(762, 391);
            this.metroButton10.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton10.Name = "metroButton10";
            this.metroButton10.Size = new System.Drawing.Size(229, 153);
            this.metroButton10.TabIndex = 10;
            this.metroButton10.Text = "\r\n\r\n\r\n\r\n桌台管理";
            this.metroButton10.UseCustomBackColor = true;
            this.metroButton10.UseCustomForeColor = true;
            this.metroButton10.Visible = false;
            this.metroButton10.Click += new System.EventHandler(this.DeskManage_Click);
            // 
            // metroButton11
            // 
            this.metroButton11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(110)))), ((int)(((byte)(25)))));
            this.metroButton11.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.支付方式管理;
            this.metroButton11.BackgroundImageDown = null;
            this.metroButton11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton11.BackgroundImageUp = null;
            this.metroButton11.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton11.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton11.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.metroButton11.ForeColor = System.Drawing.Color.White;
            this.metroButton11.IsChecked = false;
            this.metroButton11.IsShowBottomLine = false;
            this.metroButton11.Location = new System.Drawing.Point(519, 391);
            this.metroButton11.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton11.Name = "metroButton11";
            this.metroButton11.Size = new System.Drawing.Size(227, 153);
            this.metroButton11.TabIndex = 11;
            this.metroButton11.Text = "\r\n\r\n\r\n\r\n支付方式管理";
            this.metroButton11.UseCustomBackColor = true;
            this.metroButton11.UseCustomForeColor = true;
            this.metroButton11.Visible = false;
            this.metroButton11.Click += new System.EventHandler(this.PayInfo_Click);
            // 
            // metroButton9
            // 
            this.metroButton9.BackColor = System.Drawing.Color.Silver;
            this.metroButton9.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.时段设置;
            this.metroButton9.BackgroundImageDown = null;
            this.metroButton9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton9.BackgroundImageUp = null;
            this.metroButton9.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton9.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton9.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.metroButton9.ForeColor = System.Drawing.Color.White;
            this.metroButton9.IsChecked = false;
            this.metroButton9.IsShowBottomLine = false;
            this.metroButton9.Location = new System.Drawing.Point(276, 391);
            this.metroButton9.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton9.Name = "metroButton9";
            this.metroButton9.Size = new System.Drawing.Size(227, 153);
            this.metroButton9.TabIndex = 10;
            this.metroButton9.Text = "\r\n\r\n\r\n\r\n关于";
            this.metroButton9.UseCustomBackColor = true;
            this.metroButton9.UseCustomForeColor = true;
            this.metroButton9.Click += new System.EventHandler(this.metroButton9_Click);
            // 
            // metroButton7
            // 
            this.metroButton7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            this.metroButton7.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.othersetting;
            this.metroButton7.BackgroundImageDown = null;
            this.metroButton7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton7.BackgroundImageUp = null;
            this.metroButton7.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton7.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton7.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.metroButton7.ForeColor = System.Drawing.Color.White;
            this.metroButton7.IsChecked = false;
            this.metroButton7.IsShowBottomLine = false;
            this.metroButton7.Location = new System.Drawing.Point(33, 391);
            this.metroButton7.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton7.Name = "metroButton7";
            this.metroButton7.Size = new System.Drawing.Size(227, 153);
            this.metroButton7.TabIndex = 7;
            this.metroButton7.Text = "\r\n\r\n\r\n\r\n其它设置";
            this.metroButton7.UseCustomBackColor = true;
            this.metroButton7.UseCustomForeColor = true;
            this.metroButton7.Click += new System.EventHandler(this.metroButton7_Click);
            // 
            // metroButton13
            // 
            this.metroButton13.BackColor = System.Drawing.Color.DarkKhaki;
            this.metroButton13.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.icon_report;
            this.metroButton13.BackgroundImageDown = null;
            this.metroButton13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton13.BackgroundImageUp = null;
            this.metroButton13.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton13.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton13.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.metroButton13.ForeColor = System.Drawing.Color.White;
            this.metroButton13.IsChecked = false;
            this.metroButton13.IsShowBottomLine = false;
            this.metroButton13.Location = new System.Drawing.Point(762, 222);
            this.metroButton13.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton13.Name = "metroButton13";
            this.metroButton13.Size = new System.Drawing.Size(229, 153);
            this.metroButton13.TabIndex = 14;
            this.metroButton13.Text = "\r\n\r\n\r\n\r\n第三方外卖/团购设置";
            this.metroButton13.UseCustomBackColor = true;
            this.metroButton13.UseCustomForeColor = true;
            this.metroButton13.Click += new System.EventHandler(this.metroButton13_Click);
            // 
            // FrmConfigMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FrmConfigMain";
            this.Size = new System.Drawing.Size(1024, 768);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroButton metroButton3;
        private MetroFramework.Controls.MetroButton metroButton4;
        private MetroFramework.Controls.MetroButton metroButton5;
        private MetroFramework.Controls.MetroButton metroButton6;
        private MetroFramework.Controls.MetroButton metroButton2;
        private MetroFramework.Controls.MetroButton metroButton7;
        private MetroFramework.Controls.MetroButton metroButton8;
        private MetroFramework.Controls.MetroButton metroButton9;
        private MetroFramework.Controls.MetroButton metroButton10;
        private MetroFramework.Controls.MetroButton metroButton11;
        private MetroFramework.Controls.MetroButton metroButton12;
        private MetroFramework.Controls.MetroButton metroButton13;
    }
}
