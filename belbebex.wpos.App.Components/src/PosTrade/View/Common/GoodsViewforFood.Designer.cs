namespace belbebex.wpos.App.Components.PosTrade.View.Common
{
    partial class GoodsViewforFood
    {
        private System.ComponentModel.IContainer components;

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
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.labTwoBeiZhu = new MetroFramework.Controls.MetroLabel();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.labsepc = new MetroFramework.Controls.MetroLabel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.labGoodsName = new MetroFramework.Controls.MetroLabel();
            this.labPrice = new MetroFramework.Controls.MetroLabel();
            this.labUnit = new MetroFramework.Controls.MetroLabel();
            this.labNum = new MetroFramework.Controls.MetroLabel();
            this.metroPanel3.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel3
            // 
            this.metroPanel3.Controls.Add(this.labTwoBeiZhu);
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(0, 92);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(320, 46);
            this.metroPanel3.TabIndex = 2;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // labTwoBeiZhu
            // 
            this.labTwoBeiZhu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTwoBeiZhu.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labTwoBeiZhu.ForeColor = System.Drawing.Color.FromArgb(93, 93, 93);
            this.labTwoBeiZhu.Location = new System.Drawing.Point(0, 0);
            this.labTwoBeiZhu.Name = "labTwoBeiZhu";
            this.labTwoBeiZhu.Size = new System.Drawing.Size(320, 46);
            this.labTwoBeiZhu.TabIndex = 2;
            this.labTwoBeiZhu.Text = "这是第二行备注";
            this.labTwoBeiZhu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labTwoBeiZhu.UseCustomBackColor = true;
            this.labTwoBeiZhu.UseCustomForeColor = true;
            this.labTwoBeiZhu.Click += new System.EventHandler(this.labGoodsName_Click);
            // 
            // metroPanel2
            // 
            this.metroPanel2.Controls.Add(this.labsepc);
            this.metroPanel2.Controls.Add(this.pictureBox4);
            this.metroPanel2.Controls.Add(this.pictureBox3);
            this.metroPanel2.Controls.Add(this.pictureBox2);
            this.metroPanel2.Controls.Add(this.pictureBox1);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(0, 46);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(320, 46);
            this.metroPanel2.TabIndex = 1;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // labsepc
            // 
            this.labsepc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labsepc.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labsepc.ForeColor = System.Drawing.Color.FromArgb(93, 93, 93);
            this.labsepc.Location = new System.Drawing.Point(4, 0);
            this.labsepc.Name = "labsepc";
            this.labsepc.Size = new System.Drawing.Size(316, 46);
            this.labsepc.TabIndex = 6;
            this.labsepc.Text = "口味口味口味口味口味";
            this.labsepc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labsepc.UseCustomBackColor = true;
            this.labsepc.UseCustomForeColor = true;
            this.labsepc.Click += new System.EventHandler(this.labGoodsName_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox4.Location = new System.Drawing.Point(3, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(1, 46);
            this.pictureBox4.TabIndex = 5;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox3.Location = new System.Drawing.Point(2, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(1, 46);
            this.pictureBox3.TabIndex = 4;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox2.Location = new System.Drawing.Point(1, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(1, 46);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1, 46);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.labGoodsName);
            this.metroPanel1.Controls.Add(this.labPrice);
            this.metroPanel1.Controls.Add(this.labUnit);
            this.metroPanel1.Controls.Add(this.labNum);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(320, 46);
            this.metroPanel1.TabIndex = 0;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // labGoodsName
            // 
            this.labGoodsName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labGoodsName.FontSize = MetroFramework.MetroLabelSize.Px16;
            this.labGoodsName.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labGoodsName.ForeColor = System.Drawing.Color.FromArgb(93, 93, 93);
            this.labGoodsName.Location = new System.Drawing.Point(0, 0);
            this.labGoodsName.Name = "labGoodsName";
            this.labGoodsName.Size = new System.Drawing.Size(126, 46);
            this.labGoodsName.TabIndex = 2;
            this.labGoodsName.Text = "商品名称";
            this.labGoodsName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labGoodsName.UseCustomBackColor = true;
            this.labGoodsName.UseCustomForeColor = true;
            this.labGoodsName.Click += new System.EventHandler(this.labGoodsName_Click);
            // 
            // labPrice
            // 
            this.labPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.labPrice.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labPrice.ForeColor = System.Drawing.Color.FromArgb(93, 93, 93);
            this.labPrice.Location = new System.Drawing.Point(126, 0);
            this.labPrice.Name = "labPrice";
            this.labPrice.Size = new System.Drawing.Size(72, 46);
            this.labPrice.TabIndex = 5;
            this.labPrice.Text = "999.99";
            this.labPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labPrice.UseCustomBackColor = true;
            this.labPrice.UseCustomForeColor = true;
            this.labPrice.Click += new System.EventHandler(this.labGoodsName_Click);
            // 
            // labUnit
            // 
            this.labUnit.Dock = System.Windows.Forms.DockStyle.Right;
            this.labUnit.FontSize = MetroFramework.MetroLabelSize.Px16;
            this.labUnit.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labUnit.ForeColor = System.Drawing.Color.FromArgb(93, 93, 93);
            this.labUnit.Location = new System.Drawing.Point(198, 0);
            this.labUnit.Name = "labUnit";
            this.labUnit.Size = new System.Drawing.Size(46, 46);
            this.labUnit.TabIndex = 4;
            this.labUnit.Tag = "";
            this.labUnit.Text = "盘份";
            this.labUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labUnit.UseCustomBackColor = true;
            this.labUnit.UseCustomForeColor = true;
            this.labUnit.Click += new System.EventHandler(this.labGoodsName_Click);
            // 
            // labNum
            // 
            this.labNum.Dock = System.Windows.Forms.DockStyle.Right;
            this.labNum.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labNum.ForeColor = System.Drawing.Color.FromArgb(93, 93, 93);
            this.labNum.Location = new System.Drawing.Point(244, 0);
            this.labNum.Name = "labNum";
            this.labNum.Size = new System.Drawing.Size(76, 46);
            this.labNum.TabIndex = 3;
            this.labNum.Text = "999.99";
            this.labNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labNum.UseCustomBackColor = true;
            this.labNum.UseCustomForeColor = true;
            this.labNum.Click += new System.EventHandler(this.labGoodsName_Click);
            // 
            // GoodsViewforFood
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.metroPanel3);
            this.Controls.Add(this.metroPanel2);
            this.Controls.Add(this.metroPanel1);
            this.Name = "GoodsViewforFood";
            this.Size = new System.Drawing.Size(320, 138);
            this.metroPanel3.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        private MetroFramework.Controls.MetroLabel labTwoBeiZhu;
        private MetroFramework.Controls.MetroLabel labGoodsName;
        private MetroFramework.Controls.MetroLabel labPrice;
        private MetroFramework.Controls.MetroLabel labUnit;
        private MetroFramework.Controls.MetroLabel labNum;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MetroFramework.Controls.MetroLabel labsepc;
    }
}
