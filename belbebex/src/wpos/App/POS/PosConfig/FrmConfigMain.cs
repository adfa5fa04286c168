/*
 * Runs a settings menu hosted in a user control, where each button handler either opens a modal
 * dialog made for that click or shows a full-screen settings page kept in a field. Page handlers
 * first call CloseOtherSettingForm, so at most one tracked page stays open. They then pass the
 * page to BringToFrontOwn, which maximises it, sizes it to its screen and records it in CurrForm.
 * Some pages are kept and rebuilt only once disposed; others are rebuilt on every click. The card
 * and parameter handlers run a connection or permission check before closing anything, so a
 * refused click leaves the current page open.
 */
using System;
using System.Windows.Forms;
using belbebex.wpos.App.POS.PosConfig.CardManager;
using belbebex.wpos.App.POS.PosConfig.HardWareConfig;
using belbebex.wpos.App.POS.PosConfig.PrintNewConfig;
using belbebex.wpos.App.POS.PosMember;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;

namespace belbebex.wpos.App.POS.PosConfig
{
    public partial class FrmConfigMain : UserControl
    {
        /// <summary>
        /// These nine page forms are shown modelessly, and CloseOtherSettingForm closes each of
        /// them, so a page added here must also be added there.
        /// </summary>
        FrmGoodsMain frmGoodsMain;                                  //商品档案
        FrmParameterConfig frmParameterConfig;                      //营业参数配置
        FrmPromotionConfig frmPromotionConfig;                      //促销设置
        FrmPrintConfigNew frmPrintConfig;                           //打印配置
        FrmMemberMain frmMemberMain;                                //会员管理
        FrmCardManager frmCardM;                                    //卡片管理
        HardWareConfigMain hardWareConfigMain;                      //外设设置
        FrmThirdInit frmThirdInit;//第三方外卖对接设置
        FrmAboutCongfig frmAboutCongfig;                            //关于

        /// <summary>
        /// Opened with ShowDialog, so it is not among the pages CloseOtherSettingForm closes.
        /// </summary>
        FrmOtherConfig frmOtherConfig;
        /// <summary>
        /// Set by BringToFrontOwn to the last page shown; nothing here clears it when that page is
        /// closed.
        /// </summary>
        private Form CurrForm = null;
        public FrmConfigMain()
        {
            InitializeComponent();
        }

        private void FrmConfigMain_Load(object sender, EventArgs e)
        {
        }

	    private void ReturnClick(object sender, EventArgs e)
        {
        }

        //初始化
        public void SetInit()
        { 
        }

        private void metroTile2_Click(object sender, EventArgs e)
        {
            // Modal: ShowDialog blocks this handler until the dialog closes, and a new instance is
            // built on each click.
            FrmPaymentConfig paymentConfig = new FrmPaymentConfig();
            paymentConfig.ShowDialog();
        }//支付方式管理

        private void metroTile4_Click(object sender, EventArgs e)
        {
            FrmPackageConfig packageConfig = new FrmPackageConfig();
            packageConfig.SetPostion();
            packageConfig.ShowDialog();
        }//商品组别管理

        private void metroTile1_Click(object sender, EventArgs e)
        {
            // Closing runs before the reuse test, and a modelessly shown form is disposed by
            // Close, so the goods page just closed fails the IsDisposed test and is rebuilt; only
            // a live instance is reused.
            CloseOtherSettingForm("all");
            if (frmGoodsMain == null || frmGoodsMain.IsDisposed)
            {
                frmGoodsMain = new FrmGoodsMain();
            }
            BringToFrontOwn(frmGoodsMain);
        }//商品档案

        private void metroTile3_Click(object sender, EventArgs e)
        {
            FrmConfigMaiJian frm = new FrmConfigMaiJian();
            frm.setpostion();
            frm.ShowDialog();
        }//菜品卖送

        private void metroTile6_Click(object sender, EventArgs e)
        {
            FrmConfigMaiZeng frm = new FrmConfigMaiZeng();
            frm.setpostion();
            frm.ShowDialog();
        }//买满换购

