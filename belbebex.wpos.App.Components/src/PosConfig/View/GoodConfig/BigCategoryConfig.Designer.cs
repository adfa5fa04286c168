namespace belbebex.wpos.App.Components.PosConfig.View.GoodConfig
{
    partial class BigCategoryConfig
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
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroTb = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroBtnSave = new MetroFramework.Controls.MetroButton();
            this.metroBtnCancel = new MetroFramework.Controls.MetroButton();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(56, 113);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(100, 24);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "大类名称：";
            // 
            // metroTb
            // 
            this.metroTb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metroTb.IsShowBorder = true;
            this.metroTb.Lines = new string[0];
            this.metroTb.Location = new System.Drawing.Point(172, 107);
            this.metroTb.MaxLength = 32767;
            this.metroTb.Name = "metroTb";
            this.metroTb.PasswordChar = '\0';
            this.metroTb.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTb.SelectedText = "";
            this.metroTb.SelectionLength = 0;
            this.metroTb.SelectionStart = 0;
            this.metroTb.Size = new System.Drawing.Size(229, 36);
            this.metroTb.TabIndex = 1;
            this.metroTb.UseCustomBackColor = true;
            this.metroTb.UseSelectable = true;
            // 
            // metroBtnSave
            // 
            this.metroBtnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroBtnSave.BackgroundImageDown = null;
            this.metroBtnSave.BackgroundImageUp = null;
            this.metroBtnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroBtnSave.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnSave.ForeColor = System.Drawing.Color.White;
            this.metroBtnSave.IsChecked = false;
            this.metroBtnSave.Location = new System.Drawing.Point(225, 0);
            this.metroBtnSave.Name = "metroBtnSave";
            this.metroBtnSave.Size = new System.Drawing.Size(224, 40);
            this.metroBtnSave.TabIndex = 2;
            this.metroBtnSave.Text = "保存";
            this.metroBtnSave.UseCustomBackColor = true;
            this.metroBtnSave.UseCustomForeColor = true;
            this.metroBtnSave.UseSelectable = true;
            this.metroBtnSave.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // metroBtnCancel
            // 
            this.metroBtnCancel.BackgroundImageDown = null;
            this.metroBtnCancel.BackgroundImageUp = null;
            this.metroBtnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroBtnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnCancel.IsChecked = false;
            this.metroBtnCancel.Location = new System.Drawing.Point(0, 0);
            this.metroBtnCancel.Name = "metroBtnCancel";
            this.metroBtnCancel.Size = new System.Drawing.Size(224, 40);
            this.metroBtnCancel.TabIndex = 3;
            this.metroBtnCancel.Text = "取消";
            this.metroBtnCancel.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.metroBtnSave);
            this.metroPanel1.Controls.Add(this.metroBtnCancel);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 199);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(449, 40);
            this.metroPanel1.TabIndex = 4;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // BigCategoryConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 259);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.metroTb);
            this.Controls.Add(this.metroLabel1);
            this.KeyPreview = true;
            this.Name = "BigCategoryConfig";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "大类--增加";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BigCategoryConfig_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel metroLabel1;
        private UserDefined.Controls.MetroTextBox metroTb;
        private MetroFramework.Controls.MetroButton metroBtnSave;
        private MetroFramework.Controls.MetroButton metroBtnCancel;
        private MetroFramework.Controls.MetroPanel metroPanel1;
    }
}
