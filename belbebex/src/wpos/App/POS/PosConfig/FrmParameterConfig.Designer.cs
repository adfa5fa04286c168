using MetroFramework.Controls;
using belbebex.wpos.App.Components.PosMain;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig
{
    public partial class FrmParameterConfig : Form
    {
        /// <summary>
        /// Builds the settings layout; Top-docked subpanels stack in reverse add order, so the
        /// first added ends lowest.
        /// </summary>
        private void InitializeComponent()
        {
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.panel_zidingyi = new System.Windows.Forms.Panel();
            this.panel_zidingyi02 = new System.Windows.Forms.Panel();
            this.panel_zidingyi02_02 = new System.Windows.Forms.Panel();
            this.btnClosePayment = new MetroFramework.Controls.MetroButton();
            this.SmallClass = new MetroFramework.Controls.MetroButton();
            this.btnOpenPayment = new MetroFramework.Controls.MetroButton();
            this.metroLabel29 = new MetroFramework.Controls.MetroLabel();
            this.Categories = new MetroFramework.Controls.MetroButton();
            this.SecondaryClassification = new MetroFramework.Controls.MetroButton();
            this.metroLabel28 = new MetroFramework.Controls.MetroLabel();
            this.btnOneWeek = new MetroFramework.Controls.MetroButton();
            this.metroLabel27 = new MetroFramework.Controls.MetroLabel();
            this.BtnOnemonth = new MetroFramework.Controls.MetroButton();
            this.btnThreemonth = new MetroFramework.Controls.MetroButton();
            this.panel_zidingyi02_01 = new System.Windows.Forms.Panel();
            this.metroLabel26 = new MetroFramework.Controls.MetroLabel();
            this.billByHandYesButton = new MetroFramework.Controls.MetroButton();
            this.billByHandNoButton = new MetroFramework.Controls.MetroButton();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_zidingyi01 = new System.Windows.Forms.Panel();
            this.showPrintNameAndDetailButton = new MetroFramework.Controls.MetroButton();
            this.showPrintNameButton = new MetroFramework.Controls.MetroButton();
            this.metroLabel25 = new MetroFramework.Controls.MetroLabel();
            this.pnlPeisong = new System.Windows.Forms.Panel();
            this.btnAutoSendNo = new MetroFramework.Controls.MetroButton();
            this.btnAutoSendYes = new MetroFramework.Controls.MetroButton();
            this.metroLabel22 = new MetroFramework.Controls.MetroLabel();
            this.panel_currentGood = new System.Windows.Forms.Panel();
            this.isShowConfirmBoxNoButton = new MetroFramework.Controls.MetroButton();
            this.isShowConfirmBoxYesButton = new MetroFramework.Controls.MetroButton();
            this.metroLabel24 = new MetroFramework.Controls.MetroLabel();
            this.enterGuideNoButton = new MetroFramework.Controls.MetroButton();
            this.enterGuideYesButton = new MetroFramework.Controls.MetroButton();
            this.metroLabel23 = new MetroFramework.Controls.MetroLabel();
            this.currentgood_No = new MetroFramework.Controls.MetroButton();
            this.currentgood_Yes = new MetroFramework.Controls.MetroButton();
            this.label_currentgood = new MetroFramework.Controls.MetroLabel();
            this.btnNoCardNo = new MetroFramework.Controls.MetroButton();
            this.btnNoCardYes = new MetroFramework.Controls.MetroButton();
            this.metroLabel18 = new MetroFramework.Controls.MetroLabel();
            this.metroBtnImageNoTwoLine = new MetroFramework.Controls.MetroButton();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.metroLabel17 = new MetroFramework.Controls.MetroLabel();
            this.metroBtnAutoReciveNO = new MetroFramework.Controls.MetroButton();
            this.metroBtnAutoReciveYes = new MetroFramework.Controls.MetroButton();
            this.metroLabel16 = new MetroFramework.Controls.MetroLabel();
            this.metroBtnAutoSendNO = new MetroFramework.Controls.MetroButton();
            this.metroBtnAutoSendYes = new MetroFramework.Controls.MetroButton();
            this.metroLabel15 = new MetroFramework.Controls.MetroLabel();
            this.metroBtnOpenCateringNO = new MetroFramework.Controls.MetroButton();
            this.metroBtnOpenCateringYes = new MetroFramework.Controls.MetroButton();
            this.metroLabel14 = new MetroFramework.Controls.MetroLabel();
            this.deletedataBtn = new MetroFramework.Controls.MetroButton();
            this.metroLabel12 = new MetroFramework.Controls.MetroLabel();
            this.btnReplayNo = new MetroFramework.Controls.MetroButton();
            this.btnReplayYes = new MetroFramework.Controls.MetroButton();
            this.metroLabel11 = new MetroFramework.Controls.MetroLabel();
            this.btnPrintFlavorNo = new MetroFramework.Controls.MetroButton();
            this.btnWxOrderNo = new MetroFramework.Controls.MetroButton();
            this.btnPrintFlavorYes = new MetroFramework.Controls.MetroButton();
            this.btnWxOrderYes = new MetroFramework.Controls.MetroButton();
            this.metroLabelPrintFlavor = new MetroFramework.Controls.MetroLabel();
            this.metroLabWxOrder = new MetroFramework.Controls.MetroLabel();
            this.PrintPrefixComboBox = new MetroFramework.Controls.MetroComboBox();
            this.PrintNoDigitComboBox = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel13 = new MetroFramework.Controls.MetroLabel();
            this.PrintPrefix = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.btnAppOrderNo = new MetroFramework.Controls.MetroButton();
            this.btnAppOrderYes = new MetroFramework.Controls.MetroButton();
            this.metroLabAppOrder = new MetroFramework.Controls.MetroLabel();
            this.btnNoAutoRun = new MetroFramework.Controls.MetroButton();
            this.btnIsAutoRun = new MetroFramework.Controls.MetroButton();
            this.metroLabel10 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.btnAutoPrintNo = new MetroFramework.Controls.MetroButton();
            this.btnAutoPrintYes = new MetroFramework.Controls.MetroButton();
            this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.btnMergeNo = new MetroFramework.Controls.MetroButton();
            this.btnMergeYes = new MetroFramework.Controls.MetroButton();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.btnImageNo = new MetroFramework.Controls.MetroButton();
            this.btnImageYes = new MetroFramework.Controls.MetroButton();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.btnNumThree = new MetroFramework.Controls.MetroButton();
            this.btnRoundUp = new MetroFramework.Controls.MetroButton();
            this.btnNumTwo = new MetroFramework.Controls.MetroButton();
            this.btnRoundDown = new MetroFramework.Controls.MetroButton();
            this.btnNumOne = new MetroFramework.Controls.MetroButton();
            this.btnRound = new MetroFramework.Controls.MetroButton();
            this.btnRoundNo = new MetroFramework.Controls.MetroButton();
            this.btnCutDegreeTenYuan = new MetroFramework.Controls.MetroButton();
            this.btnCutDegreeYuan = new MetroFramework.Controls.MetroButton();
            this.btnCutDegreeJiao = new MetroFramework.Controls.MetroButton();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1_006 = new System.Windows.Forms.Panel();
            this.metroLabel21 = new MetroFramework.Controls.MetroLabel();
            this.btnCashierManage = new MetroFramework.Controls.MetroButton();
            this.btnCardManage = new MetroFramework.Controls.MetroButton();
            this.panel1_005 = new System.Windows.Forms.Panel();
            this.metroLabel20 = new MetroFramework.Controls.MetroLabel();
            this.btnBackup = new MetroFramework.Controls.MetroButton();
            this.btnEecovery = new MetroFramework.Controls.MetroButton();
            this.panel1_004 = new System.Windows.Forms.Panel();
            this.btnIsTable = new MetroFramework.Controls.MetroButton();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.btnNoTable = new MetroFramework.Controls.MetroButton();
            this.panel1_003 = new System.Windows.Forms.Panel();
            this.btnDeskNo = new MetroFramework.Controls.MetroButton();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.btnDeskYes = new MetroFramework.Controls.MetroButton();
            this.panel1_002 = new System.Windows.Forms.Panel();
            this.btnPrintBoth = new MetroFramework.Controls.MetroButton();
            this.lblChuDaPacPrnTyp = new MetroFramework.Controls.MetroLabel();
            this.btnPrnPackNameOnly = new MetroFramework.Controls.MetroButton();
            this.btnPrnDetNameOnly = new MetroFramework.Controls.MetroButton();
            this.panel1_001 = new System.Windows.Forms.Panel();
            this.metroLabel19 = new MetroFramework.Controls.MetroLabel();
            this.btnPrintLabelYes = new MetroFramework.Controls.MetroButton();
            this.btnPrintLabelNo = new MetroFramework.Controls.MetroButton();
            this.posTopView1 = new belbebex.wpos.App.Components.PosMain.PosTopView();
            this.metroPanel1.SuspendLayout();
            this.panel_zidingyi.SuspendLayout();
            this.panel_zidingyi02.SuspendLayout();
            this.panel_zidingyi02_02.SuspendLayout();
            this.panel_zidingyi02_01.SuspendLayout();
            this.panel_zidingyi01.SuspendLayout();
            this.pnlPeisong.SuspendLayout();
            this.panel_currentGood.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel1_006.SuspendLayout();
            this.panel1_005.SuspendLayout();
            this.panel1_004.SuspendLayout();
            this.panel1_003.SuspendLayout();
            this.panel1_002.SuspendLayout();
            this.panel1_001.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.AutoScroll = true;
            this.metroPanel1.Controls.Add(this.panel_zidingyi);
            this.metroPanel1.Controls.Add(this.pnlPeisong);
            this.metroPanel1.Controls.Add(this.panel_currentGood);
            this.metroPanel1.Controls.Add(this.btnNoCardNo);
            this.metroPanel1.Controls.Add(this.btnNoCardYes);
            this.metroPanel1.Controls.Add(this.metroLabel18);
            this.metroPanel1.Controls.Add(this.metroBtnImageNoTwoLine);
            this.metroPanel1.Controls.Add(this.metroButton1);
            this.metroPanel1.Controls.Add(this.metroLabel17);
            this.metroPanel1.Controls.Add(this.metroBtnAutoReciveNO);
            this.metroPanel1.Controls.Add(this.metroBtnAutoReciveYes);
            this.metroPanel1.Controls.Add(this.metroLabel16);
            this.metroPanel1.Controls.Add(this.metroBtnAutoSendNO);
            this.metroPanel1.Controls.Add(this.metroBtnAutoSendYes);
            this.metroPanel1.Controls.Add(this.metroLabel15);
            this.metroPanel1.Controls.Add(this.metroBtnOpenCateringNO);
            this.metroPanel1.Controls.Add(this.metroBtnOpenCateringYes);
            this.metroPanel1.Controls.Add(this.metroLabel14);
            this.metroPanel1.Controls.Add(this.deletedataBtn);
            this.metroPanel1.Controls.Add(this.metroLabel12);
            this.metroPanel1.Controls.Add(this.btnReplayNo);
            this.metroPanel1.Controls.Add(this.btnReplayYes);
            this.metroPanel1.Controls.Add(this.metroLabel11);
            this.metroPanel1.Controls.Add(this.btnPrintFlavorNo);
            this.metroPanel1.Controls.Add(this.btnWxOrderNo);
            this.metroPanel1.Controls.Add(this.btnPrintFlavorYes);
            this.metroPanel1.Controls.Add(this.btnWxOrderYes);
            this.metroPanel1.Controls.Add(this.metroLabelPrintFlavor);
            this.metroPanel1.Controls.Add(this.metroLabWxOrder);
            this.metroPanel1.Controls.Add(this.PrintPrefixComboBox);
            this.metroPanel1.Controls.Add(this.PrintNoDigitComboBox);
            this.metroPanel1.Controls.Add(this.metroLabel13);
            this.metroPanel1.Controls.Add(this.PrintPrefix);
            this.metroPanel1.Controls.Add(this.btnAppOrderNo);
            this.metroPanel1.Controls.Add(this.btnAppOrderYes);
            this.metroPanel1.Controls.Add(this.metroLabAppOrder);
            this.metroPanel1.Controls.Add(this.btnNoAutoRun);
            this.metroPanel1.Controls.Add(this.btnIsAutoRun);
            this.metroPanel1.Controls.Add(this.metroLabel10);
            this.metroPanel1.Controls.Add(this.metroLabel9);
            this.metroPanel1.Controls.Add(this.btnAutoPrintNo);
            this.metroPanel1.Controls.Add(this.btnAutoPrintYes);
            this.metroPanel1.Controls.Add(this.metroLabel8);
            this.metroPanel1.Controls.Add(this.btnMergeNo);
            this.metroPanel1.Controls.Add(this.btnMergeYes);
            this.metroPanel1.Controls.Add(this.metroLabel7);
            this.metroPanel1.Controls.Add(this.btnImageNo);
            this.metroPanel1.Controls.Add(this.btnImageYes);
            this.metroPanel1.Controls.Add(this.metroLabel5);
            this.metroPanel1.Controls.Add(this.btnNumThree);
            this.metroPanel1.Controls.Add(this.btnRoundUp);
            this.metroPanel1.Controls.Add(this.btnNumTwo);
            this.metroPanel1.Controls.Add(this.btnRoundDown);
            this.metroPanel1.Controls.Add(this.btnNumOne);
            this.metroPanel1.Controls.Add(this.btnRound);
            this.metroPanel1.Controls.Add(this.btnRoundNo);
            this.metroPanel1.Controls.Add(this.btnCutDegreeTenYuan);
            this.metroPanel1.Controls.Add(this.btnCutDegreeYuan);
            this.metroPanel1.Controls.Add(this.btnCutDegreeJiao);
            this.metroPanel1.Controls.Add(this.metroLabel4);
            this.metroPanel1.Controls.Add(this.metroLabel3);
            this.metroPanel1.Controls.Add(this.metroLabel2);
            this.metroPanel1.Controls.Add(this.panel1);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel1.HorizontalScrollbar = true;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 55);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(1024, 1037);
            this.metroPanel1.TabIndex = 1;
            this.metroPanel1.VerticalScrollbar = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // panel_zidingyi
            // 
            this.panel_zidingyi.BackColor = System.Drawing.Color.White;
            this.panel_zidingyi.Controls.Add(this.panel_zidingyi02);
            this.panel_zidingyi.Controls.Add(this.panel_zidingyi01);
            this.panel_zidingyi.Location = new System.Drawing.Point(31, 1244);
            this.panel_zidingyi.Name = "panel_zidingyi";
            this.panel_zidingyi.Size = new System.Drawing.Size(876, 244);
            this.panel_zidingyi.TabIndex = 82;
            // 
            // panel_zidingyi02
            // 
            this.panel_zidingyi02.BackColor = System.Drawing.Color.White;
            this.panel_zidingyi02.Controls.Add(this.panel_zidingyi02_02);
            this.panel_zidingyi02.Controls.Add(this.panel_zidingyi02_01);
            this.panel_zidingyi02.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_zidingyi02.Location = new System.Drawing.Point(0, 49);
            this.panel_zidingyi02.Name = "panel_zidingyi02";
            this.panel_zidingyi02.Size = new System.Drawing.Size(876, 192);
            this.panel_zidingyi02.TabIndex = 84;
            // 
            // panel_zidingyi02_02
            // 
            this.panel_zidingyi02_02.BackColor = System.Drawing.Color.White;
            this.panel_zidingyi02_02.Controls.Add(this.btnClosePayment);
            this.panel_zidingyi02_02.Controls.Add(this.SmallClass);
            this.panel_zidingyi02_02.Controls.Add(this.btnOpenPayment);
            this.panel_zidingyi02_02.Controls.Add(this.metroLabel29);
            this.panel_zidingyi02_02.Controls.Add(this.Categories);
            this.panel_zidingyi02_02.Controls.Add(this.SecondaryClassification);
            this.panel_zidingyi02_02.Controls.Add(this.metroLabel28);
            this.panel_zidingyi02_02.Controls.Add(this.btnOneWeek);
            this.panel_zidingyi02_02.Controls.Add(this.metroLabel27);
            this.panel_zidingyi02_02.Controls.Add(this.BtnOnemonth);
            this.panel_zidingyi02_02.Controls.Add(this.btnThreemonth);
            this.panel_zidingyi02_02.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_zidingyi02_02.Location = new System.Drawing.Point(0, 49);
            this.panel_zidingyi02_02.Name = "panel_zidingyi02_02";
            this.panel_zidingyi02_02.Size = new System.Drawing.Size(876, 143);
            this.panel_zidingyi02_02.TabIndex = 89;
            // 
            // btnClosePayment
            // 
            this.btnClosePayment.BackColor = System.Drawing.SystemColors.Control;
            this.btnClosePayment.BackgroundImageDown = null;
            this.btnClosePayment.BackgroundImageUp = null;
            this.btnClosePayment.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnClosePayment.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnClosePayment.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnClosePayment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnClosePayment.IsChecked = false;
            this.btnClosePayment.IsShowBottomLine = false;
            this.btnClosePayment.Location = new System.Drawing.Point(474, 102);
            this.btnClosePayment.Name = "btnClosePayment";
            this.btnClosePayment.Size = new System.Drawing.Size(98, 37);
            this.btnClosePayment.TabIndex = 93;
            this.btnClosePayment.Text = "关闭";
            this.btnClosePayment.UseCustomBackColor = true;
            this.btnClosePayment.UseCustomForeColor = true;
            this.btnClosePayment.UseSelectable = true;
            this.btnClosePayment.Click += new System.EventHandler(this.btnClosePayment_Click);
            // 
            // SmallClass
            // 
            this.SmallClass.BackColor = System.Drawing.SystemColors.Control;
            this.SmallClass.BackgroundImageDown = null;
            this.SmallClass.BackgroundImageUp = null;
            this.SmallClass.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.SmallClass.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.SmallClass.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.SmallClass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.SmallClass.IsChecked = false;
            this.SmallClass.IsShowBottomLine = false;
            this.SmallClass.Location = new System.Drawing.Point(682, 53);
            this.SmallClass.Name = "SmallClass";
            this.SmallClass.Size = new System.Drawing.Size(153, 37);
            this.SmallClass.TabIndex = 91;
            this.SmallClass.Text = "只显示末级分类";
            this.SmallClass.UseCustomBackColor = true;
            this.SmallClass.UseCustomForeColor = true;
            this.SmallClass.Click += new System.EventHandler(this.SmallClass_Click);
            // 
            // btnOpenPayment
            // 
            this.btnOpenPayment.BackColor = System.Drawing.SystemColors.Control;
            this.btnOpenPayment.BackgroundImageDown = null;
            this.btnOpenPayment.BackgroundImageUp = null;
            this.btnOpenPayment.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOpenPayment.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnOpenPayment.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnOpenPayment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnOpenPayment.IsChecked = false;
            this.btnOpenPayment.IsShowBottomLine = false;
            this.btnOpenPayment.Location = new System.Drawing.Point(336, 102);
            this.btnOpenPayment.Name = "btnOpenPayment";
            this.btnOpenPayment.Size = new System.Drawing.Size(98, 37);
            this.btnOpenPayment.TabIndex = 84;
            this.btnOpenPayment.Text = "开启";
            this.btnOpenPayment.UseCustomBackColor = true;
            this.btnOpenPayment.UseCustomForeColor = true;
            this.btnOpenPayment.UseSelectable = true;
            this.btnOpenPayment.Click += new System.EventHandler(this.btnOpenPayment_Click);
            // 
            // metroLabel29
            // 
            this.metroLabel29.AutoSize = true;
            this.metroLabel29.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel29.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel29.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel29.Location = new System.Drawing.Point(25, 97);
            this.metroLabel29.Name = "metroLabel29";
            this.metroLabel29.Size = new System.Drawing.Size(137, 27);
            this.metroLabel29.TabIndex = 92;
            this.metroLabel29.Text = "找零弹窗确认:";
            // 
            // Categories
            // 
            this.Categories.BackColor = System.Drawing.SystemColors.Control;
            this.Categories.BackgroundImageDown = null;
            this.Categories.BackgroundImageUp = null;
            this.Categories.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.Categories.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.Categories.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.Categories.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.Categories.IsChecked = false;
            this.Categories.IsShowBottomLine = false;
            this.Categories.Location = new System.Drawing.Point(513, 53);
            this.Categories.Name = "Categories";
            this.Categories.Size = new System.Drawing.Size(126, 37);
            this.Categories.TabIndex = 90;
            this.Categories.Text = "只显示大类";
            this.Categories.UseCustomBackColor = true;
            this.Categories.UseCustomForeColor = true;
            this.Categories.Click += new System.EventHandler(this.Categories_Click);
            // 
            // SecondaryClassification
            // 
            this.SecondaryClassification.BackColor = System.Drawing.SystemColors.Control;
            this.SecondaryClassification.BackgroundImageDown = null;
            this.SecondaryClassification.BackgroundImageUp = null;
            this.SecondaryClassification.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.SecondaryClassification.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.SecondaryClassification.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.SecondaryClassification.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.SecondaryClassification.IsChecked = false;
            this.SecondaryClassification.IsShowBottomLine = false;
            this.SecondaryClassification.Location = new System.Drawing.Point(336, 53);
            this.SecondaryClassification.Name = "SecondaryClassification";
            this.SecondaryClassification.Size = new System.Drawing.Size(121, 37);
            this.SecondaryClassification.TabIndex = 89;
            this.SecondaryClassification.Text = "两级分类";
            this.SecondaryClassification.UseCustomBackColor = true;
            this.SecondaryClassification.UseCustomForeColor = true;
            this.SecondaryClassification.UseSelectable = true;
            this.SecondaryClassification.Click += new System.EventHandler(this.SecondaryClassification_Click);
            // 
            // metroLabel28
            // 
            this.metroLabel28.AutoSize = true;
            this.metroLabel28.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel28.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel28.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel28.Location = new System.Drawing.Point(27, 53);
            this.metroLabel28.Name = "metroLabel28";
            this.metroLabel28.Size = new System.Drawing.Size(97, 27);
            this.metroLabel28.TabIndex = 88;
            this.metroLabel28.Text = "分类显示:";
            // 
            // btnOneWeek
            // 
            this.btnOneWeek.BackColor = System.Drawing.SystemColors.Control;
            this.btnOneWeek.BackgroundImageDown = null;
            this.btnOneWeek.BackgroundImageUp = null;
            this.btnOneWeek.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOneWeek.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnOneWeek.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnOneWeek.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnOneWeek.IsChecked = false;
            this.btnOneWeek.IsShowBottomLine = false;
            this.btnOneWeek.Location = new System.Drawing.Point(682, 7);
            this.btnOneWeek.Name = "btnOneWeek";
            this.btnOneWeek.Size = new System.Drawing.Size(98, 37);
            this.btnOneWeek.TabIndex = 87;
            this.btnOneWeek.Text = "近7天";
            this.btnOneWeek.UseCustomBackColor = true;
            this.btnOneWeek.UseCustomForeColor = true;
            this.btnOneWeek.Click += new System.EventHandler(this.btnOneWeek_Click);
            // 
            // metroLabel27
            // 
            this.metroLabel27.AutoSize = true;
            this.metroLabel27.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel27.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel27.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel27.Location = new System.Drawing.Point(25, 6);
            this.metroLabel27.Name = "metroLabel27";
            this.metroLabel27.Size = new System.Drawing.Size(177, 27);
            this.metroLabel27.TabIndex = 84;
            this.metroLabel27.Text = "POS数据保存周期:";
            // 
            // BtnOnemonth
            // 
            this.BtnOnemonth.BackColor = System.Drawing.SystemColors.Control;
            this.BtnOnemonth.BackgroundImageDown = null;
            this.BtnOnemonth.BackgroundImageUp = null;
            this.BtnOnemonth.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.BtnOnemonth.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.BtnOnemonth.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.BtnOnemonth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.BtnOnemonth.IsChecked = false;
            this.BtnOnemonth.IsShowBottomLine = false;
            this.BtnOnemonth.Location = new System.Drawing.Point(513, 7);
            this.BtnOnemonth.Name = "BtnOnemonth";
            this.BtnOnemonth.Size = new System.Drawing.Size(98, 37);
            this.BtnOnemonth.TabIndex = 85;
            this.BtnOnemonth.Text = "近30天";
            this.BtnOnemonth.UseCustomBackColor = true;
            this.BtnOnemonth.UseCustomForeColor = true;
            this.BtnOnemonth.Click += new System.EventHandler(this.BtnOnemonth_Click);
            // 
            // btnThreemonth
            // 
            this.btnThreemonth.BackColor = System.Drawing.SystemColors.Control;
            this.btnThreemonth.BackgroundImageDown = null;
            this.btnThreemonth.BackgroundImageUp = null;
            this.btnThreemonth.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnThreemonth.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnThreemonth.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnThreemonth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnThreemonth.IsChecked = false;
            this.btnThreemonth.IsShowBottomLine = false;
            this.btnThreemonth.Location = new System.Drawing.Point(336, 7);
            this.btnThreemonth.Name = "btnThreemonth";
            this.btnThreemonth.Size = new System.Drawing.Size(98, 37);
            this.btnThreemonth.TabIndex = 86;
            this.btnThreemonth.Text = "近90天";
            this.btnThreemonth.UseCustomBackColor = true;
            this.btnThreemonth.UseCustomForeColor = true;
            this.btnThreemonth.Click += new System.EventHandler(this.btnThreemonth_Click);
            // 
            // panel_zidingyi02_01
            // 
            this.panel_zidingyi02_01.BackColor = System.Drawing.Color.White;
            this.panel_zidingyi02_01.Controls.Add(this.metroLabel26);
            this.panel_zidingyi02_01.Controls.Add(this.billByHandYesButton);
            this.panel_zidingyi02_01.Controls.Add(this.billByHandNoButton);
            this.panel_zidingyi02_01.Controls.Add(this.label1);
            this.panel_zidingyi02_01.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_zidingyi02_01.Location = new System.Drawing.Point(0, 0);
            this.panel_zidingyi02_01.Name = "panel_zidingyi02_01";
            this.panel_zidingyi02_01.Size = new System.Drawing.Size(876, 49);
            this.panel_zidingyi02_01.TabIndex = 88;
            // 
            // metroLabel26
            // 
            this.metroLabel26.AutoSize = true;
            this.metroLabel26.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel26.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel26.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel26.Location = new System.Drawing.Point(25, 11);
            this.metroLabel26.Name = "metroLabel26";
            this.metroLabel26.Size = new System.Drawing.Size(197, 27);
            this.metroLabel26.TabIndex = 0;
            this.metroLabel26.Text = "惠支付手工标记结账:";
            // 
            // billByHandYesButton
            // 
            this.billByHandYesButton.BackColor = System.Drawing.SystemColors.Control;
            this.billByHandYesButton.BackgroundImageDown = null;
            this.billByHandYesButton.BackgroundImageUp = null;
            this.billByHandYesButton.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.billByHandYesButton.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.billByHandYesButton.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.billByHandYesButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.billByHandYesButton.IsChecked = false;
            this.billByHandYesButton.IsShowBottomLine = false;
            this.billByHandYesButton.Location = new System.Drawing.Point(336, 6);
            this.billByHandYesButton.Name = "billByHandYesButton";
            this.billByHandYesButton.Size = new System.Drawing.Size(98, 37);
            this.billByHandYesButton.TabIndex = 82;
            this.billByHandYesButton.Text = "是";
            this.billByHandYesButton.UseCustomBackColor = true;
            this.billByHandYesButton.UseCustomForeColor = true;
            this.billByHandYesButton.Click += new System.EventHandler(this.billByHandYesButton_Click);
            // 
            // billByHandNoButton
            // 
            this.billByHandNoButton.BackColor = System.Drawing.SystemColors.Control;
            this.billByHandNoButton.BackgroundImageDown = null;
            this.billByHandNoButton.BackgroundImageUp = null;
            this.billByHandNoButton.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.billByHandNoButton.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.billByHandNoButton.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.billByHandNoButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.billByHandNoButton.IsChecked = false;
            this.billByHandNoButton.IsShowBottomLine = false;
            this.billByHandNoButton.Location = new System.Drawing.Point(472, 6);
            this.billByHandNoButton.Name = "billByHandNoButton";
            this.billByHandNoButton.Size = new System.Drawing.Size(98, 37);
            this.billByHandNoButton.TabIndex = 82;
            this.billByHandNoButton.Text = "否";
            this.billByHandNoButton.UseCustomBackColor = true;
            this.billByHandNoButton.UseCustomForeColor = true;
            this.billByHandNoButton.Click += new System.EventHandler(this.billByHandNoButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(581, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(280, 32);
            this.label1.TabIndex = 83;
            this.label1.Text = "允许发起惠支付交易后，系统断网时，\r\n可手工标记是否支付成功";
            // 
            // panel_zidingyi01
            // 
            this.panel_zidingyi01.BackColor = System.Drawing.Color.White;
            this.panel_zidingyi01.Controls.Add(this.showPrintNameAndDetailButton);
            this.panel_zidingyi01.Controls.Add(this.showPrintNameButton);
            this.panel_zidingyi01.Controls.Add(this.metroLabel25);
            this.panel_zidingyi01.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_zidingyi01.Location = new System.Drawing.Point(0, 0);
            this.panel_zidingyi01.Name = "panel_zidingyi01";
            this.panel_zidingyi01.Size = new System.Drawing.Size(876, 49);
            this.panel_zidingyi01.TabIndex = 83;
            // 
            // showPrintNameAndDetailButton
            // 
            this.showPrintNameAndDetailButton.BackColor = System.Drawing.SystemColors.Control;
            this.showPrintNameAndDetailButton.BackgroundImageDown = null;
            this.showPrintNameAndDetailButton.BackgroundImageUp = null;
            this.showPrintNameAndDetailButton.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.showPrintNameAndDetailButton.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.showPrintNameAndDetailButton.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.showPrintNameAndDetailButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.showPrintNameAndDetailButton.IsChecked = false;
            this.showPrintNameAndDetailButton.IsShowBottomLine = false;
            this.showPrintNameAndDetailButton.Location = new System.Drawing.Point(542, 4);
            this.showPrintNameAndDetailButton.Name = "showPrintNameAndDetailButton";
            this.showPrintNameAndDetailButton.Size = new System.Drawing.Size(203, 37);
            this.showPrintNameAndDetailButton.TabIndex = 82;
            this.showPrintNameAndDetailButton.Text = "显示/打印名称和明细";
            this.showPrintNameAndDetailButton.UseCustomBackColor = true;
            this.showPrintNameAndDetailButton.UseCustomForeColor = true;
            this.showPrintNameAndDetailButton.UseSelectable = true;
            this.showPrintNameAndDetailButton.Click += new System.EventHandler(this.showPrintNameAndDetailButton_Click);
            // 
            // showPrintNameButton
            // 
            this.showPrintNameButton.BackColor = System.Drawing.SystemColors.Control;
            this.showPrintNameButton.BackgroundImageDown = null;
            this.showPrintNameButton.BackgroundImageUp = null;
            this.showPrintNameButton.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.showPrintNameButton.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.showPrintNameButton.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.showPrintNameButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.showPrintNameButton.IsChecked = false;
            this.showPrintNameButton.IsShowBottomLine = false;
            this.showPrintNameButton.Location = new System.Drawing.Point(338, 4);
            this.showPrintNameButton.Name = "showPrintNameButton";
            this.showPrintNameButton.Size = new System.Drawing.Size(184, 37);
            this.showPrintNameButton.TabIndex = 82;
            this.showPrintNameButton.Text = "只显示/打印名称";
            this.showPrintNameButton.UseCustomBackColor = true;
            this.showPrintNameButton.UseCustomForeColor = true;
            this.showPrintNameButton.UseSelectable = true;
            this.showPrintNameButton.Click += new System.EventHandler(this.showPrintNameButton_Click);
            // 
            // metroLabel25
            // 
            this.metroLabel25.AutoSize = true;
            this.metroLabel25.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel25.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel25.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel25.Location = new System.Drawing.Point(27, 9);
            this.metroLabel25.Name = "metroLabel25";
            this.metroLabel25.Size = new System.Drawing.Size(237, 27);
            this.metroLabel25.TabIndex = 0;
            this.metroLabel25.Text = "组合商品显示和打印方式:";
            // 
            // pnlPeisong
            // 
            this.pnlPeisong.BackColor = System.Drawing.Color.White;
            this.pnlPeisong.Controls.Add(this.btnAutoSendNo);
            this.pnlPeisong.Controls.Add(this.btnAutoSendYes);
            this.pnlPeisong.Controls.Add(this.metroLabel22);
            this.pnlPeisong.Location = new System.Drawing.Point(31, 773);
            this.pnlPeisong.Name = "pnlPeisong";
            this.pnlPeisong.Size = new System.Drawing.Size(876, 55);
            this.pnlPeisong.TabIndex = 81;
            // 
            // btnAutoSendNo
            // 
            this.btnAutoSendNo.BackColor = System.Drawing.SystemColors.Control;
            this.btnAutoSendNo.BackgroundImageDown = null;
            this.btnAutoSendNo.BackgroundImageUp = null;
            this.btnAutoSendNo.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnAutoSendNo.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnAutoSendNo.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnAutoSendNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnAutoSendNo.IsChecked = false;
            this.btnAutoSendNo.IsShowBottomLine = false;
            this.btnAutoSendNo.Location = new System.Drawing.Point(474, 6);
            this.btnAutoSendNo.Name = "btnAutoSendNo";
            this.btnAutoSendNo.Size = new System.Drawing.Size(98, 37);
            this.btnAutoSendNo.TabIndex = 82;
            this.btnAutoSendNo.Text = "否";
            this.btnAutoSendNo.UseCustomBackColor = true;
            this.btnAutoSendNo.UseCustomForeColor = true;
            this.btnAutoSendNo.UseSelectable = true;
            this.btnAutoSendNo.Click += new System.EventHandler(this.btnAutoSendNo_Click);
            // 
            // btnAutoSendYes
            // 
            this.btnAutoSendYes.BackColor = System.Drawing.SystemColors.Control;
            this.btnAutoSendYes.BackgroundImageDown = null;
            this.btnAutoSendYes.BackgroundImageUp = null;
            this.btnAutoSendYes.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnAutoSendYes.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnAutoSendYes.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnAutoSendYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnAutoSendYes.IsChecked = false;
            this.btnAutoSendYes.IsShowBottomLine = false;
            this.btnAutoSendYes.Location = new System.Drawing.Point(338, 6);
            this.btnAutoSendYes.Name = "btnAutoSendYes";
            this.btnAutoSendYes.Size = new System.Drawing.Size(98, 37);
            this.btnAutoSendYes.TabIndex = 82;
            this.btnAutoSendYes.Text = "是";
            this.btnAutoSendYes.UseCustomBackColor = true;
            this.btnAutoSendYes.UseCustomForeColor = true;
            this.btnAutoSendYes.UseSelectable = true;
            this.btnAutoSendYes.Click += new System.EventHandler(this.btnAutoSendYes_Click);
            // 
            // metroLabel22
            // 
            this.metroLabel22.AutoSize = true;
            this.metroLabel22.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel22.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel22.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel22.Location = new System.Drawing.Point(27, 15);
            this.metroLabel22.Name = "metroLabel22";
            this.metroLabel22.Size = new System.Drawing.Size(152, 27);
            this.metroLabel22.TabIndex = 0;
            this.metroLabel22.Text = "外卖自动配送：";
            // 
            // panel_currentGood
            // 
            this.panel_currentGood.BackColor = System.Drawing.Color.White;
            this.panel_currentGood.Controls.Add(this.isShowConfirmBoxNoButton);
            this.panel_currentGood.Controls.Add(this.isShowConfirmBoxYesButton);
            this.panel_currentGood.Controls.Add(this.metroLabel24);
            this.panel_currentGood.Controls.Add(this.enterGuideNoButton);
            this.panel_currentGood.Controls.Add(this.enterGuideYesButton);
            this.panel_currentGood.Controls.Add(this.metroLabel23);
            this.panel_currentGood.Controls.Add(this.currentgood_No);
            this.panel_currentGood.Controls.Add(this.currentgood_Yes);
            this.panel_currentGood.Controls.Add(this.label_currentgood);
            this.panel_currentGood.Location = new System.Drawing.Point(31, 1091);
            this.panel_currentGood.Name = "panel_currentGood";
            this.panel_currentGood.Size = new System.Drawing.Size(876, 152);
            this.panel_currentGood.TabIndex = 80;
            // 
            // isShowConfirmBoxNoButton
            // 
            this.isShowConfirmBoxNoButton.BackColor = System.Drawing.SystemColors.Control;
            this.isShowConfirmBoxNoButton.BackgroundImageDown = null;
            this.isShowConfirmBoxNoButton.BackgroundImageUp = null;
            this.isShowConfirmBoxNoButton.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.isShowConfirmBoxNoButton.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.isShowConfirmBoxNoButton.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.isShowConfirmBoxNoButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.isShowConfirmBoxNoButton.IsChecked = false;
            this.isShowConfirmBoxNoButton.IsShowBottomLine = false;
            this.isShowConfirmBoxNoButton.Location = new System.Drawing.Point(474, 54);
            this.isShowConfirmBoxNoButton.Name = "isShowConfirmBoxNoButton";
            this.isShowConfirmBoxNoButton.Size = new System.Drawing.Size(98, 37);
            this.isShowConfirmBoxNoButton.TabIndex = 65;
            this.isShowConfirmBoxNoButton.Text = "否";
            this.isShowConfirmBoxNoButton.UseCustomBackColor = true;
            this.isShowConfirmBoxNoButton.UseCustomForeColor = true;
            this.isShowConfirmBoxNoButton.Click += new System.EventHandler(this.isShowConfirmBoxNoButton_Click);
            // 
            // isShowConfirmBoxYesButton
            // 
            this.isShowConfirmBoxYesButton.BackColor = System.Drawing.SystemColors.Control;
            this.isShowConfirmBoxYesButton.BackgroundImageDown = null;
            this.isShowConfirmBoxYesButton.BackgroundImageUp = null;
            this.isShowConfirmBoxYesButton.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.isShowConfirmBoxYesButton.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.isShowConfirmBoxYesButton.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.isShowConfirmBoxYesButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.isShowConfirmBoxYesButton.IsChecked = false;
            this.isShowConfirmBoxYesButton.IsShowBottomLine = false;
            this.isShowConfirmBoxYesButton.Location = new System.Drawing.Point(338, 54);
            this.isShowConfirmBoxYesButton.Name = "isShowConfirmBoxYesButton";
            this.isShowConfirmBoxYesButton.Size = new System.Drawing.Size(98, 37);
            this.isShowConfirmBoxYesButton.TabIndex = 64;
            this.isShowConfirmBoxYesButton.Text = "是";
            this.isShowConfirmBoxYesButton.UseCustomBackColor = true;
            this.isShowConfirmBoxYesButton.UseCustomForeColor = true;
            this.isShowConfirmBoxYesButton.Click += new System.EventHandler(this.isShowConfirmBoxYesButton_Click);
            // 
            // metroLabel24
            // 
            this.metroLabel24.AutoSize = true;
            this.metroLabel24.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel24.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel24.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel24.Location = new System.Drawing.Point(25, 61);
            this.metroLabel24.Name = "metroLabel24";
            this.metroLabel24.Size = new System.Drawing.Size(252, 27);
            this.metroLabel24.TabIndex = 63;
            this.metroLabel24.Text = "无可选组套餐需弹窗确认：";
            // 
            // enterGuideNoButton
            // 
            this.enterGuideNoButton.BackColor = System.Drawing.SystemColors.Control;
            this.enterGuideNoButton.BackgroundImageDown = null;
            this.enterGuideNoButton.BackgroundImageUp = null;
            this.enterGuideNoButton.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.enterGuideNoButton.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.enterGuideNoButton.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.enterGuideNoButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.enterGuideNoButton.IsChecked = false;
            this.enterGuideNoButton.IsShowBottomLine = false;
            this.enterGuideNoButton.Location = new System.Drawing.Point(474, 101);
            this.enterGuideNoButton.Name = "enterGuideNoButton";
            this.enterGuideNoButton.Size = new System.Drawing.Size(98, 37);
            this.enterGuideNoButton.TabIndex = 62;
            this.enterGuideNoButton.Text = "否";
            this.enterGuideNoButton.UseCustomBackColor = true;
            this.enterGuideNoButton.UseCustomForeColor = true;
            this.enterGuideNoButton.Click += new System.EventHandler(this.enterGuideNoButton_Click);
            // 
            // enterGuideYesButton
            // 
            this.enterGuideYesButton.BackColor = System.Drawing.SystemColors.Control;
            this.enterGuideYesButton.BackgroundImageDown = null;
            this.enterGuideYesButton.BackgroundImageUp = null;
            this.enterGuideYesButton.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.enterGuideYesButton.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.enterGuideYesButton.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.enterGuideYesButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.enterGuideYesButton.IsChecked = false;
            this.enterGuideYesButton.IsShowBottomLine = false;
            this.enterGuideYesButton.Location = new System.Drawing.Point(338, 101);
            this.enterGuideYesButton.Name = "enterGuideYesButton";
            this.enterGuideYesButton.Size = new System.Drawing.Size(98, 37);
            this.enterGuideYesButton.TabIndex = 61;
            this.enterGuideYesButton.Text = "是";
            this.enterGuideYesButton.UseCustomBackColor = true;
            this.enterGuideYesButton.UseCustomForeColor = true;
            this.enterGuideYesButton.Click += new System.EventHandler(this.enterGuideYesButton_Click);
            // 
            // metroLabel23
            // 
            this.metroLabel23.AutoSize = true;
            this.metroLabel23.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel23.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel23.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel23.Location = new System.Drawing.Point(25, 108);
            this.metroLabel23.Name = "metroLabel23";
            this.metroLabel23.Size = new System.Drawing.Size(192, 27);
            this.metroLabel23.TabIndex = 60;
            this.metroLabel23.Text = "结账时录入导购员：";
            // 
            // currentgood_No
            // 
            this.currentgood_No.BackColor = System.Drawing.SystemColors.Control;
            this.currentgood_No.BackgroundImageDown = null;
            this.currentgood_No.BackgroundImageUp = null;
            this.currentgood_No.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.currentgood_No.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.currentgood_No.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.currentgood_No.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.currentgood_No.IsChecked = false;
            this.currentgood_No.IsShowBottomLine = false;
            this.currentgood_No.Location = new System.Drawing.Point(474, 7);
            this.currentgood_No.Name = "currentgood_No";
            this.currentgood_No.Size = new System.Drawing.Size(98, 37);
            this.currentgood_No.TabIndex = 59;
            this.currentgood_No.Text = "否";
            this.currentgood_No.UseCustomBackColor = true;
            this.currentgood_No.UseCustomForeColor = true;
            this.currentgood_No.UseSelectable = true;
            this.currentgood_No.Click += new System.EventHandler(this.currentgood_No_Click);
            // 
            // currentgood_Yes
            // 
            this.currentgood_Yes.BackColor = System.Drawing.SystemColors.Control;
            this.currentgood_Yes.BackgroundImageDown = null;
            this.currentgood_Yes.BackgroundImageUp = null;
            this.currentgood_Yes.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.currentgood_Yes.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.currentgood_Yes.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.currentgood_Yes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.currentgood_Yes.IsChecked = false;
            this.currentgood_Yes.IsShowBottomLine = false;
            this.currentgood_Yes.Location = new System.Drawing.Point(338, 7);
            this.currentgood_Yes.Name = "currentgood_Yes";
            this.currentgood_Yes.Size = new System.Drawing.Size(98, 37);
            this.currentgood_Yes.TabIndex = 58;
            this.currentgood_Yes.Text = "是";
            this.currentgood_Yes.UseCustomBackColor = true;
            this.currentgood_Yes.UseCustomForeColor = true;
            this.currentgood_Yes.UseSelectable = true;
            this.currentgood_Yes.Click += new System.EventHandler(this.currentgood_Yes_Click);
            // 
            // label_currentgood
            // 
            this.label_currentgood.AutoSize = true;
            this.label_currentgood.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.label_currentgood.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.label_currentgood.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.label_currentgood.Location = new System.Drawing.Point(25, 13);
            this.label_currentgood.Name = "label_currentgood";
            this.label_currentgood.Size = new System.Drawing.Size(152, 27);
            this.label_currentgood.TabIndex = 57;
            this.label_currentgood.Text = "时价商品弹窗：";
            // 
            // btnNoCardNo
            // 
            this.btnNoCardNo.BackColor = System.Drawing.SystemColors.Control;
            this.btnNoCardNo.BackgroundImageDown = null;
            this.btnNoCardNo.BackgroundImageUp = null;
            this.btnNoCardNo.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnNoCardNo.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnNoCardNo.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnNoCardNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnNoCardNo.IsChecked = false;
            this.btnNoCardNo.IsShowBottomLine = false;
            this.btnNoCardNo.Location = new System.Drawing.Point(505, 508);
            this.btnNoCardNo.Name = "btnNoCardNo";
            this.btnNoCardNo.Size = new System.Drawing.Size(98, 37);
            this.btnNoCardNo.TabIndex = 78;
            this.btnNoCardNo.Text = "否";
            this.btnNoCardNo.UseCustomBackColor = true;
            this.btnNoCardNo.UseCustomForeColor = true;
            this.btnNoCardNo.UseSelectable = true;
            this.btnNoCardNo.Click += new System.EventHandler(this.btnNoCardNo_Click);
            // 
            // btnNoCardYes
            // 
            this.btnNoCardYes.BackColor = System.Drawing.SystemColors.Control;
            this.btnNoCardYes.BackgroundImageDown = null;
            this.btnNoCardYes.BackgroundImageUp = null;
            this.btnNoCardYes.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnNoCardYes.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnNoCardYes.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnNoCardYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnNoCardYes.IsChecked = false;
            this.btnNoCardYes.IsShowBottomLine = false;
            this.btnNoCardYes.Location = new System.Drawing.Point(369, 508);
            this.btnNoCardYes.Name = "btnNoCardYes";
            this.btnNoCardYes.Size = new System.Drawing.Size(98, 37);
            this.btnNoCardYes.TabIndex = 77;
            this.btnNoCardYes.Text = "是";
            this.btnNoCardYes.UseCustomBackColor = true;
            this.btnNoCardYes.UseCustomForeColor = true;
            this.btnNoCardYes.UseSelectable = true;
            this.btnNoCardYes.Click += new System.EventHandler(this.btnNoCardYes_Click);
            // 
            // metroLabel18
            // 
            this.metroLabel18.AutoSize = true;
            this.metroLabel18.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel18.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel18.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel18.Location = new System.Drawing.Point(56, 518);
            this.metroLabel18.Name = "metroLabel18";
            this.metroLabel18.Size = new System.Drawing.Size(212, 27);
            this.metroLabel18.TabIndex = 76;
            this.metroLabel18.Text = "允许新会员无卡创建：";
            // 
            // metroBtnImageNoTwoLine
            // 
            this.metroBtnImageNoTwoLine.BackColor = System.Drawing.SystemColors.Control;
            this.metroBtnImageNoTwoLine.BackgroundImageDown = null;
            this.metroBtnImageNoTwoLine.BackgroundImageUp = null;
            this.metroBtnImageNoTwoLine.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnImageNoTwoLine.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.metroBtnImageNoTwoLine.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnImageNoTwoLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroBtnImageNoTwoLine.IsChecked = false;
            this.metroBtnImageNoTwoLine.IsShowBottomLine = false;
            this.metroBtnImageNoTwoLine.Location = new System.Drawing.Point(645, 240);
            this.metroBtnImageNoTwoLine.Name = "metroBtnImageNoTwoLine";
            this.metroBtnImageNoTwoLine.Size = new System.Drawing.Size(98, 37);
            this.metroBtnImageNoTwoLine.TabIndex = 72;
            this.metroBtnImageNoTwoLine.Text = "名称换行";
            this.metroBtnImageNoTwoLine.UseCustomBackColor = true;
            this.metroBtnImageNoTwoLine.UseCustomForeColor = true;
            this.metroBtnImageNoTwoLine.UseSelectable = true;
            this.metroBtnImageNoTwoLine.Click += new System.EventHandler(this.metroBtnImageNoTwoLine_Click);
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.SystemColors.Control;
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroButton1.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroButton1.IsChecked = false;
            this.metroButton1.IsShowBottomLine = false;
            this.metroButton1.Location = new System.Drawing.Point(369, 553);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(138, 37);
            this.metroButton1.TabIndex = 71;
            this.metroButton1.Text = "登录网页后台";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // metroLabel17
            // 
            this.metroLabel17.AutoSize = true;
            this.metroLabel17.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel17.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel17.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel17.Location = new System.Drawing.Point(56, 563);
            this.metroLabel17.Name = "metroLabel17";
            this.metroLabel17.Size = new System.Drawing.Size(112, 27);
            this.metroLabel17.TabIndex = 70;
            this.metroLabel17.Text = "更多设置：";
            // 
            // metroBtnAutoReciveNO
            // 
            this.metroBtnAutoReciveNO.BackColor = System.Drawing.SystemColors.Control;
            this.metroBtnAutoReciveNO.BackgroundImageDown = null;
            this.metroBtnAutoReciveNO.BackgroundImageUp = null;
            this.metroBtnAutoReciveNO.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnAutoReciveNO.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.metroBtnAutoReciveNO.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnAutoReciveNO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroBtnAutoReciveNO.IsChecked = false;
            this.metroBtnAutoReciveNO.IsShowBottomLine = false;
            this.metroBtnAutoReciveNO.Location = new System.Drawing.Point(505, 688);
            this.metroBtnAutoReciveNO.Name = "metroBtnAutoReciveNO";
            this.metroBtnAutoReciveNO.Size = new System.Drawing.Size(98, 37);
            this.metroBtnAutoReciveNO.TabIndex = 67;
            this.metroBtnAutoReciveNO.Text = "否";
            this.metroBtnAutoReciveNO.UseCustomBackColor = true;
            this.metroBtnAutoReciveNO.UseCustomForeColor = true;
            this.metroBtnAutoReciveNO.UseSelectable = true;
            this.metroBtnAutoReciveNO.Visible = false;
            // 
            // metroBtnAutoReciveYes
            // 
            this.metroBtnAutoReciveYes.BackColor = System.Drawing.SystemColors.Control;
            this.metroBtnAutoReciveYes.BackgroundImageDown = null;
            this.metroBtnAutoReciveYes.BackgroundImageUp = null;
            this.metroBtnAutoReciveYes.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnAutoReciveYes.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.metroBtnAutoReciveYes.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnAutoReciveYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroBtnAutoReciveYes.IsChecked = false;
            this.metroBtnAutoReciveYes.IsShowBottomLine = false;
            this.metroBtnAutoReciveYes.Location = new System.Drawing.Point(369, 688);
            this.metroBtnAutoReciveYes.Name = "metroBtnAutoReciveYes";
            this.metroBtnAutoReciveYes.Size = new System.Drawing.Size(98, 37);
            this.metroBtnAutoReciveYes.TabIndex = 66;
            this.metroBtnAutoReciveYes.Text = "是";
            this.metroBtnAutoReciveYes.UseCustomBackColor = true;
            this.metroBtnAutoReciveYes.UseCustomForeColor = true;
            this.metroBtnAutoReciveYes.UseSelectable = true;
            this.metroBtnAutoReciveYes.Visible = false;
            // 
            // metroLabel16
            // 
            this.metroLabel16.AutoSize = true;
            this.metroLabel16.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel16.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel16.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel16.Location = new System.Drawing.Point(56, 698);
            this.metroLabel16.Name = "metroLabel16";
            this.metroLabel16.Size = new System.Drawing.Size(152, 27);
            this.metroLabel16.TabIndex = 65;
            this.metroLabel16.Text = "外卖自动接单：";
            this.metroLabel16.Visible = false;
            // 
            // metroBtnAutoSendNO
            // 
            this.metroBtnAutoSendNO.BackColor = System.Drawing.SystemColors.Control;
            this.metroBtnAutoSendNO.BackgroundImageDown = null;
            this.metroBtnAutoSendNO.BackgroundImageUp = null;
            this.metroBtnAutoSendNO.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnAutoSendNO.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.metroBtnAutoSendNO.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnAutoSendNO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroBtnAutoSendNO.IsChecked = false;
            this.metroBtnAutoSendNO.IsShowBottomLine = false;
            this.metroBtnAutoSendNO.Location = new System.Drawing.Point(505, 733);
            this.metroBtnAutoSendNO.Name = "metroBtnAutoSendNO";
            this.metroBtnAutoSendNO.Size = new System.Drawing.Size(98, 37);
            this.metroBtnAutoSendNO.TabIndex = 64;
            this.metroBtnAutoSendNO.Text = "否";
            this.metroBtnAutoSendNO.UseCustomBackColor = true;
            this.metroBtnAutoSendNO.UseCustomForeColor = true;
            this.metroBtnAutoSendNO.UseSelectable = true;
            this.metroBtnAutoSendNO.Visible = false;
            // 
            // metroBtnAutoSendYes
            // 
            this.metroBtnAutoSendYes.BackColor = System.Drawing.SystemColors.Control;
            this.metroBtnAutoSendYes.BackgroundImageDown = null;
            this.metroBtnAutoSendYes.BackgroundImageUp = null;
            this.metroBtnAutoSendYes.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnAutoSendYes.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.metroBtnAutoSendYes.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnAutoSendYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroBtnAutoSendYes.IsChecked = false;
            this.metroBtnAutoSendYes.IsShowBottomLine = false;
            this.metroBtnAutoSendYes.Location = new System.Drawing.Point(369, 733);
            this.metroBtnAutoSendYes.Name = "metroBtnAutoSendYes";
            this.metroBtnAutoSendYes.Size = new System.Drawing.Size(98, 37);
            this.metroBtnAutoSendYes.TabIndex = 63;
            this.metroBtnAutoSendYes.Text = "是";
            this.metroBtnAutoSendYes.UseCustomBackColor = true;
            this.metroBtnAutoSendYes.UseCustomForeColor = true;
            this.metroBtnAutoSendYes.UseSelectable = true;
            this.metroBtnAutoSendYes.Visible = false;
            // 
            // metroLabel15
            // 
            this.metroLabel15.AutoSize = true;
            this.metroLabel15.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel15.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel15.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel15.Location = new System.Drawing.Point(56, 743);
            this.metroLabel15.Name = "metroLabel15";
            this.metroLabel15.Size = new System.Drawing.Size(152, 27);
            this.metroLabel15.TabIndex = 62;
            this.metroLabel15.Text = "外卖自动配送：";
            this.metroLabel15.Visible = false;
            // 
            // metroBtnOpenCateringNO
            // 
            this.metroBtnOpenCateringNO.BackColor = System.Drawing.SystemColors.Control;
            this.metroBtnOpenCateringNO.BackgroundImageDown = null;
            this.metroBtnOpenCateringNO.BackgroundImageUp = null;
            this.metroBtnOpenCateringNO.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnOpenCateringNO.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.metroBtnOpenCateringNO.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnOpenCateringNO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroBtnOpenCateringNO.IsChecked = false;
            this.metroBtnOpenCateringNO.IsShowBottomLine = false;
            this.metroBtnOpenCateringNO.Location = new System.Drawing.Point(505, 463);
            this.metroBtnOpenCateringNO.Name = "metroBtnOpenCateringNO";
            this.metroBtnOpenCateringNO.Size = new System.Drawing.Size(98, 37);
            this.metroBtnOpenCateringNO.TabIndex = 61;
            this.metroBtnOpenCateringNO.Text = "否";
            this.metroBtnOpenCateringNO.UseCustomBackColor = true;
            this.metroBtnOpenCateringNO.UseCustomForeColor = true;
            this.metroBtnOpenCateringNO.Click += new System.EventHandler(this.metroBtnOpenCateringNO_Click);
            // 
            // metroBtnOpenCateringYes
            // 
            this.metroBtnOpenCateringYes.BackColor = System.Drawing.SystemColors.Control;
            this.metroBtnOpenCateringYes.BackgroundImageDown = null;
            this.metroBtnOpenCateringYes.BackgroundImageUp = null;
            this.metroBtnOpenCateringYes.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnOpenCateringYes.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.metroBtnOpenCateringYes.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnOpenCateringYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroBtnOpenCateringYes.IsChecked = false;
            this.metroBtnOpenCateringYes.IsShowBottomLine = false;
            this.metroBtnOpenCateringYes.Location = new System.Drawing.Point(369, 463);
            this.metroBtnOpenCateringYes.Name = "metroBtnOpenCateringYes";
            this.metroBtnOpenCateringYes.Size = new System.Drawing.Size(98, 37);
            this.metroBtnOpenCateringYes.TabIndex = 60;
            this.metroBtnOpenCateringYes.Text = "是";
            this.metroBtnOpenCateringYes.UseCustomBackColor = true;
            this.metroBtnOpenCateringYes.UseCustomForeColor = true;
            this.metroBtnOpenCateringYes.Click += new System.EventHandler(this.metroBtnOpenCateringYes_Click);
            // 
            // metroLabel14
            // 
            this.metroLabel14.AutoSize = true;
            this.metroLabel14.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel14.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel14.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel14.Location = new System.Drawing.Point(56, 473);
            this.metroLabel14.Name = "metroLabel14";
            this.metroLabel14.Size = new System.Drawing.Size(152, 27);
            this.metroLabel14.TabIndex = 59;
            this.metroLabel14.Text = "POS外卖接单：";
            // 
            // deletedataBtn
            // 
            this.deletedataBtn.BackColor = System.Drawing.SystemColors.Control;
            this.deletedataBtn.BackgroundImageDown = null;
            this.deletedataBtn.BackgroundImageUp = null;
            this.deletedataBtn.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.deletedataBtn.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.deletedataBtn.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.deletedataBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.deletedataBtn.IsChecked = false;
            this.deletedataBtn.IsShowBottomLine = false;
            this.deletedataBtn.Location = new System.Drawing.Point(369, 418);
            this.deletedataBtn.Name = "deletedataBtn";
            this.deletedataBtn.Size = new System.Drawing.Size(98, 37);
            this.deletedataBtn.TabIndex = 58;
            this.deletedataBtn.Text = "清除流水";
            this.deletedataBtn.UseCustomBackColor = true;
            this.deletedataBtn.UseCustomForeColor = true;
            this.deletedataBtn.UseSelectable = true;
            this.deletedataBtn.Click += new System.EventHandler(this.deletedataBtn_Click);
            // 
            // metroLabel12
            // 
            this.metroLabel12.AutoSize = true;
            this.metroLabel12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel12.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel12.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel12.Location = new System.Drawing.Point(56, 428);
            this.metroLabel12.Name = "metroLabel12";
            this.metroLabel12.Size = new System.Drawing.Size(112, 27);
            this.metroLabel12.TabIndex = 57;
            this.metroLabel12.Text = "数据清除：";
            // 
            // btnReplayNo
            // 
            this.btnReplayNo.BackColor = System.Drawing.SystemColors.Control;
            this.btnReplayNo.BackgroundImageDown = null;
            this.btnReplayNo.BackgroundImageUp = null;
            this.btnReplayNo.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnReplayNo.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnReplayNo.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnReplayNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnReplayNo.IsChecked = false;
            this.btnReplayNo.IsShowBottomLine = false;
            this.btnReplayNo.Location = new System.Drawing.Point(505, 285);
            this.btnReplayNo.Name = "btnReplayNo";
            this.btnReplayNo.Size = new System.Drawing.Size(98, 37);
            this.btnReplayNo.TabIndex = 56;
            this.btnReplayNo.Text = "否";
            this.btnReplayNo.UseCustomBackColor = true;
            this.btnReplayNo.UseCustomForeColor = true;
            this.btnReplayNo.UseSelectable = true;
            this.btnReplayNo.Click += new System.EventHandler(this.btnReplayNo_Click);
            // 
            // btnReplayYes
            // 
            this.btnReplayYes.BackColor = System.Drawing.SystemColors.Control;
            this.btnReplayYes.BackgroundImageDown = null;
            this.btnReplayYes.BackgroundImageUp = null;
            this.btnReplayYes.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnReplayYes.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnReplayYes.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnReplayYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnReplayYes.IsChecked = false;
            this.btnReplayYes.IsShowBottomLine = false;
            this.btnReplayYes.Location = new System.Drawing.Point(369, 285);
            this.btnReplayYes.Name = "btnReplayYes";
            this.btnReplayYes.Size = new System.Drawing.Size(98, 37);
            this.btnReplayYes.TabIndex = 55;
            this.btnReplayYes.Text = "是";
            this.btnReplayYes.UseCustomBackColor = true;
            this.btnReplayYes.UseCustomForeColor = true;
            this.btnReplayYes.UseSelectable = true;
            this.btnReplayYes.Click += new System.EventHandler(this.btnReplayYes_Click);
            // 
            // metroLabel11
            // 
            this.metroLabel11.AutoSize = true;
            this.metroLabel11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel11.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel11.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel11.Location = new System.Drawing.Point(56, 295);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(192, 27);
            this.metroLabel11.TabIndex = 54;
            this.metroLabel11.Text = "交班录入收款金额：";
            // 
            // btnPrintFlavorNo
            // 
            this.btnPrintFlavorNo.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrintFlavorNo.BackgroundImageDown = null;
            this.btnPrintFlavorNo.BackgroundImageUp = null;
            this.btnPrintFlavorNo.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnPrintFlavorNo.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnPrintFlavorNo.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnPrintFlavorNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnPrintFlavorNo.IsChecked = false;
            this.btnPrintFlavorNo.IsShowBottomLine = false;
            this.btnPrintFlavorNo.Location = new System.Drawing.Point(505, 778);
            this.btnPrintFlavorNo.Name = "btnPrintFlavorNo";
            this.btnPrintFlavorNo.Size = new System.Drawing.Size(98, 37);
            this.btnPrintFlavorNo.TabIndex = 53;
            this.btnPrintFlavorNo.Text = "否";
            this.btnPrintFlavorNo.UseCustomBackColor = true;
            this.btnPrintFlavorNo.UseCustomForeColor = true;
            this.btnPrintFlavorNo.Visible = false;
            this.btnPrintFlavorNo.Click += new System.EventHandler(this.btnPrintFlavorNo_Click);
            // 
            // btnWxOrderNo
            // 
            this.btnWxOrderNo.BackColor = System.Drawing.SystemColors.Control;
            this.btnWxOrderNo.BackgroundImageDown = null;
            this.btnWxOrderNo.BackgroundImageUp = null;
            this.btnWxOrderNo.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnWxOrderNo.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnWxOrderNo.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnWxOrderNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnWxOrderNo.IsChecked = false;
            this.btnWxOrderNo.IsShowBottomLine = false;
            this.btnWxOrderNo.Location = new System.Drawing.Point(505, 643);
            this.btnWxOrderNo.Name = "btnWxOrderNo";
            this.btnWxOrderNo.Size = new System.Drawing.Size(98, 37);
            this.btnWxOrderNo.TabIndex = 53;
            this.btnWxOrderNo.Text = "否";
            this.btnWxOrderNo.UseCustomBackColor = true;
            this.btnWxOrderNo.UseCustomForeColor = true;
            this.btnWxOrderNo.Visible = false;
            this.btnWxOrderNo.Click += new System.EventHandler(this.btnWxOrderNo_Click);
            // 
            // btnPrintFlavorYes
            // 
            this.btnPrintFlavorYes.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrintFlavorYes.BackgroundImageDown = null;
            this.btnPrintFlavorYes.BackgroundImageUp = null;
            this.btnPrintFlavorYes.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnPrintFlavorYes.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnPrintFlavorYes.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnPrintFlavorYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnPrintFlavorYes.IsChecked = false;
            this.btnPrintFlavorYes.IsShowBottomLine = false;
            this.btnPrintFlavorYes.Location = new System.Drawing.Point(369, 778);
            this.btnPrintFlavorYes.Name = "btnPrintFlavorYes";
            this.btnPrintFlavorYes.Size = new System.Drawing.Size(98, 37);
            this.btnPrintFlavorYes.TabIndex = 52;
            this.btnPrintFlavorYes.Text = "是";
            this.btnPrintFlavorYes.UseCustomBackColor = true;
            this.btnPrintFlavorYes.UseCustomForeColor = true;
            this.btnPrintFlavorYes.Visible = false;
            this.btnPrintFlavorYes.Click += new System.EventHandler(this.btnPrintFlavorYes_Click);
            // 
            // btnWxOrderYes
            // 
            this.btnWxOrderYes.BackColor = System.Drawing.SystemColors.Control;
            this.btnWxOrderYes.BackgroundImageDown = null;
            this.btnWxOrderYes.BackgroundImageUp = null;
            this.btnWxOrderYes.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnWxOrderYes.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnWxOrderYes.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnWxOrderYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnWxOrderYes.IsChecked = false;
            this.btnWxOrderYes.IsShowBottomLine = false;
            this.btnWxOrderYes.Location = new System.Drawing.Point(369, 643);
            this.btnWxOrderYes.Name = "btnWxOrderYes";
            this.btnWxOrderYes.Size = new System.Drawing.Size(98, 37);
            this.btnWxOrderYes.TabIndex = 52;
            this.btnWxOrderYes.Text = "是";
            this.btnWxOrderYes.UseCustomBackColor = true;
            this.btnWxOrderYes.UseCustomForeColor = true;
            this.btnWxOrderYes.Visible = false;
            this.btnWxOrderYes.Click += new System.EventHandler(this.btnWxOrderYes_Click);
            // 
            // metroLabelPrintFlavor
            // 
            this.metroLabelPrintFlavor.AutoSize = true;
            this.metroLabelPrintFlavor.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabelPrintFlavor.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabelPrintFlavor.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabelPrintFlavor.Location = new System.Drawing.Point(56, 788);
            this.metroLabelPrintFlavor.Name = "metroLabelPrintFlavor";
            this.metroLabelPrintFlavor.Size = new System.Drawing.Size(112, 27);
            this.metroLabelPrintFlavor.TabIndex = 51;
            this.metroLabelPrintFlavor.Text = "打印口味：";
            this.metroLabelPrintFlavor.Visible = false;
            // 
            // metroLabWxOrder
            // 
            this.metroLabWxOrder.AutoSize = true;
            this.metroLabWxOrder.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabWxOrder.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabWxOrder.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabWxOrder.Location = new System.Drawing.Point(56, 653);
            this.metroLabWxOrder.Name = "metroLabWxOrder";
            this.metroLabWxOrder.Size = new System.Drawing.Size(232, 27);
            this.metroLabWxOrder.TabIndex = 51;
            this.metroLabWxOrder.Text = "是否接收微信自助点餐：";
            this.metroLabWxOrder.Visible = false;
            // 
            // PrintPrefixComboBox
            // 
            this.PrintPrefixComboBox.FormattingEnabled = true;
            this.PrintPrefixComboBox.ItemHeight = 24;
            this.PrintPrefixComboBox.Items.AddRange(new object[] {
            "无前缀",
            "自定义前缀"});
            this.PrintPrefixComboBox.Location = new System.Drawing.Point(369, 202);
            this.PrintPrefixComboBox.Name = "PrintPrefixComboBox";
            this.PrintPrefixComboBox.Size = new System.Drawing.Size(98, 30);
            this.PrintPrefixComboBox.TabIndex = 50;
            this.PrintPrefixComboBox.UseSelectable = true;
            this.PrintPrefixComboBox.SelectedIndexChanged += new System.EventHandler(this.PrintPrefixComboBox_SelectedIndexChanged);
            // 
            // PrintNoDigitComboBox
            // 
            this.PrintNoDigitComboBox.FormattingEnabled = true;
            this.PrintNoDigitComboBox.ItemHeight = 24;
            this.PrintNoDigitComboBox.Items.AddRange(new object[] {
            "两位序号",
            "三位序号"});
            this.PrintNoDigitComboBox.Location = new System.Drawing.Point(645, 201);
            this.PrintNoDigitComboBox.Name = "PrintNoDigitComboBox";
            this.PrintNoDigitComboBox.Size = new System.Drawing.Size(98, 30);
            this.PrintNoDigitComboBox.TabIndex = 49;
            this.PrintNoDigitComboBox.UseSelectable = true;
            this.PrintNoDigitComboBox.SelectedIndexChanged += new System.EventHandler(this.PrintNoDigitComboBox_SelectedIndexChanged);
            // 
            // metroLabel13
            // 
            this.metroLabel13.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel13.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel13.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.metroLabel13.Location = new System.Drawing.Point(615, 205);
            this.metroLabel13.Name = "metroLabel13";
            this.metroLabel13.Size = new System.Drawing.Size(24, 27);
            this.metroLabel13.TabIndex = 48;
            this.metroLabel13.Text = "+";
            this.metroLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel13.UseCustomForeColor = true;
            // 
            // PrintPrefix
            // 
            this.PrintPrefix.BackColor = System.Drawing.Color.White;
            this.PrintPrefix.FontWeight = MetroFramework.MetroTextBoxWeight.Bold;
            this.PrintPrefix.IsShowBorder = true;
            this.PrintPrefix.Lines = new string[0];
            this.PrintPrefix.Location = new System.Drawing.Point(505, 201);
            this.PrintPrefix.MaxLength = 2;
            this.PrintPrefix.Name = "PrintPrefix";
            this.PrintPrefix.PasswordChar = '\0';
            this.PrintPrefix.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.PrintPrefix.SelectedText = "";
            this.PrintPrefix.SelectionLength = 0;
            this.PrintPrefix.SelectionStart = 0;
            this.PrintPrefix.Size = new System.Drawing.Size(98, 31);
            this.PrintPrefix.TabIndex = 44;
            this.PrintPrefix.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.PrintPrefix.UseCustomBackColor = true;
            this.PrintPrefix.UseSelectable = true;
            this.PrintPrefix.TextChanged += new System.EventHandler(this.PrintPrefix_TextChanged);
            this.PrintPrefix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PrintPrefix_KeyPress);
            this.PrintPrefix.Leave += new System.EventHandler(this.PrintPrefix_Leave);
            // 
            // btnAppOrderNo
            // 
            this.btnAppOrderNo.BackColor = System.Drawing.SystemColors.Control;
            this.btnAppOrderNo.BackgroundImageDown = null;
            this.btnAppOrderNo.BackgroundImageUp = null;
            this.btnAppOrderNo.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnAppOrderNo.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnAppOrderNo.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnAppOrderNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnAppOrderNo.IsChecked = false;
            this.btnAppOrderNo.IsShowBottomLine = false;
            this.btnAppOrderNo.Location = new System.Drawing.Point(505, 598);
            this.btnAppOrderNo.Name = "btnAppOrderNo";
            this.btnAppOrderNo.Size = new System.Drawing.Size(98, 37);
            this.btnAppOrderNo.TabIndex = 42;
            this.btnAppOrderNo.Text = "否";
            this.btnAppOrderNo.UseCustomBackColor = true;
            this.btnAppOrderNo.UseCustomForeColor = true;
            this.btnAppOrderNo.Click += new System.EventHandler(this.btnAppOrderNo_Click);
            // 
            // btnAppOrderYes
            // 
            this.btnAppOrderYes.BackColor = System.Drawing.SystemColors.Control;
            this.btnAppOrderYes.BackgroundImageDown = null;
            this.btnAppOrderYes.BackgroundImageUp = null;
            this.btnAppOrderYes.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnAppOrderYes.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnAppOrderYes.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnAppOrderYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnAppOrderYes.IsChecked = false;
            this.btnAppOrderYes.IsShowBottomLine = false;
            this.btnAppOrderYes.Location = new System.Drawing.Point(369, 598);
            this.btnAppOrderYes.Name = "btnAppOrderYes";
            this.btnAppOrderYes.Size = new System.Drawing.Size(98, 37);
            this.btnAppOrderYes.TabIndex = 41;
            this.btnAppOrderYes.Text = "是";
            this.btnAppOrderYes.UseCustomBackColor = true;
            this.btnAppOrderYes.UseCustomForeColor = true;
            this.btnAppOrderYes.Click += new System.EventHandler(this.btnAppOrderYes_Click);
            // 
            // metroLabAppOrder
            // 
            this.metroLabAppOrder.AutoSize = true;
            this.metroLabAppOrder.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabAppOrder.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabAppOrder.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabAppOrder.Location = new System.Drawing.Point(58, 608);
            this.metroLabAppOrder.Name = "metroLabAppOrder";
            this.metroLabAppOrder.Size = new System.Drawing.Size(230, 27);
            this.metroLabAppOrder.TabIndex = 40;
            this.metroLabAppOrder.Text = "是否接收APP自助点餐：";
            // 
            // btnNoAutoRun
            // 
            this.btnNoAutoRun.BackColor = System.Drawing.SystemColors.Control;
            this.btnNoAutoRun.BackgroundImageDown = null;
            this.btnNoAutoRun.BackgroundImageUp = null;
            this.btnNoAutoRun.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnNoAutoRun.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnNoAutoRun.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnNoAutoRun.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnNoAutoRun.IsChecked = false;
            this.btnNoAutoRun.IsShowBottomLine = false;
            this.btnNoAutoRun.Location = new System.Drawing.Point(505, 328);
            this.btnNoAutoRun.Name = "btnNoAutoRun";
            this.btnNoAutoRun.Size = new System.Drawing.Size(98, 37);
            this.btnNoAutoRun.TabIndex = 39;
            this.btnNoAutoRun.Text = "否";
            this.btnNoAutoRun.UseCustomBackColor = true;
            this.btnNoAutoRun.UseCustomForeColor = true;
            this.btnNoAutoRun.UseSelectable = true;
            this.btnNoAutoRun.Click += new System.EventHandler(this.btnNoAutoRun_Click);
            // 
            // btnIsAutoRun
            // 
            this.btnIsAutoRun.BackColor = System.Drawing.SystemColors.Control;
            this.btnIsAutoRun.BackgroundImageDown = null;
            this.btnIsAutoRun.BackgroundImageUp = null;
            this.btnIsAutoRun.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnIsAutoRun.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnIsAutoRun.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnIsAutoRun.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnIsAutoRun.IsChecked = false;
            this.btnIsAutoRun.IsShowBottomLine = false;
            this.btnIsAutoRun.Location = new System.Drawing.Point(369, 328);
            this.btnIsAutoRun.Name = "btnIsAutoRun";
            this.btnIsAutoRun.Size = new System.Drawing.Size(98, 37);
            this.btnIsAutoRun.TabIndex = 38;
            this.btnIsAutoRun.Text = "是";
            this.btnIsAutoRun.UseCustomBackColor = true;
            this.btnIsAutoRun.UseCustomForeColor = true;
            this.btnIsAutoRun.UseSelectable = true;
            this.btnIsAutoRun.Click += new System.EventHandler(this.btnIsAutoRun_Click);
            // 
            // metroLabel10
            // 
            this.metroLabel10.AutoSize = true;
            this.metroLabel10.BackColor = System.Drawing.Color.White;
            this.metroLabel10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel10.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel10.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel10.Location = new System.Drawing.Point(56, 338);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(172, 27);
            this.metroLabel10.TabIndex = 37;
            this.metroLabel10.Text = "是否开机自启动：";
            // 
            // metroLabel9
            // 
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel9.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel9.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel9.Location = new System.Drawing.Point(56, 205);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(152, 27);
            this.metroLabel9.TabIndex = 31;
            this.metroLabel9.Text = "序号打印格式：";
            // 
            // btnAutoPrintNo
            // 
            this.btnAutoPrintNo.BackColor = System.Drawing.SystemColors.Control;
            this.btnAutoPrintNo.BackgroundImageDown = null;
            this.btnAutoPrintNo.BackgroundImageUp = null;
            this.btnAutoPrintNo.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnAutoPrintNo.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnAutoPrintNo.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnAutoPrintNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnAutoPrintNo.IsChecked = false;
            this.btnAutoPrintNo.IsShowBottomLine = false;
            this.btnAutoPrintNo.Location = new System.Drawing.Point(505, 373);
            this.btnAutoPrintNo.Name = "btnAutoPrintNo";
            this.btnAutoPrintNo.Size = new System.Drawing.Size(98, 37);
            this.btnAutoPrintNo.TabIndex = 30;
            this.btnAutoPrintNo.Text = "否";
            this.btnAutoPrintNo.UseCustomBackColor = true;
            this.btnAutoPrintNo.UseCustomForeColor = true;
            this.btnAutoPrintNo.Click += new System.EventHandler(this.btnAutoPrintNo_Click);
            // 
            // btnAutoPrintYes
            // 
            this.btnAutoPrintYes.BackColor = System.Drawing.SystemColors.Control;
            this.btnAutoPrintYes.BackgroundImageDown = null;
            this.btnAutoPrintYes.BackgroundImageUp = null;
            this.btnAutoPrintYes.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnAutoPrintYes.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnAutoPrintYes.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnAutoPrintYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnAutoPrintYes.IsChecked = false;
            this.btnAutoPrintYes.IsShowBottomLine = false;
            this.btnAutoPrintYes.Location = new System.Drawing.Point(369, 373);
            this.btnAutoPrintYes.Name = "btnAutoPrintYes";
            this.btnAutoPrintYes.Size = new System.Drawing.Size(98, 37);
            this.btnAutoPrintYes.TabIndex = 29;
            this.btnAutoPrintYes.Text = "是";
            this.btnAutoPrintYes.UseCustomBackColor = true;
            this.btnAutoPrintYes.UseCustomForeColor = true;
            this.btnAutoPrintYes.Click += new System.EventHandler(this.btnAutoPrintYes_Click);
            // 
            // metroLabel8
            // 
            this.metroLabel8.AutoSize = true;
            this.metroLabel8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel8.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel8.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel8.Location = new System.Drawing.Point(56, 383);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(232, 27);
            this.metroLabel8.TabIndex = 28;
            this.metroLabel8.Text = "是否自动打印外卖订单：";
            // 
            // btnMergeNo
            // 
            this.btnMergeNo.BackColor = System.Drawing.SystemColors.Control;
            this.btnMergeNo.BackgroundImageDown = null;
            this.btnMergeNo.BackgroundImageUp = null;
            this.btnMergeNo.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnMergeNo.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnMergeNo.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnMergeNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnMergeNo.IsChecked = false;
            this.btnMergeNo.IsShowBottomLine = false;
            this.btnMergeNo.Location = new System.Drawing.Point(505, 155);
            this.btnMergeNo.Name = "btnMergeNo";
            this.btnMergeNo.Size = new System.Drawing.Size(98, 37);
            this.btnMergeNo.TabIndex = 27;
            this.btnMergeNo.Text = "否";
            this.btnMergeNo.UseCustomBackColor = true;
            this.btnMergeNo.UseCustomForeColor = true;
            this.btnMergeNo.UseSelectable = true;
            this.btnMergeNo.Click += new System.EventHandler(this.btnMergeNo_Click);
            // 
            // btnMergeYes
            // 
            this.btnMergeYes.BackColor = System.Drawing.SystemColors.Control;
            this.btnMergeYes.BackgroundImageDown = null;
            this.btnMergeYes.BackgroundImageUp = null;
            this.btnMergeYes.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnMergeYes.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnMergeYes.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnMergeYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnMergeYes.IsChecked = false;
            this.btnMergeYes.IsShowBottomLine = false;
            this.btnMergeYes.Location = new System.Drawing.Point(369, 155);
            this.btnMergeYes.Name = "btnMergeYes";
            this.btnMergeYes.Size = new System.Drawing.Size(98, 37);
            this.btnMergeYes.TabIndex = 26;
            this.btnMergeYes.Text = "是";
            this.btnMergeYes.UseCustomBackColor = true;
            this.btnMergeYes.UseCustomForeColor = true;
            this.btnMergeYes.UseSelectable = true;
            this.btnMergeYes.Click += new System.EventHandler(this.btnMergeYes_Click);
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel7.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel7.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel7.Location = new System.Drawing.Point(56, 165);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(192, 27);
            this.metroLabel7.TabIndex = 25;
            this.metroLabel7.Text = "相同商品是否叠加：";
            // 
            // btnImageNo
            // 
            this.btnImageNo.BackColor = System.Drawing.SystemColors.Control;
            this.btnImageNo.BackgroundImageDown = null;
            this.btnImageNo.BackgroundImageUp = null;
            this.btnImageNo.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnImageNo.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnImageNo.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnImageNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnImageNo.IsChecked = false;
            this.btnImageNo.IsShowBottomLine = false;
            this.btnImageNo.Location = new System.Drawing.Point(505, 240);
            this.btnImageNo.Name = "btnImageNo";
            this.btnImageNo.Size = new System.Drawing.Size(98, 37);
            this.btnImageNo.TabIndex = 21;
            this.btnImageNo.Text = "无图";
            this.btnImageNo.UseCustomBackColor = true;
            this.btnImageNo.UseCustomForeColor = true;
            this.btnImageNo.Click += new System.EventHandler(this.btnImageNo_Click);
            // 
            // btnImageYes
            // 
            this.btnImageYes.BackColor = System.Drawing.SystemColors.Control;
            this.btnImageYes.BackgroundImageDown = null;
            this.btnImageYes.BackgroundImageUp = null;
            this.btnImageYes.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnImageYes.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnImageYes.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnImageYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnImageYes.IsChecked = false;
            this.btnImageYes.IsShowBottomLine = false;
            this.btnImageYes.Location = new System.Drawing.Point(369, 240);
            this.btnImageYes.Name = "btnImageYes";
            this.btnImageYes.Size = new System.Drawing.Size(98, 37);
            this.btnImageYes.TabIndex = 20;
            this.btnImageYes.Text = "有图";
            this.btnImageYes.UseCustomBackColor = true;
            this.btnImageYes.UseCustomForeColor = true;
            this.btnImageYes.Click += new System.EventHandler(this.btnImageYes_Click);
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel5.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.Location = new System.Drawing.Point(56, 250);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(112, 27);
            this.metroLabel5.TabIndex = 19;
            this.metroLabel5.Text = "商品显示：";
            // 
            // btnNumThree
            // 
            this.btnNumThree.BackColor = System.Drawing.SystemColors.Control;
            this.btnNumThree.BackgroundImageDown = null;
            this.btnNumThree.BackgroundImageUp = null;
            this.btnNumThree.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnNumThree.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnNumThree.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnNumThree.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnNumThree.IsChecked = false;
            this.btnNumThree.IsShowBottomLine = false;
            this.btnNumThree.Location = new System.Drawing.Point(645, 110);
            this.btnNumThree.Name = "btnNumThree";
            this.btnNumThree.Size = new System.Drawing.Size(98, 37);
            this.btnNumThree.TabIndex = 18;
            this.btnNumThree.Text = "保留三位";
            this.btnNumThree.UseCustomBackColor = true;
            this.btnNumThree.UseCustomForeColor = true;
            this.btnNumThree.Click += new System.EventHandler(this.btnNumThree_Click);
            // 
            // btnRoundUp
            // 
            this.btnRoundUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnRoundUp.BackgroundImageDown = null;
            this.btnRoundUp.BackgroundImageUp = null;
            this.btnRoundUp.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnRoundUp.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnRoundUp.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnRoundUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnRoundUp.IsChecked = false;
            this.btnRoundUp.IsShowBottomLine = false;
            this.btnRoundUp.Location = new System.Drawing.Point(645, 20);
            this.btnRoundUp.Name = "btnRoundUp";
            this.btnRoundUp.Size = new System.Drawing.Size(98, 37);
            this.btnRoundUp.TabIndex = 17;
            this.btnRoundUp.Text = "全入";
            this.btnRoundUp.UseCustomBackColor = true;
            this.btnRoundUp.UseCustomForeColor = true;
            this.btnRoundUp.Click += new System.EventHandler(this.btnRoundUp_Click);
            // 
            // btnNumTwo
            // 
            this.btnNumTwo.BackColor = System.Drawing.SystemColors.Control;
            this.btnNumTwo.BackgroundImageDown = null;
            this.btnNumTwo.BackgroundImageUp = null;
            this.btnNumTwo.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnNumTwo.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnNumTwo.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnNumTwo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnNumTwo.IsChecked = false;
            this.btnNumTwo.IsShowBottomLine = false;
            this.btnNumTwo.Location = new System.Drawing.Point(505, 110);
            this.btnNumTwo.Name = "btnNumTwo";
            this.btnNumTwo.Size = new System.Drawing.Size(98, 37);
            this.btnNumTwo.TabIndex = 16;
            this.btnNumTwo.Text = "保留两位";
            this.btnNumTwo.UseCustomBackColor = true;
            this.btnNumTwo.UseCustomForeColor = true;
            this.btnNumTwo.Click += new System.EventHandler(this.btnNumTwo_Click);
            // 
            // btnRoundDown
            // 
            this.btnRoundDown.BackColor = System.Drawing.SystemColors.Control;
            this.btnRoundDown.BackgroundImageDown = null;
            this.btnRoundDown.BackgroundImageUp = null;
            this.btnRoundDown.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnRoundDown.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnRoundDown.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnRoundDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnRoundDown.IsChecked = false;
            this.btnRoundDown.IsShowBottomLine = false;
            this.btnRoundDown.Location = new System.Drawing.Point(505, 20);
            this.btnRoundDown.Name = "btnRoundDown";
            this.btnRoundDown.Size = new System.Drawing.Size(98, 37);
            this.btnRoundDown.TabIndex = 15;
            this.btnRoundDown.Text = "全舍";
            this.btnRoundDown.UseCustomBackColor = true;
            this.btnRoundDown.UseCustomForeColor = true;
            this.btnRoundDown.Click += new System.EventHandler(this.btnRoundDown_Click);
            // 
            // btnNumOne
            // 
            this.btnNumOne.BackColor = System.Drawing.SystemColors.Control;
            this.btnNumOne.BackgroundImageDown = null;
            this.btnNumOne.BackgroundImageUp = null;
            this.btnNumOne.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnNumOne.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnNumOne.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnNumOne.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnNumOne.IsChecked = false;
            this.btnNumOne.IsShowBottomLine = false;
            this.btnNumOne.Location = new System.Drawing.Point(369, 110);
            this.btnNumOne.Name = "btnNumOne";
            this.btnNumOne.Size = new System.Drawing.Size(98, 37);
            this.btnNumOne.TabIndex = 14;
            this.btnNumOne.Text = "保留一位";
            this.btnNumOne.UseCustomBackColor = true;
            this.btnNumOne.UseCustomForeColor = true;
            this.btnNumOne.Click += new System.EventHandler(this.btnNumOne_Click);
            // 
            // btnRound
            // 
            this.btnRound.BackColor = System.Drawing.SystemColors.Control;
            this.btnRound.BackgroundImageDown = null;
            this.btnRound.BackgroundImageUp = null;
            this.btnRound.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnRound.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnRound.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnRound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnRound.IsChecked = false;
            this.btnRound.IsShowBottomLine = false;
            this.btnRound.Location = new System.Drawing.Point(369, 20);
            this.btnRound.Name = "btnRound";
            this.btnRound.Size = new System.Drawing.Size(98, 37);
            this.btnRound.TabIndex = 13;
            this.btnRound.Text = "四舍五入";
            this.btnRound.UseCustomBackColor = true;
            this.btnRound.UseCustomForeColor = true;
            this.btnRound.Click += new System.EventHandler(this.btnRound_Click);
            // 
            // btnRoundNo
            // 
            this.btnRoundNo.BackColor = System.Drawing.SystemColors.Control;
            this.btnRoundNo.BackgroundImageDown = null;
            this.btnRoundNo.BackgroundImageUp = null;
            this.btnRoundNo.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnRoundNo.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnRoundNo.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnRoundNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnRoundNo.IsChecked = false;
            this.btnRoundNo.IsShowBottomLine = false;
            this.btnRoundNo.Location = new System.Drawing.Point(784, 20);
            this.btnRoundNo.Name = "btnRoundNo";
            this.btnRoundNo.Size = new System.Drawing.Size(98, 37);
            this.btnRoundNo.TabIndex = 12;
            this.btnRoundNo.Text = "不抹零";
            this.btnRoundNo.UseCustomBackColor = true;
            this.btnRoundNo.UseCustomForeColor = true;
            this.btnRoundNo.Click += new System.EventHandler(this.btnCutDegreeNoTrunc_Click);
            // 
            // btnCutDegreeTenYuan
            // 
            this.btnCutDegreeTenYuan.BackColor = System.Drawing.SystemColors.Control;
            this.btnCutDegreeTenYuan.BackgroundImageDown = null;
            this.btnCutDegreeTenYuan.BackgroundImageUp = null;
            this.btnCutDegreeTenYuan.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCutDegreeTenYuan.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnCutDegreeTenYuan.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCutDegreeTenYuan.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnCutDegreeTenYuan.IsChecked = false;
            this.btnCutDegreeTenYuan.IsShowBottomLine = false;
            this.btnCutDegreeTenYuan.Location = new System.Drawing.Point(645, 65);
            this.btnCutDegreeTenYuan.Name = "btnCutDegreeTenYuan";
            this.btnCutDegreeTenYuan.Size = new System.Drawing.Size(98, 37);
            this.btnCutDegreeTenYuan.TabIndex = 11;
            this.btnCutDegreeTenYuan.Text = "十元";
            this.btnCutDegreeTenYuan.UseCustomBackColor = true;
            this.btnCutDegreeTenYuan.UseCustomForeColor = true;
            this.btnCutDegreeTenYuan.Click += new System.EventHandler(this.btnCutDegreeTenYuan_Click);
            // 
            // btnCutDegreeYuan
            // 
            this.btnCutDegreeYuan.BackColor = System.Drawing.SystemColors.Control;
            this.btnCutDegreeYuan.BackgroundImageDown = null;
            this.btnCutDegreeYuan.BackgroundImageUp = null;
            this.btnCutDegreeYuan.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCutDegreeYuan.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnCutDegreeYuan.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCutDegreeYuan.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnCutDegreeYuan.IsChecked = false;
            this.btnCutDegreeYuan.IsShowBottomLine = false;
            this.btnCutDegreeYuan.Location = new System.Drawing.Point(505, 65);
            this.btnCutDegreeYuan.Name = "btnCutDegreeYuan";
            this.btnCutDegreeYuan.Size = new System.Drawing.Size(98, 37);
            this.btnCutDegreeYuan.TabIndex = 10;
            this.btnCutDegreeYuan.Text = "元";
            this.btnCutDegreeYuan.UseCustomBackColor = true;
            this.btnCutDegreeYuan.UseCustomForeColor = true;
            this.btnCutDegreeYuan.Click += new System.EventHandler(this.btnCutDegreeYuan_Click);
            // 
            // btnCutDegreeJiao
            // 
            this.btnCutDegreeJiao.BackColor = System.Drawing.SystemColors.Control;
            this.btnCutDegreeJiao.BackgroundImageDown = null;
            this.btnCutDegreeJiao.BackgroundImageUp = null;
            this.btnCutDegreeJiao.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCutDegreeJiao.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnCutDegreeJiao.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCutDegreeJiao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnCutDegreeJiao.IsChecked = false;
            this.btnCutDegreeJiao.IsShowBottomLine = false;
            this.btnCutDegreeJiao.Location = new System.Drawing.Point(369, 65);
            this.btnCutDegreeJiao.Name = "btnCutDegreeJiao";
            this.btnCutDegreeJiao.Size = new System.Drawing.Size(98, 37);
            this.btnCutDegreeJiao.TabIndex = 9;
            this.btnCutDegreeJiao.Text = "角";
            this.btnCutDegreeJiao.UseCustomBackColor = true;
            this.btnCutDegreeJiao.UseCustomForeColor = true;
            this.btnCutDegreeJiao.Click += new System.EventHandler(this.btnCutDegreeJiao_Click);
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.Location = new System.Drawing.Point(56, 120);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(192, 27);
            this.metroLabel4.TabIndex = 5;
            this.metroLabel4.Text = "商品数量小数位数：";
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(56, 30);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(112, 27);
            this.metroLabel3.TabIndex = 4;
            this.metroLabel3.Text = "抹零规则：";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(56, 75);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(112, 27);
            this.metroLabel2.TabIndex = 3;
            this.metroLabel2.Text = "抹零精度：";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panel1_006);
            this.panel1.Controls.Add(this.panel1_005);
            this.panel1.Controls.Add(this.panel1_004);
            this.panel1.Controls.Add(this.panel1_003);
            this.panel1.Controls.Add(this.panel1_002);
            this.panel1.Controls.Add(this.panel1_001);
            this.panel1.Location = new System.Drawing.Point(31, 822);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(876, 271);
            this.panel1.TabIndex = 79;
            // 
            // panel1_006
            // 
            this.panel1_006.BackColor = System.Drawing.Color.White;
            this.panel1_006.Controls.Add(this.metroLabel21);
            this.panel1_006.Controls.Add(this.btnCashierManage);
            this.panel1_006.Controls.Add(this.btnCardManage);
            this.panel1_006.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1_006.Location = new System.Drawing.Point(0, 225);
            this.panel1_006.Name = "panel1_006";
            this.panel1_006.Size = new System.Drawing.Size(876, 45);
            this.panel1_006.TabIndex = 90;
            // 
            // metroLabel21
            // 
            this.metroLabel21.AutoSize = true;
            this.metroLabel21.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel21.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel21.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel21.Location = new System.Drawing.Point(27, 13);
            this.metroLabel21.Name = "metroLabel21";
            this.metroLabel21.Size = new System.Drawing.Size(112, 27);
            this.metroLabel21.TabIndex = 70;
            this.metroLabel21.Text = "POS功能：";
            // 
            // btnCashierManage
            // 
            this.btnCashierManage.BackColor = System.Drawing.SystemColors.Control;
            this.btnCashierManage.BackgroundImageDown = null;
            this.btnCashierManage.BackgroundImageUp = null;
            this.btnCashierManage.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCashierManage.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnCashierManage.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCashierManage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnCashierManage.IsChecked = false;
            this.btnCashierManage.IsShowBottomLine = false;
            this.btnCashierManage.Location = new System.Drawing.Point(340, 5);
            this.btnCashierManage.Name = "btnCashierManage";
            this.btnCashierManage.Size = new System.Drawing.Size(98, 37);
            this.btnCashierManage.TabIndex = 71;
            this.btnCashierManage.Text = "收银管理";
            this.btnCashierManage.UseCustomBackColor = true;
            this.btnCashierManage.UseCustomForeColor = true;
            this.btnCashierManage.Click += new System.EventHandler(this.btnCashierManage_Click);
            // 
            // btnCardManage
            // 
            this.btnCardManage.BackColor = System.Drawing.SystemColors.Control;
            this.btnCardManage.BackgroundImageDown = null;
            this.btnCardManage.BackgroundImageUp = null;
            this.btnCardManage.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCardManage.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnCardManage.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCardManage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnCardManage.IsChecked = false;
            this.btnCardManage.IsShowBottomLine = false;
            this.btnCardManage.Location = new System.Drawing.Point(476, 5);
            this.btnCardManage.Name = "btnCardManage";
            this.btnCardManage.Size = new System.Drawing.Size(98, 37);
            this.btnCardManage.TabIndex = 72;
            this.btnCardManage.Text = "卡务管理";
            this.btnCardManage.UseCustomBackColor = true;
            this.btnCardManage.UseCustomForeColor = true;
            this.btnCardManage.Click += new System.EventHandler(this.btnCardManage_Click);
            // 
            // panel1_005
            // 
            this.panel1_005.BackColor = System.Drawing.Color.White;
            this.panel1_005.Controls.Add(this.metroLabel20);
            this.panel1_005.Controls.Add(this.btnBackup);
            this.panel1_005.Controls.Add(this.btnEecovery);
            this.panel1_005.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1_005.Location = new System.Drawing.Point(0, 180);
            this.panel1_005.Name = "panel1_005";
            this.panel1_005.Size = new System.Drawing.Size(876, 45);
            this.panel1_005.TabIndex = 89;
            // 
            // metroLabel20
            // 
            this.metroLabel20.AutoSize = true;
            this.metroLabel20.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel20.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel20.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel20.Location = new System.Drawing.Point(25, 12);
            this.metroLabel20.Name = "metroLabel20";
            this.metroLabel20.Size = new System.Drawing.Size(152, 27);
            this.metroLabel20.TabIndex = 67;
            this.metroLabel20.Text = "参数配置同步：";
            // 
            // btnBackup
            // 
            this.btnBackup.BackColor = System.Drawing.SystemColors.Control;
            this.btnBackup.BackgroundImageDown = null;
            this.btnBackup.BackgroundImageUp = null;
            this.btnBackup.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnBackup.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnBackup.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnBackup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnBackup.IsChecked = false;
            this.btnBackup.IsShowBottomLine = false;
            this.btnBackup.Location = new System.Drawing.Point(338, 4);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(98, 37);
            this.btnBackup.TabIndex = 68;
            this.btnBackup.Text = "参数备份";
            this.btnBackup.UseCustomBackColor = true;
            this.btnBackup.UseCustomForeColor = true;
            this.btnBackup.UseSelectable = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnEecovery
            // 
            this.btnEecovery.BackColor = System.Drawing.SystemColors.Control;
            this.btnEecovery.BackgroundImageDown = null;
            this.btnEecovery.BackgroundImageUp = null;
            this.btnEecovery.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnEecovery.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnEecovery.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnEecovery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnEecovery.IsChecked = false;
            this.btnEecovery.IsShowBottomLine = false;
            this.btnEecovery.Location = new System.Drawing.Point(474, 4);
            this.btnEecovery.Name = "btnEecovery";
            this.btnEecovery.Size = new System.Drawing.Size(98, 37);
            this.btnEecovery.TabIndex = 69;
            this.btnEecovery.Text = "参数恢复";
            this.btnEecovery.UseCustomBackColor = true;
            this.btnEecovery.UseCustomForeColor = true;
            this.btnEecovery.UseSelectable = true;
            this.btnEecovery.Click += new System.EventHandler(this.btnEecovery_Click);
            // 
            // panel1_004
            // 
            this.panel1_004.BackColor = System.Drawing.Color.White;
            this.panel1_004.Controls.Add(this.btnIsTable);
            this.panel1_004.Controls.Add(this.metroLabel6);
            this.panel1_004.Controls.Add(this.btnNoTable);
            this.panel1_004.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1_004.Location = new System.Drawing.Point(0, 135);
            this.panel1_004.Name = "panel1_004";
            this.panel1_004.Size = new System.Drawing.Size(876, 45);
            this.panel1_004.TabIndex = 88;
            // 
            // btnIsTable
            // 
            this.btnIsTable.BackColor = System.Drawing.SystemColors.Control;
            this.btnIsTable.BackgroundImageDown = null;
            this.btnIsTable.BackgroundImageUp = null;
            this.btnIsTable.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnIsTable.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnIsTable.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnIsTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnIsTable.IsChecked = false;
            this.btnIsTable.IsShowBottomLine = false;
            this.btnIsTable.Location = new System.Drawing.Point(338, 4);
            this.btnIsTable.Name = "btnIsTable";
            this.btnIsTable.Size = new System.Drawing.Size(98, 37);
            this.btnIsTable.TabIndex = 65;
            this.btnIsTable.Text = "是";
            this.btnIsTable.UseCustomBackColor = true;
            this.btnIsTable.UseCustomForeColor = true;
            this.btnIsTable.UseSelectable = true;
            this.btnIsTable.Click += new System.EventHandler(this.btnIsTable_Click);
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.BackColor = System.Drawing.Color.White;
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel6.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel6.Location = new System.Drawing.Point(25, 12);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(192, 27);
            this.metroLabel6.TabIndex = 64;
            this.metroLabel6.Text = "启动桌台后结模式：";
            // 
            // btnNoTable
            // 
            this.btnNoTable.BackColor = System.Drawing.SystemColors.Control;
            this.btnNoTable.BackgroundImageDown = null;
            this.btnNoTable.BackgroundImageUp = null;
            this.btnNoTable.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnNoTable.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnNoTable.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnNoTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnNoTable.IsChecked = false;
            this.btnNoTable.IsShowBottomLine = false;
            this.btnNoTable.Location = new System.Drawing.Point(474, 4);
            this.btnNoTable.Name = "btnNoTable";
            this.btnNoTable.Size = new System.Drawing.Size(98, 37);
            this.btnNoTable.TabIndex = 66;
            this.btnNoTable.Text = "否";
            this.btnNoTable.UseCustomBackColor = true;
            this.btnNoTable.UseCustomForeColor = true;
            this.btnNoTable.UseSelectable = true;
            this.btnNoTable.Click += new System.EventHandler(this.btnNoTable_Click);
            // 
            // panel1_003
            // 
            this.panel1_003.BackColor = System.Drawing.Color.White;
            this.panel1_003.Controls.Add(this.btnDeskNo);
            this.panel1_003.Controls.Add(this.metroLabel1);
            this.panel1_003.Controls.Add(this.btnDeskYes);
            this.panel1_003.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1_003.Location = new System.Drawing.Point(0, 90);
            this.panel1_003.Name = "panel1_003";
            this.panel1_003.Size = new System.Drawing.Size(876, 45);
            this.panel1_003.TabIndex = 87;
            // 
            // btnDeskNo
            // 
            this.btnDeskNo.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeskNo.BackgroundImageDown = null;
            this.btnDeskNo.BackgroundImageUp = null;
            this.btnDeskNo.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnDeskNo.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnDeskNo.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnDeskNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnDeskNo.IsChecked = false;
            this.btnDeskNo.IsShowBottomLine = false;
            this.btnDeskNo.Location = new System.Drawing.Point(474, 5);
            this.btnDeskNo.Name = "btnDeskNo";
            this.btnDeskNo.Size = new System.Drawing.Size(98, 37);
            this.btnDeskNo.TabIndex = 63;
            this.btnDeskNo.Text = "否";
            this.btnDeskNo.UseCustomBackColor = true;
            this.btnDeskNo.UseCustomForeColor = true;
            this.btnDeskNo.UseSelectable = true;
            this.btnDeskNo.Click += new System.EventHandler(this.btnDeskNo_Click);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BackColor = System.Drawing.Color.White;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroLabel1.Location = new System.Drawing.Point(25, 13);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(172, 27);
            this.metroLabel1.TabIndex = 61;
            this.metroLabel1.Text = "结账时录入桌台：";
            // 
            // btnDeskYes
            // 
            this.btnDeskYes.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeskYes.BackgroundImageDown = null;
            this.btnDeskYes.BackgroundImageUp = null;
            this.btnDeskYes.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnDeskYes.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnDeskYes.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnDeskYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnDeskYes.IsChecked = false;
            this.btnDeskYes.IsShowBottomLine = false;
            this.btnDeskYes.Location = new System.Drawing.Point(338, 5);
            this.btnDeskYes.Name = "btnDeskYes";
            this.btnDeskYes.Size = new System.Drawing.Size(98, 37);
            this.btnDeskYes.TabIndex = 62;
            this.btnDeskYes.Text = "是";
            this.btnDeskYes.UseCustomBackColor = true;
            this.btnDeskYes.UseCustomForeColor = true;
            this.btnDeskYes.UseSelectable = true;
            this.btnDeskYes.Click += new System.EventHandler(this.btnDeskYes_Click);
            // 
            // panel1_002
            // 
            this.panel1_002.BackColor = System.Drawing.Color.White;
            this.panel1_002.Controls.Add(this.btnPrintBoth);
            this.panel1_002.Controls.Add(this.lblChuDaPacPrnTyp);
            this.panel1_002.Controls.Add(this.btnPrnPackNameOnly);
            this.panel1_002.Controls.Add(this.btnPrnDetNameOnly);
            this.panel1_002.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1_002.Location = new System.Drawing.Point(0, 45);
            this.panel1_002.Name = "panel1_002";
            this.panel1_002.Size = new System.Drawing.Size(876, 45);
            this.panel1_002.TabIndex = 86;
            // 
            // btnPrintBoth
            // 
            this.btnPrintBoth.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrintBoth.BackgroundImageDown = null;
            this.btnPrintBoth.BackgroundImageUp = null;
            this.btnPrintBoth.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnPrintBoth.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnPrintBoth.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnPrintBoth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnPrintBoth.IsChecked = false;
            this.btnPrintBoth.IsShowBottomLine = false;
            this.btnPrintBoth.Location = new System.Drawing.Point(338, 5);
            this.btnPrintBoth.Name = "btnPrintBoth";
            this.btnPrintBoth.Size = new System.Drawing.Size(153, 37);
            this.btnPrintBoth.TabIndex = 58;
            this.btnPrintBoth.Text = "打印在一起";
            this.btnPrintBoth.UseCustomBackColor = true;
            this.btnPrintBoth.UseCustomForeColor = true;
            this.btnPrintBoth.Click += new System.EventHandler(this.btnPrintBoth_Click);
            // 
            // lblChuDaPacPrnTyp
            // 
            this.lblChuDaPacPrnTyp.AutoSize = true;
            this.lblChuDaPacPrnTyp.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.lblChuDaPacPrnTyp.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.lblChuDaPacPrnTyp.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblChuDaPacPrnTyp.Location = new System.Drawing.Point(27, 14);
            this.lblChuDaPacPrnTyp.Name = "lblChuDaPacPrnTyp";
            this.lblChuDaPacPrnTyp.Size = new System.Drawing.Size(212, 27);
            this.lblChuDaPacPrnTyp.TabIndex = 57;
            this.lblChuDaPacPrnTyp.Text = "厨打单套餐打印方式：";
            // 
            // btnPrnPackNameOnly
            // 
            this.btnPrnPackNameOnly.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrnPackNameOnly.BackgroundImageDown = null;
            this.btnPrnPackNameOnly.BackgroundImageUp = null;
            this.btnPrnPackNameOnly.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnPrnPackNameOnly.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnPrnPackNameOnly.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnPrnPackNameOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnPrnPackNameOnly.IsChecked = false;
            this.btnPrnPackNameOnly.IsShowBottomLine = false;
            this.btnPrnPackNameOnly.Location = new System.Drawing.Point(513, 5);
            this.btnPrnPackNameOnly.Name = "btnPrnPackNameOnly";
            this.btnPrnPackNameOnly.Size = new System.Drawing.Size(153, 37);
            this.btnPrnPackNameOnly.TabIndex = 59;
            this.btnPrnPackNameOnly.Text = "只打印套餐名称";
            this.btnPrnPackNameOnly.UseCustomBackColor = true;
            this.btnPrnPackNameOnly.UseCustomForeColor = true;
            this.btnPrnPackNameOnly.Click += new System.EventHandler(this.btnPrnPackNameOnly_Click);
            // 
            // btnPrnDetNameOnly
            // 
            this.btnPrnDetNameOnly.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrnDetNameOnly.BackgroundImageDown = null;
            this.btnPrnDetNameOnly.BackgroundImageUp = null;
            this.btnPrnDetNameOnly.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnPrnDetNameOnly.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnPrnDetNameOnly.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnPrnDetNameOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnPrnDetNameOnly.IsChecked = false;
            this.btnPrnDetNameOnly.IsShowBottomLine = false;
            this.btnPrnDetNameOnly.Location = new System.Drawing.Point(682, 5);
            this.btnPrnDetNameOnly.Name = "btnPrnDetNameOnly";
            this.btnPrnDetNameOnly.Size = new System.Drawing.Size(153, 37);
            this.btnPrnDetNameOnly.TabIndex = 60;
            this.btnPrnDetNameOnly.Text = "只打印套餐明细";
            this.btnPrnDetNameOnly.UseCustomBackColor = true;
            this.btnPrnDetNameOnly.UseCustomForeColor = true;
            this.btnPrnDetNameOnly.Click += new System.EventHandler(this.btnPrnDetNameOnly_Click);
            // 
            // panel1_001
            // 
            this.panel1_001.BackColor = System.Drawing.Color.White;
            this.panel1_001.Controls.Add(this.metroLabel19);
            this.panel1_001.Controls.Add(this.btnPrintLabelYes);
            this.panel1_001.Controls.Add(this.btnPrintLabelNo);
            this.panel1_001.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1_001.Location = new System.Drawing.Point(0, 0);
            this.panel1_001.Name = "panel1_001";
            this.panel1_001.Size = new System.Drawing.Size(876, 45);
            this.panel1_001.TabIndex = 85;
            // 
            // metroLabel19
            // 
            this.metroLabel19.AutoSize = true;
            this.metroLabel19.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel19.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel19.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel19.Location = new System.Drawing.Point(27, 15);
            this.metroLabel19.Name = "metroLabel19";
            this.metroLabel19.Size = new System.Drawing.Size(212, 27);
            this.metroLabel19.TabIndex = 54;
            this.metroLabel19.Text = "第三方外卖打印标签：";
            // 
            // btnPrintLabelYes
            // 
            this.btnPrintLabelYes.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrintLabelYes.BackgroundImageDown = null;
            this.btnPrintLabelYes.BackgroundImageUp = null;
            this.btnPrintLabelYes.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnPrintLabelYes.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnPrintLabelYes.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnPrintLabelYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnPrintLabelYes.IsChecked = false;
            this.btnPrintLabelYes.IsShowBottomLine = false;
            this.btnPrintLabelYes.Location = new System.Drawing.Point(340, 7);
            this.btnPrintLabelYes.Name = "btnPrintLabelYes";
            this.btnPrintLabelYes.Size = new System.Drawing.Size(98, 37);
            this.btnPrintLabelYes.TabIndex = 55;
            this.btnPrintLabelYes.Text = "是";
            this.btnPrintLabelYes.UseCustomBackColor = true;
            this.btnPrintLabelYes.UseCustomForeColor = true;
            this.btnPrintLabelYes.UseSelectable = true;
            this.btnPrintLabelYes.Click += new System.EventHandler(this.btnPrintLabelYes_Click);
            // 
            // btnPrintLabelNo
            // 
            this.btnPrintLabelNo.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrintLabelNo.BackgroundImageDown = null;
            this.btnPrintLabelNo.BackgroundImageUp = null;
            this.btnPrintLabelNo.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnPrintLabelNo.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btnPrintLabelNo.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnPrintLabelNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.btnPrintLabelNo.IsChecked = false;
            this.btnPrintLabelNo.IsShowBottomLine = false;
            this.btnPrintLabelNo.Location = new System.Drawing.Point(476, 7);
            this.btnPrintLabelNo.Name = "btnPrintLabelNo";
            this.btnPrintLabelNo.Size = new System.Drawing.Size(98, 37);
            this.btnPrintLabelNo.TabIndex = 56;
            this.btnPrintLabelNo.Text = "否";
            this.btnPrintLabelNo.UseCustomBackColor = true;
            this.btnPrintLabelNo.UseCustomForeColor = true;
            this.btnPrintLabelNo.UseSelectable = true;
            this.btnPrintLabelNo.Click += new System.EventHandler(this.btnPrintLabelNo_Click);
            // 
            // posTopView1
            // 
            this.posTopView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.posTopView1.Location = new System.Drawing.Point(0, 0);
            this.posTopView1.Name = "posTopView1";
            this.posTopView1.Size = new System.Drawing.Size(1024, 55);
            this.posTopView1.TabIndex = 0;
            // 
            // FrmParameterConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 1092);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.posTopView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmParameterConfig";
            this.Text = "FrmParameterConfig";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmParameterConfig_FormClosing);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.panel_zidingyi.ResumeLayout(false);
            this.panel_zidingyi02.ResumeLayout(false);
            this.panel_zidingyi02_02.ResumeLayout(false);
            this.panel_zidingyi02_02.PerformLayout();
            this.panel_zidingyi02_01.ResumeLayout(false);
            this.panel_zidingyi02_01.PerformLayout();
            this.panel_zidingyi01.ResumeLayout(false);
            this.panel_zidingyi01.PerformLayout();
            this.pnlPeisong.ResumeLayout(false);
            this.pnlPeisong.PerformLayout();
            this.panel_currentGood.ResumeLayout(false);
            this.panel_currentGood.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1_006.ResumeLayout(false);
            this.panel1_006.PerformLayout();
            this.panel1_005.ResumeLayout(false);
            this.panel1_005.PerformLayout();
            this.panel1_004.ResumeLayout(false);
            this.panel1_004.PerformLayout();
            this.panel1_003.ResumeLayout(false);
            this.panel1_003.PerformLayout();
            this.panel1_002.ResumeLayout(false);
            this.panel1_002.PerformLayout();
            this.panel1_001.ResumeLayout(false);
            this.panel1_001.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
