namespace belbebex.wpos.App.Components.PosTableView
{
    partial class PosSaleInfoShow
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.btnJieSuan = new MetroFramework.Controls.MetroButton();
            this.btnDianCan = new MetroFramework.Controls.MetroButton();
            this.btnRenShu = new MetroFramework.Controls.MetroButton();
            this.btnZhuanTai = new MetroFramework.Controls.MetroButton();
            this.btnYuda = new MetroFramework.Controls.MetroButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.Controls.Add(this.metroLabel7, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel6, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel5, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel4, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1024, 50);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel7.FontSize = MetroFramework.MetroLabelSize.Px16;
            this.metroLabel7.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel7.Location = new System.Drawing.Point(879, 0);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(142, 50);
            this.metroLabel7.TabIndex = 6;
            this.metroLabel7.Text = "001";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel7.UseCustomBackColor = true;
            this.metroLabel7.Click += new System.EventHandler(this.metroLabel1_Click);
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel6.FontSize = MetroFramework.MetroLabelSize.Px16;
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel6.Location = new System.Drawing.Point(733, 0);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(140, 50);
            this.metroLabel6.TabIndex = 5;
            this.metroLabel6.Text = "0000";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel6.UseCustomBackColor = true;
            this.metroLabel6.Click += new System.EventHandler(this.metroLabel1_Click);
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel5.FontSize = MetroFramework.MetroLabelSize.Px16;
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.Location = new System.Drawing.Point(614, 0);
            this.metroLabel5.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(86, 50);
            this.metroLabel5.TabIndex = 4;
            this.metroLabel5.Text = "5";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel5.UseCustomBackColor = true;
            this.metroLabel5.Click += new System.EventHandler(this.metroLabel1_Click);
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Px16;
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.Location = new System.Drawing.Point(441, 0);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(140, 50);
            this.metroLabel4.TabIndex = 3;
            this.metroLabel4.Text = "17:22";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel4.UseCustomBackColor = true;
            this.metroLabel4.Click += new System.EventHandler(this.metroLabel1_Click);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Px16;
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(317, 0);
            this.metroLabel3.Margin = new System.Windows.Forms.Padding(25, 0, 25, 0);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(96, 50);
            this.metroLabel3.TabIndex = 2;
            this.metroLabel3.Text = "已收";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.Click += new System.EventHandler(this.metroLabel1_Click);
            // 
            // metroLabel2
            // 
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Px16;
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(171, 0);
            this.metroLabel2.Margin = new System.Windows.Forms.Padding(25, 0, 25, 0);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(96, 50);
            this.metroLabel2.TabIndex = 1;
            this.metroLabel2.Text = "999.99";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.Click += new System.EventHandler(this.metroLabel1_Click);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Px16;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(3, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(140, 50);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "0011601010001";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.Click += new System.EventHandler(this.metroLabel1_Click);
            // 
            // btnJieSuan
            // 
            this.btnJieSuan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnJieSuan.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.桌台操作icon_11;
            this.btnJieSuan.BackgroundImageDown = null;
            this.btnJieSuan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnJieSuan.BackgroundImageUp = null;
            this.btnJieSuan.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btnJieSuan.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnJieSuan.IsChecked = false;
            this.btnJieSuan.Location = new System.Drawing.Point(903, 57);
            this.btnJieSuan.Name = "btnJieSuan";
            this.btnJieSuan.Text = "结算"; // the icon pictures are blank stand-ins
            this.btnJieSuan.Size = new System.Drawing.Size(106, 34);
            this.btnJieSuan.TabIndex = 5;
            this.btnJieSuan.UseSelectable = true;
            this.btnJieSuan.Click += new System.EventHandler(this.btnJieSuan_Click);
            // 
            // btnDianCan
            // 
            this.btnDianCan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDianCan.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.桌台操作icon_07;
            this.btnDianCan.BackgroundImageDown = null;
            this.btnDianCan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDianCan.BackgroundImageUp = null;
            this.btnDianCan.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btnDianCan.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnDianCan.IsChecked = false;
            this.btnDianCan.Location = new System.Drawing.Point(635, 56);
            this.btnDianCan.Name = "btnDianCan";
            this.btnDianCan.Text = "点餐"; // the icon pictures are blank stand-ins
            this.btnDianCan.Size = new System.Drawing.Size(106, 34);
            this.btnDianCan.TabIndex = 4;
            this.btnDianCan.UseSelectable = true;
            this.btnDianCan.Click += new System.EventHandler(this.btnDianCan_Click);
            // 
            // btnRenShu
            // 
            this.btnRenShu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRenShu.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.桌台操作icon_05;
            this.btnRenShu.BackgroundImageDown = null;
            this.btnRenShu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRenShu.BackgroundImageUp = null;
            this.btnRenShu.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btnRenShu.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnRenShu.IsChecked = false;
            this.btnRenShu.Location = new System.Drawing.Point(493, 57);
            this.btnRenShu.Name = "btnRenShu";
            this.btnRenShu.Text = "人数"; // the icon pictures are blank stand-ins
            this.btnRenShu.Size = new System.Drawing.Size(111, 34);
            this.btnRenShu.TabIndex = 3;
            this.btnRenShu.UseSelectable = true;
            this.btnRenShu.Click += new System.EventHandler(this.btnRenShu_Click);
            // 
            // btnZhuanTai
            // 
            this.btnZhuanTai.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZhuanTai.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.桌台操作icon_03;
            this.btnZhuanTai.BackgroundImageDown = null;
            this.btnZhuanTai.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnZhuanTai.BackgroundImageUp = null;
            this.btnZhuanTai.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btnZhuanTai.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnZhuanTai.IsChecked = false;
            this.btnZhuanTai.Location = new System.Drawing.Point(357, 57);
            this.btnZhuanTai.Name = "btnZhuanTai";
            this.btnZhuanTai.Text = "转台"; // the icon pictures are blank stand-ins
            this.btnZhuanTai.Size = new System.Drawing.Size(106, 34);
            this.btnZhuanTai.TabIndex = 2;
            this.btnZhuanTai.UseSelectable = true;
            this.btnZhuanTai.Click += new System.EventHandler(this.btnZhuanTai_Click);
            // 
            // btnYuda
            // 
            this.btnYuda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYuda.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.桌台操作icon_09;
            this.btnYuda.BackgroundImageDown = null;
            this.btnYuda.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnYuda.BackgroundImageUp = null;
            this.btnYuda.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btnYuda.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnYuda.IsChecked = false;
            this.btnYuda.Location = new System.Drawing.Point(774, 57);
            this.btnYuda.Name = "btnYuda";
            this.btnYuda.Text = "预打"; // the icon pictures are blank stand-ins
            this.btnYuda.Size = new System.Drawing.Size(106, 34);
            this.btnYuda.TabIndex = 1;
            this.btnYuda.Click += new System.EventHandler(this.btnYuda_Click);
            // 
            // PosSaleInfoShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnJieSuan);
            this.Controls.Add(this.btnDianCan);
            this.Controls.Add(this.btnRenShu);
            this.Controls.Add(this.btnZhuanTai);
            this.Controls.Add(this.btnYuda);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PosSaleInfoShow";
            this.Size = new System.Drawing.Size(1024, 100);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroButton btnZhuanTai;
        private MetroFramework.Controls.MetroButton btnRenShu;
        private MetroFramework.Controls.MetroButton btnDianCan;
        private MetroFramework.Controls.MetroButton btnJieSuan;
        public MetroFramework.Controls.MetroButton btnYuda;


    }
}
