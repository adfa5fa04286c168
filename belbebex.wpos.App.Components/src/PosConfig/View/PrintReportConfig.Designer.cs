namespace belbebex.wpos.App.Components.PosConfig.View
{
    partial class PrintReportConfig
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
            this.IsPrintDetail = new MetroFramework.Controls.MetroCheckBox();
            this.IsPrintJiaoBan = new MetroFramework.Controls.MetroCheckBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.IsPrintDetailOrderByClass = new MetroFramework.Controls.MetroCheckBox();
            this.SuspendLayout();
            // 
            // IsPrintDetail
            // 
            this.IsPrintDetail.AutoSize = true;
            this.IsPrintDetail.FontSize = MetroFramework.MetroCheckBoxSize.Px18;
            this.IsPrintDetail.ForeColor = System.Drawing.Color.DimGray;
            this.IsPrintDetail.Location = new System.Drawing.Point(243, 55);
            this.IsPrintDetail.Name = "IsPrintDetail";
            this.IsPrintDetail.Size = new System.Drawing.Size(134, 24);
            this.IsPrintDetail.TabIndex = 54;
            this.IsPrintDetail.Text = "对账明细报表";
            this.IsPrintDetail.UseCustomBackColor = true;
            this.IsPrintDetail.UseCustomForeColor = true;
            this.IsPrintDetail.UseSelectable = true;
            // 
            // IsPrintJiaoBan
            // 
            this.IsPrintJiaoBan.AutoSize = true;
            this.IsPrintJiaoBan.FontSize = MetroFramework.MetroCheckBoxSize.Px18;
            this.IsPrintJiaoBan.ForeColor = System.Drawing.Color.DimGray;
            this.IsPrintJiaoBan.Location = new System.Drawing.Point(54, 55);
            this.IsPrintJiaoBan.Name = "IsPrintJiaoBan";
            this.IsPrintJiaoBan.Size = new System.Drawing.Size(134, 24);
            this.IsPrintJiaoBan.TabIndex = 53;
            this.IsPrintJiaoBan.Text = "交班对账报表";
            this.IsPrintJiaoBan.UseCustomForeColor = true;
            this.IsPrintJiaoBan.UseSelectable = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(22, 20);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(190, 27);
            this.metroLabel1.TabIndex = 52;
            this.metroLabel1.Text = "打印报表：";
            // 
            // IsPrintDetailOrderByClass
            // 
            this.IsPrintDetailOrderByClass.AutoSize = true;
            this.IsPrintDetailOrderByClass.FontSize = MetroFramework.MetroCheckBoxSize.Px18;
            this.IsPrintDetailOrderByClass.ForeColor = System.Drawing.Color.DimGray;
            this.IsPrintDetailOrderByClass.Location = new System.Drawing.Point(54, 88);
            this.IsPrintDetailOrderByClass.Name = "IsPrintDetailOrderByClass";
            this.IsPrintDetailOrderByClass.Size = new System.Drawing.Size(242, 24);
            this.IsPrintDetailOrderByClass.TabIndex = 55;
            this.IsPrintDetailOrderByClass.Text = "对账明细表是否按分类打印";
            this.IsPrintDetailOrderByClass.UseCustomForeColor = true;
            this.IsPrintDetailOrderByClass.UseSelectable = true;
            // 
            // PrintReportConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.IsPrintDetailOrderByClass);
            this.Controls.Add(this.IsPrintDetail);
            this.Controls.Add(this.IsPrintJiaoBan);
            this.Controls.Add(this.metroLabel1);
            this.Name = "PrintReportConfig";
            this.Size = new System.Drawing.Size(412, 119);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel metroLabel1;
        public MetroFramework.Controls.MetroCheckBox IsPrintJiaoBan;
        public MetroFramework.Controls.MetroCheckBox IsPrintDetail;
        public MetroFramework.Controls.MetroCheckBox IsPrintDetailOrderByClass;
    }
}
