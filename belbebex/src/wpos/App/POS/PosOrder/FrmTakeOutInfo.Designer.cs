namespace belbebex.wpos.App.POS.PosOrder
{
    partial class FrmTakeOutInfo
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
            this.pnlin = new MetroFramework.Controls.MetroPanel();
            this.txtAddress = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.txttime = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.txtName = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.txttel = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.btntwoHour = new MetroFramework.Controls.MetroButton();
            this.btnliushi = new MetroFramework.Controls.MetroButton();
            this.btnsanshi = new MetroFramework.Controls.MetroButton();
            this.btnliji = new MetroFramework.Controls.MetroButton();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.lab1 = new MetroFramework.Controls.MetroLabel();
            this.pnlBottom = new MetroFramework.Controls.MetroPanel();
            this.btnOk = new MetroFramework.Controls.MetroButton();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.pnlin.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlin
            // 
            this.pnlin.Controls.Add(this.txtAddress);
            this.pnlin.Controls.Add(this.txttime);
            this.pnlin.Controls.Add(this.txtName);
            this.pnlin.Controls.Add(this.txttel);
            this.pnlin.Controls.Add(this.btntwoHour);
            this.pnlin.Controls.Add(this.btnliushi);
            this.pnlin.Controls.Add(this.btnsanshi);
            this.pnlin.Controls.Add(this.btnliji);
            this.pnlin.Controls.Add(this.metroLabel3);
            this.pnlin.Controls.Add(this.metroLabel2);
            this.pnlin.Controls.Add(this.metroLabel1);
            this.pnlin.Controls.Add(this.lab1);
            this.pnlin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlin.HorizontalScrollbarBarColor = true;
            this.pnlin.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlin.HorizontalScrollbarSize = 10;
            this.pnlin.Location = new System.Drawing.Point(20, 60);
            this.pnlin.Name = "pnlin";
            this.pnlin.Size = new System.Drawing.Size(371, 262);
            this.pnlin.TabIndex = 0;
            this.pnlin.VerticalScrollbarBarColor = true;
            this.pnlin.VerticalScrollbarHighlightOnWheel = false;
            this.pnlin.VerticalScrollbarSize = 10;
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtAddress.IsShowBorder = true;
            this.txtAddress.Lines = new string[0];
            this.txtAddress.Location = new System.Drawing.Point(94, 206);
            this.txtAddress.MaxLength = 32767;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.PasswordChar = '\0';
            this.txtAddress.PromptText = "请录入尽量详细";
            this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtAddress.SelectedText = "";
            this.txtAddress.SelectionLength = 0;
            this.txtAddress.SelectionStart = 0;
            this.txtAddress.Size = new System.Drawing.Size(274, 44);
            this.txtAddress.TabIndex = 13;
            this.txtAddress.UseCustomBackColor = true;
            this.txtAddress.UseCustomForeColor = true;
            this.txtAddress.UseSelectable = true;
            // 
            // txttime
            // 
            this.txttime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txttime.IsShowBorder = true;
            this.txttime.Lines = new string[0];
            this.txttime.Location = new System.Drawing.Point(94, 161);
            this.txttime.MaxLength = 32767;
            this.txttime.Multiline = true;
            this.txttime.Name = "txttime";
            this.txttime.PasswordChar = '\0';
            this.txttime.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txttime.SelectedText = "";
            this.txttime.SelectionLength = 0;
            this.txttime.SelectionStart = 0;
            this.txttime.Size = new System.Drawing.Size(274, 30);
            this.txttime.TabIndex = 12;
            this.txttime.UseCustomBackColor = true;
            this.txttime.UseCustomForeColor = true;
            this.txttime.UseSelectable = true;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtName.IsShowBorder = true;
            this.txtName.Lines = new string[0];
            this.txtName.Location = new System.Drawing.Point(60, 63);
            this.txtName.MaxLength = 32767;
            this.txtName.Multiline = true;
            this.txtName.Name = "txtName";
            this.txtName.PasswordChar = '\0';
            this.txtName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtName.SelectedText = "";
            this.txtName.SelectionLength = 0;
            this.txtName.SelectionStart = 0;
            this.txtName.Size = new System.Drawing.Size(308, 30);
            this.txtName.TabIndex = 11;
            this.txtName.UseCustomBackColor = true;
            this.txtName.UseCustomForeColor = true;
            this.txtName.UseSelectable = true;
            // 
            // txttel
            // 
            this.txttel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txttel.IsNumonly = true;
            this.txttel.IsShowBorder = true;
            this.txttel.Lines = new string[0];
            this.txttel.Location = new System.Drawing.Point(60, 12);
            this.txttel.MaxLength = 32767;
            this.txttel.Multiline = true;
            this.txttel.Name = "txttel";
            this.txttel.PasswordChar = '\0';
            this.txttel.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txttel.SelectedText = "";
            this.txttel.SelectionLength = 0;
            this.txttel.SelectionStart = 0;
            this.txttel.Size = new System.Drawing.Size(308, 30);
            this.txttel.TabIndex = 10;
            this.txttel.UseCustomBackColor = true;
            this.txttel.UseCustomForeColor = true;
            this.txttel.UseSelectable = true;
            // 
            // btntwoHour
            // 
            this.btntwoHour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btntwoHour.BackgroundImageDown = null;
            this.btntwoHour.BackgroundImageUp = null;
            this.btntwoHour.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btntwoHour.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btntwoHour.ForeColor = System.Drawing.Color.White;
            this.btntwoHour.IsChecked = false;
            this.btntwoHour.IsShowBottomLine = false;
            this.btntwoHour.Location = new System.Drawing.Point(285, 108);
            this.btntwoHour.Name = "btntwoHour";
            this.btntwoHour.Size = new System.Drawing.Size(88, 30);
            this.btntwoHour.TabIndex = 9;
            this.btntwoHour.Text = "两小时后";
            this.btntwoHour.UseCustomBackColor = true;
            this.btntwoHour.UseCustomForeColor = true;
            this.btntwoHour.UseSelectable = true;
            this.btntwoHour.Click += new System.EventHandler(this.btntwoHour_Click);
            // 
            // btnliushi
            // 
            this.btnliushi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnliushi.BackgroundImageDown = null;
            this.btnliushi.BackgroundImageUp = null;
            this.btnliushi.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnliushi.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnliushi.ForeColor = System.Drawing.Color.White;
            this.btnliushi.IsChecked = false;
            this.btnliushi.IsShowBottomLine = false;
            this.btnliushi.Location = new System.Drawing.Point(191, 108);
            this.btnliushi.Name = "btnliushi";
            this.btnliushi.Size = new System.Drawing.Size(88, 30);
            this.btnliushi.TabIndex = 8;
            this.btnliushi.Text = "60分钟后";
            this.btnliushi.UseCustomBackColor = true;
            this.btnliushi.UseCustomForeColor = true;
            this.btnliushi.UseSelectable = true;
            this.btnliushi.Click += new System.EventHandler(this.btnliushi_Click);
            // 
            // btnsanshi
            // 
            this.btnsanshi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnsanshi.BackgroundImageDown = null;
            this.btnsanshi.BackgroundImageUp = null;
            this.btnsanshi.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnsanshi.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnsanshi.ForeColor = System.Drawing.Color.White;
            this.btnsanshi.IsChecked = false;
            this.btnsanshi.IsShowBottomLine = false;
            this.btnsanshi.Location = new System.Drawing.Point(94, 108);
            this.btnsanshi.Name = "btnsanshi";
            this.btnsanshi.Size = new System.Drawing.Size(88, 30);
            this.btnsanshi.TabIndex = 7;
            this.btnsanshi.Text = "30分钟后";
            this.btnsanshi.UseCustomBackColor = true;
            this.btnsanshi.UseCustomForeColor = true;
            this.btnsanshi.UseSelectable = true;
            this.btnsanshi.Click += new System.EventHandler(this.btnsanshi_Click);
            // 
            // btnliji
            // 
            this.btnliji.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnliji.BackgroundImageDown = null;
            this.btnliji.BackgroundImageUp = null;
            this.btnliji.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnliji.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnliji.ForeColor = System.Drawing.Color.White;
            this.btnliji.IsChecked = false;
            this.btnliji.IsShowBottomLine = false;
            this.btnliji.Location = new System.Drawing.Point(0, 108);
            this.btnliji.Name = "btnliji";
            this.btnliji.Size = new System.Drawing.Size(88, 30);
            this.btnliji.TabIndex = 6;
            this.btnliji.Text = "立即送餐";
            this.btnliji.UseCustomBackColor = true;
            this.btnliji.UseCustomForeColor = true;
            this.btnliji.Click += new System.EventHandler(this.btnliji_Click);
            // 
            // metroLabel3
            // 
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(0, 206);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(83, 30);
            this.metroLabel3.TabIndex = 5;
            this.metroLabel3.Text = "送餐地址";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(0, 161);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(83, 30);
            this.metroLabel2.TabIndex = 4;
            this.metroLabel2.Text = "送餐时间";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(3, 63);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(51, 30);
            this.metroLabel1.TabIndex = 3;
            this.metroLabel1.Text = "姓名";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab1
            // 
            this.lab1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.lab1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lab1.Location = new System.Drawing.Point(3, 12);
            this.lab1.Name = "lab1";
            this.lab1.Size = new System.Drawing.Size(51, 30);
            this.lab1.TabIndex = 2;
            this.lab1.Text = "电话";
            this.lab1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.HorizontalScrollbarBarColor = true;
            this.pnlBottom.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlBottom.HorizontalScrollbarSize = 10;
            this.pnlBottom.Location = new System.Drawing.Point(20, 322);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(371, 44);
            this.pnlBottom.TabIndex = 1;
            this.pnlBottom.UseCustomBackColor = true;
            this.pnlBottom.VerticalScrollbarBarColor = true;
            this.pnlBottom.VerticalScrollbarHighlightOnWheel = false;
            this.pnlBottom.VerticalScrollbarSize = 10;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnOk.BackgroundImageDown = null;
            this.btnOk.BackgroundImageUp = null;
            this.btnOk.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnOk.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btnOk.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsChecked = false;
            this.btnOk.IsShowBottomLine = false;
            this.btnOk.Location = new System.Drawing.Point(185, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(185, 44);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "提交订单";
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.UseSelectable = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(185, 44);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmTakeOutInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 386);
            this.ControlBox = false;
            this.Controls.Add(this.pnlin);
            this.Controls.Add(this.pnlBottom);
            this.KeyPreview = true;
            this.Name = "FrmTakeOutInfo";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "外卖信息录入";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTakeOutInfo_KeyDown);
            this.pnlin.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroPanel pnlin;
        private MetroFramework.Controls.MetroPanel pnlBottom;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroButton btnOk;
        private MetroFramework.Controls.MetroLabel lab1;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroButton btnliji;
        private MetroFramework.Controls.MetroButton btntwoHour;
        private MetroFramework.Controls.MetroButton btnliushi;
        private MetroFramework.Controls.MetroButton btnsanshi;
        private wpos.App.Components.UserDefined.Controls.MetroTextBox txttel;
        private wpos.App.Components.UserDefined.Controls.MetroTextBox txtAddress;
        private wpos.App.Components.UserDefined.Controls.MetroTextBox txttime;
        private wpos.App.Components.UserDefined.Controls.MetroTextBox txtName;
    }
}
