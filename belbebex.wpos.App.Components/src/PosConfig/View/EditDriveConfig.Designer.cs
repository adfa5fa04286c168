namespace belbebex.wpos.App.Components.PosConfig.View
{
    partial class EditDriveConfig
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.btn80 = new MetroFramework.Controls.MetroButton();
            this.btn58 = new MetroFramework.Controls.MetroButton();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.btnNo = new MetroFramework.Controls.MetroButton();
            this.btnIs = new MetroFramework.Controls.MetroButton();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.Letf = new MetroFramework.Controls.MetroLabel();
            this.ReduceleftMargin = new MetroFramework.Controls.MetroButton();
            this.IncreaseleftMargin = new MetroFramework.Controls.MetroButton();
            this.leftMargin = new MetroFramework.Controls.MetroLabel();
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.btnOK = new MetroFramework.Controls.MetroButton();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.metroleft = new MetroFramework.Controls.MetroLabel();
            this.theTopLine = new MetroFramework.Controls.MetroLabel();
            this.bottonRow = new MetroFramework.Controls.MetroLabel();
            this.bottonRowplus = new MetroFramework.Controls.MetroButton();
            this.bottonRowMinus = new MetroFramework.Controls.MetroButton();
            this.btn4060 = new MetroFramework.Controls.MetroButton();
            this.labelprice = new MetroFramework.Controls.MetroLabel();
            this.btnIsPrice = new MetroFramework.Controls.MetroButton();
            this.btnNoPrice = new MetroFramework.Controls.MetroButton();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.ShopNameCheckBox = new MetroFramework.Controls.MetroCheckBox();
            this.TimeCheckBox = new MetroFramework.Controls.MetroCheckBox();
            this.RemarkCheckBox1 = new MetroFramework.Controls.MetroCheckBox();
            this.RemarkCheckBox2 = new MetroFramework.Controls.MetroCheckBox();
            this.ShopNameShowTxt = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.RemarkShowTxt1 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.RemarkShowTxt2 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.timeShowLbl = new MetroFramework.Controls.MetroLabel();
            this.metroPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel6.Location = new System.Drawing.Point(36, 81);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(118, 24);
            this.metroLabel6.TabIndex = 41;
            this.metroLabel6.Text = "打印机名称：";
            // 
            // btn80
            // 
            this.btn80.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.btn80.BackgroundImageDown = null;
            this.btn80.BackgroundImageUp = null;
            this.btn80.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btn80.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btn80.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btn80.ForeColor = System.Drawing.Color.Black;
            this.btn80.IsChecked = false;
            this.btn80.IsShowBottomLine = false;
            this.btn80.Location = new System.Drawing.Point(323, 238);
            this.btn80.Name = "btn80";
            this.btn80.Size = new System.Drawing.Size(86, 24);
            this.btn80.TabIndex = 46;
            this.btn80.Text = "80mm";
            this.btn80.UseCustomBackColor = true;
            this.btn80.UseCustomForeColor = true;
            this.btn80.Click += new System.EventHandler(this.btn80_Click);
            // 
            // btn58
            // 
            this.btn58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btn58.BackgroundImageDown = null;
            this.btn58.BackgroundImageUp = null;
            this.btn58.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btn58.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btn58.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btn58.ForeColor = System.Drawing.Color.White;
            this.btn58.IsChecked = false;
            this.btn58.IsShowBottomLine = false;
            this.btn58.Location = new System.Drawing.Point(142, 238);
            this.btn58.Name = "btn58";
            this.btn58.Size = new System.Drawing.Size(85, 24);
            this.btn58.TabIndex = 45;
            this.btn58.Text = "58mm";
            this.btn58.UseCustomBackColor = true;
            this.btn58.UseCustomForeColor = true;
            this.btn58.Click += new System.EventHandler(this.btn58_Click);
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.Location = new System.Drawing.Point(51, 238);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(100, 24);
            this.metroLabel5.TabIndex = 44;
            this.metroLabel5.Text = "纸张规格：";
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(178, 81);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(200, 29);
            this.metroLabel1.TabIndex = 47;
            this.metroLabel1.Text = "metroLabel1";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnNo
            // 
            this.btnNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.btnNo.BackgroundImageDown = null;
            this.btnNo.BackgroundImageUp = null;
            this.btnNo.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnNo.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btnNo.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnNo.ForeColor = System.Drawing.Color.Black;
            this.btnNo.IsChecked = false;
            this.btnNo.IsShowBottomLine = false;
            this.btnNo.Location = new System.Drawing.Point(177, 133);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(86, 24);
            this.btnNo.TabIndex = 50;
            this.btnNo.Text = "票据打印";
            this.btnNo.UseCustomBackColor = true;
            this.btnNo.UseCustomForeColor = true;
            this.btnNo.UseSelectable = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // btnIs
            // 
            this.btnIs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnIs.BackgroundImageDown = null;
            this.btnIs.BackgroundImageUp = null;
            this.btnIs.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnIs.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btnIs.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnIs.ForeColor = System.Drawing.Color.White;
            this.btnIs.IsChecked = false;
            this.btnIs.IsShowBottomLine = false;
            this.btnIs.Location = new System.Drawing.Point(291, 133);
            this.btnIs.Name = "btnIs";
            this.btnIs.Size = new System.Drawing.Size(86, 24);
            this.btnIs.TabIndex = 49;
            this.btnIs.Text = "标签打印";
            this.btnIs.UseCustomBackColor = true;
            this.btnIs.UseCustomForeColor = true;
            this.btnIs.UseSelectable = true;
            this.btnIs.Click += new System.EventHandler(this.btnIs_Click);
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(51, 133);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(100, 24);
            this.metroLabel2.TabIndex = 48;
            this.metroLabel2.Text = "打印类型：";
            // 
            // Letf
            // 
            this.Letf.AutoSize = true;
            this.Letf.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.Letf.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.Letf.Location = new System.Drawing.Point(69, 294);
            this.Letf.Name = "Letf";
            this.Letf.Size = new System.Drawing.Size(0, 0);
            this.Letf.TabIndex = 51;
            // 
            // ReduceleftMargin
            // 
            this.ReduceleftMargin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.ReduceleftMargin.BackgroundImageDown = null;
            this.ReduceleftMargin.BackgroundImageUp = null;
            this.ReduceleftMargin.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.ReduceleftMargin.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.ReduceleftMargin.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.ReduceleftMargin.ForeColor = System.Drawing.Color.White;
            this.ReduceleftMargin.IsChecked = false;
            this.ReduceleftMargin.IsShowBottomLine = false;
            this.ReduceleftMargin.Location = new System.Drawing.Point(207, 294);
            this.ReduceleftMargin.Name = "ReduceleftMargin";
            this.ReduceleftMargin.Size = new System.Drawing.Size(25, 24);
            this.ReduceleftMargin.TabIndex = 57;
            this.ReduceleftMargin.Text = "-";
            this.ReduceleftMargin.UseCustomBackColor = true;
            this.ReduceleftMargin.UseCustomForeColor = true;
            this.ReduceleftMargin.UseSelectable = true;
            this.ReduceleftMargin.Click += new System.EventHandler(this.ReduceleftMargin_Click);
            // 
            // IncreaseleftMargin
            // 
            this.IncreaseleftMargin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.IncreaseleftMargin.BackgroundImageDown = null;
            this.IncreaseleftMargin.BackgroundImageUp = null;
            this.IncreaseleftMargin.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.IncreaseleftMargin.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.IncreaseleftMargin.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.IncreaseleftMargin.ForeColor = System.Drawing.Color.White;
            this.IncreaseleftMargin.IsChecked = false;
            this.IncreaseleftMargin.IsShowBottomLine = false;
            this.IncreaseleftMargin.Location = new System.Drawing.Point(326, 294);
            this.IncreaseleftMargin.Name = "IncreaseleftMargin";
            this.IncreaseleftMargin.Size = new System.Drawing.Size(25, 24);
            this.IncreaseleftMargin.TabIndex = 58;
            this.IncreaseleftMargin.Text = "+";
            this.IncreaseleftMargin.UseCustomBackColor = true;
            this.IncreaseleftMargin.UseCustomForeColor = true;
            this.IncreaseleftMargin.UseSelectable = true;
            this.IncreaseleftMargin.Click += new System.EventHandler(this.IncreaseleftMargin_Click);
            // 
            // leftMargin
            // 
            this.leftMargin.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.leftMargin.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.leftMargin.ForeColor = System.Drawing.Color.DimGray;
            this.leftMargin.Location = new System.Drawing.Point(239, 294);
            this.leftMargin.Name = "leftMargin";
            this.leftMargin.Size = new System.Drawing.Size(82, 24);
            this.leftMargin.TabIndex = 59;
            this.leftMargin.Text = "0";
            this.leftMargin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.leftMargin.UseCustomForeColor = true;
            // 
            // metroPanel3
            // 
            this.metroPanel3.Controls.Add(this.btnOK);
            this.metroPanel3.Controls.Add(this.btnCancel);
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(20, 616);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(380, 39);
            this.metroPanel3.TabIndex = 60;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImageDown = null;
            this.btnOK.BackgroundImageUp = null;
            this.btnOK.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnOK.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnOK.IsChecked = false;
            this.btnOK.IsShowBottomLine = false;
            this.btnOK.Location = new System.Drawing.Point(219, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(161, 39);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(154, 39);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // metroleft
            // 
            this.metroleft.AutoSize = true;
            this.metroleft.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroleft.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroleft.Location = new System.Drawing.Point(69, 294);
            this.metroleft.Name = "metroleft";
            this.metroleft.Size = new System.Drawing.Size(82, 24);
            this.metroleft.TabIndex = 61;
            this.metroleft.Text = "左边距：";
            // 
            // theTopLine
            // 
            this.theTopLine.AutoSize = true;
            this.theTopLine.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.theTopLine.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.theTopLine.Location = new System.Drawing.Point(51, 348);
            this.theTopLine.Name = "theTopLine";
            this.theTopLine.Size = new System.Drawing.Size(100, 24);
            this.theTopLine.TabIndex = 62;
            this.theTopLine.Text = "顶部空行：";
            // 
            // bottonRow
            // 
            this.bottonRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.bottonRow.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.bottonRow.ForeColor = System.Drawing.Color.DimGray;
            this.bottonRow.Location = new System.Drawing.Point(238, 348);
            this.bottonRow.Name = "bottonRow";
            this.bottonRow.Size = new System.Drawing.Size(82, 24);
            this.bottonRow.TabIndex = 65;
            this.bottonRow.Text = "0";
            this.bottonRow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bottonRow.UseCustomForeColor = true;
            // 
            // bottonRowplus
            // 
            this.bottonRowplus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.bottonRowplus.BackgroundImageDown = null;
            this.bottonRowplus.BackgroundImageUp = null;
            this.bottonRowplus.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.bottonRowplus.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.bottonRowplus.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.bottonRowplus.ForeColor = System.Drawing.Color.White;
            this.bottonRowplus.IsChecked = false;
            this.bottonRowplus.IsShowBottomLine = false;
            this.bottonRowplus.Location = new System.Drawing.Point(326, 348);
            this.bottonRowplus.Name = "bottonRowplus";
            this.bottonRowplus.Size = new System.Drawing.Size(25, 24);
            this.bottonRowplus.TabIndex = 64;
            this.bottonRowplus.Text = "+";
            this.bottonRowplus.UseCustomBackColor = true;
            this.bottonRowplus.UseCustomForeColor = true;
            this.bottonRowplus.Click += new System.EventHandler(this.bottonRowplus_Click);
            // 
            // bottonRowMinus
            // 
            this.bottonRowMinus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.bottonRowMinus.BackgroundImageDown = null;
            this.bottonRowMinus.BackgroundImageUp = null;
            this.bottonRowMinus.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.bottonRowMinus.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.bottonRowMinus.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.bottonRowMinus.ForeColor = System.Drawing.Color.White;
            this.bottonRowMinus.IsChecked = false;
            this.bottonRowMinus.IsShowBottomLine = false;
            this.bottonRowMinus.Location = new System.Drawing.Point(207, 348);
            this.bottonRowMinus.Name = "bottonRowMinus";
            this.bottonRowMinus.Size = new System.Drawing.Size(25, 24);
            this.bottonRowMinus.TabIndex = 63;
            this.bottonRowMinus.Text = "-";
            this.bottonRowMinus.UseCustomBackColor = true;
            this.bottonRowMinus.UseCustomForeColor = true;
            this.bottonRowMinus.Click += new System.EventHandler(this.bottonRowMinus_Click);
            // 
            // btn4060
            // 
            this.btn4060.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.btn4060.BackgroundImageDown = null;
            this.btn4060.BackgroundImageUp = null;
            this.btn4060.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btn4060.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btn4060.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btn4060.ForeColor = System.Drawing.Color.Black;
            this.btn4060.IsChecked = false;
            this.btn4060.IsShowBottomLine = false;
            this.btn4060.Location = new System.Drawing.Point(232, 238);
            this.btn4060.Name = "btn4060";
            this.btn4060.Size = new System.Drawing.Size(86, 24);
            this.btn4060.TabIndex = 66;
            this.btn4060.Text = "40*60mm";
            this.btn4060.UseCustomBackColor = true;
            this.btn4060.UseCustomForeColor = true;
            this.btn4060.Visible = false;
            this.btn4060.Click += new System.EventHandler(this.btn4060_Click);
            // 
            // labelprice
            // 
            this.labelprice.AutoSize = true;
            this.labelprice.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labelprice.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labelprice.Location = new System.Drawing.Point(16, 186);
            this.labelprice.Name = "labelprice";
            this.labelprice.Size = new System.Drawing.Size(136, 24);
            this.labelprice.TabIndex = 44;
            this.labelprice.Text = "是否打印价格：";
            this.labelprice.Visible = false;
            // 
            // btnIsPrice
            // 
            this.btnIsPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnIsPrice.BackgroundImageDown = null;
            this.btnIsPrice.BackgroundImageUp = null;
            this.btnIsPrice.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnIsPrice.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btnIsPrice.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnIsPrice.ForeColor = System.Drawing.Color.White;
            this.btnIsPrice.IsChecked = false;
            this.btnIsPrice.IsShowBottomLine = false;
            this.btnIsPrice.Location = new System.Drawing.Point(177, 186);
            this.btnIsPrice.Name = "btnIsPrice";
            this.btnIsPrice.Size = new System.Drawing.Size(86, 24);
            this.btnIsPrice.TabIndex = 49;
            this.btnIsPrice.Text = "是";
            this.btnIsPrice.UseCustomBackColor = true;
            this.btnIsPrice.UseCustomForeColor = true;
            this.btnIsPrice.Visible = false;
            this.btnIsPrice.Click += new System.EventHandler(this.btnIsPrice_Click);
            // 
            // btnNoPrice
            // 
            this.btnNoPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.btnNoPrice.BackgroundImageDown = null;
            this.btnNoPrice.BackgroundImageUp = null;
            this.btnNoPrice.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnNoPrice.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.btnNoPrice.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnNoPrice.ForeColor = System.Drawing.Color.Black;
            this.btnNoPrice.IsChecked = false;
            this.btnNoPrice.IsShowBottomLine = false;
            this.btnNoPrice.Location = new System.Drawing.Point(291, 186);
            this.btnNoPrice.Name = "btnNoPrice";
            this.btnNoPrice.Size = new System.Drawing.Size(86, 24);
            this.btnNoPrice.TabIndex = 50;
            this.btnNoPrice.Text = "否";
            this.btnNoPrice.UseCustomBackColor = true;
            this.btnNoPrice.UseCustomForeColor = true;
            this.btnNoPrice.Visible = false;
            this.btnNoPrice.Click += new System.EventHandler(this.btnNoPrice_Click);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(15, 387);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(136, 24);
            this.metroLabel3.TabIndex = 67;
            this.metroLabel3.Text = "打印内容定义：";
            // 
            // ShopNameCheckBox
            // 
            this.ShopNameCheckBox.AutoSize = true;
            this.ShopNameCheckBox.Location = new System.Drawing.Point(36, 426);
            this.ShopNameCheckBox.Name = "ShopNameCheckBox";
            this.ShopNameCheckBox.Size = new System.Drawing.Size(58, 21);
            this.ShopNameCheckBox.TabIndex = 68;
            this.ShopNameCheckBox.Text = "店名";
            this.ShopNameCheckBox.UseSelectable = true;
            this.ShopNameCheckBox.CheckedChanged += new System.EventHandler(this.ShopNameCheckBox_CheckedChanged);
            // 
            // TimeCheckBox
            // 
            this.TimeCheckBox.AutoSize = true;
            this.TimeCheckBox.Location = new System.Drawing.Point(36, 470);
            this.TimeCheckBox.Name = "TimeCheckBox";
            this.TimeCheckBox.Size = new System.Drawing.Size(58, 21);
            this.TimeCheckBox.TabIndex = 69;
            this.TimeCheckBox.Text = "时间";
            this.TimeCheckBox.UseSelectable = true;
            this.TimeCheckBox.CheckedChanged += new System.EventHandler(this.TimeCheckBox_CheckedChanged);
            // 
            // RemarkCheckBox1
            // 
            this.RemarkCheckBox1.AutoSize = true;
            this.RemarkCheckBox1.Location = new System.Drawing.Point(36, 514);
            this.RemarkCheckBox1.Name = "RemarkCheckBox1";
            this.RemarkCheckBox1.Size = new System.Drawing.Size(67, 21);
            this.RemarkCheckBox1.TabIndex = 70;
            this.RemarkCheckBox1.Text = "备注1";
            this.RemarkCheckBox1.UseSelectable = true;
            this.RemarkCheckBox1.CheckedChanged += new System.EventHandler(this.RemarkCheckBox1_CheckedChanged);
            // 
            // RemarkCheckBox2
            // 
            this.RemarkCheckBox2.AutoSize = true;
            this.RemarkCheckBox2.Location = new System.Drawing.Point(36, 558);
            this.RemarkCheckBox2.Name = "RemarkCheckBox2";
            this.RemarkCheckBox2.Size = new System.Drawing.Size(67, 21);
            this.RemarkCheckBox2.TabIndex = 71;
            this.RemarkCheckBox2.Text = "备注2";
            this.RemarkCheckBox2.UseSelectable = true;
            this.RemarkCheckBox2.CheckedChanged += new System.EventHandler(this.RemarkCheckBox2_CheckedChanged);
            // 
            // ShopNameShowTxt
            // 
            this.ShopNameShowTxt.BackColor = System.Drawing.Color.White;
            this.ShopNameShowTxt.IsShowBorder = true;
            this.ShopNameShowTxt.Lines = new string[0];
            this.ShopNameShowTxt.Location = new System.Drawing.Point(121, 426);
            this.ShopNameShowTxt.MaxLength = 32767;
            this.ShopNameShowTxt.Multiline = true;
            this.ShopNameShowTxt.Name = "ShopNameShowTxt";
            this.ShopNameShowTxt.PasswordChar = '\0';
            this.ShopNameShowTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ShopNameShowTxt.SelectedText = "";
            this.ShopNameShowTxt.SelectionLength = 0;
            this.ShopNameShowTxt.SelectionStart = 0;
            this.ShopNameShowTxt.Size = new System.Drawing.Size(276, 31);
            this.ShopNameShowTxt.TabIndex = 72;
            this.ShopNameShowTxt.UseCustomBackColor = true;
            this.ShopNameShowTxt.UseSelectable = true;
            this.ShopNameShowTxt.TextChanged += new System.EventHandler(this.ShopNameShowTxt_TextChanged);
            // 
            // RemarkShowTxt1
            // 
            this.RemarkShowTxt1.BackColor = System.Drawing.Color.White;
            this.RemarkShowTxt1.IsShowBorder = true;
            this.RemarkShowTxt1.Lines = new string[0];
            this.RemarkShowTxt1.Location = new System.Drawing.Point(121, 514);
            this.RemarkShowTxt1.MaxLength = 32767;
            this.RemarkShowTxt1.Multiline = true;
            this.RemarkShowTxt1.Name = "RemarkShowTxt1";
            this.RemarkShowTxt1.PasswordChar = '\0';
            this.RemarkShowTxt1.PromptText = "您可以录入文字备注如电话地址等";
            this.RemarkShowTxt1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.RemarkShowTxt1.SelectedText = "";
            this.RemarkShowTxt1.SelectionLength = 0;
            this.RemarkShowTxt1.SelectionStart = 0;
            this.RemarkShowTxt1.Size = new System.Drawing.Size(276, 31);
            this.RemarkShowTxt1.TabIndex = 74;
            this.RemarkShowTxt1.UseCustomBackColor = true;
            this.RemarkShowTxt1.UseSelectable = true;
            this.RemarkShowTxt1.TextChanged += new System.EventHandler(this.RemarkShowTxt1_TextChanged);
            // 
            // RemarkShowTxt2
            // 
            this.RemarkShowTxt2.BackColor = System.Drawing.Color.White;
            this.RemarkShowTxt2.IsShowBorder = true;
            this.RemarkShowTxt2.Lines = new string[0];
            this.RemarkShowTxt2.Location = new System.Drawing.Point(121, 558);
            this.RemarkShowTxt2.MaxLength = 32767;
            this.RemarkShowTxt2.Multiline = true;
            this.RemarkShowTxt2.Name = "RemarkShowTxt2";
            this.RemarkShowTxt2.PasswordChar = '\0';
            this.RemarkShowTxt2.PromptText = "您可以录入文字备注如电话地址等";
            this.RemarkShowTxt2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.RemarkShowTxt2.SelectedText = "";
            this.RemarkShowTxt2.SelectionLength = 0;
            this.RemarkShowTxt2.SelectionStart = 0;
            this.RemarkShowTxt2.Size = new System.Drawing.Size(276, 31);
            this.RemarkShowTxt2.TabIndex = 75;
            this.RemarkShowTxt2.UseCustomBackColor = true;
            this.RemarkShowTxt2.UseSelectable = true;
            this.RemarkShowTxt2.TextChanged += new System.EventHandler(this.RemarkShowTxt2_TextChanged);
            // 
            // timeShowLbl
            // 
            this.timeShowLbl.AutoSize = true;
            this.timeShowLbl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.timeShowLbl.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.timeShowLbl.ForeColor = System.Drawing.Color.Black;
            this.timeShowLbl.Location = new System.Drawing.Point(121, 470);
            this.timeShowLbl.Name = "timeShowLbl";
            this.timeShowLbl.Size = new System.Drawing.Size(193, 24);
            this.timeShowLbl.TabIndex = 76;
            this.timeShowLbl.Text = "2017-08-01 11:11:11";
            this.timeShowLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.timeShowLbl.UseCustomForeColor = true;
            // 
            // EditDriveConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 675);
            this.ControlBox = false;
            this.Controls.Add(this.timeShowLbl);
            this.Controls.Add(this.RemarkShowTxt2);
            this.Controls.Add(this.RemarkShowTxt1);
            this.Controls.Add(this.ShopNameShowTxt);
            this.Controls.Add(this.RemarkCheckBox2);
            this.Controls.Add(this.RemarkCheckBox1);
            this.Controls.Add(this.TimeCheckBox);
            this.Controls.Add(this.ShopNameCheckBox);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.bottonRow);
            this.Controls.Add(this.bottonRowplus);
            this.Controls.Add(this.bottonRowMinus);
            this.Controls.Add(this.theTopLine);
            this.Controls.Add(this.metroPanel3);
            this.Controls.Add(this.leftMargin);
            this.Controls.Add(this.IncreaseleftMargin);
            this.Controls.Add(this.ReduceleftMargin);
            this.Controls.Add(this.Letf);
            this.Controls.Add(this.btnNoPrice);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnIsPrice);
            this.Controls.Add(this.btnIs);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.btn80);
            this.Controls.Add(this.btn58);
            this.Controls.Add(this.labelprice);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.metroLabel6);
            this.Controls.Add(this.metroleft);
            this.Controls.Add(this.btn4060);
            this.KeyPreview = true;
            this.Name = "EditDriveConfig";
            this.Style = MetroFramework.MetroColorStyle.Silver;
            this.Text = "修改驱动打印设置";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditDriveConfig_KeyDown);
            this.metroPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroButton btn80;
        private MetroFramework.Controls.MetroButton btn58;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroButton btnNo;
        private MetroFramework.Controls.MetroButton btnIs;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel Letf;
        private MetroFramework.Controls.MetroButton ReduceleftMargin;
        private MetroFramework.Controls.MetroButton IncreaseleftMargin;
        public MetroFramework.Controls.MetroLabel leftMargin;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        private MetroFramework.Controls.MetroButton btnOK;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroLabel metroleft;
        private MetroFramework.Controls.MetroLabel theTopLine;
        public MetroFramework.Controls.MetroLabel bottonRow;
        private MetroFramework.Controls.MetroButton bottonRowplus;
        private MetroFramework.Controls.MetroButton bottonRowMinus;
        private MetroFramework.Controls.MetroButton btn4060;
        private MetroFramework.Controls.MetroLabel labelprice;
        private MetroFramework.Controls.MetroButton btnIsPrice;
        private MetroFramework.Controls.MetroButton btnNoPrice;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroCheckBox ShopNameCheckBox;
        private MetroFramework.Controls.MetroCheckBox TimeCheckBox;
        private MetroFramework.Controls.MetroCheckBox RemarkCheckBox1;
        private MetroFramework.Controls.MetroCheckBox RemarkCheckBox2;
        private UserDefined.Controls.MetroTextBox ShopNameShowTxt;
        private UserDefined.Controls.MetroTextBox RemarkShowTxt1;
        private UserDefined.Controls.MetroTextBox RemarkShowTxt2;
        private MetroFramework.Controls.MetroLabel timeShowLbl;
    }
}
