namespace belbebex.wpos.App.Components.PosConfig.View
{
    partial class DocFontSize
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
            this.labSpecSize = new MetroFramework.Controls.MetroLabel();
            this.labDetailSize = new MetroFramework.Controls.MetroLabel();
            this.labHeadSize = new MetroFramework.Controls.MetroLabel();
            this.metroButton8 = new MetroFramework.Controls.MetroButton();
            this.metroButton6 = new MetroFramework.Controls.MetroButton();
            this.metroButton2 = new MetroFramework.Controls.MetroButton();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.metroButton7 = new MetroFramework.Controls.MetroButton();
            this.metroButton3 = new MetroFramework.Controls.MetroButton();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.PrintAll = new MetroFramework.Controls.MetroButton();
            this.PrintSingle = new MetroFramework.Controls.MetroButton();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.btnNumberNoSum = new MetroFramework.Controls.MetroButton();
            this.btnNumberSum = new MetroFramework.Controls.MetroButton();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.SuspendLayout();
            // 
            // labSpecSize
            // 
            this.labSpecSize.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labSpecSize.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labSpecSize.ForeColor = System.Drawing.Color.DimGray;
            this.labSpecSize.Location = new System.Drawing.Point(236, 152);
            this.labSpecSize.Name = "labSpecSize";
            this.labSpecSize.Size = new System.Drawing.Size(106, 24);
            this.labSpecSize.TabIndex = 51;
            this.labSpecSize.Text = "0";
            this.labSpecSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labSpecSize.UseCustomForeColor = true;
            // 
            // labDetailSize
            // 
            this.labDetailSize.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labDetailSize.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labDetailSize.ForeColor = System.Drawing.Color.DimGray;
            this.labDetailSize.Location = new System.Drawing.Point(236, 110);
            this.labDetailSize.Name = "labDetailSize";
            this.labDetailSize.Size = new System.Drawing.Size(106, 24);
            this.labDetailSize.TabIndex = 50;
            this.labDetailSize.Text = "0";
            this.labDetailSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labDetailSize.UseCustomForeColor = true;
            // 
            // labHeadSize
            // 
            this.labHeadSize.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labHeadSize.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labHeadSize.ForeColor = System.Drawing.Color.DimGray;
            this.labHeadSize.Location = new System.Drawing.Point(236, 67);
            this.labHeadSize.Name = "labHeadSize";
            this.labHeadSize.Size = new System.Drawing.Size(106, 24);
            this.labHeadSize.TabIndex = 49;
            this.labHeadSize.Text = "0";
            this.labHeadSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labHeadSize.UseCustomForeColor = true;
            // 
            // metroButton8
            // 
            this.metroButton8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroButton8.BackgroundImageDown = null;
            this.metroButton8.BackgroundImageUp = null;
            this.metroButton8.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton8.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.metroButton8.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton8.ForeColor = System.Drawing.Color.White;
            this.metroButton8.IsChecked = false;
            this.metroButton8.IsShowBottomLine = false;
            this.metroButton8.Location = new System.Drawing.Point(348, 152);
            this.metroButton8.Name = "metroButton8";
            this.metroButton8.Size = new System.Drawing.Size(25, 24);
            this.metroButton8.TabIndex = 48;
            this.metroButton8.Text = "+";
            this.metroButton8.UseCustomBackColor = true;
            this.metroButton8.UseCustomForeColor = true;
            this.metroButton8.Click += new System.EventHandler(this.metroButton8_Click);
            // 
            // metroButton6
            // 
            this.metroButton6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroButton6.BackgroundImageDown = null;
            this.metroButton6.BackgroundImageUp = null;
            this.metroButton6.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton6.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.metroButton6.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton6.ForeColor = System.Drawing.Color.White;
            this.metroButton6.IsChecked = false;
            this.metroButton6.IsShowBottomLine = false;
            this.metroButton6.Location = new System.Drawing.Point(348, 110);
            this.metroButton6.Name = "metroButton6";
            this.metroButton6.Size = new System.Drawing.Size(25, 24);
            this.metroButton6.TabIndex = 47;
            this.metroButton6.Text = "+";
            this.metroButton6.UseCustomBackColor = true;
            this.metroButton6.UseCustomForeColor = true;
            this.metroButton6.Click += new System.EventHandler(this.metroButton6_Click);
            // 
            // metroButton2
            // 
            this.metroButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroButton2.BackgroundImageDown = null;
            this.metroButton2.BackgroundImageUp = null;
            this.metroButton2.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton2.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.metroButton2.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton2.ForeColor = System.Drawing.Color.White;
            this.metroButton2.IsChecked = false;
            this.metroButton2.IsShowBottomLine = false;
            this.metroButton2.Location = new System.Drawing.Point(196, 152);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(25, 24);
            this.metroButton2.TabIndex = 46;
            this.metroButton2.Text = "-";
            this.metroButton2.UseCustomBackColor = true;
            this.metroButton2.UseCustomForeColor = true;
            this.metroButton2.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton1.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.IsChecked = false;
            this.metroButton1.IsShowBottomLine = false;
            this.metroButton1.Location = new System.Drawing.Point(196, 110);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(25, 24);
            this.metroButton1.TabIndex = 45;
            this.metroButton1.Text = "-";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // metroButton7
            // 
            this.metroButton7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroButton7.BackgroundImageDown = null;
            this.metroButton7.BackgroundImageUp = null;
            this.metroButton7.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton7.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.metroButton7.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton7.ForeColor = System.Drawing.Color.White;
            this.metroButton7.IsChecked = false;
            this.metroButton7.IsShowBottomLine = false;
            this.metroButton7.Location = new System.Drawing.Point(348, 67);
            this.metroButton7.Name = "metroButton7";
            this.metroButton7.Size = new System.Drawing.Size(25, 24);
            this.metroButton7.TabIndex = 44;
            this.metroButton7.Text = "+";
            this.metroButton7.UseCustomBackColor = true;
            this.metroButton7.UseCustomForeColor = true;
            this.metroButton7.Click += new System.EventHandler(this.metroButton7_Click);
            // 
            // metroButton3
            // 
            this.metroButton3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroButton3.BackgroundImageDown = null;
            this.metroButton3.BackgroundImageUp = null;
            this.metroButton3.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton3.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.metroButton3.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton3.ForeColor = System.Drawing.Color.White;
            this.metroButton3.IsChecked = false;
            this.metroButton3.IsShowBottomLine = false;
            this.metroButton3.Location = new System.Drawing.Point(196, 67);
            this.metroButton3.Name = "metroButton3";
            this.metroButton3.Size = new System.Drawing.Size(25, 24);
            this.metroButton3.TabIndex = 43;
            this.metroButton3.Text = "-";
            this.metroButton3.UseCustomBackColor = true;
            this.metroButton3.UseCustomForeColor = true;
            this.metroButton3.Click += new System.EventHandler(this.metroButton3_Click);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Px16;
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.ForeColor = System.Drawing.Color.DimGray;
            this.metroLabel3.Location = new System.Drawing.Point(22, 152);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(138, 21);
            this.metroLabel3.TabIndex = 42;
            this.metroLabel3.Text = "商品口味字体大小";
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Px16;
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.ForeColor = System.Drawing.Color.DimGray;
            this.metroLabel2.Location = new System.Drawing.Point(22, 111);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(138, 21);
            this.metroLabel2.TabIndex = 41;
            this.metroLabel2.Text = "商品明细字体大小";
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Px16;
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.ForeColor = System.Drawing.Color.DimGray;
            this.metroLabel4.Location = new System.Drawing.Point(22, 67);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(122, 21);
            this.metroLabel4.TabIndex = 40;
            this.metroLabel4.Text = "账单头字体大小";
            this.metroLabel4.UseCustomForeColor = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(22, 12);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(174, 27);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "账单字体大小：";
            // 
            // PrintAll
            // 
            this.PrintAll.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PrintAll.BackgroundImageDown = null;
            this.PrintAll.BackgroundImageUp = null;
            this.PrintAll.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.PrintAll.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.PrintAll.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.PrintAll.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.PrintAll.IsChecked = false;
            this.PrintAll.IsShowBottomLine = false;
            this.PrintAll.Location = new System.Drawing.Point(269, 242);
            this.PrintAll.Name = "PrintAll";
            this.PrintAll.Size = new System.Drawing.Size(104, 35);
            this.PrintAll.TabIndex = 61;
            this.PrintAll.Text = "整单打印";
            this.PrintAll.UseCustomBackColor = true;
            this.PrintAll.UseCustomForeColor = true;
            // 
            // PrintSingle
            // 
            this.PrintSingle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PrintSingle.BackgroundImageDown = null;
            this.PrintSingle.BackgroundImageUp = null;
            this.PrintSingle.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.PrintSingle.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.PrintSingle.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.PrintSingle.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.PrintSingle.IsChecked = false;
            this.PrintSingle.IsShowBottomLine = false;
            this.PrintSingle.Location = new System.Drawing.Point(138, 242);
            this.PrintSingle.Name = "PrintSingle";
            this.PrintSingle.Size = new System.Drawing.Size(104, 35);
            this.PrintSingle.TabIndex = 60;
            this.PrintSingle.Text = "单品打印";
            this.PrintSingle.UseCustomBackColor = true;
            this.PrintSingle.UseCustomForeColor = true;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel5.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.metroLabel5.Location = new System.Drawing.Point(22, 246);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(97, 27);
            this.metroLabel5.TabIndex = 59;
            this.metroLabel5.Text = "打印类型:";
            this.metroLabel5.UseCustomForeColor = true;
            // 
            // btnNumberNoSum
            // 
            this.btnNumberNoSum.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNumberNoSum.BackgroundImageDown = null;
            this.btnNumberNoSum.BackgroundImageUp = null;
            this.btnNumberNoSum.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnNumberNoSum.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btnNumberNoSum.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnNumberNoSum.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.btnNumberNoSum.IsChecked = false;
            this.btnNumberNoSum.IsShowBottomLine = false;
            this.btnNumberNoSum.Location = new System.Drawing.Point(255, 371);
            this.btnNumberNoSum.Name = "btnNumberNoSum";
            this.btnNumberNoSum.Size = new System.Drawing.Size(154, 35);
            this.btnNumberNoSum.TabIndex = 67;
            this.btnNumberNoSum.Text = "数量不汇总（多行）";
            this.btnNumberNoSum.UseCustomBackColor = true;
            this.btnNumberNoSum.UseCustomForeColor = true;
            // 
            // btnNumberSum
            // 
            this.btnNumberSum.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNumberSum.BackgroundImageDown = null;
            this.btnNumberSum.BackgroundImageUp = null;
            this.btnNumberSum.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnNumberSum.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btnNumberSum.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnNumberSum.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.btnNumberSum.IsChecked = false;
            this.btnNumberSum.IsShowBottomLine = false;
            this.btnNumberSum.Location = new System.Drawing.Point(61, 371);
            this.btnNumberSum.Name = "btnNumberSum";
            this.btnNumberSum.Size = new System.Drawing.Size(145, 35);
            this.btnNumberSum.TabIndex = 66;
            this.btnNumberSum.Text = "数量汇总（单行）";
            this.btnNumberSum.UseCustomBackColor = true;
            this.btnNumberSum.UseCustomForeColor = true;
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel6.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.metroLabel6.Location = new System.Drawing.Point(32, 323);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(217, 27);
            this.metroLabel6.TabIndex = 65;
            this.metroLabel6.Text = "同商品多数量厨打方式:";
            this.metroLabel6.UseCustomForeColor = true;
            // 
            // DocFontSize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnNumberNoSum);
            this.Controls.Add(this.btnNumberSum);
            this.Controls.Add(this.metroLabel6);
            this.Controls.Add(this.PrintAll);
            this.Controls.Add(this.PrintSingle);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.labSpecSize);
            this.Controls.Add(this.labDetailSize);
            this.Controls.Add(this.labHeadSize);
            this.Controls.Add(this.metroButton8);
            this.Controls.Add(this.metroButton6);
            this.Controls.Add(this.metroButton2);
            this.Controls.Add(this.metroButton1);
            this.Controls.Add(this.metroButton7);
            this.Controls.Add(this.metroButton3);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metroLabel1);
            this.Name = "DocFontSize";
            this.Size = new System.Drawing.Size(412, 409);
            this.Tag = "s";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroButton metroButton8;
        private MetroFramework.Controls.MetroButton metroButton6;
        private MetroFramework.Controls.MetroButton metroButton2;
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroButton metroButton7;
        private MetroFramework.Controls.MetroButton metroButton3;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        public MetroFramework.Controls.MetroLabel labHeadSize;
        public MetroFramework.Controls.MetroLabel labSpecSize;
        public MetroFramework.Controls.MetroLabel labDetailSize;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        public MetroFramework.Controls.MetroButton PrintAll;
        public MetroFramework.Controls.MetroButton PrintSingle;
        public MetroFramework.Controls.MetroButton btnNumberNoSum;
        public MetroFramework.Controls.MetroButton btnNumberSum;
        private MetroFramework.Controls.MetroLabel metroLabel6;
    }
}
