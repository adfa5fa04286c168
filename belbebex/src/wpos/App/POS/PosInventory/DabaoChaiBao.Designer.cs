namespace belbebex.wpos.App.POS.PosInventory
{
    partial class DabaoChaiBao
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
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroTextBox1 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroTextBox2 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.AfterNum = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.BeforeNum = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroButton2 = new MetroFramework.Controls.MetroButton();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.btnBeforeGoods = new MetroFramework.Controls.MetroButton();
            this.btnAfterGoods = new MetroFramework.Controls.MetroButton();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(23, 91);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(106, 31);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "打包商品：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroTextBox1
            // 
            this.metroTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metroTextBox1.IsShowBorder = true;
            this.metroTextBox1.Lines = new string[0];
            this.metroTextBox1.Location = new System.Drawing.Point(135, 91);
            this.metroTextBox1.MaxLength = 32767;
            this.metroTextBox1.Multiline = true;
            this.metroTextBox1.Name = "metroTextBox1";
            this.metroTextBox1.PasswordChar = '\0';
            this.metroTextBox1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTextBox1.SelectedText = "";
            this.metroTextBox1.SelectionLength = 0;
            this.metroTextBox1.SelectionStart = 0;
            this.metroTextBox1.Size = new System.Drawing.Size(183, 31);
            this.metroTextBox1.TabIndex = 1;
            this.metroTextBox1.UseCustomBackColor = true;
            this.metroTextBox1.UseCustomForeColor = true;
            this.metroTextBox1.UseSelectable = true;
            this.metroTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.metroTextBox1_KeyDown);
            this.metroTextBox1.Leave += new System.EventHandler(this.metroTextBox1_Leave);
            // 
            // metroTextBox2
            // 
            this.metroTextBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metroTextBox2.IsShowBorder = true;
            this.metroTextBox2.Lines = new string[0];
            this.metroTextBox2.Location = new System.Drawing.Point(135, 189);
            this.metroTextBox2.MaxLength = 32767;
            this.metroTextBox2.Multiline = true;
            this.metroTextBox2.Name = "metroTextBox2";
            this.metroTextBox2.PasswordChar = '\0';
            this.metroTextBox2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTextBox2.SelectedText = "";
            this.metroTextBox2.SelectionLength = 0;
            this.metroTextBox2.SelectionStart = 0;
            this.metroTextBox2.Size = new System.Drawing.Size(183, 31);
            this.metroTextBox2.TabIndex = 3;
            this.metroTextBox2.UseCustomBackColor = true;
            this.metroTextBox2.UseCustomForeColor = true;
            this.metroTextBox2.UseSelectable = true;
            this.metroTextBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.metroTextBox2_KeyDown);
            this.metroTextBox2.Leave += new System.EventHandler(this.metroTextBox2_Leave);
            // 
            // metroLabel2
            // 
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(7, 189);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(122, 31);
            this.metroLabel2.TabIndex = 2;
            this.metroLabel2.Text = "打包后商品：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AfterNum
            // 
            this.AfterNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.AfterNum.IsNumonly = true;
            this.AfterNum.IsShowBorder = true;
            this.AfterNum.Lines = new string[0];
            this.AfterNum.Location = new System.Drawing.Point(135, 239);
            this.AfterNum.MaxLength = 32767;
            this.AfterNum.Multiline = true;
            this.AfterNum.Name = "AfterNum";
            this.AfterNum.PasswordChar = '\0';
            this.AfterNum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.AfterNum.SelectedText = "";
            this.AfterNum.SelectionLength = 0;
            this.AfterNum.SelectionStart = 0;
            this.AfterNum.Size = new System.Drawing.Size(183, 31);
            this.AfterNum.TabIndex = 5;
            this.AfterNum.UseCustomBackColor = true;
            this.AfterNum.UseCustomForeColor = true;
            this.AfterNum.UseSelectable = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(7, 239);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(122, 31);
            this.metroLabel3.TabIndex = 4;
            this.metroLabel3.Text = "打包后数量：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BeforeNum
            // 
            this.BeforeNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BeforeNum.IsNumonly = true;
            this.BeforeNum.IsShowBorder = true;
            this.BeforeNum.Lines = new string[0];
            this.BeforeNum.Location = new System.Drawing.Point(135, 138);
            this.BeforeNum.MaxLength = 32767;
            this.BeforeNum.Multiline = true;
            this.BeforeNum.Name = "BeforeNum";
            this.BeforeNum.PasswordChar = '\0';
            this.BeforeNum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.BeforeNum.SelectedText = "";
            this.BeforeNum.SelectionLength = 0;
            this.BeforeNum.SelectionStart = 0;
            this.BeforeNum.Size = new System.Drawing.Size(183, 31);
            this.BeforeNum.TabIndex = 7;
            this.BeforeNum.UseCustomBackColor = true;
            this.BeforeNum.UseCustomForeColor = true;
            this.BeforeNum.UseSelectable = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.Location = new System.Drawing.Point(23, 138);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(106, 31);
            this.metroLabel4.TabIndex = 6;
            this.metroLabel4.Text = "打包数量：";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroLabel5
            // 
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel5.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.ForeColor = System.Drawing.Color.Silver;
            this.metroLabel5.Location = new System.Drawing.Point(124, 283);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(364, 59);
            this.metroLabel5.TabIndex = 8;
            this.metroLabel5.Text = "例：将12瓶啤酒打包为1箱啤酒。打包商品选择啤酒（瓶），打包数量12；打包后商品选择啤酒（箱），打包后数量1。";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel5.UseCustomForeColor = true;
            this.metroLabel5.WrapToLine = true;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.metroButton2);
            this.metroPanel1.Controls.Add(this.metroButton1);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 349);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(475, 40);
            this.metroPanel1.TabIndex = 28;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroButton2
            // 
            this.metroButton2.BackgroundImageDown = null;
            this.metroButton2.BackgroundImageUp = null;
            this.metroButton2.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroButton2.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton2.IsChecked = false;
            this.metroButton2.Location = new System.Drawing.Point(0, 0);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(237, 40);
            this.metroButton2.TabIndex = 25;
            this.metroButton2.Text = "取消";
            this.metroButton2.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.IsChecked = false;
            this.metroButton1.Location = new System.Drawing.Point(238, 0);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(237, 40);
            this.metroButton1.TabIndex = 24;
            this.metroButton1.Text = "保存";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // btnBeforeGoods
            // 
            this.btnBeforeGoods.BackgroundImageDown = null;
            this.btnBeforeGoods.BackgroundImageUp = null;
            this.btnBeforeGoods.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnBeforeGoods.IsChecked = false;
            this.btnBeforeGoods.Location = new System.Drawing.Point(339, 91);
            this.btnBeforeGoods.Name = "btnBeforeGoods";
            this.btnBeforeGoods.Size = new System.Drawing.Size(149, 31);
            this.btnBeforeGoods.TabIndex = 29;
            this.btnBeforeGoods.Text = "点击添加商品";
            this.btnBeforeGoods.UseCustomBackColor = true;
            this.btnBeforeGoods.UseCustomForeColor = true;
            this.btnBeforeGoods.UseSelectable = true;
            this.btnBeforeGoods.Click += new System.EventHandler(this.btnBeforeGoods_Click);
            // 
            // btnAfterGoods
            // 
            this.btnAfterGoods.BackgroundImageDown = null;
            this.btnAfterGoods.BackgroundImageUp = null;
            this.btnAfterGoods.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnAfterGoods.IsChecked = false;
            this.btnAfterGoods.Location = new System.Drawing.Point(339, 189);
            this.btnAfterGoods.Name = "btnAfterGoods";
            this.btnAfterGoods.Size = new System.Drawing.Size(149, 31);
            this.btnAfterGoods.TabIndex = 30;
            this.btnAfterGoods.Text = "点击添加商品";
            this.btnAfterGoods.UseCustomBackColor = true;
            this.btnAfterGoods.UseCustomForeColor = true;
            this.btnAfterGoods.Click += new System.EventHandler(this.btnAfterGoods_Click);
            // 
            // DabaoChaiBao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 409);
            this.ControlBox = false;
            this.Controls.Add(this.btnAfterGoods);
            this.Controls.Add(this.btnBeforeGoods);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.BeforeNum);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.AfterNum);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroTextBox2);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroTextBox1);
            this.Controls.Add(this.metroLabel1);
            this.KeyPreview = true;
            this.Name = "DabaoChaiBao";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "商品打包";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DabaoChaiBao_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroLabel metroLabel1;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTextBox1;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTextBox2;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox AfterNum;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox BeforeNum;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroButton metroButton2;
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroButton btnBeforeGoods;
        private MetroFramework.Controls.MetroButton btnAfterGoods;
    }
}
