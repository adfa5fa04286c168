namespace belbebex.wpos.App.POS.PosTableView
{
    partial class TableMain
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.pBody = new MetroFramework.Controls.MetroPanel();
            this.labUpdateText = new MetroFramework.Controls.MetroLabel();
            this.mychangeStr = new belbebex.wpos.App.Components.PosTrade.View.ChangeStr();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.metroBtnCreateVip = new MetroFramework.Controls.MetroButton();
            this.btnOpenCash = new MetroFramework.Controls.MetroButton();
            this.btnReshi = new MetroFramework.Controls.MetroButton();
            this.btnVipChoose = new MetroFramework.Controls.MetroButton();
            this.btnTableNotOpen = new MetroFramework.Controls.MetroButton();
            this.btnTableOpen = new MetroFramework.Controls.MetroButton();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel4 = new MetroFramework.Controls.MetroPanel();
            this.pBig = new System.Windows.Forms.Panel();
            this.btnBigD = new MetroFramework.Controls.MetroButton();
            this.btnBigU = new MetroFramework.Controls.MetroButton();
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.iniDiancai = new MetroFramework.Controls.MetroButton();
            this.btnWaiMai = new MetroFramework.Controls.MetroButton();
            this.pBody.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.metroPanel4.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 33000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 10;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 2000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // pBody
            // 
            this.pBody.AutoScroll = true;
            this.pBody.Controls.Add(this.labUpdateText);
            this.pBody.Controls.Add(this.mychangeStr);
            this.pBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBody.HorizontalScrollbar = true;
            this.pBody.HorizontalScrollbarBarColor = true;
            this.pBody.HorizontalScrollbarHighlightOnWheel = true;
            this.pBody.HorizontalScrollbarSize = 10;
            this.pBody.Location = new System.Drawing.Point(0, 52);
            this.pBody.Name = "pBody";
            this.pBody.Size = new System.Drawing.Size(1018, 664);
            this.pBody.TabIndex = 1;
            this.pBody.VerticalScrollbar = true;
            this.pBody.VerticalScrollbarBarColor = true;
            this.pBody.VerticalScrollbarHighlightOnWheel = false;
            this.pBody.VerticalScrollbarSize = 10;
            // 
            // labUpdateText
            // 
            this.labUpdateText.BackColor = System.Drawing.Color.Transparent;
            this.labUpdateText.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labUpdateText.FontSize = MetroFramework.MetroLabelSize.ExtraTall;
            this.labUpdateText.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labUpdateText.ForeColor = System.Drawing.Color.White;
            this.labUpdateText.Location = new System.Drawing.Point(3, 12);
            this.labUpdateText.Name = "labUpdateText";
            this.labUpdateText.Size = new System.Drawing.Size(282, 79);
            this.labUpdateText.TabIndex = 13;
            this.labUpdateText.Tag = " ";
            this.labUpdateText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labUpdateText.UseCustomBackColor = true;
            this.labUpdateText.UseCustomForeColor = true;
            this.labUpdateText.Visible = false;
            this.labUpdateText.WrapToLine = true;
            // 
            // mychangeStr
            // 
            this.mychangeStr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mychangeStr.Location = new System.Drawing.Point(651, 381);
            this.mychangeStr.Name = "mychangeStr";
            this.mychangeStr.Size = new System.Drawing.Size(350, 268);
            this.mychangeStr.TabIndex = 10;
            this.mychangeStr.Visible = false;
            // 
            // metroPanel2
            // 
            this.metroPanel2.Controls.Add(this.metroBtnCreateVip);
            this.metroPanel2.Controls.Add(this.btnOpenCash);
            this.metroPanel2.Controls.Add(this.btnReshi);
            this.metroPanel2.Controls.Add(this.btnVipChoose);
            this.metroPanel2.Controls.Add(this.btnTableNotOpen);
            this.metroPanel2.Controls.Add(this.btnTableOpen);
            this.metroPanel2.Controls.Add(this.metroButton1);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(0, 716);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(1018, 46);
            this.metroPanel2.TabIndex = 2;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // metroBtnCreateVip
            // 
            this.metroBtnCreateVip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroBtnCreateVip.BackColor = System.Drawing.Color.White;
            this.metroBtnCreateVip.BackgroundImageDown = null;
            this.metroBtnCreateVip.BackgroundImageUp = null;
            this.metroBtnCreateVip.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnCreateVip.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnCreateVip.ForeColor = System.Drawing.Color.Black;
            this.metroBtnCreateVip.IsChecked = false;
            this.metroBtnCreateVip.IsShowBottomLine = false;
            this.metroBtnCreateVip.Location = new System.Drawing.Point(587, 8);
            this.metroBtnCreateVip.Name = "metroBtnCreateVip";
            this.metroBtnCreateVip.Size = new System.Drawing.Size(100, 32);
            this.metroBtnCreateVip.TabIndex = 9;
            this.metroBtnCreateVip.Text = "新增会员";
            this.metroBtnCreateVip.UseCustomForeColor = true;
            this.metroBtnCreateVip.UseSelectable = true;
            this.metroBtnCreateVip.Click += new System.EventHandler(this.metroBtnCreateVip_Click);
            // 
            // btnOpenCash
            // 
            this.btnOpenCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenCash.BackColor = System.Drawing.Color.White;
            this.btnOpenCash.BackgroundImageDown = null;
            this.btnOpenCash.BackgroundImageUp = null;
            this.btnOpenCash.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOpenCash.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnOpenCash.ForeColor = System.Drawing.Color.Black;
            this.btnOpenCash.IsChecked = false;
            this.btnOpenCash.IsShowBottomLine = false;
            this.btnOpenCash.Location = new System.Drawing.Point(693, 8);
            this.btnOpenCash.Name = "btnOpenCash";
            this.btnOpenCash.Size = new System.Drawing.Size(100, 32);
            this.btnOpenCash.TabIndex = 8;
            this.btnOpenCash.Text = "开钱箱";
            this.btnOpenCash.UseCustomForeColor = true;
            this.btnOpenCash.Click += new System.EventHandler(this.btnOpenCash_Click);
            // 
            // btnReshi
            // 
            this.btnReshi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReshi.BackColor = System.Drawing.Color.White;
            this.btnReshi.BackgroundImageDown = null;
            this.btnReshi.BackgroundImageUp = null;
            this.btnReshi.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnReshi.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnReshi.ForeColor = System.Drawing.Color.Black;
            this.btnReshi.IsChecked = false;
            this.btnReshi.IsShowBottomLine = false;
            this.btnReshi.Location = new System.Drawing.Point(905, 8);
            this.btnReshi.Name = "btnReshi";
            this.btnReshi.Size = new System.Drawing.Size(100, 32);
            this.btnReshi.TabIndex = 7;
            this.btnReshi.Text = "数据更新";
            this.btnReshi.UseCustomForeColor = true;
            this.btnReshi.Click += new System.EventHandler(this.btnReshi_Click);
            // 
            // btnVipChoose
            // 
            this.btnVipChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVipChoose.BackColor = System.Drawing.Color.White;
            this.btnVipChoose.BackgroundImageDown = null;
            this.btnVipChoose.BackgroundImageUp = null;
            this.btnVipChoose.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnVipChoose.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnVipChoose.ForeColor = System.Drawing.Color.Black;
            this.btnVipChoose.IsChecked = false;
            this.btnVipChoose.IsShowBottomLine = false;
            this.btnVipChoose.Location = new System.Drawing.Point(799, 8);
            this.btnVipChoose.Name = "btnVipChoose";
            this.btnVipChoose.Size = new System.Drawing.Size(100, 32);
            this.btnVipChoose.TabIndex = 6;
            this.btnVipChoose.Text = "授权";
            this.btnVipChoose.UseCustomForeColor = true;
            this.btnVipChoose.Click += new System.EventHandler(this.btnVipChoose_Click);
            // 
            // btnTableNotOpen
            // 
            this.btnTableNotOpen.BackColor = System.Drawing.Color.White;
            this.btnTableNotOpen.BackgroundImageDown = null;
            this.btnTableNotOpen.BackgroundImageUp = null;
            this.btnTableNotOpen.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnTableNotOpen.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnTableNotOpen.ForeColor = System.Drawing.Color.Black;
            this.btnTableNotOpen.IsChecked = false;
            this.btnTableNotOpen.IsShowBottomLine = false;
            this.btnTableNotOpen.Location = new System.Drawing.Point(304, 8);
            this.btnTableNotOpen.Name = "btnTableNotOpen";
            this.btnTableNotOpen.Size = new System.Drawing.Size(154, 32);
            this.btnTableNotOpen.TabIndex = 5;
            this.btnTableNotOpen.Text = "未开台：0";
            this.btnTableNotOpen.UseCustomForeColor = true;
            this.btnTableNotOpen.Click += new System.EventHandler(this.btnTableNotOpen_Click);
            // 
            // btnTableOpen
            // 
            this.btnTableOpen.BackColor = System.Drawing.Color.White;
            this.btnTableOpen.BackgroundImageDown = null;
            this.btnTableOpen.BackgroundImageUp = null;
            this.btnTableOpen.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnTableOpen.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnTableOpen.ForeColor = System.Drawing.Color.Black;
            this.btnTableOpen.IsChecked = false;
            this.btnTableOpen.IsShowBottomLine = false;
            this.btnTableOpen.Location = new System.Drawing.Point(144, 8);
            this.btnTableOpen.Name = "btnTableOpen";
            this.btnTableOpen.Size = new System.Drawing.Size(154, 32);
            this.btnTableOpen.TabIndex = 4;
            this.btnTableOpen.Text = "已开台：0";
            this.btnTableOpen.UseCustomForeColor = true;
            this.btnTableOpen.Click += new System.EventHandler(this.btnTableOpen_Click);
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.Color.White;
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroButton1.IsChecked = false;
            this.metroButton1.IsShowBottomLine = false;
            this.metroButton1.Location = new System.Drawing.Point(13, 8);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(96, 32);
            this.metroButton1.TabIndex = 3;
            this.metroButton1.Text = "全部区域";
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.metroPanel4);
            this.metroPanel1.Controls.Add(this.metroPanel3);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(1018, 52);
            this.metroPanel1.TabIndex = 0;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroPanel4
            // 
            this.metroPanel4.Controls.Add(this.pBig);
            this.metroPanel4.Controls.Add(this.btnBigD);
            this.metroPanel4.Controls.Add(this.btnBigU);
            this.metroPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel4.HorizontalScrollbarBarColor = true;
            this.metroPanel4.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel4.HorizontalScrollbarSize = 10;
            this.metroPanel4.Location = new System.Drawing.Point(0, 0);
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Size = new System.Drawing.Size(843, 52);
            this.metroPanel4.TabIndex = 3;
            this.metroPanel4.VerticalScrollbarBarColor = true;
            this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel4.VerticalScrollbarSize = 10;
            // 
            // pBig
            // 
            this.pBig.BackColor = System.Drawing.SystemColors.Control;
            this.pBig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBig.Location = new System.Drawing.Point(52, 0);
            this.pBig.Name = "pBig";
            this.pBig.Size = new System.Drawing.Size(739, 52);
            this.pBig.TabIndex = 29;
            // 
            // btnBigD
            // 
            this.btnBigD.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.右滑剪头normal;
            this.btnBigD.BackgroundImageDown = global::belbebex.wpos.App.POS.Properties.Resources.右滑剪头down;
            this.btnBigD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBigD.BackgroundImageUp = global::belbebex.wpos.App.POS.Properties.Resources.右滑剪头normal;
            this.btnBigD.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnBigD.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnBigD.IsChecked = false;
            this.btnBigD.IsShowBottomLine = false;
            this.btnBigD.Location = new System.Drawing.Point(791, 0);
            this.btnBigD.Name = "btnBigD";
            this.btnBigD.Size = new System.Drawing.Size(52, 52);
            this.btnBigD.TabIndex = 31;
            this.btnBigD.Click += new System.EventHandler(this.btnBigD_Click);
            // 
            // btnBigU
            // 
            this.btnBigU.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.左滑剪头normal;
            this.btnBigU.BackgroundImageDown = global::belbebex.wpos.App.POS.Properties.Resources.左滑剪头down;
            this.btnBigU.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBigU.BackgroundImageUp = global::belbebex.wpos.App.POS.Properties.Resources.左滑剪头normal;
            this.btnBigU.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnBigU.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBigU.IsChecked = false;
            this.btnBigU.IsShowBottomLine = false;
            this.btnBigU.Location = new System.Drawing.Point(0, 0);
            this.btnBigU.Name = "btnBigU";
            this.btnBigU.Size = new System.Drawing.Size(52, 52);
            this.btnBigU.TabIndex = 30;
            this.btnBigU.Click += new System.EventHandler(this.btnBigU_Click);
            // 
            // metroPanel3
            // 
            this.metroPanel3.Controls.Add(this.iniDiancai);
            this.metroPanel3.Controls.Add(this.btnWaiMai);
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(843, 0);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(175, 52);
            this.metroPanel3.TabIndex = 2;
            this.metroPanel3.UseCustomBackColor = true;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // iniDiancai
            // 
            this.iniDiancai.BackColor = System.Drawing.Color.White;
            this.iniDiancai.BackgroundImageDown = null;
            this.iniDiancai.BackgroundImageUp = null;
            this.iniDiancai.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.iniDiancai.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.iniDiancai.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.iniDiancai.IsChecked = false;
            this.iniDiancai.IsShowBottomLine = false;
            this.iniDiancai.Location = new System.Drawing.Point(167, 10);
            this.iniDiancai.Name = "iniDiancai";
            this.iniDiancai.Size = new System.Drawing.Size(141, 32);
            this.iniDiancai.TabIndex = 2;
            this.iniDiancai.Text = "初始化点菜宝";
            this.iniDiancai.UseCustomBackColor = true;
            this.iniDiancai.UseCustomForeColor = true;
            this.iniDiancai.UseSelectable = true;
            this.iniDiancai.Visible = false;
            // 
            // btnWaiMai
            // 
            this.btnWaiMai.BackColor = System.Drawing.Color.White;
            this.btnWaiMai.BackgroundImageDown = null;
            this.btnWaiMai.BackgroundImageUp = null;
            this.btnWaiMai.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnWaiMai.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnWaiMai.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnWaiMai.IsChecked = false;
            this.btnWaiMai.IsShowBottomLine = false;
            this.btnWaiMai.Location = new System.Drawing.Point(30, 10);
            this.btnWaiMai.Name = "btnWaiMai";
            this.btnWaiMai.Size = new System.Drawing.Size(96, 32);
            this.btnWaiMai.TabIndex = 2;
            this.btnWaiMai.Text = "外卖";
            this.btnWaiMai.UseCustomBackColor = true;
            this.btnWaiMai.UseCustomForeColor = true;
            this.btnWaiMai.UseSelectable = true;
            // 
            // TableMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pBody);
            this.Controls.Add(this.metroPanel2);
            this.Controls.Add(this.metroPanel1);
            this.Name = "TableMain";
            this.Size = new System.Drawing.Size(1018, 762);
            this.pBody.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel4.ResumeLayout(false);
            this.metroPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroPanel pBody;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        private MetroFramework.Controls.MetroButton btnWaiMai;
        private MetroFramework.Controls.MetroPanel metroPanel4;
        public System.Windows.Forms.Panel pBig;
        public MetroFramework.Controls.MetroButton btnBigD;
        public MetroFramework.Controls.MetroButton btnBigU;
        private System.Windows.Forms.Timer timer1;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        private MetroFramework.Controls.MetroButton btnTableNotOpen;
        private MetroFramework.Controls.MetroButton btnTableOpen;
        private MetroFramework.Controls.MetroButton metroButton1;
        private System.Windows.Forms.Timer timer2;
        private belbebex.wpos.App.Components.PosTrade.View.ChangeStr mychangeStr;
        private MetroFramework.Controls.MetroButton btnOpenCash;
        private MetroFramework.Controls.MetroButton btnReshi;
        private MetroFramework.Controls.MetroButton btnVipChoose;
        private MetroFramework.Controls.MetroLabel labUpdateText;
        private System.Windows.Forms.Timer timer3;
        private MetroFramework.Controls.MetroButton metroBtnCreateVip;
        private MetroFramework.Controls.MetroButton iniDiancai;
    }
}
