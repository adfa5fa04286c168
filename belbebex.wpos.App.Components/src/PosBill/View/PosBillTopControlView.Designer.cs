namespace belbebex.wpos.App.Components.PosBill.View
{
    partial class PosBillTopControlView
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
        
        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.endtime = new MetroFramework.Controls.MetroButton();
            this.starttime = new MetroFramework.Controls.MetroButton();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel5 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel4 = new MetroFramework.Controls.MetroPanel();
            this.btnSync = new MetroFramework.Controls.MetroButton();
            this.btnDetail = new MetroFramework.Controls.MetroButton();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.btnRefund = new MetroFramework.Controls.MetroButton();
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.btnRePrintChu = new MetroFramework.Controls.MetroButton();
            this.btnRePrint = new MetroFramework.Controls.MetroButton();
            this.btnSearch = new MetroFramework.Controls.MetroButton();
            this.labNum = new MetroFramework.Controls.MetroLabel();
            this.txtLookUp = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.panel1.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.metroLabel1);
            this.panel1.Controls.Add(this.endtime);
            this.panel1.Controls.Add(this.starttime);
            this.panel1.Location = new System.Drawing.Point(247, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(261, 42);
            this.panel1.TabIndex = 18;
            // 
            // metroLabel1
            // 
            this.metroLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Px12;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel1.Location = new System.Drawing.Point(102, 7);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(59, 28);
            this.metroLabel1.TabIndex = 16;
            this.metroLabel1.Text = "起止时间";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // endtime
            // 
            this.endtime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.endtime.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.endtime.BackgroundImageDown = null;
            this.endtime.BackgroundImageUp = null;
            this.endtime.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.endtime.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.endtime.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.endtime.ForeColor = System.Drawing.Color.White;
            this.endtime.IsChecked = false;
            this.endtime.IsShowBottomLine = false;
            this.endtime.Location = new System.Drawing.Point(160, 7);
            this.endtime.Name = "endtime";
            this.endtime.Size = new System.Drawing.Size(101, 28);
            this.endtime.TabIndex = 15;
            this.endtime.Tag = "1";
            this.endtime.Text = "2015-08-10";
            this.endtime.UseCustomBackColor = true;
            this.endtime.UseCustomForeColor = true;
            this.endtime.UseSelectable = true;
            // 
            // starttime
            // 
            this.starttime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.starttime.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.starttime.BackgroundImageDown = null;
            this.starttime.BackgroundImageUp = null;
            this.starttime.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.starttime.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.starttime.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.starttime.ForeColor = System.Drawing.Color.White;
            this.starttime.IsChecked = false;
            this.starttime.IsShowBottomLine = false;
            this.starttime.Location = new System.Drawing.Point(2, 7);
            this.starttime.Name = "starttime";
            this.starttime.Size = new System.Drawing.Size(101, 28);
            this.starttime.TabIndex = 14;
            this.starttime.Tag = "0";
            this.starttime.Text = "2015-08-09";
            this.starttime.UseCustomBackColor = true;
            this.starttime.UseCustomForeColor = true;
            this.starttime.UseSelectable = true;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroPanel1.Controls.Add(this.metroPanel5);
            this.metroPanel1.Controls.Add(this.metroPanel4);
            this.metroPanel1.Controls.Add(this.btnSync);
            this.metroPanel1.Controls.Add(this.btnDetail);
            this.metroPanel1.Controls.Add(this.metroPanel2);
            this.metroPanel1.Controls.Add(this.btnRefund);
            this.metroPanel1.Controls.Add(this.metroPanel3);
            this.metroPanel1.Controls.Add(this.btnRePrintChu);
            this.metroPanel1.Controls.Add(this.btnRePrint);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(581, 8);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(429, 39);
            this.metroPanel1.TabIndex = 7;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.UseCustomForeColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroPanel5
            // 
            this.metroPanel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroPanel5.HorizontalScrollbarBarColor = true;
            this.metroPanel5.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel5.HorizontalScrollbarSize = 10;
            this.metroPanel5.Location = new System.Drawing.Point(91, 0);
            this.metroPanel5.Name = "metroPanel5";
            this.metroPanel5.Size = new System.Drawing.Size(8, 39);
            this.metroPanel5.TabIndex = 17;
            this.metroPanel5.UseCustomBackColor = true;
            this.metroPanel5.UseCustomForeColor = true;
            this.metroPanel5.VerticalScrollbarBarColor = true;
            this.metroPanel5.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel5.VerticalScrollbarSize = 10;
            // 
            // metroPanel4
            // 
            this.metroPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroPanel4.HorizontalScrollbarBarColor = true;
            this.metroPanel4.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel4.HorizontalScrollbarSize = 10;
            this.metroPanel4.Location = new System.Drawing.Point(183, 0);
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Size = new System.Drawing.Size(8, 39);
            this.metroPanel4.TabIndex = 16;
            this.metroPanel4.UseCustomBackColor = true;
            this.metroPanel4.UseCustomForeColor = true;
            this.metroPanel4.VerticalScrollbarBarColor = true;
            this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel4.VerticalScrollbarSize = 10;
            // 
            // btnSync
            // 
            this.btnSync.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.btnSync.BackgroundImageDown = null;
            this.btnSync.BackgroundImageUp = null;
            this.btnSync.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnSync.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSync.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnSync.ForeColor = System.Drawing.Color.White;
            this.btnSync.IsChecked = false;
            this.btnSync.IsShowBottomLine = false;
            this.btnSync.Location = new System.Drawing.Point(6, 0);
            this.btnSync.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(90, 39);
            this.btnSync.TabIndex = 15;
            this.btnSync.Text = "同步上传";
            this.btnSync.UseCustomBackColor = true;
            this.btnSync.UseCustomForeColor = true;
            // 
            // btnDetail
            // 
            this.btnDetail.BackColor = System.Drawing.Color.FromArgb(163, 112, 225);
            this.btnDetail.BackgroundImageDown = null;
            this.btnDetail.BackgroundImageUp = null;
            this.btnDetail.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnDetail.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDetail.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnDetail.ForeColor = System.Drawing.Color.White;
            this.btnDetail.IsChecked = false;
            this.btnDetail.IsShowBottomLine = false;
            this.btnDetail.Location = new System.Drawing.Point(96, 0);
            this.btnDetail.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(91, 39);
            this.btnDetail.TabIndex = 14;
            this.btnDetail.Text = "查看详情";
            this.btnDetail.UseCustomBackColor = true;
            this.btnDetail.UseCustomForeColor = true;
            // 
            // metroPanel2
            // 
            this.metroPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(252, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(8, 39);
            this.metroPanel2.TabIndex = 13;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.UseCustomForeColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // btnRefund
            // 
            this.btnRefund.BackColor = System.Drawing.Color.FromArgb(67, 195, 235);
            this.btnRefund.BackgroundImageDown = null;
            this.btnRefund.BackgroundImageUp = null;
            this.btnRefund.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnRefund.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRefund.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnRefund.ForeColor = System.Drawing.Color.White;
            this.btnRefund.IsChecked = false;
            this.btnRefund.IsShowBottomLine = false;
            this.btnRefund.Location = new System.Drawing.Point(187, 0);
            this.btnRefund.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.Size = new System.Drawing.Size(70, 39);
            this.btnRefund.TabIndex = 3;
            this.btnRefund.Text = "退此单";
            this.btnRefund.UseCustomBackColor = true;
            this.btnRefund.UseCustomForeColor = true;
            this.btnRefund.UseSelectable = true;
            // 
            // metroPanel3
            // 
            this.metroPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(338, 1);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(8, 39);
            this.metroPanel3.TabIndex = 12;
            this.metroPanel3.UseCustomBackColor = true;
            this.metroPanel3.UseCustomForeColor = true;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // btnRePrintChu
            // 
            this.btnRePrintChu.BackColor = System.Drawing.Color.FromArgb(54, 183, 111);
            this.btnRePrintChu.BackgroundImageDown = null;
            this.btnRePrintChu.BackgroundImageUp = null;
            this.btnRePrintChu.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnRePrintChu.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRePrintChu.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnRePrintChu.ForeColor = System.Drawing.Color.White;
            this.btnRePrintChu.IsChecked = false;
            this.btnRePrintChu.IsShowBottomLine = false;
            this.btnRePrintChu.Location = new System.Drawing.Point(257, 0);
            this.btnRePrintChu.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.btnRePrintChu.Name = "btnRePrintChu";
            this.btnRePrintChu.Size = new System.Drawing.Size(86, 39);
            this.btnRePrintChu.TabIndex = 11;
            this.btnRePrintChu.Text = "厨打重打";
            this.btnRePrintChu.UseCustomBackColor = true;
            this.btnRePrintChu.UseCustomForeColor = true;
            this.btnRePrintChu.UseSelectable = true;
            // 
            // btnRePrint
            // 
            this.btnRePrint.BackColor = System.Drawing.Color.FromArgb(146, 208, 80);
            this.btnRePrint.BackgroundImageDown = null;
            this.btnRePrint.BackgroundImageUp = null;
            this.btnRePrint.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnRePrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRePrint.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnRePrint.ForeColor = System.Drawing.Color.White;
            this.btnRePrint.IsChecked = false;
            this.btnRePrint.IsShowBottomLine = false;
            this.btnRePrint.Location = new System.Drawing.Point(343, 0);
            this.btnRePrint.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.btnRePrint.Name = "btnRePrint";
            this.btnRePrint.Size = new System.Drawing.Size(86, 39);
            this.btnRePrint.TabIndex = 2;
            this.btnRePrint.Text = "重打单据";
            this.btnRePrint.UseCustomBackColor = true;
            this.btnRePrint.UseCustomForeColor = true;
            this.btnRePrint.UseSelectable = true;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.搜索1;
            this.btnSearch.BackgroundImageDown = global::belbebex.wpos.App.Components.Properties.Resources.搜索2;
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch.BackgroundImageUp = global::belbebex.wpos.App.Components.Properties.Resources.搜索1;
            this.btnSearch.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnSearch.IsChecked = false;
            this.btnSearch.IsShowBottomLine = false;
            this.btnSearch.Location = new System.Drawing.Point(508, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(39, 39);
            this.btnSearch.TabIndex = 5;
            // 
            // labNum
            // 
            this.labNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labNum.BackColor = System.Drawing.Color.Transparent;
            this.labNum.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labNum.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.labNum.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labNum.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.labNum.Location = new System.Drawing.Point(427, 8);
            this.labNum.Name = "labNum";
            this.labNum.Size = new System.Drawing.Size(155, 39);
            this.labNum.TabIndex = 4;
            this.labNum.Text = "共信息0条";
            this.labNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labNum.UseCustomBackColor = true;
            this.labNum.UseCustomForeColor = true;
            this.labNum.Visible = false;
            // 
            // txtLookUp
            // 
            this.txtLookUp.BackColor = System.Drawing.Color.White;
            this.txtLookUp.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txtLookUp.Lines = new string[0];
            this.txtLookUp.Location = new System.Drawing.Point(27, 10);
            this.txtLookUp.MaxLength = 32767;
            this.txtLookUp.Name = "txtLookUp";
            this.txtLookUp.PasswordChar = '\0';
            this.txtLookUp.PromptText = "输入账单号模糊查询";
            this.txtLookUp.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLookUp.SelectedText = "";
            this.txtLookUp.SelectionLength = 0;
            this.txtLookUp.SelectionStart = 0;
            this.txtLookUp.Size = new System.Drawing.Size(208, 29);
            this.txtLookUp.TabIndex = 0;
            this.txtLookUp.UseCustomBackColor = true;
            this.txtLookUp.UseSelectable = true;
            // 
            // PosBillTopControlView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.labNum);
            this.Controls.Add(this.txtLookUp);
            this.Name = "PosBillTopControlView";
            this.Size = new System.Drawing.Size(1024, 50);
            this.panel1.ResumeLayout(false);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public MetroFramework.Controls.MetroLabel labNum;
        public belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtLookUp;
        public MetroFramework.Controls.MetroButton btnSearch;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        public MetroFramework.Controls.MetroButton btnRePrint;
        public MetroFramework.Controls.MetroButton btnRefund;
        public MetroFramework.Controls.MetroButton btnRePrintChu;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        public MetroFramework.Controls.MetroButton btnDetail;
        public MetroFramework.Controls.MetroButton btnSync;
        public MetroFramework.Controls.MetroPanel metroPanel4;
        public MetroFramework.Controls.MetroPanel metroPanel5;
        private System.Windows.Forms.Panel panel1;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        public MetroFramework.Controls.MetroButton endtime;
        public MetroFramework.Controls.MetroButton starttime;

    }
}