        private void metroTile7_Click(object sender, EventArgs e)
        {
            CloseOtherSettingForm("all");
            // Rebuilt on every click, unlike the goods page; the old instance was closed just
            // above.
            frmPrintConfig = new FrmPrintConfigNew();
            frmPrintConfig.SetInit();
            BringToFrontOwn(frmPrintConfig);
        }//打印机配置

        private void metroButton3_Click(object sender, EventArgs e)
        {
            CloseOtherSettingForm("all");
            if (frmMemberMain == null || frmMemberMain.IsDisposed)
            {
                frmMemberMain = new FrmMemberMain();
            }
            BringToFrontOwn(frmMemberMain);
        }//会员管理

        private void metroButton4_Click(object sender, EventArgs e)
        {
            CloseOtherSettingForm("all");
            if (frmPromotionConfig == null || frmPromotionConfig.IsDisposed)
            {
                frmPromotionConfig = new FrmPromotionConfig();
            }
            // SetInit also runs on a reused instance, so the promotion page is reinitialised each
            // time it is shown.
            frmPromotionConfig.SetInit();
            BringToFrontOwn(frmPromotionConfig);
        }//促销设置

        private void metroButton6_Click(object sender, EventArgs e)
        {
            // Card management needs the cloud connection; when it is down the dialog is shown, and
            // the return comes before CloseOtherSettingForm, so the current page stays open.
            if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect == false)
            {
                string Msg = "服务器连接异常，请稍后再试";
                FrmConfirmDialog confirmDialogForm = new FrmConfirmDialog();
                confirmDialogForm.SetInit(Msg, false);
                confirmDialogForm.ShowDialog();
                return;
            }
            CloseOtherSettingForm("all");
            frmCardM = new FrmCardManager();
            frmCardM.SetInit();
            BringToFrontOwn(frmCardM);
           
        }//卡片管理

