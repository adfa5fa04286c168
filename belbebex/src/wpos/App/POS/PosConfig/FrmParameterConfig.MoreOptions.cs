/*
 * Handles the option controls of the POS parameter settings form. Most handlers write the chosen
 * value into CurrUserLogin.CurrReadAllOpt.PosOptPrm, persist it through _posConfigBc.SaveOpt under
 * a string key, then use SetChoose and SetNoChoose to show which button is active. A few choices
 * (card management and the three classification display modes) need a restart. For these the
 * handler confirms, saves, tries to close the secondary screen, kills helper processes and exits.
 * Clearing sales data passes a permission check, a confirmation, a password dialog and a cloud
 * call before anything local is deleted. Backup and restore are handed to FrmParameterBackUp.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosWeb;
using DbLinq.Vendor;
using System.Management;
using System.Diagnostics;
using belbebex.wpos.App.Components.UserDefined.MessageBox;
using System.Linq.Expressions;

namespace belbebex.wpos.App.POS.PosConfig
{
    public partial class FrmParameterConfig : Form
    {

        #region  柜台参数传输到 btnIsSysPrintNo
        /// <summary>
        /// 前缀编号
        /// </summary>
        private void PrintPrefixComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 前缀选择
            if (PrintPrefixComboBox.SelectedItem != null)
            {
                // The comparison succeeds only when the selected item equals the "no prefix"
                // string. Every other item takes the else branch and turns the prefix on. A null
                // selection skips both branches and saves nothing.
                if (("无前缀").Equals(this.PrintPrefixComboBox.SelectedItem))
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintPrefix = 0; //保存成是否用前缀到内存中
                    _posConfigBc.SaveOpt("IsPrintPrefix", "0");
                    // The prefix text box is editable only while a prefix is in use. Its text is
                    // not cleared when it is disabled, so an earlier prefix stays visible.
                    this.PrintPrefix.Enabled = false;
                }
                else
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintPrefix = 1; //保存成是否用前缀到内存中
                    _posConfigBc.SaveOpt("IsPrintPrefix", "1");
                    this.PrintPrefix.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 打印品种后面位数
        /// </summary>
        private void PrintNoDigitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection leaves both the in-memory digit count and the stored value
            // unchanged.
            if (PrintNoDigitComboBox.SelectedItem != null)
            {
                // Only the two-digit item maps to 2. Any other non-null item is stored as 3, so an
                // item added to the list later would also count as three digits.
                if (("两位序号").Equals(PrintNoDigitComboBox.SelectedItem))
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit = 2;//记住两位在内存中
                    _posConfigBc.SaveOpt("PrintNoDigit", "2");
                }
                else
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit = 3;//记住三位在内存中
                    _posConfigBc.SaveOpt("PrintNoDigit", "3");
                }
            }
        }

        /// <summary>
        /// 接受微信点餐
        /// </summary>
        private void btnWxOrderYes_Click(object sender, EventArgs e)
        {
            // The in-memory value and the stored value are set together, which keeps them in step
            // for this session. The stored key is spelled ReceiveWxOrder, while the property is
            // ReceviceWxOrder, so search for both spellings when tracing this option.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceWxOrder = 1;

            _posConfigBc.SaveOpt("ReceiveWxOrder", "1");

            // Only the pressed button is highlighted. This pair does not call SetNoChoose on the
            // other button, unlike the pairs further down.
            this.SetChoose(btnWxOrderYes);
        }

        /// <summary>
        /// 不接收微信点餐
        /// </summary>
        private void btnWxOrderNo_Click(object sender, EventArgs e)
        {
            // Counterpart of the handler above. It stores 0 in memory and under ReceiveWxOrder.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceWxOrder = 0;
            _posConfigBc.SaveOpt("ReceiveWxOrder", "0");

            this.SetChoose(btnWxOrderNo);

        }

        /// <summary>
        /// 启动播报功能
        /// </summary>
        private void btnReplayYes_Click(object sender, EventArgs e)
        {
            // IsReplay uses 1 for on and 0 for off, and the stored text is the same digit.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsReplay = 1;

            _posConfigBc.SaveOpt("IsReplay", "1");

            this.SetChoose(btnReplayYes);

        }

        /// <summary>
        /// 禁止播报功能
        /// </summary>
        private void btnReplayNo_Click(object sender, EventArgs e)
        {
            // Stores 0 for IsReplay, both in memory and in the saved options.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsReplay = 0;
            _posConfigBc.SaveOpt("IsReplay", "0");

            this.SetChoose(btnReplayNo);

        }

        /// <summary>
        /// 打印口味
        /// </summary>
        private void btnPrintFlavorYes_Click(object sender, EventArgs e)
        {
            // IsPrintFlavor follows the same 1/0 convention, with matching text stored under the
            // same key name.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintFlavor = 1;
            _posConfigBc.SaveOpt("IsPrintFlavor", "1");
            this.SetChoose(btnPrintFlavorYes);
        }
        /// <summary>
        /// Counterpart of the handler above. It stores 0 for IsPrintFlavor and highlights only the
        /// pressed button.
        /// </summary>
        private void btnPrintFlavorNo_Click(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintFlavor = 0;
            _posConfigBc.SaveOpt("IsPrintFlavor", "0");
            this.SetChoose(btnPrintFlavorNo);
        }

        /// <summary>
        /// Data is cleared only after four gates are passed in order: the cashier right
        /// AuthorityRight.qingchushuju, an OK on the confirmation, an OK from FrmCheckPwd, and a
        /// successful cloud reply. The local delete runs only after the cloud side has reported
        /// success.
        /// </summary>
        private void deletedataBtn_Click(object sender, EventArgs e)
        {
            CashierRight cashierRight = new CashierRight();
            // A false result from GetCashierRight shows the no-permission message and returns
            // before any confirmation is asked.
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.qingchushuju, false))
            {
                string message = "无此权限无法进行操作！";
                FrmConfirmDialog frmConfirmDialog1 = new FrmConfirmDialog();
                frmConfirmDialog1.SetInit(message, false);
                frmConfirmDialog1.ShowDialog();
                return;
            }
            FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
            frmConfirmDialog.StartPosition = FormStartPosition.CenterScreen;
            // The warning states that both local and cloud records will be removed. Any result
            // other than OK ends the handler with nothing changed.
            frmConfirmDialog.SetInit("清除流水将删除本机与云平台的所有流水数据，清除后您将无法查询，是否继续？");
            DialogResult dialogResult = frmConfirmDialog.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                // The password dialog is judged by its DialogResult property once ShowDialog has
                // returned. If the result is not OK, the handler stops before any network call.
                FrmCheckPwd frmConfirmDialog1 = new FrmCheckPwd();
                frmConfirmDialog1.ShowDialog();
                if (frmConfirmDialog1.DialogResult == DialogResult.OK)
                {
                    //云端清除
                    String data = PosApi.clearData();
                    // A null reply from PosApi.clearData ends the handler silently. No message is
                    // shown and no local data is touched.
                    if (data != null)
                    {
                        Newtonsoft.Json.Linq.JObject jsonObj2 = PosApi.JsonToJobject(data);
                        // The reply is parsed into a JObject and its isSuccess member is cast to
                        // Boolean. Only true leads to the local delete.
                        if ((Boolean)jsonObj2["isSuccess"] == true)
                        {
                            // Local deletion is placed after the cloud success check. Cloud and
                            // local data are therefore cleared in that order, never local alone.
                            _posConfigBc.deleteData();
                            // The serial number restarts from the last three characters of
                            // PosCode, then the date as yyyyMMdd with its first two characters
                            // dropped (six digits), then "0001". For PosCode "A00123" this gives
                            // "123" plus yyMMdd plus "0001", 13 characters in all. PosCode must
                            // have at least three characters, or Substring throws.
                            CurrUserLogin.CurrSaleTradeInfo.LsNo = CurrUserLogin.PosCode.Substring(CurrUserLogin.PosCode.Length - 3, 3) + CurrentDateTime.Now.ToString("yyyyMMdd").Substring(2) + "0001";
                            // LastLsNo is read again for today's yyyyMMdd through
                            // TradeProdBC.GetCurrMaxLsNo after the delete, so it reflects whatever
                            // remains in storage.
                            CurrUserLogin.CurrSaleTradeInfo.LastLsNo = TradeProdBC.GetCurrMaxLsNo(CurrentDateTime.Now.ToString("yyyyMMdd"));
                            // Success is reported twice in a row: first by MetroMessageBox, then
                            // by a FrmConfirmDialog.
                            MetroMessageBox.Show(this, "清除数据成功！", 211);
                            string message = "清除数据成功！";
                            FrmConfirmDialog frmConfirmDialog2 = new FrmConfirmDialog();
                            frmConfirmDialog2.SetInit(message, false);
                            frmConfirmDialog2.ShowDialog();
                        }
                        else
                        {
                            // Reached when the cloud reply has isSuccess false. Nothing local has
                            // been deleted at this point.
                            string message = "清除数据失败！";
                            FrmConfirmDialog frmConfirmDialog2 = new FrmConfirmDialog();
                            frmConfirmDialog2.SetInit(message, false);
                            frmConfirmDialog2.ShowDialog();
                        }

                    }
                }
            }
        }

        /// <summary>
        /// This option is only persisted, as the text "true" or "false" rather than "1" or "0". No
        /// field under PosOptPrm is set here.
        /// </summary>
        private void metroBtnOpenCateringYes_Click(object sender, EventArgs e)
        {
            _posConfigBc.SaveOpt("isOpenOutCatering", "true");
            this.SetChoose(metroBtnOpenCateringYes);
        }

        private void metroBtnOpenCateringNO_Click(object sender, EventArgs e)
        {
            // Stores "false" under isOpenOutCatering and highlights only the pressed button.
            _posConfigBc.SaveOpt("isOpenOutCatering", "false");
            this.SetChoose(metroBtnOpenCateringNO);
        }

        /// <summary>
        /// A notice lists the browser and 1366x768 resolution requirements. The portal address is
        /// handed to Process.Start only when the user answers OK.
        /// </summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
            frmConfirmDialog.StartPosition = FormStartPosition.CenterScreen;
            frmConfirmDialog.SetInit("为保证您的体验，网页版后台要求设备默认浏览器为chrome或者IE11及以上版本，设备分辨率1366x768及以上分辨率！");
            DialogResult dialogResult = frmConfirmDialog.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                string url = "https://www.vendor-portal.example/portal";
                Process.Start(url);
            }

        }

        /// <summary>
        /// 不可以输入中文
        /// </summary>
        private void PrintPrefix_TextChanged(object sender, EventArgs e)
        {
            // Trim affects only the test, not the box contents. The check runs on every text
            // change.
            String str = this.PrintPrefix.Text.Trim();
            // The pattern is not anchored, so one ideograph in the range U+4E00 to U+9FA5 anywhere
            // in the text clears the whole box. For "AB中" the box ends up empty. Setting Text
            // raises TextChanged again, which then finds no match and stops.
            if (Regex.IsMatch(str, @"[\u4e00-\u9fa5]+"))
            {
                this.PrintPrefix.Text = "";
            }
        }

        /// <summary>
        /// Mapping to preserve: btnNoCardYes stores 0 and btnNoCardNo stores 1 for
        /// IsCreateWithoutCardMember. Both buttons of the pair are updated, so exactly one stays
        /// highlighted.
        /// </summary>
        private void btnNoCardYes_Click(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCreateWithoutCardMember = 0;
            _posConfigBc.SaveOpt("IsCreateWithoutCardMember", "0");
            this.SetChoose(btnNoCardYes);
            this.SetNoChoose(btnNoCardNo);
        }

        /// <summary>
        /// Stores 1 for IsCreateWithoutCardMember, then highlights this button and clears
        /// btnNoCardYes.
        /// </summary>
        private void btnNoCardNo_Click(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCreateWithoutCardMember = 1;
            _posConfigBc.SaveOpt("IsCreateWithoutCardMember", "1");
            this.SetChoose(btnNoCardNo);
            this.SetNoChoose(btnNoCardYes);
        }

        /// <summary>
        /// IsPrintLabel uses 1 for yes and 0 for no. The other button is cleared so exactly one is
        /// shown as chosen.
        /// </summary>
        private void btnPrintLabelYes_Click(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintLabel = 1;
            _posConfigBc.SaveOpt("IsPrintLabel", "1");
            SetChoose(btnPrintLabelYes);
            SetNoChoose(btnPrintLabelNo);
        }

        /// <summary>
        /// Stores 0 for IsPrintLabel and moves the highlight to the no button.
        /// </summary>
        private void btnPrintLabelNo_Click(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintLabel = 0;
            _posConfigBc.SaveOpt("IsPrintLabel", "0");
            SetChoose(btnPrintLabelNo);
            SetNoChoose(btnPrintLabelYes);
        }

        /// <summary>
        /// 打印大类和小类
        /// </summary>
        private void btnPrintBoth_Click(object sender, EventArgs e)
        {
            // ChuDaPacPrnTyp is a three-way code: 0 prints both names, 1 only the pack name, 2
            // only the detail name. Each of the three handlers highlights its own button and
            // clears the other two.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ChuDaPacPrnTyp = 0;
            _posConfigBc.SaveOpt("ChuDaPacPrnTyp", "0");
            SetChoose(btnPrintBoth);
            SetNoChoose(btnPrnPackNameOnly);
            SetNoChoose(btnPrnDetNameOnly);
        }

        /// <summary>
        /// 只打印大类
        /// </summary>
        private void btnPrnPackNameOnly_Click(object sender, EventArgs e)
        {
            // Code 1: only the pack name, per the summary above.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ChuDaPacPrnTyp = 1;
            _posConfigBc.SaveOpt("ChuDaPacPrnTyp", "1");
            SetChoose(btnPrnPackNameOnly);
            SetNoChoose(btnPrintBoth);
            SetNoChoose(btnPrnDetNameOnly);
        }

        /// <summary>
        /// 只打印小类
        /// </summary>
        private void btnPrnDetNameOnly_Click(object sender, EventArgs e)
        {
            // Code 2: only the detail name. The other two buttons lose their highlight.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ChuDaPacPrnTyp = 2;
            _posConfigBc.SaveOpt("ChuDaPacPrnTyp", "2");
            SetChoose(btnPrnDetNameOnly);
            SetNoChoose(btnPrintBoth);
            SetNoChoose(btnPrnPackNameOnly);
        }

        /// <summary>
        /// setIni(0) prepares the dialog for backup and returns whether that worked. The dialog
        /// opens only on true. On false the user sees a retry message instead.
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            FrmParameterBackUp frmback = new FrmParameterBackUp();
            bool isSuccess = frmback.setIni(0);
            if (isSuccess)
            {
                frmback.ShowDialog();
            }
            else
            {
                FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                frmConfirmDialog.SetInit("参数备份失败，请重试！", false);
                frmConfirmDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Restore passes 1 where backup passes 0. The dialog opens whatever setIni returns.
        /// </summary>
        private void btnEecovery_Click(object sender, EventArgs e)
        { 
            FrmParameterBackUp frmback = new FrmParameterBackUp();
            frmback.setIni(1);
            frmback.ShowDialog();
        }

        /// <summary>
        /// 切换收银模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCashierManage_Click(object sender, EventArgs e)
        {
            // Switching back to cashier mode needs no confirmation or restart here. It only
            // updates the highlight and saves isManagement as 0.
            this.SetNoChoose(btnCardManage);
            this.SetChoose(btnCashierManage);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.isManagement = 0;
            _posConfigBc.SaveOpt("isManagement", "0");
        }

        /// <summary>
        /// 切换卡务管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCardManage_Click(object sender, EventArgs e)
        {
            // Switching to card management requires an OK first. On any other answer nothing is
            // changed or saved.
            FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
            frmConfirmDialog.SetInit("应用将关闭，再次启动后切换至卡务管理，是否确认？");
            DialogResult dialogResult = frmConfirmDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                this.SetChoose(btnCardManage);
                this.SetNoChoose(btnCashierManage);
                // The choice is saved before the shutdown steps, so it is already stored when the
                // process exits.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.isManagement = 1;
                _posConfigBc.SaveOpt("isManagement", "1");
                string message = "应用将关闭，请随后手动启动程序";
                FrmConfirmDialog frmConfirmDialog1 = new FrmConfirmDialog();
                frmConfirmDialog1.SetInit(message, false);
                frmConfirmDialog1.ShowDialog();
                // GC.GetTotalMemory(true) forces a full collection before it returns. Its result
                // is discarded.
                GC.GetTotalMemory(true);
                try
                {
                    // A new FrmMainChoose is built only to reach its screen member, which is
                    // closed and disposed when non-null. Any exception here is logged and
                    // swallowed, so the shutdown still continues.
                    POSMain.FrmMainChoose frmMainChoose = new POSMain.FrmMainChoose();
                    WXLog.Debug("双屏判断");
                    if (frmMainChoose.screen != null)
                    {
                        WXLog.Debug("双屏判断不为null");
                        frmMainChoose.screen.Close();
                        frmMainChoose.screen.Dispose();
                    }

                }
                catch (Exception ee)
                {
                    WXLog.Debug($"关闭双屏相关内容时出现异常，异常信息：{ee.ToString()}");
                }
                // Every running process is scanned. Those whose names contain either listed
                // fragment are killed before this process exits.
                Process[] myprocess = System.Diagnostics.Process.GetProcesses(); //创建一个表示进程的局域类
                for (int i = 0; i < myprocess.Count(); i++)
                {
                    // Mono reads each name when first asked (then keeps it): a process that has ended since the
                    // list was taken throws there and is skipped; under .NET the names come with the list.
                    try { _ = myprocess[i].ProcessName; } catch (InvalidOperationException) { continue; }
                    bool IsExit = (myprocess[i].ProcessName.Contains("wpos-Outside") || myprocess[i].ProcessName.Contains("liveupdate"));//检查程序名称

                    if (IsExit == true) //关闭要更新的程序
                    {
                        myprocess[i].Kill();
                    }
                }
                // Environment.Exit(0) ends the process at once. The program has to be started
                // again by hand, as the preceding message tells the user.
                Environment.Exit(0);
            }
        }
        #endregion

        #region 设置是否展示当前商品、是否自动发送厨打订单




        /// <summary>
        /// 是否显示当前商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void currentgood_Yes_Click(object sender, EventArgs e)
        {
            // showCurrentGood is a bool in memory but is stored as the text "1" or "0".
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.showCurrentGood = true;
            _posConfigBc.SaveOpt("showCurrentGood", "1");
            this.SetChoose(currentgood_Yes);
            this.SetNoChoose(currentgood_No);
        }

        /// <summary>
        /// 不显示当前商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void currentgood_No_Click(object sender, EventArgs e)
        {
            // Stores false in memory and "0" on disk, then swaps the highlight to the no button.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.showCurrentGood = false;
            _posConfigBc.SaveOpt("showCurrentGood", "0");
            this.SetChoose(currentgood_No);
            this.SetNoChoose(currentgood_Yes);
        }

        /// <summary>
        /// 自动发送厨打
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAutoSendYes_Click(object sender, EventArgs e)
        {
            // The property isAutoSendPeisong is persisted under a different key, isAutoPrintSent.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAutoSendPeisong = true;
            _posConfigBc.SaveOpt("isAutoPrintSent", "1");
            this.SetChoose(btnAutoSendYes);
            this.SetNoChoose(btnAutoSendNo);
        }

        /// <summary>
        /// 不自动发送厨打
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAutoSendNo_Click(object sender, EventArgs e)
        {
            // Stores false in memory and "0" under isAutoPrintSent.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAutoSendPeisong = false;
            _posConfigBc.SaveOpt("isAutoPrintSent", "0");
            this.SetChoose(btnAutoSendNo);
            this.SetNoChoose(btnAutoSendYes);
        }
        private void enterGuideYesButton_Click(object sender, EventArgs e)
        {
            // Both guide handlers replace CurrGuide with a new PosEmployee. Any guide already
            // chosen is dropped whichever way the option is switched.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsEnterGuide = true;
            _posConfigBc.SaveOpt("IsEnterGuide", "1");
            this.SetChoose(enterGuideYesButton);
            this.SetNoChoose(enterGuideNoButton);
            CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();
        }

        private void enterGuideNoButton_Click(object sender, EventArgs e)
        {
            // Stores false in memory and "0" under IsEnterGuide. Like the yes handler, it resets
            // CurrGuide.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsEnterGuide = false;
            _posConfigBc.SaveOpt("IsEnterGuide", "0");
            this.SetChoose(enterGuideNoButton);
            this.SetNoChoose(enterGuideYesButton);
            CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();
        }

        private void isShowConfirmBoxYesButton_Click(object sender, EventArgs e)
        {
            // IsShowConfirmBox is held as a string in memory, so the text "1" or "0" is used both
            // there and in storage.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowConfirmBox = "1";
            _posConfigBc.SaveOpt("IsShowConfirmBox", "1");
            this.SetChoose(isShowConfirmBoxYesButton);
            this.SetNoChoose(isShowConfirmBoxNoButton);
        }

        private void isShowConfirmBoxNoButton_Click(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowConfirmBox = "0";
            _posConfigBc.SaveOpt("IsShowConfirmBox", "0");
            this.SetChoose(isShowConfirmBoxNoButton);
            this.SetNoChoose(isShowConfirmBoxYesButton);
        }

        private void showPrintNameButton_Click(object sender, EventArgs e)
        {
            // IsPrintDetail false means the name alone (showPrintNameButton). True means the name
            // plus detail.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintDetail = false;
            _posConfigBc.SaveOpt("IsPrintDetail", "0");
            this.SetChoose(showPrintNameButton);
            this.SetNoChoose(showPrintNameAndDetailButton);
        }

        private void showPrintNameAndDetailButton_Click(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintDetail = true;
            _posConfigBc.SaveOpt("IsPrintDetail", "1");
            this.SetChoose(showPrintNameAndDetailButton);
            this.SetNoChoose(showPrintNameButton);
        }
        #endregion

        /// <summary>
        /// 允许手输单号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void billByHandYesButton_Click(object sender, EventArgs e)
        {
            // BillByHand is a bool in memory, stored as "1" for allowing manual bill numbers and
            // "0" for forbidding them.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BillByHand = true;
            _posConfigBc.SaveOpt("BillByHand", "1");
            this.SetChoose(billByHandYesButton);
            this.SetNoChoose(billByHandNoButton);
        }

        /// <summary>
        /// 禁止手输单号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void billByHandNoButton_Click(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BillByHand = false;
            _posConfigBc.SaveOpt("BillByHand", "0");
            this.SetChoose(billByHandNoButton);
            this.SetNoChoose(billByHandYesButton);
        }

        private void btnThreemonth_Click(object sender, EventArgs e)
        {
            // SaveDatimer holds an option code, not a count: 3 for three months, 2 for one month,
            // 1 for one week. Each of the three handlers highlights its own button and clears the
            // other two.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaveDatimer = 3;
            _posConfigBc.SaveOpt("SaveDatimer", "3");
            this.SetChoose(btnThreemonth);
            this.SetNoChoose(BtnOnemonth);
            this.SetNoChoose(btnOneWeek);
        }

        private void BtnOnemonth_Click(object sender, EventArgs e)
        {
            // Code 2 stands for one month.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaveDatimer = 2;
            _posConfigBc.SaveOpt("SaveDatimer", "2");
            this.SetChoose(BtnOnemonth);
            this.SetNoChoose(btnThreemonth);
            this.SetNoChoose(btnOneWeek);
        }

        private void btnOneWeek_Click(object sender, EventArgs e)
        {
            // Code 1 stands for one week.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaveDatimer = 1;
            _posConfigBc.SaveOpt("SaveDatimer", "1");
            this.SetChoose(btnOneWeek);
            this.SetNoChoose(btnThreemonth);
            this.SetNoChoose(BtnOnemonth);
        }
        /// <summary>
        /// 启用二级分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SecondaryClassification_Click(object sender, EventArgs e)
        {
            // ClassificationDisplayMode codes: 1 for secondary classification, 2 for main
            // categories only, 3 for last-level classes only. Choosing the mode already active
            // shows a notice and returns, so no restart is triggered.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
            {
                string message = "当前已是二级分类模式";
                FrmConfirmDialog frmConfirmDialog1 = new FrmConfirmDialog();
                frmConfirmDialog1.SetInit(message, false);
                frmConfirmDialog1.ShowDialog();
                return;
            }
            FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
            frmConfirmDialog.SetInit("应用将关闭，再次启动后切换成二级分类模式，是否确认？");
            DialogResult dialogResult = frmConfirmDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                // The mode is saved in memory and in storage before the same restart sequence used
                // for card management.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode = 1;
                _posConfigBc.SaveOpt("ClassificationDisplayMode", "1");
                this.SetChoose(SecondaryClassification);
                this.SetNoChoose(Categories);
                this.SetNoChoose(SmallClass);
                string message = "应用将关闭，请随后手动启动程序";
                FrmConfirmDialog frmConfirmDialog1 = new FrmConfirmDialog();
                frmConfirmDialog1.SetInit(message, false);
                frmConfirmDialog1.ShowDialog();
                GC.GetTotalMemory(true);
                try
                {
                    POSMain.FrmMainChoose frmMainChoose = new POSMain.FrmMainChoose();
                    WXLog.Debug("双屏判断");
                    if (frmMainChoose.screen != null)
                    {
                        WXLog.Debug("双屏判断不为null");
                        frmMainChoose.screen.Close();
                        frmMainChoose.screen.Dispose();
                    }

                }
                catch (Exception ee)
                {
                    WXLog.Debug($"关闭双屏相关内容时出现异常，异常信息：{ee.ToString()}");
                }
                Process[] myprocess = System.Diagnostics.Process.GetProcesses(); //创建一个表示进程的局域类
                for (int i = 0; i < myprocess.Count(); i++)
                {
                    // Mono reads each name when first asked (then keeps it): a process that has ended since the
                    // list was taken throws there and is skipped; under .NET the names come with the list.
                    try { _ = myprocess[i].ProcessName; } catch (InvalidOperationException) { continue; }
                    bool IsExit = (myprocess[i].ProcessName.Contains("wpos-Outside") || myprocess[i].ProcessName.Contains("liveupdate"));//检查程序名称

                    if (IsExit == true) //关闭要更新的程序
                    {
                        myprocess[i].Kill();
                    }
                }
                Environment.Exit(0);
            }
        }
        /// <summary>
        /// 只显示大类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Categories_Click(object sender, EventArgs e)
        {
            // Mode 2 is only categories. If already active, the handler only shows a notice.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 2)
            {
                string message = "当前已是只显示大类模式";
                FrmConfirmDialog frmConfirmDialog1 = new FrmConfirmDialog();
                frmConfirmDialog1.SetInit(message, false);
                frmConfirmDialog1.ShowDialog();
                return;
            }
            FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
            frmConfirmDialog.SetInit("应用将关闭，再次启动后切换成只显示大类模式，是否确认？");
            DialogResult dialogResult = frmConfirmDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                // Stores mode 2, highlights Categories, clears the other two buttons, then runs
                // the shutdown sequence.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode = 2;
                _posConfigBc.SaveOpt("ClassificationDisplayMode", "2");
                this.SetChoose(Categories);
                this.SetNoChoose(SecondaryClassification);
                this.SetNoChoose(SmallClass);
                string message = "应用将关闭，请随后手动启动程序";
                FrmConfirmDialog frmConfirmDialog1 = new FrmConfirmDialog();
                frmConfirmDialog1.SetInit(message, false);
                frmConfirmDialog1.ShowDialog();
                GC.GetTotalMemory(true);
                try
                {
                    POSMain.FrmMainChoose frmMainChoose = new POSMain.FrmMainChoose();
                    WXLog.Debug("双屏判断");
                    if (frmMainChoose.screen != null)
                    {
                        WXLog.Debug("双屏判断不为null");
                        frmMainChoose.screen.Close();
                        frmMainChoose.screen.Dispose();
                    }

                }
                catch (Exception ee)
                {
                    WXLog.Debug($"关闭双屏相关内容时出现异常，异常信息：{ee.ToString()}");
                }
                Process[] myprocess = System.Diagnostics.Process.GetProcesses(); //创建一个表示进程的局域类
                for (int i = 0; i < myprocess.Count(); i++)
                {
                    // Mono reads each name when first asked (then keeps it): a process that has ended since the
                    // list was taken throws there and is skipped; under .NET the names come with the list.
                    try { _ = myprocess[i].ProcessName; } catch (InvalidOperationException) { continue; }
                    bool IsExit = (myprocess[i].ProcessName.Contains("wpos-Outside") || myprocess[i].ProcessName.Contains("liveupdate"));//检查程序名称

                    if (IsExit == true) //关闭要更新的程序
                    {
                        myprocess[i].Kill();
                    }
                }
                Environment.Exit(0);
            }
        }
        /// <summary>
        /// 只显示末级分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SmallClass_Click(object sender, EventArgs e)
        {
            // Mode 3 is last-level classes only. If already active, the handler only shows a
            // notice.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 3)
            {
                string message = "当前已是只显示末级分类模式";
                FrmConfirmDialog frmConfirmDialog1 = new FrmConfirmDialog();
                frmConfirmDialog1.SetInit(message, false);
                frmConfirmDialog1.ShowDialog();
                return;
            }
            FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
            frmConfirmDialog.SetInit("应用将关闭，再次启动后切换成只显示末级分类模式，是否确认？");
            DialogResult dialogResult = frmConfirmDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                // Stores mode 3, highlights SmallClass, clears the other two buttons, then runs
                // the shutdown sequence.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode = 3;
                _posConfigBc.SaveOpt("ClassificationDisplayMode", "3");
                this.SetChoose(SmallClass);
                this.SetNoChoose(SecondaryClassification);
                this.SetNoChoose(Categories);
                string message = "应用将关闭，请随后手动启动程序";
                FrmConfirmDialog frmConfirmDialog1 = new FrmConfirmDialog();
                frmConfirmDialog1.SetInit(message, false);
                frmConfirmDialog1.ShowDialog();
                GC.GetTotalMemory(true);
                try
                {
                    POSMain.FrmMainChoose frmMainChoose = new POSMain.FrmMainChoose();
                    WXLog.Debug("双屏判断");
                    if (frmMainChoose.screen != null)
                    {
                        WXLog.Debug("双屏判断不为null");
                        frmMainChoose.screen.Close();
                        frmMainChoose.screen.Dispose();
                    }

                }
                catch (Exception ee)
                {
                    WXLog.Debug($"关闭双屏相关内容时出现异常，异常信息：{ee.ToString()}");
                }
                Process[] myprocess = System.Diagnostics.Process.GetProcesses(); //创建一个表示进程的局域类
                for (int i = 0; i < myprocess.Count(); i++)
                {
                    // Mono reads each name when first asked (then keeps it): a process that has ended since the
                    // list was taken throws there and is skipped; under .NET the names come with the list.
                    try { _ = myprocess[i].ProcessName; } catch (InvalidOperationException) { continue; }
                    bool IsExit = (myprocess[i].ProcessName.Contains("wpos-Outside") || myprocess[i].ProcessName.Contains("liveupdate"));//检查程序名称

                    if (IsExit == true) //关闭要更新的程序
                    {
                        myprocess[i].Kill();
                    }
                }
                Environment.Exit(0);
            }
        }

        private void btnOpenPayment_Click(object sender, EventArgs e)
        {
            // Mapping to keep when this value is read back: the open button stores true in memory
            // and the text "0", and the close button stores false and "1".
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.PaymenConfirmation = true;
            _posConfigBc.SaveOpt("PaymenConfirmation", "0");

            this.SetChoose(btnOpenPayment);
            this.SetNoChoose(btnClosePayment);
        }

        private void btnClosePayment_Click(object sender, EventArgs e)
        {
            // Stores false in memory and "1" under PaymenConfirmation, then swaps the highlight to
            // the close button.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.PaymenConfirmation = false;
            _posConfigBc.SaveOpt("PaymenConfirmation", "1");

            this.SetChoose(btnClosePayment);
            this.SetNoChoose(btnOpenPayment);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call (disposing
            // true) and only if it was ever created. The Form base then releases its own
            // resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
