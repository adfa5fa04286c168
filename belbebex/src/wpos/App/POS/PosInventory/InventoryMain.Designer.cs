using System.ComponentModel;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.POS.Properties;

namespace belbebex.wpos.App.POS.PosInventory
{
    partial class InventoryMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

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
            this.metroButton10 = new MetroFramework.Controls.MetroButton();
            this.metroButton11 = new MetroFramework.Controls.MetroButton();
            this.metroButton12 = new MetroFramework.Controls.MetroButton();
            this.metroButton2 = new MetroFramework.Controls.MetroButton();
            this.metroButton6 = new MetroFramework.Controls.MetroButton();
            this.metroButton3 = new MetroFramework.Controls.MetroButton();
            this.metroButton5 = new MetroFramework.Controls.MetroButton();
            this.metroButton7 = new MetroFramework.Controls.MetroButton();
            this.metroButton9 = new MetroFramework.Controls.MetroButton();
            this.metroButton8 = new MetroFramework.Controls.MetroButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.00001F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.metroButton1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroButton4, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.metroButton10, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroButton11, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroButton12, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroButton2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroButton6, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroButton3, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroButton5, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroButton7, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.metroButton9, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.metroButton8, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(25, 45, 25, 45);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55083F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55083F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55083F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.34752F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1024, 768);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.Color.FromArgb(62, 215, 210);
            this.metroButton1.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.采购进货;
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton1.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Bold;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.IsChecked = false;
            this.metroButton1.Location = new System.Drawing.Point(33, 53);
            this.metroButton1.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(227, 184);
            this.metroButton1.TabIndex = 0;
            this.metroButton1.Text = "\r\n\r\n\r\n\r\n采购进货";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Click += new System.EventHandler(this.metroTile1_Click);
            // 
            // metroButton4
            // 
            this.metroButton4.BackColor = System.Drawing.Color.FromArgb(244, 134, 123);
            this.metroButton4.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.促销管理;
            this.metroButton4.BackgroundImageDown = null;
            this.metroButton4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton4.BackgroundImageUp = null;
            this.metroButton4.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton4.FontWeight = MetroFramework.MetroButtonWeight.Bold;
            this.metroButton4.ForeColor = System.Drawing.Color.White;
            this.metroButton4.IsChecked = false;
            this.metroButton4.Location = new System.Drawing.Point(762, 653);
            this.metroButton4.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton4.Name = "metroButton4";
            this.metroButton4.Size = new System.Drawing.Size(227, 62);
            this.metroButton4.TabIndex = 3;
            this.metroButton4.Text = "\r\n\r\n\r\n\r\n促销设置";
            this.metroButton4.UseCustomBackColor = true;
            this.metroButton4.UseCustomForeColor = true;
            this.metroButton4.UseSelectable = true;
            this.metroButton4.Visible = false;
            this.metroButton4.Click += new System.EventHandler(this.metroButton4_Click);
            // 
            // metroButton10
            // 
            this.metroButton10.BackColor = System.Drawing.Color.FromArgb(146, 208, 80);
            this.metroButton10.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.采购进货查询;
            this.metroButton10.BackgroundImageDown = null;
            this.metroButton10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton10.BackgroundImageUp = null;
            this.metroButton10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton10.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton10.FontWeight = MetroFramework.MetroButtonWeight.Bold;
            this.metroButton10.ForeColor = System.Drawing.Color.White;
            this.metroButton10.IsChecked = false;
            this.metroButton10.Location = new System.Drawing.Point(276, 53);
            this.metroButton10.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton10.Name = "metroButton10";
            this.metroButton10.Size = new System.Drawing.Size(227, 184);
            this.metroButton10.TabIndex = 11;
            this.metroButton10.Text = "\r\n\r\n\r\n\r\n采购进货查询";
            this.metroButton10.UseCustomBackColor = true;
            this.metroButton10.UseCustomForeColor = true;
            this.metroButton10.UseSelectable = true;
            this.metroButton10.Click += new System.EventHandler(this.metroButton10_Click);
            // 
            // metroButton11
            // 
            this.metroButton11.BackColor = System.Drawing.Color.FromArgb(244, 134, 123);
            this.metroButton11.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.采购退货;
            this.metroButton11.BackgroundImageDown = null;
            this.metroButton11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton11.BackgroundImageUp = null;
            this.metroButton11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton11.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton11.FontWeight = MetroFramework.MetroButtonWeight.Bold;
            this.metroButton11.ForeColor = System.Drawing.Color.White;
            this.metroButton11.IsChecked = false;
            this.metroButton11.Location = new System.Drawing.Point(519, 53);
            this.metroButton11.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton11.Name = "metroButton11";
            this.metroButton11.Size = new System.Drawing.Size(227, 184);
            this.metroButton11.TabIndex = 12;
            this.metroButton11.Text = "\r\n\r\n\r\n\r\n采购退货";
            this.metroButton11.UseCustomBackColor = true;
            this.metroButton11.UseCustomForeColor = true;
            this.metroButton11.UseSelectable = true;
            this.metroButton11.Click += new System.EventHandler(this.metroButton11_Click);
            // 
            // metroButton12
            // 
            this.metroButton12.BackColor = System.Drawing.Color.FromArgb(85, 33, 133);
            this.metroButton12.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.采购退货查询;
            this.metroButton12.BackgroundImageDown = null;
            this.metroButton12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton12.BackgroundImageUp = null;
            this.metroButton12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton12.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton12.FontWeight = MetroFramework.MetroButtonWeight.Bold;
            this.metroButton12.ForeColor = System.Drawing.Color.White;
            this.metroButton12.IsChecked = false;
            this.metroButton12.Location = new System.Drawing.Point(762, 53);
            this.metroButton12.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton12.Name = "metroButton12";
            this.metroButton12.Size = new System.Drawing.Size(229, 184);
            this.metroButton12.TabIndex = 13;
            this.metroButton12.Text = "\r\n\r\n\r\n\r\n采购退货查询";
            this.metroButton12.UseCustomBackColor = true;
            this.metroButton12.UseCustomForeColor = true;
            this.metroButton12.UseSelectable = true;
            this.metroButton12.Click += new System.EventHandler(this.metroButton12_Click);
            // 
            // metroButton2
            // 
            this.metroButton2.BackColor = System.Drawing.Color.FromArgb(67, 195, 235);
            this.metroButton2.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.库存盘点;
            this.metroButton2.BackgroundImageDown = null;
            this.metroButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton2.BackgroundImageUp = null;
            this.metroButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton2.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton2.FontWeight = MetroFramework.MetroButtonWeight.Bold;
            this.metroButton2.ForeColor = System.Drawing.Color.White;
            this.metroButton2.IsChecked = false;
            this.metroButton2.Location = new System.Drawing.Point(33, 253);
            this.metroButton2.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(227, 184);
            this.metroButton2.TabIndex = 6;
            this.metroButton2.Text = "\r\n\r\n\r\n\r\n库存盘点";
            this.metroButton2.UseCustomBackColor = true;
            this.metroButton2.UseCustomForeColor = true;
            this.metroButton2.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // metroButton6
            // 
            this.metroButton6.BackColor = System.Drawing.Color.FromArgb(163, 112, 225);
            this.metroButton6.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.盘点查询;
            this.metroButton6.BackgroundImageDown = null;
            this.metroButton6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton6.BackgroundImageUp = null;
            this.metroButton6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton6.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton6.FontWeight = MetroFramework.MetroButtonWeight.Bold;
            this.metroButton6.ForeColor = System.Drawing.Color.White;
            this.metroButton6.IsChecked = false;
            this.metroButton6.Location = new System.Drawing.Point(276, 253);
            this.metroButton6.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton6.Name = "metroButton6";
            this.metroButton6.Size = new System.Drawing.Size(227, 184);
            this.metroButton6.TabIndex = 5;
            this.metroButton6.Text = "\r\n\r\n\r\n\r\n盘点查询";
            this.metroButton6.UseCustomBackColor = true;
            this.metroButton6.UseCustomForeColor = true;
            this.metroButton6.UseSelectable = true;
            this.metroButton6.Click += new System.EventHandler(this.metroButton6_Click);
            // 
            // metroButton3
            // 
            this.metroButton3.BackColor = System.Drawing.Color.DarkCyan;
            this.metroButton3.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.库存查询;
            this.metroButton3.BackgroundImageDown = null;
            this.metroButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton3.BackgroundImageUp = null;
            this.metroButton3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton3.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton3.FontWeight = MetroFramework.MetroButtonWeight.Bold;
            this.metroButton3.ForeColor = System.Drawing.Color.White;
            this.metroButton3.IsChecked = false;
            this.metroButton3.Location = new System.Drawing.Point(519, 253);
            this.metroButton3.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton3.Name = "metroButton3";
            this.metroButton3.Size = new System.Drawing.Size(227, 184);
            this.metroButton3.TabIndex = 2;
            this.metroButton3.Text = "\r\n\r\n\r\n\r\n库存查询";
            this.metroButton3.UseCustomBackColor = true;
            this.metroButton3.UseCustomForeColor = true;
            this.metroButton3.UseSelectable = true;
            this.metroButton3.Click += new System.EventHandler(this.metroButton3_Click);
            // 
            // metroButton5
            // 
            this.metroButton5.BackColor = System.Drawing.Color.FromArgb(54, 183, 111);
            this.metroButton5.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.库存流水;
            this.metroButton5.BackgroundImageDown = null;
            this.metroButton5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton5.BackgroundImageUp = null;
            this.metroButton5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton5.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton5.FontWeight = MetroFramework.MetroButtonWeight.Bold;
            this.metroButton5.ForeColor = System.Drawing.Color.White;
            this.metroButton5.IsChecked = false;
            this.metroButton5.Location = new System.Drawing.Point(762, 253);
            this.metroButton5.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton5.Name = "metroButton5";
            this.metroButton5.Size = new System.Drawing.Size(229, 184);
            this.metroButton5.TabIndex = 4;
            this.metroButton5.Text = "\r\n\r\n\r\n\r\n库存流水";
            this.metroButton5.UseCustomBackColor = true;
            this.metroButton5.UseCustomForeColor = true;
            this.metroButton5.UseSelectable = true;
            this.metroButton5.Click += new System.EventHandler(this.metroTile7_Click);
            // 
            // metroButton7
            // 
            this.metroButton7.BackColor = System.Drawing.Color.FromArgb(0, 107, 197);
            this.metroButton7.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.othersetting;
            this.metroButton7.BackgroundImageDown = null;
            this.metroButton7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton7.BackgroundImageUp = null;
            this.metroButton7.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton7.FontWeight = MetroFramework.MetroButtonWeight.Bold;
            this.metroButton7.ForeColor = System.Drawing.Color.White;
            this.metroButton7.IsChecked = false;
            this.metroButton7.Location = new System.Drawing.Point(519, 653);
            this.metroButton7.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton7.Name = "metroButton7";
            this.metroButton7.Size = new System.Drawing.Size(227, 62);
            this.metroButton7.TabIndex = 7;
            this.metroButton7.Text = "\r\n\r\n\r\n\r\n其它设置";
            this.metroButton7.UseCustomBackColor = true;
            this.metroButton7.UseCustomForeColor = true;
            this.metroButton7.UseSelectable = true;
            this.metroButton7.Visible = false;
            this.metroButton7.Click += new System.EventHandler(this.metroButton7_Click);
            // 
            // metroButton9
            // 
            this.metroButton9.BackColor = System.Drawing.Color.FromArgb(129, 193, 47);
            this.metroButton9.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.时段设置;
            this.metroButton9.BackgroundImageDown = null;
            this.metroButton9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton9.BackgroundImageUp = null;
            this.metroButton9.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton9.FontWeight = MetroFramework.MetroButtonWeight.Bold;
            this.metroButton9.ForeColor = System.Drawing.Color.White;
            this.metroButton9.IsChecked = false;
            this.metroButton9.Location = new System.Drawing.Point(276, 653);
            this.metroButton9.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton9.Name = "metroButton9";
            this.metroButton9.Size = new System.Drawing.Size(227, 62);
            this.metroButton9.TabIndex = 10;
            this.metroButton9.Text = "\r\n\r\n\r\n\r\n关于";
            this.metroButton9.UseCustomBackColor = true;
            this.metroButton9.UseCustomForeColor = true;
            this.metroButton9.UseSelectable = true;
            this.metroButton9.Visible = false;
            this.metroButton9.Click += new System.EventHandler(this.metroButton9_Click);
            // 
            // metroButton8
            // 
            this.metroButton8.BackColor = System.Drawing.Color.FromArgb(45, 125, 246);
            this.metroButton8.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.hardwaresetting;
            this.metroButton8.BackgroundImageDown = null;
            this.metroButton8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton8.BackgroundImageUp = null;
            this.metroButton8.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton8.FontWeight = MetroFramework.MetroButtonWeight.Bold;
            this.metroButton8.ForeColor = System.Drawing.Color.White;
            this.metroButton8.IsChecked = false;
            this.metroButton8.Location = new System.Drawing.Point(33, 653);
            this.metroButton8.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton8.Name = "metroButton8";
            this.metroButton8.Size = new System.Drawing.Size(227, 62);
            this.metroButton8.TabIndex = 8;
            this.metroButton8.Text = "\r\n\r\n\r\n\r\n外设设置";
            this.metroButton8.UseCustomBackColor = true;
            this.metroButton8.UseCustomForeColor = true;
            this.metroButton8.UseSelectable = true;
            this.metroButton8.Visible = false;
            this.metroButton8.Click += new System.EventHandler(this.metroButton8_Click);
            // 
            // InventoryMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "InventoryMain";
            this.Size = new System.Drawing.Size(1024, 768);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TableLayoutPanel tableLayoutPanel1;
        private MetroButton metroButton1;
        private MetroButton metroButton3;
        private MetroButton metroButton4;
        private MetroButton metroButton5;
        private MetroButton metroButton6;
        private MetroButton metroButton2;
        private MetroButton metroButton7;
        private MetroButton metroButton8;
        private MetroButton metroButton9;
        private MetroButton metroButton10;
        private MetroButton metroButton11;
        private MetroButton metroButton12;

    }
}
