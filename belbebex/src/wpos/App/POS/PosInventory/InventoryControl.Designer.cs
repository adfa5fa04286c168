namespace belbebex.wpos.App.POS.PosInventory
{
    partial class InventoryControl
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
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlPos = new MetroFramework.Controls.MetroPanel();
            this.pnlClient = new MetroFramework.Controls.MetroPanel();
            this.pnlRight = new MetroFramework.Controls.MetroPanel();
            this.keyCodeSaleView1 = new belbebex.wpos.App.Components.PosTrade.View.KeyCodeSaleView();
            this.myclsProdView = new belbebex.wpos.App.Components.PosTrade.View.ClsProdView();
            this.pnlLeft = new MetroFramework.Controls.MetroPanel();
            this.myretailListProdView = new belbebex.wpos.App.Components.PosInventory.View.RetailListProdViewForInventory();
            this.bottomControllView1 = new belbebex.wpos.App.Components.PosTrade.View.BottomControllView();
            this.pnlSaleInfo = new MetroFramework.Controls.MetroPanel();
            this.btnVip = new MetroFramework.Controls.MetroButton();
            this.pnlPos.SuspendLayout();
            this.pnlClient.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlSaleInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pnlPos
            // 
            this.pnlPos.Controls.Add(this.pnlClient);
            this.pnlPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPos.HorizontalScrollbarBarColor = true;
            this.pnlPos.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlPos.HorizontalScrollbarSize = 10;
            this.pnlPos.Location = new System.Drawing.Point(0, 0);
            this.pnlPos.Name = "pnlPos";
            this.pnlPos.Size = new System.Drawing.Size(1018, 762);
            this.pnlPos.TabIndex = 10;
            this.pnlPos.VerticalScrollbarBarColor = true;
            this.pnlPos.VerticalScrollbarHighlightOnWheel = false;
            this.pnlPos.VerticalScrollbarSize = 10;
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.pnlRight);
            this.pnlClient.Controls.Add(this.pnlLeft);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.HorizontalScrollbarBarColor = true;
            this.pnlClient.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlClient.HorizontalScrollbarSize = 10;
            this.pnlClient.Location = new System.Drawing.Point(0, 0);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Size = new System.Drawing.Size(1018, 762);
            this.pnlClient.TabIndex = 11;
            this.pnlClient.VerticalScrollbarBarColor = true;
            this.pnlClient.VerticalScrollbarHighlightOnWheel = false;
            this.pnlClient.VerticalScrollbarSize = 10;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.keyCodeSaleView1);
            this.pnlRight.Controls.Add(this.myclsProdView);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.HorizontalScrollbarBarColor = true;
            this.pnlRight.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlRight.HorizontalScrollbarSize = 10;
            this.pnlRight.Location = new System.Drawing.Point(323, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(695, 762);
            this.pnlRight.TabIndex = 3;
            this.pnlRight.VerticalScrollbarBarColor = true;
            this.pnlRight.VerticalScrollbarHighlightOnWheel = false;
            this.pnlRight.VerticalScrollbarSize = 10;
            // 
            // keyCodeSaleView1
            // 
            this.keyCodeSaleView1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.keyCodeSaleView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.keyCodeSaleView1.Location = new System.Drawing.Point(358, 482);
            this.keyCodeSaleView1.Name = "keyCodeSaleView1";
            this.keyCodeSaleView1.Size = new System.Drawing.Size(334, 280);
            this.keyCodeSaleView1.TabIndex = 1;
            // 
            // myclsProdView
            // 
            this.myclsProdView.BackColor = System.Drawing.Color.White;
            this.myclsProdView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myclsProdView.Location = new System.Drawing.Point(0, 0);
            this.myclsProdView.Name = "myclsProdView";
            this.myclsProdView.Size = new System.Drawing.Size(695, 762);
            this.myclsProdView.TabIndex = 0;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.Silver;
            this.pnlLeft.Controls.Add(this.myretailListProdView);
            this.pnlLeft.Controls.Add(this.bottomControllView1);
            this.pnlLeft.Controls.Add(this.pnlSaleInfo);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.HorizontalScrollbarBarColor = true;
            this.pnlLeft.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlLeft.HorizontalScrollbarSize = 10;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(323, 762);
            this.pnlLeft.TabIndex = 2;
            this.pnlLeft.UseCustomBackColor = true;
            this.pnlLeft.VerticalScrollbarBarColor = true;
            this.pnlLeft.VerticalScrollbarHighlightOnWheel = false;
            this.pnlLeft.VerticalScrollbarSize = 10;
            // 
            // myretailListProdView
            // 
            this.myretailListProdView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.myretailListProdView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.myretailListProdView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myretailListProdView.Location = new System.Drawing.Point(0, 47);
            this.myretailListProdView.Name = "myretailListProdView";
            this.myretailListProdView.Size = new System.Drawing.Size(323, 597);
            this.myretailListProdView.TabIndex = 41;
            // 
            // bottomControllView1
            // 
            this.bottomControllView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.bottomControllView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomControllView1.Location = new System.Drawing.Point(0, 644);
            this.bottomControllView1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.bottomControllView1.Name = "bottomControllView1";
            this.bottomControllView1.Size = new System.Drawing.Size(323, 118);
            this.bottomControllView1.TabIndex = 43;
            // 
            // pnlSaleInfo
            // 
            this.pnlSaleInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.pnlSaleInfo.Controls.Add(this.btnVip);
            this.pnlSaleInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSaleInfo.HorizontalScrollbarBarColor = true;
            this.pnlSaleInfo.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlSaleInfo.HorizontalScrollbarSize = 10;
            this.pnlSaleInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlSaleInfo.Name = "pnlSaleInfo";
            this.pnlSaleInfo.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.pnlSaleInfo.Size = new System.Drawing.Size(323, 47);
            this.pnlSaleInfo.TabIndex = 44;
            this.pnlSaleInfo.UseCustomBackColor = true;
            this.pnlSaleInfo.VerticalScrollbarBarColor = true;
            this.pnlSaleInfo.VerticalScrollbarHighlightOnWheel = false;
            this.pnlSaleInfo.VerticalScrollbarSize = 10;
            // 
            // btnVip
            // 
            this.btnVip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(181)))), ((int)(((byte)(181)))));
            this.btnVip.BackgroundImageDown = null;
            this.btnVip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVip.BackgroundImageUp = null;
            this.btnVip.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnVip.FontWeight = MetroFramework.MetroButtonWeight.Bold;
            this.btnVip.ForeColor = System.Drawing.Color.White;
            this.btnVip.IsChecked = false;
            this.btnVip.Location = new System.Drawing.Point(23, 9);
            this.btnVip.Name = "btnVip";
            this.btnVip.Size = new System.Drawing.Size(103, 29);
            this.btnVip.TabIndex = 9;
            this.btnVip.Text = "采购进货";
            this.btnVip.UseCustomBackColor = true;
            this.btnVip.UseCustomForeColor = true;
            this.btnVip.UseSelectable = true;
            // 
            // InventoryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CausesValidation = false;
            this.Controls.Add(this.pnlPos);
            this.DoubleBuffered = true;
            this.Name = "InventoryControl";
            this.Size = new System.Drawing.Size(1018, 762);
            this.Load += new System.EventHandler(this.InventoryControl_Load);
            this.pnlPos.ResumeLayout(false);
            this.pnlClient.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlSaleInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public belbebex.wpos.App.Components.PosTrade.View.ClsProdView myclsProdView;
        public belbebex.wpos.App.Components.PosInventory.View.RetailListProdViewForInventory myretailListProdView;
        private belbebex.wpos.App.Components.PosTrade.View.BottomControllView bottomControllView1;
        private MetroFramework.Controls.MetroPanel pnlPos;
        private MetroFramework.Controls.MetroPanel pnlClient;
        private MetroFramework.Controls.MetroPanel pnlLeft;
        private MetroFramework.Controls.MetroPanel pnlRight;
        private MetroFramework.Controls.MetroPanel pnlSaleInfo;
        public belbebex.wpos.App.Components.PosTrade.View.KeyCodeSaleView keyCodeSaleView1;
        public MetroFramework.Controls.MetroButton btnVip;
        private System.Windows.Forms.Timer timer1;


    }
}