        private void metroButton2_Click(object sender, EventArgs e)
        {
            //判断是否有营业参数权限
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(Components.PosTrade.AuthorityRight.yingyecanshu, false))
            {
                // On refusal the handler returns before any page is closed, as in the card
                // handler.
                WindowsControl.ShowTextWindows("无此权限无法进行操作！");
                return;
            }
            CloseOtherSettingForm("all");
            if (frmParameterConfig == null || frmParameterConfig.IsDisposed)
            {
                frmParameterConfig = new FrmParameterConfig();
            }
            frmParameterConfig.SetInit();
            BringToFrontOwn(frmParameterConfig);
        }//营业参数设置

        private void metroButton8_Click(object sender, EventArgs e)
        {
            CloseOtherSettingForm("all");
            // Rebuilt on every click, like the print page.
            hardWareConfigMain = new HardWareConfigMain();
            hardWareConfigMain.SetInit();
            BringToFrontOwn(hardWareConfigMain);
        }//硬件设置

        private void metroButton7_Click(object sender, EventArgs e)//其他设置
        {
          
            // A fresh instance per click; the field holds only the latest one.
            frmOtherConfig = new FrmOtherConfig();
            frmOtherConfig.setpostion();
            frmOtherConfig.WindowState = FormWindowState.Maximized;
            // The dialog's result picks the keyboard to show: OK gives the standard screen
            // keyboard, Yes the touch keyboard, and any other result shows neither.
            DialogResult result = frmOtherConfig.ShowDialog();
            if (result == DialogResult.OK)
            {
                //显示普通键盘
                KeyBoard.ScreenKeyBoard.ShowInputPanel();
            }
            else if (result == DialogResult.Yes)
            {
                //显示触摸键盘
                KeyBoard.TouchKeyBoard.ShowInputPanel();
            }
            
        }

        private void metroButton9_Click(object sender, EventArgs e)
        {
            CloseOtherSettingForm("all");
            // Rebuilt per click and shown through the same close-then-show path as the other
            // pages.
            frmAboutCongfig = new FrmAboutCongfig();
            frmAboutCongfig.SetInit();
            BringToFrontOwn(frmAboutCongfig);
        }//关于

        private void DeskManage_Click(object sender, EventArgs e)//桌台设置
        {
            // Modal like the payment dialog; it neither closes nor replaces the current page.
            FrmDesksConfig frmDesksConfig = new FrmDesksConfig();
            frmDesksConfig.setpostion();
            frmDesksConfig.ShowDialog();
        }

        private void PayInfo_Click(object sender, EventArgs e)//支付设置
        {
            FrmPayInfoConfig frmPay = new FrmPayInfoConfig();
            frmPay.setpostion();
            frmPay.ShowDialog();
            if (frmPay != null)
            {
                // Disposed explicitly because a form closed after ShowDialog is only hidden, not
                // disposed.
                frmPay.Dispose();
            }
        }

        private void EmployeeManage_Click(object sender, EventArgs e)//员工设置
        {
            FrmEmployeeConfig frmEmployeeConfig = new FrmEmployeeConfig();
            frmEmployeeConfig.setpostion();
            frmEmployeeConfig.ShowDialog();
        }

        private void SpecManage_Click(object sender, EventArgs e)
        {
            FrmGoodsSpecConfig frmGoodsSpecConfig = new FrmGoodsSpecConfig();
            frmGoodsSpecConfig.setpostion();
            frmGoodsSpecConfig.ShowDialog();
        }//规格设置

        private void PackageManage_Click(object sender, EventArgs e)
        {
            FrmPackageConfig frm = new FrmPackageConfig();
            frm.SetPostion();
            frm.ShowDialog();
        }//加料设置

        private void metroButton13_Click(object sender, EventArgs e)
        {
            CloseOtherSettingForm("all");
            // Same keep-or-rebuild pattern as the goods page, so a disposed instance is replaced
            // before showing.
            if (frmThirdInit == null || frmThirdInit.IsDisposed)
            {
                frmThirdInit = new FrmThirdInit();
            }
            BringToFrontOwn(frmThirdInit);
        }//第三方外卖设置
        #region 页面切换
        /// <summary>
        /// 最前面打开
        /// </summary>
        /// <param name="form"></param>
        private void BringToFrontOwn(Form form)
        {
            // State, start position and bounds are all set before Show, so the page first appears
            // at full size.
            form.WindowState = FormWindowState.Maximized;
            // The whole screen also where nothing maximises the form (Mono without a window manager).
            form.StartPosition = FormStartPosition.Manual;
            // Screen.GetBounds(form) returns the bounds of the display holding the largest part of
            // the form, so with several monitors the page fills that one.
            form.Bounds = Screen.GetBounds(form);
            form.Show();
            form.BringToFront();
            // Recorded after Show, so CurrForm names the page now on top.
            CurrForm = form;
        }
       
        /// <summary>
        /// 释放其他右侧Setting页面
        /// </summary>
        /// <param name="name">除此name以外</param>
        public void CloseOtherSettingForm(string name)
        {
            // The name parameter is not read here; each live page among the nine fields is closed,
            // including one the caller is about to reopen. The IsDisposed tests keep Close from
            // being called on forms already disposed.
            if (frmGoodsMain != null && !frmGoodsMain.IsDisposed)
            {
                frmGoodsMain.Close();
            }
            if (frmParameterConfig != null && !frmParameterConfig.IsDisposed)
            {
                frmParameterConfig.Close();
            }
            if (frmPromotionConfig != null && !frmPromotionConfig.IsDisposed)
            {
                frmPromotionConfig.Close();
            }
            if (frmPrintConfig != null && !frmPrintConfig.IsDisposed)
            {
                frmPrintConfig.Close();
            }
            if (frmMemberMain != null && !frmMemberMain.IsDisposed)
            {
                frmMemberMain.Close();
            }
            if (frmCardM != null && !frmCardM.IsDisposed)
            {
                frmCardM.Close();
            }
            if (hardWareConfigMain != null && !hardWareConfigMain.IsDisposed)
            {
                hardWareConfigMain.Close();
            }
            if (frmThirdInit != null && !frmThirdInit.IsDisposed)
            {
                frmThirdInit.Close();
            }
            if (frmAboutCongfig != null && !frmAboutCongfig.IsDisposed)
            {
                frmAboutCongfig.Close();
            }
        }
        #endregion
    }
}
