namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class ClsProdView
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
            this.pnlbigCls = new System.Windows.Forms.Panel();
            this.pBig = new System.Windows.Forms.Panel();
            this.pBody = new System.Windows.Forms.Panel();
            this.pnlSmallCls = new System.Windows.Forms.Panel();
            this.pSmall = new System.Windows.Forms.Panel();
            this.btnSmallD = new MetroFramework.Controls.MetroButton();
            this.btnSmallU = new MetroFramework.Controls.MetroButton();
            this.btnBigD = new MetroFramework.Controls.MetroButton();
            this.btnBigU = new MetroFramework.Controls.MetroButton();
            this.pnlbigCls.SuspendLayout();
            this.pnlSmallCls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlbigCls
            // 
            this.pnlbigCls.BackColor = System.Drawing.Color.White;
            this.pnlbigCls.Controls.Add(this.pBig);
            this.pnlbigCls.Controls.Add(this.btnBigD);
            this.pnlbigCls.Controls.Add(this.btnBigU);
            this.pnlbigCls.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlbigCls.Location = new System.Drawing.Point(0, 0);
            this.pnlbigCls.Name = "pnlbigCls";
            this.pnlbigCls.Size = new System.Drawing.Size(525, 44);
            this.pnlbigCls.TabIndex = 28;
            // 
            // pBig
            // 
            this.pBig.BackColor = System.Drawing.Color.White;
            this.pBig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBig.Location = new System.Drawing.Point(52, 0);
            this.pBig.Name = "pBig";
            this.pBig.Size = new System.Drawing.Size(421, 52);
            this.pBig.TabIndex = 26;
            // 
            // pBody
            // 
            this.pBody.BackColor = System.Drawing.Color.White;
            this.pBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBody.Location = new System.Drawing.Point(0, 103);
            this.pBody.Name = "pBody";
            this.pBody.Size = new System.Drawing.Size(525, 375);
            this.pBody.TabIndex = 30;
            // 
            // pnlSmallCls
            // 
            this.pnlSmallCls.BackColor = System.Drawing.Color.FromArgb(233, 233, 233);
            this.pnlSmallCls.Controls.Add(this.pSmall);
            this.pnlSmallCls.Controls.Add(this.btnSmallD);
            this.pnlSmallCls.Controls.Add(this.btnSmallU);
            this.pnlSmallCls.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSmallCls.Location = new System.Drawing.Point(0, 52);
            this.pnlSmallCls.Name = "pnlSmallCls";
            this.pnlSmallCls.Size = new System.Drawing.Size(525, 43);
            this.pnlSmallCls.TabIndex = 31;
            // 
            // pSmall
            // 
            this.pSmall.BackColor = System.Drawing.Color.White;
            this.pSmall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pSmall.Location = new System.Drawing.Point(52, 0);
            this.pSmall.Name = "pSmall";
            this.pSmall.Size = new System.Drawing.Size(421, 51);
            this.pSmall.TabIndex = 27;
            // 
            // btnSmallD
            // 
            this.btnSmallD.BackColor = System.Drawing.Color.White;
            this.btnSmallD.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.右滑剪头normal;
            this.btnSmallD.BackgroundImageDown = global::belbebex.wpos.App.Components.Properties.Resources.右滑剪头down;
            this.btnSmallD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSmallD.BackgroundImageUp = global::belbebex.wpos.App.Components.Properties.Resources.右滑剪头normal;
            this.btnSmallD.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnSmallD.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSmallD.IsChecked = false;
            this.btnSmallD.IsShowBottomLine = false;
            this.btnSmallD.Location = new System.Drawing.Point(473, 0);
            this.btnSmallD.Name = "btnSmallD";
            this.btnSmallD.Size = new System.Drawing.Size(52, 51);
            this.btnSmallD.TabIndex = 29;
            // 
            // btnSmallU
            // 
            this.btnSmallU.BackColor = System.Drawing.Color.White;
            this.btnSmallU.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.左滑剪头normal;
            this.btnSmallU.BackgroundImageDown = global::belbebex.wpos.App.Components.Properties.Resources.左滑剪头down;
            this.btnSmallU.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSmallU.BackgroundImageUp = global::belbebex.wpos.App.Components.Properties.Resources.左滑剪头normal;
            this.btnSmallU.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnSmallU.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSmallU.IsChecked = false;
            this.btnSmallU.IsShowBottomLine = false;
            this.btnSmallU.Location = new System.Drawing.Point(0, 0);
            this.btnSmallU.Name = "btnSmallU";
            this.btnSmallU.Size = new System.Drawing.Size(52, 51);
            this.btnSmallU.TabIndex = 28;
            // 
            // btnBigD
            // 
            this.btnBigD.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.右滑剪头normal;
            this.btnBigD.BackgroundImageDown = global::belbebex.wpos.App.Components.Properties.Resources.右滑剪头down;
            this.btnBigD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBigD.BackgroundImageUp = global::belbebex.wpos.App.Components.Properties.Resources.右滑剪头normal;
            this.btnBigD.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnBigD.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnBigD.IsChecked = false;
            this.btnBigD.IsShowBottomLine = false;
            this.btnBigD.Location = new System.Drawing.Point(473, 0);
            this.btnBigD.Name = "btnBigD";
            this.btnBigD.Size = new System.Drawing.Size(52, 52);
            this.btnBigD.TabIndex = 28;
            // 
            // btnBigU
            // 
            this.btnBigU.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.左滑剪头normal;
            this.btnBigU.BackgroundImageDown = global::belbebex.wpos.App.Components.Properties.Resources.左滑剪头down;
            this.btnBigU.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBigU.BackgroundImageUp = global::belbebex.wpos.App.Components.Properties.Resources.左滑剪头normal;
            this.btnBigU.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnBigU.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBigU.IsChecked = false;
            this.btnBigU.IsShowBottomLine = false;
            this.btnBigU.Location = new System.Drawing.Point(0, 0);
            this.btnBigU.Name = "btnBigU";
            this.btnBigU.Size = new System.Drawing.Size(52, 52);
            this.btnBigU.TabIndex = 27;
            // 
            // ClsProdView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pBody);
            this.Controls.Add(this.pnlSmallCls);
            this.Controls.Add(this.pnlbigCls);
            this.Name = "ClsProdView";
            this.Size = new System.Drawing.Size(525, 478);
            this.pnlbigCls.ResumeLayout(false);
            this.pnlSmallCls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlbigCls;
        public System.Windows.Forms.Panel pBig;
        public System.Windows.Forms.Panel pBody;
        public System.Windows.Forms.Panel pSmall;
        public MetroFramework.Controls.MetroButton btnSmallU;
        public MetroFramework.Controls.MetroButton btnBigU;
        public MetroFramework.Controls.MetroButton btnBigD;
        public MetroFramework.Controls.MetroButton btnSmallD;
        public System.Windows.Forms.Panel pnlSmallCls;
    }
}
