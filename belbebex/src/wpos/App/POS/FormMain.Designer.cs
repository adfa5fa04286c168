using System.Threading;
using System.Windows.Forms;
using MetroFramework.Forms;
using Newtonsoft.Json;
using System.Security.Cryptography;
using belbebex.wpos.App.Components;
using MetroFramework.Controls;
using DbLinq.Linq;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.DAL;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Util;

namespace belbebex.wpos.App.POS {
    public partial class FormMain : UserControl {
        /// <summary>
        /// 
        /// !!! Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.pnlPos = new MetroFramework.Controls.MetroPanel();
            this.pnlClient = new MetroFramework.Controls.MetroPanel();
            this.pnlRight = new MetroFramework.Controls.MetroPanel();
            this.keyCodeSaleView1 = new belbebex.wpos.App.Components.PosTrade.View.KeyCodeSaleView();
            this.mychangeStr = new belbebex.wpos.App.Components.PosTrade.View.ChangeStr();
            this.myclsProdView = new belbebex.wpos.App.Components.PosTrade.View.ClsProdView();
            this.pnlLeft = new MetroFramework.Controls.MetroPanel();
            this.labUpdateText = new MetroFramework.Controls.MetroLabel();
            this.myretailListProdView = new belbebex.wpos.App.Components.PosTrade.View.RetailListProdView();
            this.bottomControllView1 = new belbebex.wpos.App.Components.PosTrade.View.BottomControllView();
            this.pnlSaleInfo = new MetroFramework.Controls.MetroPanel();
            this.btnVip = new MetroFramework.Controls.MetroButton();
            this.lblVip = new System.Windows.Forms.Label();
            this.btntangshi = new MetroFramework.Controls.MetroButton();
            this.btnwaimai = new MetroFramework.Controls.MetroButton();
            this.pnlPos.SuspendLayout();
            this.pnlClient.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlSaleInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 10;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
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
            this.pnlRight.Controls.Add(this.mychangeStr);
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
            // mychangeStr
            // 
            this.mychangeStr.Location = new System.Drawing.Point(6, 119);
            this.mychangeStr.Name = "mychangeStr";
            this.mychangeStr.Size = new System.Drawing.Size(350, 268);
            this.mychangeStr.TabIndex = 9;
            this.mychangeStr.Visible = false;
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
            this.pnlLeft.Controls.Add(this.labUpdateText);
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
            // labUpdateText
            // 
            this.labUpdateText.BackColor = System.Drawing.Color.Transparent;
            this.labUpdateText.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labUpdateText.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.labUpdateText.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.labUpdateText.ForeColor = System.Drawing.Color.White;
            this.labUpdateText.Location = new System.Drawing.Point(0, 50);
            this.labUpdateText.Name = "labUpdateText";
            this.labUpdateText.Size = new System.Drawing.Size(282, 79);
            this.labUpdateText.TabIndex = 12;
            this.labUpdateText.Tag = " ";
            this.labUpdateText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labUpdateText.UseCustomBackColor = true;
            this.labUpdateText.UseCustomForeColor = true;
            this.labUpdateText.Visible = false;
            this.labUpdateText.WrapToLine = true;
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
            this.pnlSaleInfo.Controls.Add(this.lblVip);
            this.pnlSaleInfo.Controls.Add(this.btntangshi);
            this.pnlSaleInfo.Controls.Add(this.btnwaimai);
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
            this.btnVip.BackColor = System.Drawing.Color.Transparent;
            this.btnVip.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.VipNormal;
            this.btnVip.BackgroundImageDown = null;
            this.btnVip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVip.BackgroundImageUp = null;
            this.btnVip.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnVip.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btnVip.ForeColor = System.Drawing.Color.White;
            this.btnVip.IsChecked = false;
            this.btnVip.Location = new System.Drawing.Point(24, 4);
            this.btnVip.Name = "btnVip";
            this.btnVip.Size = new System.Drawing.Size(146, 44);
            this.btnVip.TabIndex = 9;
            this.btnVip.Text = "        点击录入会员";
            this.btnVip.UseCustomBackColor = true;
            this.btnVip.UseCustomForeColor = true;
            this.btnVip.UseSelectable = true;
            this.btnVip.Click += new System.EventHandler(this.btnVip_Click);
            // 
            // lblVip
            // 
            this.lblVip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.lblVip.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblVip.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVip.Location = new System.Drawing.Point(0, 5);
            this.lblVip.Margin = new System.Windows.Forms.Padding(0);
            this.lblVip.Name = "lblVip";
            this.lblVip.Size = new System.Drawing.Size(206, 37);
            this.lblVip.TabIndex = 6;
            this.lblVip.Text = "张三  13000000000\r\n余额:123456.00 积分:12345";
            this.lblVip.Click += new System.EventHandler(this.btnVip_Click);
            // 
            // btntangshi
            // 
            this.btntangshi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.btntangshi.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.WaiMaiDown;
            this.btntangshi.BackgroundImageDown = null;
            this.btntangshi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btntangshi.BackgroundImageUp = null;
            this.btntangshi.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btntangshi.ForeColor = System.Drawing.Color.White;
            this.btntangshi.IsChecked = false;
            this.btntangshi.Location = new System.Drawing.Point(210, 11);
            this.btntangshi.Name = "btntangshi";
            this.btntangshi.Size = new System.Drawing.Size(49, 29);
            this.btntangshi.TabIndex = 8;
            this.btntangshi.Text = "堂食";
            this.btntangshi.UseCustomBackColor = true;
            this.btntangshi.UseCustomForeColor = true;
            this.btntangshi.UseSelectable = true;
            this.btntangshi.Click += new System.EventHandler(this.btntangshi_Click);
            // 
            // btnwaimai
            // 
            this.btnwaimai.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.btnwaimai.BackgroundImageDown = null;
            this.btnwaimai.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnwaimai.BackgroundImageUp = null;
            this.btnwaimai.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btnwaimai.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.btnwaimai.IsChecked = false;
            this.btnwaimai.Location = new System.Drawing.Point(265, 11);
            this.btnwaimai.Name = "btnwaimai";
            this.btnwaimai.Size = new System.Drawing.Size(49, 29);
            this.btnwaimai.TabIndex = 7;
            this.btnwaimai.Text = "外卖";
            this.btnwaimai.UseCustomBackColor = true;
            this.btnwaimai.UseCustomForeColor = true;
            this.btnwaimai.UseSelectable = true;
            this.btnwaimai.Click += new System.EventHandler(this.btnwaimai_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CausesValidation = false;
            this.Controls.Add(this.pnlPos);
            this.DoubleBuffered = true;
            this.Name = "FormMain";
            this.Size = new System.Drawing.Size(1018, 762);
            this.pnlPos.ResumeLayout(false);
            this.pnlClient.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlSaleInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
