using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    public class AddDriveConfig : MetroFramework.Forms.MetroForm
    {
        //顶部空行
        private int dBKH;
        //左边距
        private int zBJ;
        //纸张类型
        private int leixing;
        //是否标签
        private bool isno;
        //是否打印价格
        private bool isprice;
        private PosConfigUtil.TempDriverPrint _temdriverprint;
        private List<PosConfigUtil.TempDriverPrint> _tempdriverprits;
        private PosConfigUtil.DriverPrint _driverPrint;
        public List<PosConfigUtil.DriverPrint> _driverPrintses;
        private List<PosPrintUtil.PosPrintModel.PosPrintInfo> _posPrintInfo;
        private Controller.FrmWebPrintConfigController _frmWebPrintConfigController;
        private PosConfigBC _posConfigBc;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AddDriveConfig()
        {
            InitializeComponent();
        }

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
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.btn80 = new MetroFramework.Controls.MetroButton();
            this.btn58 = new MetroFramework.Controls.MetroButton();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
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
            this.metroDriverSelect = new MetroFramework.Controls.MetroComboBox();
            this.timeShowLbl = new MetroFramework.Controls.MetroLabel();
            this.RemarkShowTxt2 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.RemarkShowTxt1 = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.ShopNameShowTxt = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.RemarkCheckBox2 = new MetroFramework.Controls.MetroCheckBox();
            this.RemarkCheckBox1 = new MetroFramework.Controls.MetroCheckBox();
            this.TimeCheckBox = new MetroFramework.Controls.MetroCheckBox();
            this.ShopNameCheckBox = new MetroFramework.Controls.MetroCheckBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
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
            // metroDriverSelect
            // 
            this.metroDriverSelect.FormattingEnabled = true;
            this.metroDriverSelect.ItemHeight = 24;
            this.metroDriverSelect.Location = new System.Drawing.Point(178, 81);
            this.metroDriverSelect.Name = "metroDriverSelect";
            this.metroDriverSelect.Size = new System.Drawing.Size(187, 30);
            this.metroDriverSelect.TabIndex = 67;
            this.metroDriverSelect.UseSelectable = true;
            this.metroDriverSelect.SelectedIndexChanged += new System.EventHandler(this.metroDriverSelect_SelectedIndexChanged);
            // 
            // timeShowLbl
            // 
            this.timeShowLbl.AutoSize = true;
            this.timeShowLbl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.timeShowLbl.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.timeShowLbl.ForeColor = System.Drawing.Color.Black;
            this.timeShowLbl.Location = new System.Drawing.Point(121, 467);
            this.timeShowLbl.Name = "timeShowLbl";
            this.timeShowLbl.Size = new System.Drawing.Size(193, 24);
            this.timeShowLbl.TabIndex = 85;
            this.timeShowLbl.Text = "2017-08-01 11:11:11";
            this.timeShowLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.timeShowLbl.UseCustomForeColor = true;
            // 
            // RemarkShowTxt2
            // 
            this.RemarkShowTxt2.BackColor = System.Drawing.Color.White;
            this.RemarkShowTxt2.IsShowBorder = true;
            this.RemarkShowTxt2.Lines = new string[0];
            this.RemarkShowTxt2.Location = new System.Drawing.Point(121, 555);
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
            this.RemarkShowTxt2.TabIndex = 84;
            this.RemarkShowTxt2.UseCustomBackColor = true;
            this.RemarkShowTxt2.UseSelectable = true;
            this.RemarkShowTxt2.TextChanged += new System.EventHandler(this.RemarkShowTxt2_TextChanged);
            // 
            // RemarkShowTxt1
            // 
            this.RemarkShowTxt1.BackColor = System.Drawing.Color.White;
            this.RemarkShowTxt1.IsShowBorder = true;
            this.RemarkShowTxt1.Lines = new string[0];
            this.RemarkShowTxt1.Location = new System.Drawing.Point(121, 511);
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
            this.RemarkShowTxt1.TabIndex = 83;
            this.RemarkShowTxt1.UseCustomBackColor = true;
            this.RemarkShowTxt1.UseSelectable = true;
            this.RemarkShowTxt1.TextChanged += new System.EventHandler(this.RemarkShowTxt1_TextChanged);
            // 
            // ShopNameShowTxt
            // 
            this.ShopNameShowTxt.BackColor = System.Drawing.Color.White;
            this.ShopNameShowTxt.IsShowBorder = true;
            this.ShopNameShowTxt.Lines = new string[0];
            this.ShopNameShowTxt.Location = new System.Drawing.Point(121, 423);
            this.ShopNameShowTxt.MaxLength = 32767;
            this.ShopNameShowTxt.Multiline = true;
            this.ShopNameShowTxt.Name = "ShopNameShowTxt";
            this.ShopNameShowTxt.PasswordChar = '\0';
            this.ShopNameShowTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ShopNameShowTxt.SelectedText = "";
            this.ShopNameShowTxt.SelectionLength = 0;
            this.ShopNameShowTxt.SelectionStart = 0;
            this.ShopNameShowTxt.Size = new System.Drawing.Size(276, 31);
            this.ShopNameShowTxt.TabIndex = 82;
            this.ShopNameShowTxt.UseCustomBackColor = true;
            this.ShopNameShowTxt.UseSelectable = true;
            this.ShopNameShowTxt.TextChanged += new System.EventHandler(this.ShopNameShowTxt_TextChanged);
            // 
            // RemarkCheckBox2
            // 
            this.RemarkCheckBox2.AutoSize = true;
            this.RemarkCheckBox2.Location = new System.Drawing.Point(36, 555);
            this.RemarkCheckBox2.Name = "RemarkCheckBox2";
            this.RemarkCheckBox2.Size = new System.Drawing.Size(67, 21);
            this.RemarkCheckBox2.TabIndex = 81;
            this.RemarkCheckBox2.Text = "备注2";
            this.RemarkCheckBox2.UseSelectable = true;
            this.RemarkCheckBox2.CheckedChanged += new System.EventHandler(this.RemarkCheckBox2_CheckedChanged);
            // 
            // RemarkCheckBox1
            // 
            this.RemarkCheckBox1.AutoSize = true;
            this.RemarkCheckBox1.Location = new System.Drawing.Point(36, 511);
            this.RemarkCheckBox1.Name = "RemarkCheckBox1";
            this.RemarkCheckBox1.Size = new System.Drawing.Size(67, 21);
            this.RemarkCheckBox1.TabIndex = 80;
            this.RemarkCheckBox1.Text = "备注1";
            this.RemarkCheckBox1.UseSelectable = true;
            this.RemarkCheckBox1.CheckedChanged += new System.EventHandler(this.RemarkCheckBox1_CheckedChanged);
            // 
            // TimeCheckBox
            // 
            this.TimeCheckBox.AutoSize = true;
            this.TimeCheckBox.Location = new System.Drawing.Point(36, 467);
            this.TimeCheckBox.Name = "TimeCheckBox";
            this.TimeCheckBox.Size = new System.Drawing.Size(58, 21);
            this.TimeCheckBox.TabIndex = 79;
            this.TimeCheckBox.Text = "时间";
            this.TimeCheckBox.UseSelectable = true;
            this.TimeCheckBox.CheckedChanged += new System.EventHandler(this.TimeCheckBox_CheckedChanged);
            // 
            // ShopNameCheckBox
            // 
            this.ShopNameCheckBox.AutoSize = true;
            this.ShopNameCheckBox.Location = new System.Drawing.Point(36, 423);
            this.ShopNameCheckBox.Name = "ShopNameCheckBox";
            this.ShopNameCheckBox.Size = new System.Drawing.Size(58, 21);
            this.ShopNameCheckBox.TabIndex = 78;
            this.ShopNameCheckBox.Text = "店名";
            this.ShopNameCheckBox.UseSelectable = true;
            this.ShopNameCheckBox.CheckedChanged += new System.EventHandler(this.ShopNameCheckBox_CheckedChanged);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(15, 384);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(136, 24);
            this.metroLabel3.TabIndex = 77;
            this.metroLabel3.Text = "打印内容定义：";
            // 
            // AddDriveConfig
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
            this.Controls.Add(this.metroDriverSelect);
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
            this.Controls.Add(this.btn80);
            this.Controls.Add(this.btn58);
            this.Controls.Add(this.labelprice);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.metroLabel6);
            this.Controls.Add(this.metroleft);
            this.Controls.Add(this.btn4060);
            this.KeyPreview = true;
            this.Name = "AddDriveConfig";
            this.Style = MetroFramework.MetroColorStyle.Silver;
            this.Text = "添加打印机";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddDriveConfig_KeyDown);
            this.metroPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public void SetInit()
        {
            _posConfigBc = new PosConfigBC();
            _frmWebPrintConfigController = new Controller.FrmWebPrintConfigController(_posConfigBc);
            _driverPrint = new PosConfigUtil.DriverPrint();
            _driverPrint.priceTicket = false;
            _driverPrint.isLabelPrice = true;
            _driverPrint.leftMargin = 0;
            _driverPrint.PaperType = 0;
            _temdriverprint = new PosConfigUtil.TempDriverPrint();

            //默认选项：纸张规格为58mm，打印类型为票据。
            #region
            //58或者80
            if (_driverPrint.PaperType == 0)
            {
                //58按钮高亮
                btn58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
                btn58.ForeColor = System.Drawing.Color.White;
                //80按钮按下
                btn80.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
                btn80.ForeColor = System.Drawing.Color.Black;
                //4060按钮按下
                btn4060.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
                btn4060.ForeColor = System.Drawing.Color.Black;
            }
            else if (_driverPrint.PaperType == 1)
            {
                //80按钮高亮
                btn80.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
                btn80.ForeColor = System.Drawing.Color.White;
                //58按钮按下
                btn58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
                btn58.ForeColor = System.Drawing.Color.Black;
                //4060按钮按下
                btn4060.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
                btn4060.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                //4060按钮高亮
                btn4060.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
                btn4060.ForeColor = System.Drawing.Color.White;
                //58按钮按下
                btn58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
                btn58.ForeColor = System.Drawing.Color.Black;
                //80按钮按下
                btn80.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
                btn80.ForeColor = System.Drawing.Color.Black;
            }

            //小票和标签
            if (_driverPrint.priceTicket)
            {
                //标签按钮高亮
                btnIs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
                btnIs.ForeColor = System.Drawing.Color.White;
                //票据按钮按下
                btnNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
                btnNo.ForeColor = System.Drawing.Color.Black;
                btn58.Text = "40(高)*30(宽)mm";
                btn80.Text = "50(高)*30(宽)mm";
                btn4060.Text = "60(高)*40(宽)mm";
                //纸张规格位置下移
                btn58.Left = 146;
                btn80.Left = 320;

                this.Height = 456;
                //是否打印价格显示
                labelprice.Visible = true;
                //按钮显示
                btnIsPrice.Visible = true;
                btnNoPrice.Visible = true;
                btn4060.Visible = true;

                //显示标签类型的布局。
                metroleft.Visible = true;
                leftMargin.Visible = true;
                ReduceleftMargin.Visible = true;
                IncreaseleftMargin.Visible = true;

                metroLabel5.Location = new System.Drawing.Point(52,238);
                btn58.Location = new System.Drawing.Point(178, 238);
                btn4060.Location = new System.Drawing.Point(232, 238);
                btn80.Location = new System.Drawing.Point(291, 238);
            }
            else
            {
                //票据按钮高亮
                btnNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
                btnNo.ForeColor = System.Drawing.Color.White;
                //标签按钮按下
                btnIs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
                btnIs.ForeColor = System.Drawing.Color.Black;

                //票据类型的布局。
                metroleft.Visible = false;
                leftMargin.Visible = false;
                ReduceleftMargin.Visible = false;
                IncreaseleftMargin.Visible = false;

                theTopLine.Visible = false;
                bottonRowMinus.Visible = false;
                bottonRow.Visible = false;
                bottonRowplus.Visible = false;

                labelprice.Visible = false;
                btnIsPrice.Visible = false;
                btnNoPrice.Visible = false;
                btn4060.Visible = false;

                btn58.Left = 178;
                btn80.Left = 292;

                this.Height = 304;

                metroLabel5.Location = new System.Drawing.Point(16, 186);
                btn58.Location = new System.Drawing.Point(178, 186);
                btn4060.Location = new System.Drawing.Point(232, 186);
                btn80.Location = new System.Drawing.Point(291, 186);
            }
            //是否打印价格
            if (_driverPrint.isLabelPrice)
            {
                btnIsPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
                btnIsPrice.ForeColor = System.Drawing.Color.White;
                btnNoPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
                btnNoPrice.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                btnNoPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
                btnNoPrice.ForeColor = System.Drawing.Color.White;
                btnIsPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
                btnIsPrice.ForeColor = System.Drawing.Color.Black;
            }
            #endregion

            #region
            CheckDrive();
            _posPrintInfo = new List<PosPrintUtil.PosPrintModel.PosPrintInfo>();
            int aa = 0;
            if (_tempdriverprits.Count > 0)
            {
                foreach (PosConfigUtil.TempDriverPrint init in _tempdriverprits)
                {
                    aa++;
                    PosPrintUtil.PosPrintModel.PosPrintInfo ppinfo = new PosPrintUtil.PosPrintModel.PosPrintInfo();
                    ppinfo.SN = aa.ToString();
                    ppinfo.PrintID = init.PrintID;
                    ppinfo.PrintName = init.PrintName;
                    ppinfo.PrintType = 0;
                    ppinfo.PrintPort = "驱动打印";
                    ppinfo.PrintStatus = init.Status;
                    ppinfo.PaperType = init.PaperType;
                    ppinfo.IsInUse = "已启用";
                    ppinfo.IsPaperChosed = init.IsChoosePaperType;
                    _posPrintInfo.Add(ppinfo);
                }

            }
            metroDriverSelect.DataSource = _posPrintInfo;
            metroDriverSelect.ValueMember = "PrintName";
            #endregion
        }


        #region uicontrol
        /// <summary>
        /// 选择纸张58规格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn58_Click(object sender, EventArgs e)
        {
            _driverPrint.PaperType = 0;
            //58按钮高亮
            btn58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            btn58.ForeColor = System.Drawing.Color.White;
            //80按钮按下
            btn80.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            btn80.ForeColor = System.Drawing.Color.Black;
            //4060按钮按下
            btn4060.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            btn4060.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// 选择80规格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn80_Click(object sender, EventArgs e)
        {
            _driverPrint.PaperType = 1;
            //80按钮高亮
            btn80.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            btn80.ForeColor = System.Drawing.Color.White;
            //58按钮按下
            btn58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            btn58.ForeColor = System.Drawing.Color.Black;
            //4060按钮按下
            btn4060.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            btn4060.ForeColor = System.Drawing.Color.Black;
        }
        /// <summary>
        /// 选择纸张规格4060
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn4060_Click(object sender, EventArgs e)
        {
            _driverPrint.PaperType = 2;
            //4060按钮高亮
            btn4060.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            btn4060.ForeColor = System.Drawing.Color.White;
            //58按钮按下
            btn58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            btn58.ForeColor = System.Drawing.Color.Black;
            //80按钮按下
            btn80.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            btn80.ForeColor = System.Drawing.Color.Black;
        }
        /// <summary>
        /// 点击标签打印的时候高亮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIs_Click(object sender, EventArgs e)
        {
            _driverPrint.priceTicket = true;
            //标签按钮高亮
            btnIs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            btnIs.ForeColor = System.Drawing.Color.White;
            //票据按钮按下
            btnNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            btnNo.ForeColor = System.Drawing.Color.Black;

            //小票和标签
            if (_driverPrint.priceTicket)
            {
                btn58.Text = "40*30mm";
                btn80.Text = "50*30mm";
                btn4060.Text = "60*40mm";
                //纸张规格位置下移
                btn58.Left = 146;
                btn80.Left = 320;
                //是否打印价格显示
                labelprice.Visible = true;
                //按钮显示
                btnIsPrice.Visible = true;
                btnNoPrice.Visible = true;
                btn4060.Visible = true;
                //显示标签类型的布局。
                metroleft.Visible = true;
                leftMargin.Visible = true;
                ReduceleftMargin.Visible = true;
                IncreaseleftMargin.Visible = true;

                this.Height = 456;

                //判断是否是标签
                //是
                if (_driverPrint.priceTicket)
                {
                    theTopLine.Visible = true;
                    bottonRowMinus.Visible = true;
                    bottonRow.Visible = true;
                    bottonRowplus.Visible = true;
                    this.Height = 675;
                }

                #region
                //将上一次存储的值放进去
                if (String.IsNullOrEmpty(_driverPrint.ShopNameInfo))
                {
                    ShopNameShowTxt.Text = PosTrade.CurrUserLogin.BranchName;
                }
                else
                {
                    ShopNameShowTxt.Text = _driverPrint.ShopNameInfo;
                }
                _driverPrint.ShopNameInfo = ShopNameShowTxt.Text;
                RemarkShowTxt1.Text = _driverPrint.Remark1Info;
                RemarkShowTxt2.Text = _driverPrint.Remark2Info;
                //确认框
                if (_driverPrint.isShowName)
                {
                    ShopNameCheckBox.Checked = true;
                }
                else
                {
                    ShopNameCheckBox.Checked = false;
                }
                if (_driverPrint.isShowTimer)
                {
                    TimeCheckBox.Checked = true;
                }
                else
                {
                    TimeCheckBox.Checked = false;
                }
                if (_driverPrint.isShowRemark1)
                {
                    RemarkCheckBox1.Checked = true;
                }
                else
                {
                    RemarkCheckBox1.Checked = false;
                }
                if (_driverPrint.isShowRemark2)
                {
                    RemarkCheckBox2.Checked = true;
                }
                else
                {
                    RemarkCheckBox2.Checked = false;
                }
                //时间
                timeShowLbl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                _driverPrint.TimerInfo = timeShowLbl.Text;
                #endregion
                metroLabel5.Location = new System.Drawing.Point(52, 238);
                btn58.Location = new System.Drawing.Point(142, 238);
                btn4060.Location = new System.Drawing.Point(232, 238);
                btn80.Location = new System.Drawing.Point(323, 238);
            }
        }
        /// <summary>
        /// 点击票据打印的时候高亮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNo_Click(object sender, EventArgs e)
        {
            _driverPrint.priceTicket = false;
            //票据按钮高亮
            btnNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            btnNo.ForeColor = System.Drawing.Color.White;
            //标签按钮按下
            btnIs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            btnIs.ForeColor = System.Drawing.Color.Black;

            //票据类型的布局。
            if (!_driverPrint.priceTicket)
            {
                metroleft.Visible = false;
                leftMargin.Visible = false;
                ReduceleftMargin.Visible = false;
                IncreaseleftMargin.Visible = false;

                theTopLine.Visible = false;
                bottonRowMinus.Visible = false;
                bottonRow.Visible = false;
                bottonRowplus.Visible = false;

                labelprice.Visible = false;
                btnIsPrice.Visible = false;
                btnNoPrice.Visible = false;
                btn4060.Visible = false;

                btn58.Text = "58mm";
                btn80.Text = "80mm";

                btn58.Left = 178;
                btn80.Left = 292;

                this.Height = 304;

                metroLabel5.Location = new System.Drawing.Point(51, 186);
                btn58.Location = new System.Drawing.Point(178, 186);
                btn4060.Location = new System.Drawing.Point(232, 186);
                btn80.Location = new System.Drawing.Point(291, 186);
            }
        }

        /// <summary>
        /// 左边距减少
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReduceleftMargin_Click(object sender, EventArgs e)
        {
            if (leftMargin.Text == "-14")
            {
                ReduceleftMargin.Enabled = false;
            }
            else
            {
                IncreaseleftMargin.Enabled = true;
            }
            leftMargin.Text = (Convert.ToInt32(leftMargin.Text) - 1).ToString();
            _driverPrint.leftMargin = Convert.ToInt32(leftMargin.Text);
        }
        /// <summary>
        /// 左边距增加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IncreaseleftMargin_Click(object sender, EventArgs e)
        {
            leftMargin.Text = (Convert.ToInt32(leftMargin.Text) + 1).ToString();
            _driverPrint.leftMargin = Convert.ToInt32(leftMargin.Text);
            if (leftMargin.Text == "-4")
            {
                ReduceleftMargin.Enabled = true;
            }
        }


        /// <summary>
        /// 完成按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            #region 存储由这两个界面产生的值

            _driverPrint.Status = "已连接";
            //打印机名称
            if (metroDriverSelect.SelectedItem == null)
            {
                string message = "打印机名称不能为空";
                Components.PosTrade.View.FrmConfirmDialog fmtm = new Components.PosTrade.View.FrmConfirmDialog();
                fmtm.SetInit(message, false);
                fmtm.ShowDialog();
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint == null)
            {
                PosTrade.CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint = new List<PosConfigUtil.DriverPrint>();
            }
            PosTrade.CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint.Add(_driverPrint);
            string json2Send = PosWeb.PosApi.ObjectToJson(PosTrade.CurrUserLogin.CurrReadAllOpt.PosConfig);
            _frmWebPrintConfigController.SavePosConfig(json2Send);

            this.Close();
            #endregion
        }

        /// <summary>
        /// 点击了取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            //将原先的值还原
            _driverPrint.priceTicket = isno;
            _driverPrint.PaperType = leixing;
            _driverPrint.leftMargin = zBJ;
            _driverPrint.topLine = dBKH;
            _driverPrint.isLabelPrice = isprice;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// 顶部空行增加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bottonRowplus_Click(object sender, EventArgs e)
        {
            if (bottonRow.Text == "0")
            {
                bottonRowMinus.Enabled = true;
            }
            bottonRow.Text = (Convert.ToInt32(bottonRow.Text) + 1).ToString();
            _driverPrint.topLine = Convert.ToInt32(bottonRow.Text);
        }
        /// <summary>
        /// 顶部空行减少
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bottonRowMinus_Click(object sender, EventArgs e)
        {
            if (bottonRow.Text == "1")
            {
                bottonRowMinus.Enabled = false;
            }
            else
            {
                bottonRowplus.Enabled = true;
            }
            bottonRow.Text = (Convert.ToInt32(bottonRow.Text) - 1).ToString();
            _driverPrint.topLine = Convert.ToInt32(bottonRow.Text);
        }

        /// <summary>
        /// 是否打印价格 是
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIsPrice_Click(object sender, EventArgs e)
        {
            _driverPrint.isLabelPrice = true;
            //是按钮高亮
            btnIsPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            btnIsPrice.ForeColor = System.Drawing.Color.White;
            //否按钮按下
            btnNoPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            btnNoPrice.ForeColor = System.Drawing.Color.Black;
        }
        /// <summary>
        /// 是否打印价格 否
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNoPrice_Click(object sender, EventArgs e)
        {
            _driverPrint.isLabelPrice = false;
            //否按钮高亮
            btnNoPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            btnNoPrice.ForeColor = System.Drawing.Color.White;
            //是按钮按下
            btnIsPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            btnIsPrice.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// 列出本地驱动打印机，并与已有列表同步
        /// </summary>
        private void CheckDrive()
        {
            List<string> localPrinters = PosPrintUtil.PrinterUtility.GetLocalPrinters();
            if (localPrinters.Count > 0 && _tempdriverprits != null)
            {
                //新增本地存在而列表中没有的打印机
                foreach (string printerName in localPrinters)
                {
                    PosConfigUtil.TempDriverPrint existing = _tempdriverprits.FirstOrDefault(p => p.PrintName == printerName);
                    if (existing == null)
                    {
                        PosConfigUtil.TempDriverPrint newPrint = new PosConfigUtil.TempDriverPrint();
                        newPrint.PrintID = Guid.NewGuid().ToString();
                        newPrint.PrintName = printerName;
                        newPrint.PaperType = 0;
                        newPrint.IsChoosePaperType = false;
                        _tempdriverprits.Add(newPrint);
                    }
                }
                //移除本地已不存在的打印机
                List<PosConfigUtil.TempDriverPrint> removeList = new List<PosConfigUtil.TempDriverPrint>();
                foreach (PosConfigUtil.TempDriverPrint item in _tempdriverprits)
                {
                    string found = localPrinters.FirstOrDefault(p => p == item.PrintName);
                    if (string.IsNullOrEmpty(found))
                    {
                        removeList.Add(item);
                    }
                }
                if (removeList.Count > 0)
                {
                    foreach (PosConfigUtil.TempDriverPrint item in removeList)
                    {
                        _tempdriverprits.Remove(item);
                    }
                }
            }
            else if (localPrinters.Count > 0)
            {
                _tempdriverprits = new List<PosConfigUtil.TempDriverPrint>();
                foreach (string printerName in localPrinters)
                {
                    PosConfigUtil.TempDriverPrint newPrint = new PosConfigUtil.TempDriverPrint();
                    newPrint.PrintID = Guid.NewGuid().ToString();
                    newPrint.PrintName = printerName;
                    newPrint.PaperType = 0;
                    newPrint.IsChoosePaperType = false;
                    _tempdriverprits.Add(newPrint);
                }
            }
            else
            {
                _tempdriverprits = new List<PosConfigUtil.TempDriverPrint>();
            }
            //刷新打印机状态
            foreach (PosConfigUtil.TempDriverPrint item in _tempdriverprits)
            {
                item.Status = PosPrintUtil.PrinterUtility.GetPrinterStatus(item.PrintName);
            }
        }


        /// <summary>
        /// 交换打印机名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroDriverSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            object obj = new object();
            obj = metroDriverSelect.SelectedItem;
            _driverPrint.PrintID = ((PosPrintUtil.PosPrintModel.PosPrintInfo)obj).PrintID;
            _driverPrint.PrintName = ((PosPrintUtil.PosPrintModel.PosPrintInfo)obj).PrintName;
        }

        /// <summary>
        /// 按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddDriveConfig_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(this, EventArgs.Empty);
            }
            if (e.KeyCode == Keys.Return)
            {
                btnOK_Click(this, EventArgs.Empty);
            }
        }

        private void ShopNameShowTxt_TextChanged(object sender, EventArgs e)
        {
            _driverPrint.ShopNameInfo = ShopNameShowTxt.Text;
        }

        private void RemarkShowTxt1_TextChanged(object sender, EventArgs e)
        {
            _driverPrint.Remark1Info = RemarkShowTxt1.Text;
        }

        private void RemarkShowTxt2_TextChanged(object sender, EventArgs e)
        {
            _driverPrint.Remark2Info = RemarkShowTxt2.Text;
        }

        private void ShopNameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ShopNameCheckBox.Checked)
            {
                _driverPrint.isShowName = true;
            }
            else
            {
                _driverPrint.isShowName = false;
            }
        }

        private void TimeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (TimeCheckBox.Checked)
            {
                _driverPrint.isShowTimer = true;
            }
            else
            {
                _driverPrint.isShowTimer = false;
            }
        }

        private void RemarkCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (RemarkCheckBox1.Checked)
            {
                _driverPrint.isShowRemark1 = true;
            }
            else
            {
                _driverPrint.isShowRemark1 = false;
            }
        }

        private void RemarkCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (RemarkCheckBox2.Checked)
            {
                _driverPrint.isShowRemark2 = true;
            }
            else
            {
                _driverPrint.isShowRemark2 = false;
            }
        }
        #endregion

        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroButton btn80;
        private MetroFramework.Controls.MetroButton btn58;
        private MetroFramework.Controls.MetroLabel metroLabel5;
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
        private MetroFramework.Controls.MetroComboBox metroDriverSelect;
        private MetroFramework.Controls.MetroLabel timeShowLbl;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox RemarkShowTxt2;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox RemarkShowTxt1;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox ShopNameShowTxt;
        private MetroFramework.Controls.MetroCheckBox RemarkCheckBox2;
        private MetroFramework.Controls.MetroCheckBox RemarkCheckBox1;
        private MetroFramework.Controls.MetroCheckBox TimeCheckBox;
        private MetroFramework.Controls.MetroCheckBox ShopNameCheckBox;
        private MetroFramework.Controls.MetroLabel metroLabel3;
    }
}
