namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class FrmBeizhucs
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.metroButton2 = new MetroFramework.Controls.MetroButton();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.metroPnlDsc = new MetroFramework.Controls.MetroPanel();
            this.txt = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.showSpecPnl = new MetroFramework.Controls.MetroPanel();
            this.metroPnlProm = new MetroFramework.Controls.MetroPanel();
            this.metroTbPromtionInfo = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroPanel2.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            this.metroPnlDsc.SuspendLayout();
            this.metroPnlProm.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel2
            // 
            this.metroPanel2.Controls.Add(this.metroButton2);
            this.metroPanel2.Controls.Add(this.metroButton1);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(20, 348);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(378, 37);
            this.metroPanel2.TabIndex = 1;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // metroButton2
            // 
            this.metroButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.metroButton2.BackgroundImageDown = null;
            this.metroButton2.BackgroundImageUp = null;
            this.metroButton2.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.metroButton2.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroButton2.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroButton2.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroButton2.IsChecked = false;
            this.metroButton2.IsShowBottomLine = false;
            this.metroButton2.Location = new System.Drawing.Point(0, 0);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(186, 37);
            this.metroButton2.TabIndex = 3;
            this.metroButton2.Text = "取消";
            this.metroButton2.UseCustomBackColor = true;
            this.metroButton2.UseCustomForeColor = true;
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.metroButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroButton1.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.IsChecked = false;
            this.metroButton1.IsShowBottomLine = false;
            this.metroButton1.Location = new System.Drawing.Point(192, 0);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(186, 37);
            this.metroButton1.TabIndex = 2;
            this.metroButton1.Text = "确定";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // metroPanel3
            // 
            this.metroPanel3.BackColor = System.Drawing.Color.White;
            this.metroPanel3.Controls.Add(this.metroPnlDsc);
            this.metroPanel3.Controls.Add(this.showSpecPnl);
            this.metroPanel3.Controls.Add(this.metroPnlProm);
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(20, 60);
            this.metroPanel3.Margin = new System.Windows.Forms.Padding(50);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.metroPanel3.Size = new System.Drawing.Size(378, 288);
            this.metroPanel3.TabIndex = 2;
            this.metroPanel3.UseCustomBackColor = true;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // metroPnlDsc
            // 
            this.metroPnlDsc.Controls.Add(this.txt);
            this.metroPnlDsc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPnlDsc.HorizontalScrollbarBarColor = true;
            this.metroPnlDsc.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlDsc.HorizontalScrollbarSize = 10;
            this.metroPnlDsc.Location = new System.Drawing.Point(0, 60);
            this.metroPnlDsc.Margin = new System.Windows.Forms.Padding(20);
            this.metroPnlDsc.Name = "metroPnlDsc";
            this.metroPnlDsc.Padding = new System.Windows.Forms.Padding(10);
            this.metroPnlDsc.Size = new System.Drawing.Size(378, 146);
            this.metroPnlDsc.TabIndex = 8;
            this.metroPnlDsc.VerticalScrollbarBarColor = true;
            this.metroPnlDsc.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlDsc.VerticalScrollbarSize = 10;
            // 
            // txt
            // 
            this.txt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.txt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txt.ForeColor = System.Drawing.Color.Black;
            this.txt.Lines = new string[0];
            this.txt.Location = new System.Drawing.Point(10, 10);
            this.txt.MaxLength = 32767;
            this.txt.Multiline = true;
            this.txt.Name = "txt";
            this.txt.PasswordChar = '\0';
            this.txt.PromptText = "备注";
            this.txt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt.SelectedText = "";
            this.txt.SelectionLength = 0;
            this.txt.SelectionStart = 0;
            this.txt.Size = new System.Drawing.Size(358, 126);
            this.txt.TabIndex = 4;
            this.txt.UseSelectable = true;
            this.txt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // showSpecPnl
            // 
            this.showSpecPnl.AutoScroll = true;
            this.showSpecPnl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.showSpecPnl.HorizontalScrollbar = true;
            this.showSpecPnl.HorizontalScrollbarBarColor = true;
            this.showSpecPnl.HorizontalScrollbarHighlightOnWheel = false;
            this.showSpecPnl.HorizontalScrollbarSize = 10;
            this.showSpecPnl.Location = new System.Drawing.Point(0, 206);
            this.showSpecPnl.Margin = new System.Windows.Forms.Padding(20, 20, 0, 20);
            this.showSpecPnl.Name = "showSpecPnl";
            this.showSpecPnl.Size = new System.Drawing.Size(378, 72);
            this.showSpecPnl.TabIndex = 7;
            this.showSpecPnl.VerticalScrollbar = true;
            this.showSpecPnl.VerticalScrollbarBarColor = true;
            this.showSpecPnl.VerticalScrollbarHighlightOnWheel = false;
            this.showSpecPnl.VerticalScrollbarSize = 10;
            // 
            // metroPnlProm
            // 
            this.metroPnlProm.Controls.Add(this.metroTbPromtionInfo);
            this.metroPnlProm.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPnlProm.HorizontalScrollbarBarColor = true;
            this.metroPnlProm.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlProm.HorizontalScrollbarSize = 10;
            this.metroPnlProm.Location = new System.Drawing.Point(0, 0);
            this.metroPnlProm.Margin = new System.Windows.Forms.Padding(20);
            this.metroPnlProm.Name = "metroPnlProm";
            this.metroPnlProm.Padding = new System.Windows.Forms.Padding(10);
            this.metroPnlProm.Size = new System.Drawing.Size(378, 60);
            this.metroPnlProm.TabIndex = 3;
            this.metroPnlProm.VerticalScrollbarBarColor = true;
            this.metroPnlProm.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlProm.VerticalScrollbarSize = 10;
            // 
            // metroTbPromtionInfo
            // 
            this.metroTbPromtionInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.metroTbPromtionInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTbPromtionInfo.Enabled = false;
            this.metroTbPromtionInfo.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.metroTbPromtionInfo.ForeColor = System.Drawing.Color.Black;
            this.metroTbPromtionInfo.Lines = new string[0];
            this.metroTbPromtionInfo.Location = new System.Drawing.Point(10, 10);
            this.metroTbPromtionInfo.MaxLength = 32767;
            this.metroTbPromtionInfo.Multiline = true;
            this.metroTbPromtionInfo.Name = "metroTbPromtionInfo";
            this.metroTbPromtionInfo.PasswordChar = '\0';
            this.metroTbPromtionInfo.PromptText = "促销信息";
            this.metroTbPromtionInfo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTbPromtionInfo.SelectedText = "";
            this.metroTbPromtionInfo.SelectionLength = 0;
            this.metroTbPromtionInfo.SelectionStart = 0;
            this.metroTbPromtionInfo.Size = new System.Drawing.Size(358, 40);
            this.metroTbPromtionInfo.TabIndex = 5;
            this.metroTbPromtionInfo.UseSelectable = true;
            // 
            // FrmBeizhucs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 405);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel3);
            this.Controls.Add(this.metroPanel2);
            this.KeyPreview = true;
            this.Name = "FrmBeizhucs";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "备注";
            this.Load += new System.EventHandler(this.FrmBeizhucs_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmBeizhucs_KeyDown);
            this.metroPanel2.ResumeLayout(false);
            this.metroPanel3.ResumeLayout(false);
            this.metroPnlDsc.ResumeLayout(false);
            this.metroPnlProm.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroPanel metroPanel2;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        private MetroFramework.Controls.MetroButton metroButton2;
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroPanel metroPnlProm;
        public belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTbPromtionInfo;
        private MetroFramework.Controls.MetroPanel metroPnlDsc;
        public belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txt;
        private MetroFramework.Controls.MetroPanel showSpecPnl;
    }
}
