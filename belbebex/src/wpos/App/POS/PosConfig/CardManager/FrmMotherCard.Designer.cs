namespace belbebex.wpos.App.POS.PosConfig.CardManager
{
    partial class FrmMotherCard
    {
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
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.btnConfirm = new MetroFramework.Controls.MetroButton();
            this.metroLblmsg = new MetroFramework.Controls.MetroLabel();
            this.metroStyleExtender1 = new MetroFramework.Components.MetroStyleExtender(this.components);
            this.metroTxt = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnCancel.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.IsChecked = false;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(276, 47);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.btnConfirm.BackgroundImageDown = null;
            this.btnConfirm.BackgroundImageUp = null;
            this.btnConfirm.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnConfirm.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnConfirm.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.IsChecked = false;
            this.btnConfirm.Location = new System.Drawing.Point(277, 0);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(276, 47);
            this.btnConfirm.TabIndex = 3;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseCustomBackColor = true;
            this.btnConfirm.UseCustomForeColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // metroLblmsg
            // 
            this.metroLblmsg.AutoSize = true;
            this.metroLblmsg.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLblmsg.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLblmsg.Location = new System.Drawing.Point(375, 130);
            this.metroLblmsg.Name = "metroLblmsg";
            this.metroLblmsg.Size = new System.Drawing.Size(112, 28);
            this.metroLblmsg.TabIndex = 9;
            this.metroLblmsg.Text = "请放上母卡";
            // 
            // metroTxt
            // 
            this.metroTxt.BackColor = System.Drawing.Color.White;
            this.metroTxt.IsShowBorder = true;
            this.metroTxt.Lines = new string[] {
        "metroTextBox1"};
            this.metroTxt.Location = new System.Drawing.Point(20, 122);
            this.metroTxt.MaxLength = 32767;
            this.metroTxt.Name = "metroTxt";
            this.metroTxt.PasswordChar = '\0';
            this.metroTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTxt.SelectedText = "";
            this.metroTxt.SelectionLength = 0;
            this.metroTxt.SelectionStart = 0;
            this.metroTxt.Size = new System.Drawing.Size(349, 44);
            this.metroTxt.TabIndex = 10;
            this.metroTxt.Text = "metroTextBox1";
            this.metroTxt.UseCustomBackColor = true;
            this.metroTxt.UseCustomForeColor = true;
            this.metroTxt.UseSelectable = true;
            this.metroTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.metroTxt_KeyDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::belbebex.wpos.App.POS.Properties.Resources.cardSequence;
            this.pictureBox1.Location = new System.Drawing.Point(20, 60);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(553, 51);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.btnCancel);
            this.metroPanel1.Controls.Add(this.btnConfirm);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 179);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(553, 47);
            this.metroPanel1.TabIndex = 12;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // FrmMotherCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(593, 246);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.metroLblmsg);
            this.Controls.Add(this.metroTxt);
            this.KeyPreview = true;
            this.Name = "FrmMotherCard";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "提示";
            this.TransparencyKey = System.Drawing.Color.Gray;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMotherCaed_FormClosing);
            this.Load += new System.EventHandler(this.FrmMotherCard_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMotherCard_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private string exponent;
        private string modulus;

        public bool _forceOpen = false;
        private int _status = 0;
        private string cardID = "";
        private System.Collections.Generic.List<System.Threading.Thread> _threads;
        private int scss = 60;
        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroButton btnConfirm;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroLabel metroLblmsg;
        private MetroFramework.Components.MetroStyleExtender metroStyleExtender1;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTxt;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;

    }
}
