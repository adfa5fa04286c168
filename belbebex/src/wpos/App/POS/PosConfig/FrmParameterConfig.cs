/*
 * Fills a business-parameter settings screen from the logged-in user's stored option values.
 * SetInit reads each option from CurrUserLogin.CurrReadAllOpt.PosOptPrm, plus one option fetched
 * through PosConfigBC and one value from the Windows registry. For each option it calls SetChoose
 * on the button that matches the stored value, and for most options SetNoChoose on the other
 * buttons of that group. It also relabels rows by business type, hides rows that do not apply, and
 * stacks the lower panels one below another, so its layout steps depend on running in the written
 * order. The top bar's return button closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS.Properties;

namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>
    /// 营业参数配置
    /// </summary>
    public partial class FrmParameterConfig : Form
    {
        /// <summary>
        /// Stays null until SetInit creates it, so GetOptValue can only be called from SetInit
        /// onward.
        /// </summary>
        PosConfigBC _posConfigBc; //接口对象
        private System.ComponentModel.IContainer components;
        private PosTopView posTopView1;
        private MetroPanel metroPanel1;
        private MetroLabel metroLabel4;
        private MetroLabel metroLabel3;
        private MetroLabel metroLabel2;
        private MetroButton btnNumOne;
        private MetroButton btnRound;
        private MetroButton btnRoundNo;
        private MetroButton btnCutDegreeTenYuan;
        private MetroButton btnCutDegreeYuan;
        private MetroButton btnCutDegreeJiao;
        private MetroButton btnNumThree;
        private MetroButton btnRoundUp;
        private MetroButton btnNumTwo;
        private MetroButton btnRoundDown;
        private MetroButton btnImageNo;
        private MetroButton btnImageYes;
        private MetroLabel metroLabel5;
        private MetroButton btnMergeNo;
        private MetroButton btnMergeYes;
        private MetroLabel metroLabel7;
        private MetroButton btnAutoPrintNo;
        private MetroButton btnAutoPrintYes;
        private MetroLabel metroLabel8;
        private MetroLabel metroLabel9;
        private MetroButton btnNoAutoRun;
        private MetroButton btnIsAutoRun;
        private MetroLabel metroLabel10;
        private MetroButton btnAppOrderNo;
        private MetroButton btnAppOrderYes;
        private MetroLabel metroLabAppOrder;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox PrintPrefix;
        private MetroLabel metroLabel13;
        private MetroComboBox PrintNoDigitComboBox;
        private MetroComboBox PrintPrefixComboBox;
        private MetroButton btnWxOrderNo;
        private MetroButton btnWxOrderYes;
        private MetroLabel metroLabWxOrder;
        private MetroButton btnReplayNo;
        private MetroButton btnReplayYes;
        private MetroLabel metroLabel11;
        private MetroButton btnPrintFlavorNo;
        private MetroButton btnPrintFlavorYes;
        private MetroLabel metroLabelPrintFlavor;
        private MetroButton deletedataBtn;
        private MetroLabel metroLabel12;
        private MetroButton metroBtnOpenCateringNO;
        private MetroButton metroBtnOpenCateringYes;
        private MetroLabel metroLabel14;
        private MetroButton metroBtnAutoReciveNO;
        private MetroButton metroBtnAutoReciveYes;
        private MetroLabel metroLabel16;
        private MetroButton metroBtnAutoSendNO;
        private MetroButton metroBtnAutoSendYes;
        private MetroLabel metroLabel15;
        private MetroButton metroButton1;
        private MetroLabel metroLabel17;
        private MetroButton metroBtnImageNoTwoLine;
        private MetroButton btnNoCardNo;
        private MetroButton btnNoCardYes;
        private MetroLabel metroLabel18;
        private Panel panel1;
        private MetroButton btnPrintLabelNo;
        private MetroButton btnPrintLabelYes;
        private MetroLabel metroLabel19;
        private MetroButton btnPrnDetNameOnly;
        private MetroButton btnPrnPackNameOnly;
        private MetroButton btnPrintBoth;
        private MetroLabel lblChuDaPacPrnTyp;
        private MetroButton btnDeskNo;
        private MetroButton btnDeskYes;
        private MetroLabel metroLabel1;
        private MetroButton btnNoTable;
        private MetroButton btnIsTable;
        private MetroLabel metroLabel6;
        private MetroButton btnEecovery;
        private MetroButton btnBackup;
        private MetroLabel metroLabel20;
        private MetroButton btnCardManage;
        private MetroButton btnCashierManage;
        private MetroLabel metroLabel21;
        private Panel panel_currentGood;
        private MetroButton currentgood_No;
        private MetroButton currentgood_Yes;
        private MetroLabel label_currentgood;
        private Panel pnlPeisong;
        private MetroLabel metroLabel22;
        private MetroButton btnAutoSendNo;
        private MetroButton btnAutoSendYes;
        private MetroLabel metroLabel23;
        private MetroButton enterGuideNoButton;
        private MetroButton enterGuideYesButton;
        private MetroButton isShowConfirmBoxNoButton;
        private MetroButton isShowConfirmBoxYesButton;
        private MetroLabel metroLabel24;
        private Panel panel_zidingyi;
        private Panel panel_zidingyi01;
        private MetroButton showPrintNameAndDetailButton;
        private MetroButton showPrintNameButton;
        private MetroLabel metroLabel25;
        private Panel panel1_001;
        private Panel panel1_002;
        private Panel panel1_003;
        private Panel panel1_004;
        private Panel panel1_006;
        private Panel panel1_005;
        private Panel panel_zidingyi02;
        private MetroButton btnOneWeek;
        private MetroButton btnThreemonth;
        private MetroButton BtnOnemonth;
        private MetroLabel metroLabel27;
        private Label label1;
        private MetroButton billByHandNoButton;
        private MetroButton billByHandYesButton;
        private MetroLabel metroLabel26;
        private Panel panel_zidingyi02_01;
        private Panel panel_zidingyi02_02;
        private MetroLabel metroLabel28;
        private MetroButton SecondaryClassification;
        private MetroButton SmallClass;
        private MetroButton Categories;
        private MetroButton btnClosePayment;
        private MetroButton btnOpenPayment;
        private MetroLabel metroLabel29;

        /// <summary>
        /// Only builds the controls. Nothing is loaded here, so a caller must invoke SetInit
        /// afterwards to fill the screen with the stored settings.
        /// </summary>
        public FrmParameterConfig() 
        {
            // Must run before SetInit, because every control SetInit reads or moves is created
            // here.
            InitializeComponent();
        }
        /// <summary>
        /// 设置头显示
        /// </summary>
        public void SetInit()
        {
            // Business type "1" gets the takeaway wording on these five labels. Every other value,
            // including null, gets the delivery wording.
            metroLabel16.Text = Components.PosTrade.CurrUserLogin.Bussiness == "1" ? "外卖自动接单：" : "外送自动接单：";
            metroLabel15.Text = Components.PosTrade.CurrUserLogin.Bussiness == "1" ? "外卖自动配送：" : "外送自动配送：";
            metroLabel14.Text = Components.PosTrade.CurrUserLogin.Bussiness == "1" ? "POS外卖接单：" : "POS外送接单：";
            metroLabel8.Text = Components.PosTrade.CurrUserLogin.Bussiness == "1" ? "是否自动打印外卖订单：" : "是否自动打印外送订单：";

            label_currentgood.Text = Components.PosTrade.CurrUserLogin.Bussiness == "1" ? "时价商品弹窗：" : "不定价商品弹窗：";
            
            // Created on every SetInit call, and needed later for the GetOptValue lookup of the
            // outside-catering option.
            _posConfigBc = new PosConfigBC();
            posTopView1.toptitle.Text = "营业参数设置";
            posTopView1.btnReturn.BackgroundImage = Resources.结账返回normal;
            posTopView1.btnReturn.BackgroundImageUp = Resources.结账返回normal;
            posTopView1.btnReturn.BackgroundImageDown = Resources.结账返回down;
            // The handler is attached on each call, so calling SetInit twice subscribes
            // ReturnClick twice.
            posTopView1.btnReturn.Click += ReturnClick;

            // The print-flavor row takes the position of the app-order row, so the two rows share
            // one place on the panel.
            metroLabelPrintFlavor.Location = metroLabAppOrder.Location;
            btnPrintFlavorYes.Location = btnAppOrderYes.Location;
            btnPrintFlavorNo.Location = btnAppOrderNo.Location;
            // A stored 1 selects Yes. Any other value, including 0 or an unexpected number,
            // selects No.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintFlavor == 1) SetChoose(btnPrintFlavorYes);
            else SetChoose(btnPrintFlavorNo);

            //打印菜单打印菜名位置
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ChuDaPacPrnTyp == 1)
            {
                // ChuDaPacPrnTyp 1 selects the package-name-only button and 2 the detail-name-only
                // button. Every other value falls to the "both" button.
                SetChoose(btnPrnPackNameOnly);
            }
            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ChuDaPacPrnTyp == 2)
            {
                SetChoose(btnPrnDetNameOnly);
            }
            else
            {
                SetChoose(btnPrintBoth);
            }
            //外送不需要餐桌
            if (CurrUserLogin.Bussiness == "2")
            {
                // For business type "2" the desk-number row is hidden. Its buttons still get a
                // selection below, so the stored value is shown even though the row is not
                // visible.
                metroLabel1.Visible = false;
                btnDeskYes.Visible = false;
                btnDeskNo.Visible = false;
            }
            // Values 1, 2 and 3 map to yuan, ten yuan and jiao. Any other value leaves no
            // precision button selected.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 1)
            {
                //四舍五入到元
                SetChoose(btnCutDegreeYuan);
            }
            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 2)
            {
                //四舍五入到10元
                SetChoose(btnCutDegreeTenYuan);
            }
            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 3)
            {
                //四舍五入到角
                SetChoose(btnCutDegreeJiao);
            }
            // Rounding modes 1, 2 and 3 (round, down, up) enable the three precision buttons. Any
            // other value selects "no rounding" and disables them, since a precision means nothing
            // without a rounding mode.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 1)
            {
                SetChoose(btnRound);
                btnCutDegreeJiao.Enabled = true;
                btnCutDegreeYuan.Enabled = true;
                btnCutDegreeTenYuan.Enabled = true;
            }
            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 2)
            {
                //nAutoCut==2 向下
                SetChoose(btnRoundDown);
                btnCutDegreeJiao.Enabled = true;
                btnCutDegreeYuan.Enabled = true;
                btnCutDegreeTenYuan.Enabled = true;

            }
            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 3)
            {
                //nAutoCut==3 向上
                SetChoose(btnRoundUp);
                btnCutDegreeJiao.Enabled = true;
                btnCutDegreeYuan.Enabled = true;
                btnCutDegreeTenYuan.Enabled = true;
            }
            else
            {
                SetChoose(btnRoundNo);
                btnCutDegreeJiao.Enabled = false;
                btnCutDegreeYuan.Enabled = false;
                btnCutDegreeTenYuan.Enabled = false;
            }
            // Only a stored 0 selects No. Any non-zero value selects Yes.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum == 0) SetChoose(btnDeskNo);
            else SetChoose(btnDeskYes);
            // NumShow outside 1–3 leaves the whole digit group without a selection.
            if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow) SetChoose(btnNumOne);
            else if (2 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow) SetChoose(btnNumTwo);
            else if (3 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow) SetChoose(btnNumThree);

            // 1 selects show-image, 2 the two-line no-image button, and any other value the plain
            // no-image button.
            if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow) SetChoose(btnImageYes);
            else if (2 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow) SetChoose(metroBtnImageNoTwoLine);
            else SetChoose(btnImageNo);

            // LaunchMode 1 locks the desk-number buttons and the three receipt-prefix controls,
            // and shows the app-order and WeChat-order rows. Any other value unlocks the desk
            // buttons and hides those two order rows.
            if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode)
            {
                SetChoose(btnIsTable);
                btnDeskYes.Enabled = false;
                btnDeskNo.Enabled = false;
                // This Enabled value is replaced a few lines below, where the IsPrintPrefix branch
                // sets PrintPrefix.Enabled again.
                PrintPrefix.Enabled = false;
                PrintPrefixComboBox.Enabled = false;
                PrintNoDigitComboBox.Enabled = false;
                metroLabAppOrder.Visible = btnAppOrderYes.Visible = btnAppOrderNo.Visible = true;
                metroLabWxOrder.Visible = btnWxOrderYes.Visible = btnWxOrderNo.Visible = true;
            }
            else
            {
                SetChoose(btnNoTable);
                btnDeskYes.Enabled = true;
                btnDeskNo.Enabled = true;
                metroLabAppOrder.Visible = btnAppOrderYes.Visible = btnAppOrderNo.Visible = false;
                metroLabWxOrder.Visible = btnWxOrderYes.Visible = btnWxOrderNo.Visible = false;
            }
            // A stored 0 selects the Yes button and any other value selects No. The mapping is the
            // reverse of most options on this form.
            if (0 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoMerge) SetChoose(btnMergeYes);
            else SetChoose(btnMergeNo);

            // The combo box is selected by item text, so these strings must match the items
            // defined for the control exactly.
            if (0 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintPrefix)
            {
                PrintPrefixComboBox.SelectedItem = "无前缀";
                PrintPrefix.Enabled = false;
            }
            else
            {
                PrintPrefixComboBox.SelectedItem = "自定义前缀";
                PrintPrefix.Enabled = true;
            }
            //小票序号前缀
            PrintPrefix.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintPrefixNew;

            //小票序号位数
            if (2 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit)
            {
                PrintNoDigitComboBox.SelectedItem = "两位序号";

            }
            else
            {

                PrintNoDigitComboBox.SelectedItem = "三位序号";

            }

            if (0 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPrint) SetChoose(btnAutoPrintNo);
            else SetChoose(btnAutoPrintYes);

            if (0 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceAppOrder) SetChoose(btnAppOrderNo);
            else SetChoose(btnAppOrderYes);
            if (0 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceWxOrder) SetChoose(btnWxOrderNo);
            else SetChoose(btnWxOrderYes);

            if (0 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsReplay) SetChoose(btnReplayNo);
            else SetChoose(btnReplayYes);

            // Here the value comes from GetOptValue rather than PosOptPrm. Null, empty or exactly
            // "false" selects No. Equals is case-sensitive, so "False" or any other text selects
            // Yes.
            var isOpenWaimai = _posConfigBc.GetOptValue("isOpenOutCatering");
            if (string.IsNullOrEmpty(isOpenWaimai) || isOpenWaimai.Equals("false")) SetChoose(metroBtnOpenCateringNO);
            else SetChoose(metroBtnOpenCateringYes);

            // A stored 1 selects the No button, and any other value selects Yes.
            if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCreateWithoutCardMember) SetChoose(btnNoCardNo);
            else SetChoose(btnNoCardYes);

            // Each hidden row above panel1 moves it up 45 pixels to close the gap. For example, if
            // the flavor row and one auto-delivery row are hidden, panel1 moves up 90.
            if (!metroLabelPrintFlavor.Visible)
            {
                panel1.Top = panel1.Top - 45;
            }

            if (!metroLabel15.Visible)
            {
                panel1.Top = panel1.Top - 45;
            }
            if (!metroLabel16.Visible)
            {
                panel1.Top = panel1.Top - 45;
            }

            // When LaunchMode is 0, both order rows were hidden just above, so both checks
            // normally pass and panel1 moves up another 90 pixels.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == 0)
            {
                if (!metroLabWxOrder.Visible)
                {
                    panel1.Top = panel1.Top - 45;
                }

                if (!metroLabAppOrder.Visible)
                {
                    panel1.Top = panel1.Top - 45;
                }
            }

            //操作员分类设置
            if (0 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintLabel)
            {
                SetChoose(btnPrintLabelNo);
                SetNoChoose(btnPrintLabelYes);
            }
            else
            {
                SetChoose(btnPrintLabelYes);
                SetNoChoose(btnPrintLabelNo);
            }
            // isManagement 0 selects cashier management, and any other value selects card
            // management.
            if (0 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.isManagement)
            {
                SetChoose(btnCashierManage);
                SetNoChoose(btnCardManage);
            }
            else
            {
                SetChoose(btnCardManage);
                SetNoChoose(btnCashierManage);
            }

            // For any business type other than "1", three sub-panels are hidden and panel1's
            // height is fixed at 136. This must happen before the next panels are placed, because
            // their positions are computed from panel1's height.
            if (CurrUserLogin.Bussiness != "1")
            {
                panel1_002.Visible = false;
                panel1_003.Visible = false;
                panel1_004.Visible = false;
                this.panel1.Size = new System.Drawing.Size(this.panel1.Size.Width, 136);
            }
            //当是时价商品时，弹窗选择数量或价格（特产铺），或套餐时选择改变商品（外卖时）。
            this.panel_currentGood.Location = new Point(this.panel1.Location.X, this.panel1.Location.Y + this.panel1.Height);

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.showCurrentGood)
            {
                SetChoose(currentgood_Yes);
                SetNoChoose(currentgood_No);
            }
            else
            {
                SetChoose(currentgood_No);
                SetNoChoose(currentgood_Yes);
            }


            //选择外卖后，选套餐或退菜。跳转菜品方式
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsEnterGuide)
            {
                SetChoose(enterGuideYesButton);
                SetNoChoose(enterGuideNoButton);
            }
            else
            {
                SetChoose(enterGuideNoButton);
                SetNoChoose(enterGuideYesButton);
            }

            // In LaunchMode 1 the enter-guide row is hidden and this panel loses 47 pixels of
            // height. That must happen before pnlPeisong is placed, so the delivery panel moves up
            // with it.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == 1)
            {
                //外送时时价商品弹窗，选外卖后，选套餐或退菜。跳转菜品方式无用
                enterGuideYesButton.Visible = false;
                enterGuideNoButton.Visible = false;
                metroLabel23.Visible = false;
                panel_currentGood.Size = new System.Drawing.Size(panel_currentGood.Size.Width,
                    panel_currentGood.Size.Height - 47);
            }

            // This option is stored as a string. Only "1" selects Yes, and anything else,
            // including null, selects No.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowConfirmBox == "1")
            {
                SetChoose(isShowConfirmBoxYesButton);
                SetNoChoose(isShowConfirmBoxNoButton);
            }
            else
            {
                SetChoose(isShowConfirmBoxNoButton);
                SetNoChoose(isShowConfirmBoxYesButton);
            }

            //配送
            this.pnlPeisong.Location = new Point(this.panel1.Location.X,
                this.panel1.Location.Y + this.panel1.Height + this.panel_currentGood.Height);
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAutoSendPeisong)
            {
                SetChoose(btnAutoSendYes);
                SetNoChoose(btnAutoSendNo);
            }
            else
            {
                SetChoose(btnAutoSendNo);
                SetNoChoose(btnAutoSendYes);
            }


            // SaveDatimer 1 selects one week and 2 selects one month. Any other value defaults to
            // three months.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaveDatimer == 1)
            {
                SetChoose(btnOneWeek);
                SetNoChoose(btnThreemonth);
                SetNoChoose(BtnOnemonth);
            }
            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaveDatimer == 2)
            {
                SetChoose(BtnOnemonth);
                SetNoChoose(btnThreemonth);
                SetNoChoose(btnOneWeek);
            }
            else
            {
                SetChoose(btnThreemonth);
                SetNoChoose(BtnOnemonth);
                SetNoChoose(btnOneWeek);
            }

            // Mode 3 selects small class and 2 selects categories. Any other value, including 1 or
            // 0, selects secondary classification.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 3)
            {
                SetChoose(SmallClass);
                SetNoChoose(SecondaryClassification);
                SetNoChoose(Categories);
            }
            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 2)
            {
                SetChoose(Categories);
                SetNoChoose(SecondaryClassification);
                SetNoChoose(SmallClass);
            }
            else
            {
                SetChoose(SecondaryClassification);
                SetNoChoose(Categories);
                SetNoChoose(SmallClass);
            }

        //结账自动确认
        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.PaymenConfirmation)
        {
                SetChoose(btnOpenPayment);
                SetNoChoose(btnClosePayment);
            }
            else
            {
                SetChoose(btnClosePayment);
                SetNoChoose(btnOpenPayment);
            }
                
            //自定义
            this.panel_zidingyi.Location = new Point(this.pnlPeisong.Location.X,
           this.pnlPeisong.Location.Y +  this.pnlPeisong.Height);

            // The first custom sub-panel is shown only for business type "5".
            if (CurrUserLogin.Bussiness == "5")
            {
                this.panel_zidingyi01.Visible = true;
            }
            else {
                this.panel_zidingyi01.Visible = false;
            }
            //打印菜单报名打印详情
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintDetail)
            {
                SetChoose(showPrintNameAndDetailButton);
                SetNoChoose(showPrintNameButton);
            }
            else
            {
                SetChoose(showPrintNameButton);
                SetNoChoose(showPrintNameAndDetailButton);
            }
            //按单手动优惠
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BillByHand)
            {
                SetChoose(billByHandYesButton);
                SetNoChoose(billByHandNoButton);
            }
            else
            {
                SetChoose(billByHandNoButton);
                SetNoChoose(billByHandYesButton);
            }
            // Declared outside the try so the finally block can close the key whether the lookup
            // succeeds or throws.
            Microsoft.Win32.RegistryKey rk = null;
            try
            {
                // OpenSubKey with a single argument opens the Run key read-only. If the key is
                // missing, CreateSubKey creates it under LocalMachine, which can throw when the
                // process lacks write access; the catch block handles that.
                rk =
                    Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                        "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                if (null == rk)
                {
                    rk =
                        Microsoft.Win32.Registry.LocalMachine.CreateSubKey(
                            "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                }
                // Auto-start counts as on only when this named value exists and its text is not
                // empty. A missing or empty value selects the no-auto-run button.
                var runValue = rk.GetValue("尚米云收银");
                if (runValue == null || string.IsNullOrEmpty(runValue.ToString()))
                {
                    SetChoose(btnNoAutoRun);
                }
                else
                {
                    SetChoose(btnIsAutoRun);
                }
            }
            catch (Exception e)
            {
                // A registry failure is only logged. The rest of the form is already filled, and
                // neither auto-run button is selected.
                WXLog.Error("查询注册表信息发生异常", e);
            }
            finally
            {
                if (rk != null)
                {
                    rk.Close();
                }
            }
        }

        private void ReturnClick(object sender, EventArgs e)
        {
            // Closing the form does not write anything back. SetInit only reads the stored
            // settings and never saves them.
            this.Close();
        }
    }
}
