namespace belbebex.wpos.App.Components.PosConfig.View
{
    partial class PrintContextConfig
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
            this.IsPrintMember = new MetroFramework.Controls.MetroCheckBox();
            this.IsFullMemo = new MetroFramework.Controls.MetroCheckBox();
            this.isShowPriceCBox = new MetroFramework.Controls.MetroCheckBox();
            this.IsPrintN = new MetroFramework.Controls.MetroCheckBox();
            this.flaverCBox = new MetroFramework.Controls.MetroCheckBox();
            this.IsPrintCode = new MetroFramework.Controls.MetroCheckBox();
            this.IsPrintHead = new MetroFramework.Controls.MetroCheckBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.orderNumCheckBox = new MetroFramework.Controls.MetroCheckBox();
            this.guideCheckBox = new MetroFramework.Controls.MetroCheckBox();
            this.SuspendLayout();
            // 
            // IsPrintMember
            // 
            this.IsPrintMember.AutoSize = true;
            this.IsPrintMember.FontSize = MetroFramework.MetroCheckBoxSize.Px18;
            this.IsPrintMember.ForeColor = System.Drawing.Color.DimGray;
            this.IsPrintMember.Location = new System.Drawing.Point(254, 119);
            this.IsPrintMember.Name = "IsPrintMember";
            this.IsPrintMember.Size = new System.Drawing.Size(98, 24);
            this.IsPrintMember.TabIndex = 62;
            this.IsPrintMember.Text = "会员信息";
            this.IsPrintMember.UseCustomForeColor = true;
            this.IsPrintMember.UseSelectable = true;
            // 
            // IsFullMemo
            // 
            this.IsFullMemo.AutoSize = true;
            this.IsFullMemo.FontSize = MetroFramework.MetroCheckBoxSize.Px18;
            this.IsFullMemo.ForeColor = System.Drawing.Color.DimGray;
            this.IsFullMemo.Location = new System.Drawing.Point(56, 149);
            this.IsFullMemo.Name = "IsFullMemo";
            this.IsFullMemo.Size = new System.Drawing.Size(98, 24);
            this.IsFullMemo.TabIndex = 61;
            this.IsFullMemo.Text = "整单备注";
            this.IsFullMemo.UseCustomForeColor = true;
            this.IsFullMemo.UseSelectable = true;
            // 
            // isShowPriceCBox
            // 
            this.isShowPriceCBox.AutoSize = true;
            this.isShowPriceCBox.FontSize = MetroFramework.MetroCheckBoxSize.Px18;
            this.isShowPriceCBox.ForeColor = System.Drawing.Color.DimGray;
            this.isShowPriceCBox.Location = new System.Drawing.Point(254, 89);
            this.isShowPriceCBox.Name = "isShowPriceCBox";
            this.isShowPriceCBox.Size = new System.Drawing.Size(62, 24);
            this.isShowPriceCBox.TabIndex = 60;
            this.isShowPriceCBox.Text = "价格";
            this.isShowPriceCBox.UseCustomForeColor = true;
            this.isShowPriceCBox.UseSelectable = true;
            this.isShowPriceCBox.Visible = false;
            // 
            // IsPrintN
            // 
            this.IsPrintN.AutoSize = true;
            this.IsPrintN.Enabled = false;
            this.IsPrintN.FontSize = MetroFramework.MetroCheckBoxSize.Px18;
            this.IsPrintN.ForeColor = System.Drawing.Color.DimGray;
            this.IsPrintN.Location = new System.Drawing.Point(56, 89);
            this.IsPrintN.Name = "IsPrintN";
            this.IsPrintN.Size = new System.Drawing.Size(134, 24);
            this.IsPrintN.TabIndex = 59;
            this.IsPrintN.Text = "数量换行打印";
            this.IsPrintN.UseCustomForeColor = true;
            this.IsPrintN.UseSelectable = true;
            // 
            // flaverCBox
            // 
            this.flaverCBox.AutoSize = true;
            this.flaverCBox.FontSize = MetroFramework.MetroCheckBoxSize.Px18;
            this.flaverCBox.ForeColor = System.Drawing.Color.DimGray;
            this.flaverCBox.Location = new System.Drawing.Point(254, 59);
            this.flaverCBox.Name = "flaverCBox";
            this.flaverCBox.Size = new System.Drawing.Size(98, 24);
            this.flaverCBox.TabIndex = 58;
            this.flaverCBox.Text = "打印口味";
            this.flaverCBox.UseCustomForeColor = true;
            this.flaverCBox.UseSelectable = true;
            // 
            // IsPrintCode
            // 
            this.IsPrintCode.AutoSize = true;
            this.IsPrintCode.FontSize = MetroFramework.MetroCheckBoxSize.Px18;
            this.IsPrintCode.ForeColor = System.Drawing.Color.DimGray;
            this.IsPrintCode.Location = new System.Drawing.Point(155, 59);
            this.IsPrintCode.Name = "IsPrintCode";
            this.IsPrintCode.Size = new System.Drawing.Size(80, 24);
            this.IsPrintCode.TabIndex = 54;
            this.IsPrintCode.Text = "账单号";
            this.IsPrintCode.UseCustomBackColor = true;
            this.IsPrintCode.UseCustomForeColor = true;
            this.IsPrintCode.UseSelectable = true;
            // 
            // IsPrintHead
            // 
            this.IsPrintHead.AutoSize = true;
            this.IsPrintHead.FontSize = MetroFramework.MetroCheckBoxSize.Px18;
            this.IsPrintHead.ForeColor = System.Drawing.Color.DimGray;
            this.IsPrintHead.Location = new System.Drawing.Point(56, 59);
            this.IsPrintHead.Name = "IsPrintHead";
            this.IsPrintHead.Size = new System.Drawing.Size(80, 24);
            this.IsPrintHead.TabIndex = 53;
            this.IsPrintHead.Text = "单据头";
            this.IsPrintHead.UseCustomForeColor = true;
            this.IsPrintHead.UseSelectable = true;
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
            this.metroLabel1.Text = "打印内容：";
            // 
            // orderNumCheckBox
            // 
            this.orderNumCheckBox.AutoSize = true;
            this.orderNumCheckBox.FontSize = MetroFramework.MetroCheckBoxSize.Px18;
            this.orderNumCheckBox.ForeColor = System.Drawing.Color.DimGray;
            this.orderNumCheckBox.Location = new System.Drawing.Point(155, 119);
            this.orderNumCheckBox.Name = "orderNumCheckBox";
            this.orderNumCheckBox.Size = new System.Drawing.Size(62, 24);
            this.orderNumCheckBox.TabIndex = 63;
            this.orderNumCheckBox.Text = "序号";
            this.orderNumCheckBox.UseCustomForeColor = true;
            this.orderNumCheckBox.UseSelectable = true;
            // 
            // guideCheckBox
            // 
            this.guideCheckBox.AutoSize = true;
            this.guideCheckBox.FontSize = MetroFramework.MetroCheckBoxSize.Px18;
            this.guideCheckBox.ForeColor = System.Drawing.Color.DimGray;
            this.guideCheckBox.Location = new System.Drawing.Point(56, 119);
            this.guideCheckBox.Name = "guideCheckBox";
            this.guideCheckBox.Size = new System.Drawing.Size(80, 24);
            this.guideCheckBox.TabIndex = 64;
            this.guideCheckBox.Text = "导购员";
            this.guideCheckBox.UseCustomForeColor = true;
            this.guideCheckBox.UseSelectable = true;
            // 
            // PrintContextConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.guideCheckBox);
            this.Controls.Add(this.orderNumCheckBox);
            this.Controls.Add(this.IsPrintMember);
            this.Controls.Add(this.IsFullMemo);
            this.Controls.Add(this.isShowPriceCBox);
            this.Controls.Add(this.IsPrintN);
            this.Controls.Add(this.flaverCBox);
            this.Controls.Add(this.IsPrintCode);
            this.Controls.Add(this.IsPrintHead);
            this.Controls.Add(this.metroLabel1);
            this.Name = "PrintContextConfig";
            this.Size = new System.Drawing.Size(412, 179);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel metroLabel1;
        public MetroFramework.Controls.MetroCheckBox IsPrintHead;
        public MetroFramework.Controls.MetroCheckBox IsPrintCode;
        public MetroFramework.Controls.MetroCheckBox flaverCBox;
        public MetroFramework.Controls.MetroCheckBox IsPrintN;
        public MetroFramework.Controls.MetroCheckBox isShowPriceCBox;
        public MetroFramework.Controls.MetroCheckBox IsFullMemo;
        public MetroFramework.Controls.MetroCheckBox IsPrintMember;
        public MetroFramework.Controls.MetroCheckBox orderNumCheckBox;
        public MetroFramework.Controls.MetroCheckBox guideCheckBox;
    }
}
