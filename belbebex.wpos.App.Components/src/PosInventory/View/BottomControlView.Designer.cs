namespace belbebex.wpos.App.Components.PosInventory.View
{
    partial class BottomControlView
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
            this.totalMoney = new MetroFramework.Controls.MetroLabel();
            this.totaoAmout = new MetroFramework.Controls.MetroLabel();
            this.des = new MetroFramework.Controls.MetroLabel();
            this.PageUp = new MetroFramework.Controls.MetroButton();
            this.PageDown = new MetroFramework.Controls.MetroButton();
            this.metroComboBox1 = new MetroFramework.Controls.MetroComboBox();
            this.SuspendLayout();
            // 
            // totalMoney
            // 
            this.totalMoney.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.totalMoney.FontSize = MetroFramework.MetroLabelSize.Px16;
            this.totalMoney.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.totalMoney.Location = new System.Drawing.Point(785, 10);
            this.totalMoney.Name = "totalMoney";
            this.totalMoney.Size = new System.Drawing.Size(236, 25);
            this.totalMoney.TabIndex = 5;
            this.totalMoney.Text = "金额总计：0";
            this.totalMoney.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.totalMoney.UseCustomBackColor = true;
            // 
            // totaoAmout
            // 
            this.totaoAmout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.totaoAmout.FontSize = MetroFramework.MetroLabelSize.Px16;
            this.totaoAmout.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.totaoAmout.Location = new System.Drawing.Point(536, 10);
            this.totaoAmout.Name = "totaoAmout";
            this.totaoAmout.Size = new System.Drawing.Size(243, 25);
            this.totaoAmout.TabIndex = 4;
            this.totaoAmout.Text = "数量总计：0";
            this.totaoAmout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.totaoAmout.UseCustomBackColor = true;
            // 
            // des
            // 
            this.des.FontSize = MetroFramework.MetroLabelSize.Px16;
            this.des.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.des.Location = new System.Drawing.Point(302, 10);
            this.des.Name = "des";
            this.des.Size = new System.Drawing.Size(216, 25);
            this.des.TabIndex = 3;
            this.des.Text = "当前第一页共一页";
            this.des.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.des.UseCustomBackColor = true;
            // 
            // PageUp
            // 
            this.PageUp.BackColor = System.Drawing.Color.White;
            this.PageUp.BackgroundImageDown = null;
            this.PageUp.BackgroundImageUp = null;
            this.PageUp.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.PageUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.PageUp.IsChecked = false;
            this.PageUp.Location = new System.Drawing.Point(193, 7);
            this.PageUp.Name = "PageUp";
            this.PageUp.Size = new System.Drawing.Size(90, 30);
            this.PageUp.TabIndex = 2;
            this.PageUp.Text = "下一页";
            this.PageUp.UseCustomBackColor = true;
            this.PageUp.UseCustomForeColor = true;
            this.PageUp.UseSelectable = true;
            // 
            // PageDown
            // 
            this.PageDown.BackColor = System.Drawing.Color.White;
            this.PageDown.BackgroundImageDown = null;
            this.PageDown.BackgroundImageUp = null;
            this.PageDown.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.PageDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.PageDown.IsChecked = false;
            this.PageDown.Location = new System.Drawing.Point(97, 7);
            this.PageDown.Name = "PageDown";
            this.PageDown.Size = new System.Drawing.Size(90, 30);
            this.PageDown.TabIndex = 1;
            this.PageDown.Text = "上一页";
            this.PageDown.UseCustomBackColor = true;
            this.PageDown.UseCustomForeColor = true;
            // 
            // metroComboBox1
            // 
            this.metroComboBox1.FormattingEnabled = true;
            this.metroComboBox1.ItemHeight = 24;
            this.metroComboBox1.Items.AddRange(new object[] {
            "5",
            "10",
            "20",
            "50",
            "100",
            "200"});
            this.metroComboBox1.Location = new System.Drawing.Point(15, 7);
            this.metroComboBox1.Name = "metroComboBox1";
            this.metroComboBox1.Size = new System.Drawing.Size(72, 30);
            this.metroComboBox1.TabIndex = 0;
            this.metroComboBox1.UseSelectable = true;
            // 
            // BottomControlView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.totalMoney);
            this.Controls.Add(this.totaoAmout);
            this.Controls.Add(this.des);
            this.Controls.Add(this.PageUp);
            this.Controls.Add(this.PageDown);
            this.Controls.Add(this.metroComboBox1);
            this.Name = "BottomControlView";
            this.Size = new System.Drawing.Size(1024, 45);
            this.ResumeLayout(false);

        }

        #endregion

        public MetroFramework.Controls.MetroComboBox metroComboBox1;
        public MetroFramework.Controls.MetroButton PageDown;
        public MetroFramework.Controls.MetroButton PageUp;
        public MetroFramework.Controls.MetroLabel des;
        public MetroFramework.Controls.MetroLabel totaoAmout;
        public MetroFramework.Controls.MetroLabel totalMoney;



    }
}
