/*
 * Runs the basic-options page of the POS parameter form. Each button click writes one setting into
 * the shared in-memory options object (CurrUserLogin.CurrReadAllOpt.PosOptPrm), saves the same
 * value through _posConfigBc, and recolours the buttons so only the chosen one in its group looks
 * selected. SetChoose works out a button's group from the first key fragment found in its name, so
 * renaming a button can move it into another group. Changing LaunchMode saves the new value and
 * then ends the application, so the mode only takes effect on the next start. The auto-run buttons
 * write a Run entry in the registry instead, and the print prefix is saved when the form closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Security.Principal;
using MetroFramework.Controls;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DAL.CSPos;
using System.IO;
using belbebex.wpos.App.POS.POSMain;
using belbebex.wpos.App.POS.Properties;
using belbebex.wpos.App.Components.UserDefined.Controls;
using System.Diagnostics;

namespace belbebex.wpos.App.POS.PosConfig
{
    public partial class FrmParameterConfig : Form
    {
        /// <summary>
        /// Highlights ctrl and resets the other buttons in its group. The group is the first key
        /// fragment, in the order checked below, that ctrl.Name contains. Every MetroButton in the
        /// matching panel whose name contains that same fragment is reset first, ctrl included.
        /// Then ctrl alone is coloured as chosen. A name that contains none of the fragments resets
        /// nothing and only highlights ctrl.
        /// </summary>
        public void SetChoose(MetroButton ctrl)
        {
            // The checks run in order, so the first fragment found wins. For example, btnRoundNo
            // contains "Round" and joins the rounding group. btnNoTable and btnIsTable both
            // contain "Table" and share one group. String.Contains is case-sensitive, so
            // "btnprintNo" does not match a name written as "btnPrintNo".
            if (ctrl.Name.Contains("Round"))
            {
                // Only the panel's direct children are scanned. A button nested inside another
                // container in the panel is never reset.
                foreach (var control in metroPanel1.Controls)
                {
                    if (control is MetroButton)
                    {
                        var button = control as MetroButton;
                        if (button != null && button.Name.Contains("Round"))
                        {
                            SetNoChoose(button);
                        }
                    }
                }
            }
            else if (ctrl.Name.Contains("CutDegree"))
            {
                foreach (var control in metroPanel1.Controls)
                {
                    if (control is MetroButton)
                    {
                        var button = control as MetroButton;
                        if (button != null && button.Name.Contains("CutDegree"))
                        {
                            SetNoChoose(button);
                        }
                    }
                }
            }
            else if (ctrl.Name.Contains("Desk"))
            {
                // The Desk, Manage and Table groups are searched in panel1. Every other group is
                // searched in metroPanel1. A button placed in the other panel would therefore stay
                // highlighted when a partner is chosen.
                foreach (var control in this.panel1.Controls)
                {
                    if (control is MetroButton)
                    {
                        var button = control as MetroButton;
                        if (button != null && button.Name.Contains("Desk"))
                        {
                            SetNoChoose(button);
                        }
                    }
                }
            }
            else if (ctrl.Name.Contains("Manage"))
            {
                foreach (var control in this.panel1.Controls)
                {
                    if (control is MetroButton)
                    {
                        var button = control as MetroButton;
                        if (button != null && button.Name.Contains("Manage"))
                        {
                            SetNoChoose(button);
                        }
                    }
                }
            }
            else if (ctrl.Name.Contains("Num"))
            {
                foreach (var control in metroPanel1.Controls)
                {
                    if (control is MetroButton)
                    {
                        var button = control as MetroButton;
                        if (button != null && button.Name.Contains("Num"))
                        {
                            SetNoChoose(button);
                        }
                    }
                }
            }
            else if (ctrl.Name.Contains("Image"))
            {
                foreach (var control in metroPanel1.Controls)
                {
                    if (control is MetroButton)
                    {
                        var button = control as MetroButton;
                        if (button != null && button.Name.Contains("Image"))
                        {
                            SetNoChoose(button);
                        }
                    }
                }
            }
            else if (ctrl.Name.Contains("Table"))
            {
                foreach (var control in this.panel1.Controls)
                {
                    if (control is MetroButton)
                    {
                        var button = control as MetroButton;
                        if (button != null && button.Name.Contains("Table"))
                        {
                            SetNoChoose(button);
                        }
                    }
                }
            }
            else if (ctrl.Name.Contains("Merge"))
            {
                foreach (var control in metroPanel1.Controls)
                {
                    if (control is MetroButton)
                    {
                        var button = control as MetroButton;
                        if (button != null && button.Name.Contains("Merge"))
                        {
                            SetNoChoose(button);
                        }
                    }
                }
            }
            else if (ctrl.Name.Contains("AutoPrint"))
            {
                foreach (var control in metroPanel1.Controls)
                {
                    if (control is MetroButton)
                    {
                        var button = control as MetroButton;
                        if (button != null && button.Name.Contains("AutoPrint"))
                        {
                            SetNoChoose(button);
                        }
                    }
                }
            }
            else if (ctrl.Name.Contains("Prefix"))
            {
                foreach (var control in metroPanel1.Controls)
                {
                    if (control is MetroButton)
                    {
                        var button = control as MetroButton;
                        if (button != null && button.Name.Contains("Prefix"))
                        {
                            SetNoChoose(button);
                        }
                    }
                }
            }
            else if (ctrl.Name.Contains("AutoRun"))
            {
                foreach (var control in metroPanel1.Controls)
                {
                    if (control is MetroButton)
                    {
                        var button = control as MetroButton;
                        if (button != null && button.Name.Contains("AutoRun"))
                        {
                            SetNoChoose(button);
                        }
                    }
                }
            }
            else if (ctrl.Name.Contains("AppOrder"))
            {
                foreach (var control in metroPanel1.Controls)
                {
                    if (control is MetroButton)
                    {
                        var button = control as MetroButton;
                        if (button != null && button.Name.Contains("AppOrder"))
                        {
                            SetNoChoose(button);
                        }
                    }
                }
            }
            else if (ctrl.Name.Contains("btnprintNo"))
            {
                foreach (var control in metroPanel1.Controls)
                {
                    if (control is MetroButton)
                    {
                        var button = control as MetroButton;
                        if (button != null && button.Name.Contains("btnprintNo"))
                        {
                            SetNoChoose(button);
                        }
                    }
                }
            }
            else if (ctrl.Name.Contains("WxOrder"))
            {
                foreach (var control in metroPanel1.Controls)
                {
                    if (control is MetroButton)
                    {
                        var button = control as MetroButton;
                        if (button != null && button.Name.Contains("WxOrder"))
                        {
                            SetNoChoose(button);
                        }
                    }
                }
            }
            else if (ctrl.Name.Contains("Replay"))
            {
                foreach (var control in metroPanel1.Controls)
                {
                    if (control is MetroButton)
                    {
                        var button = control as MetroButton;
                        if (button != null && button.Name.Contains("Replay"))
                        {
                            SetNoChoose(button);
                        }
                    }
                }
            }
            else if (ctrl.Name.Contains("PrintFlavor"))
            {
                foreach (var control in metroPanel1.Controls)
                {
                    if (control is MetroButton)
                    {
                        var button = control as MetroButton;
                        if (button != null && button.Name.Contains("PrintFlavor"))
                        {
                            SetNoChoose(button);
                        }
                    }
                }
            }
            else if (ctrl.Name.Contains("Catering"))
            {
                foreach (var control in metroPanel1.Controls)
                {
                    if (control is MetroButton)
                    {
                        var button = control as MetroButton;
                        if (button != null && button.Name.Contains("Catering"))
                        {
                            SetNoChoose(button);
                        }
                    }
                }
            }
            else if (ctrl.Name.Contains("NoCard"))
            {
                foreach (var control in metroPanel1.Controls)
                {
                    if (control is MetroButton)
                    {
                        var button = control as MetroButton;
                        if (button != null && button.Name.Contains("NoCard"))
                        {
                            SetNoChoose(button);
                        }
                    }
                }
            }

            // Chosen look: orange background with white text. SetNoChoose applies the reverse.
            ctrl.BackColor = System.Drawing.Color.FromArgb(238, 125, 4);
            ctrl.ForeColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Unchosen look: default control background with orange text. This is the same orange that
        /// SetChoose uses as its background.
        /// </summary>
        public void SetNoChoose(MetroButton ctrl)
        {
            ctrl.BackColor = System.Drawing.SystemColors.Control;
            ctrl.ForeColor = System.Drawing.Color.FromArgb(238, 125, 4);
        }

        /// <summary>
        /// The three rounding buttons each store their own nAutoCut code (1, 2 and 3) in memory
        /// first, so later reads in this session see it, and then save it. Each one also re-enables
        /// the cut-degree buttons, which the no-truncation choice disables.
        /// </summary>
        private void btnRound_Click(object sender, EventArgs e)
        {
            SetChoose(btnRound);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut = 1;
            _posConfigBc.SaveAutoCut(1);
            btnCutDegreeJiao.Enabled = true;
            btnCutDegreeYuan.Enabled = true;
            btnCutDegreeTenYuan.Enabled = true;
        }

        private void btnRoundDown_Click(object sender, EventArgs e)
        {
            SetChoose(btnRoundDown);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut = 2;
            _posConfigBc.SaveAutoCut(2);
            btnCutDegreeJiao.Enabled = true;
            btnCutDegreeYuan.Enabled = true;
            btnCutDegreeTenYuan.Enabled = true;
        }

        private void btnRoundUp_Click(object sender, EventArgs e)
        {
            SetChoose(btnRoundUp);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut = 3;
            _posConfigBc.SaveAutoCut(3);
            btnCutDegreeJiao.Enabled = true;
            btnCutDegreeYuan.Enabled = true;
            btnCutDegreeTenYuan.Enabled = true;
        }

        /// <summary>
        /// The cut-degree codes do not follow the order of the buttons. Jiao stores 3, Yuan stores
        /// 1 and TenYuan stores 2. Keep this mapping if buttons are added or reordered.
        /// </summary>
        private void btnCutDegreeJiao_Click(object sender, EventArgs e)
        {
            SetChoose(btnCutDegreeJiao);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree = 3;
            _posConfigBc.SaveCutDegree(3);
        }

        private void btnCutDegreeYuan_Click(object sender, EventArgs e)
        {
            SetChoose(btnCutDegreeYuan);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree = 1;
            _posConfigBc.SaveCutDegree(1);
        }

        private void btnCutDegreeTenYuan_Click(object sender, EventArgs e)
        {
            SetChoose(btnCutDegreeTenYuan);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree = 2;
            _posConfigBc.SaveCutDegree(2);
        }

        /// <summary>
        /// Stores nAutoCut 4 and disables the three cut-degree buttons, so no degree can be picked
        /// while this mode is set. Any of the three rounding handlers enables them again.
        /// </summary>
        private void btnCutDegreeNoTrunc_Click(object sender, EventArgs e)
        {
            // btnRoundNo is highlighted rather than the sender. Its name contains "Round", so
            // choosing it resets the other rounding buttons.
            SetChoose(btnRoundNo);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut = 4;
            _posConfigBc.SaveAutoCut(4);
            btnCutDegreeJiao.Enabled = false;
            btnCutDegreeYuan.Enabled = false;
            btnCutDegreeTenYuan.Enabled = false;
        }

        /// <summary>
        /// IsNeedDeskNum is stored as 1 for yes and 0 for no. Each handler also resets its partner
        /// directly, in addition to the group reset done by SetChoose.
        /// </summary>
        private void btnDeskYes_Click(object sender, EventArgs e)
        {
            SetChoose(btnDeskYes);
            SetNoChoose(btnDeskNo);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum = 1;
            _posConfigBc.SaveIsDeskNum(1);
        }

        private void btnDeskNo_Click(object sender, EventArgs e)
        {
            SetChoose(btnDeskNo);
            SetNoChoose(btnDeskYes);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum = 0;
            _posConfigBc.SaveIsDeskNum(0);
        }

        /// <summary>
        /// NumShow takes the values 1, 2 or 3 from these three buttons. After saving,
        /// PosCalculate.ShowResult is called again so its output is produced with the new value.
        /// </summary>
        private void btnNumOne_Click(object sender, EventArgs e)
        {
            SetChoose(btnNumOne);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow = 1;
            _posConfigBc.SaveNumShow(1);
            PosCalculate.ShowResult();
        }

        private void btnNumTwo_Click(object sender, EventArgs e)
        {
            SetChoose(btnNumTwo);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow = 2;
            _posConfigBc.SaveNumShow(2);
            PosCalculate.ShowResult();
        }

        private void btnNumThree_Click(object sender, EventArgs e)
        {
            SetChoose(btnNumThree);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow = 3;
            _posConfigBc.SaveNumShow(3);
            PosCalculate.ShowResult();
        }

        /// <summary>
        /// IamgeShow uses 1 for the yes button, 0 for no, and 2 for the two-line variant below. The
        /// property and save-method names are spelled as they are declared.
        /// </summary>
        private void btnImageYes_Click(object sender, EventArgs e)
        {
            SetChoose(btnImageYes);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow = 1;
            _posConfigBc.SaveIamgeShow(1);
        }

        private void btnImageNo_Click(object sender, EventArgs e)
        {
            SetChoose(btnImageNo);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow = 0;
            _posConfigBc.SaveIamgeShow(0);
        }

        private void metroBtnImageNoTwoLine_Click(object sender, EventArgs e)
        {
            SetChoose(metroBtnImageNoTwoLine);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow = 2; 
            _posConfigBc.SaveIamgeShow(2);
        }

        /// <summary>
        /// Switches LaunchMode to 1. Nothing changes unless the user confirms. After confirming,
        /// the mode is saved and the application exits, so the new mode is read at the next start.
        /// </summary>
        private void btnIsTable_Click(object sender, EventArgs e)
        {
            // Already in mode 1: shows a notice and returns without saving anything.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == 1)
            {
                var showStr = "当前已是后结模式";
                var ccf = new FrmConfirmDialog();
                ccf.SetInit(showStr, false);
                ccf.ShowDialog();
                return;
            }
            var str = "应用将关闭，再次启动后切换至桌台模式，是否确认？";
            var cf = new FrmConfirmDialog();
            cf.SetInit(str);
            // The mode is switched only when the dialog returns OK. Any other result leaves
            // everything as it was.
            var dr = cf.ShowDialog();

            if (dr == DialogResult.OK)
            {
                SetChoose(btnIsTable);
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode = 1;
                // The value is saved through the generic key/value SaveOpt before the process
                // ends. Without this save, the Environment.Exit below would drop the change.
                _posConfigBc.SaveOpt("LaunchMode", "1");
                // The desk-number buttons stay disabled while LaunchMode is 1. btnNoTable_Click
                // enables them again.
                btnDeskYes.Enabled = false;
                btnDeskNo.Enabled = false;
               
                var showStr = "应用将关闭，请随后手动启动程序";
                var ccf = new FrmConfirmDialog();
                ccf.SetInit(showStr, false);
                ccf.ShowDialog();

                // Passing true makes the runtime attempt a full garbage collection before
                // returning the byte count. The count itself is not used.
                GC.GetTotalMemory(true);
               
                try
                {
                    // A new FrmMainChoose is built only to reach its screen member. If screen is
                    // set, it is closed and disposed before the process exits.
                    FrmMainChoose frmMainChoose = new FrmMainChoose();
                    WXLog.Debug("双屏判断");
                    if (frmMainChoose.screen != null)
                    {
                        WXLog.Debug("双屏判断不为null");
                        frmMainChoose.screen.Close();
                        frmMainChoose.screen.Dispose();
                    }
                 }
                 catch (Exception exception)
                 {
                    // Any failure while closing that screen is logged and swallowed, so shutdown
                    // carries on.
                    WXLog.Debug("关闭双屏相关内容时出现异常，异常信息：" + exception.ToString());
                 }
                // Takes a snapshot of every running process. Each one is then matched by name
                // against two fragments.
                var processes = Process.GetProcesses();

                for (int i = 0; i < processes.Count(); i++)
                {
                    // Mono reads each name when first asked (then keeps it): a process that has ended since the
                    // list was taken throws there and is skipped; under .NET the names come with the list.
                    try { _ = processes[i].ProcessName; } catch (InvalidOperationException) { continue; }
                    // The match is a case-sensitive substring test. Any process whose name
                    // contains either fragment is killed, not only exact matches.
                    var isProImg = processes[i].ProcessName.Contains("wpos-Outside") || processes[i].ProcessName.Contains("liveupdate");
                    if (isProImg)
                    {
                        processes[i].Kill();
                    }

                }
                // Ends the whole process with exit code 0 once the mode is saved and the matching
                // processes are killed.
                Environment.Exit(0);

            }
        }

        /// <summary>
        /// Switches LaunchMode back to 0. This is refused while any open sale order still points at
        /// a known table. On confirmation, the desk buttons are enabled again and the same shutdown
        /// steps as btnIsTable_Click run, without the forced collection.
        /// </summary>
        private void btnNoTable_Click(object sender, EventArgs e)
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == 0)
            {
                var showStr = "当前已是先结模式";
                var ccf = new FrmConfirmDialog();
                ccf.SetInit(showStr, false);
                ccf.ShowDialog();
                return;
            }

            #region 切换升级判断
            // Starts from the number of open sale orders. Orders whose tableid matches no table
            // are then subtracted.
            var posSaleOrderCount = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Count;

            foreach (var posSaleOrder in CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders)
            {
                // Searches PosTableList for a table whose Id equals the order's tableid. Only
                // whether a match exists matters here.
                var posTableControl = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(pp => pp.Id == posSaleOrder.tableid).FirstOrDefault();
                if (posTableControl == null)
                    posSaleOrderCount = posSaleOrderCount - 1;
            }

            // Example: 3 open orders, one with a tableid missing from PosTableList, gives 3 - 1 =
            // 2. Since 2 > 0, the switch is blocked. If every order's table is missing, the count
            // falls to 0 and the switch may go ahead.
            if (posSaleOrderCount > 0)
            {
                // Logs the salecode of every open order, including those whose table was not
                // found, before refusing the switch.
                foreach (var item in CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders)
                {
                    WXLog.Info("切换前后结数据：" + item.salecode);
                }
                var showStr = "当前存在未结算的点餐数据，无法切换桌台管理，请将未结算数据处理后再次尝试切换。";
                var ccf = new FrmConfirmDialog();
                ccf.SetInit(showStr, false);
                ccf.ShowDialog();
                return;
            }
            #endregion

            var str = "应用将关闭，再次启动后切换至先结模式，是否确认？"+Environment.NewLine+"(此模式下可不用维护台位资料)";
            var cf = new FrmConfirmDialog();
            cf.SetInit(str);
            var dr = cf.ShowDialog();
            // Only an OK result changes the mode. Cancelling leaves LaunchMode at 1.
            if (dr == DialogResult.OK)
            {
                SetChoose(btnNoTable);
                btnDeskYes.Enabled = true;
                btnDeskNo.Enabled = true;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode = 0;
                _posConfigBc.SaveOpt("LaunchMode", "0");
                var showStr = "应用将关闭，请随后手动启动程序";
                var ccf = new FrmConfirmDialog();
                ccf.SetInit(showStr, false);
                ccf.ShowDialog();
                try
                {
                    FrmMainChoose frmMainChoose = new FrmMainChoose();
                    WXLog.Debug("双屏判断");
                    if (frmMainChoose.screen != null)
                    {
                        WXLog.Debug("双屏判断不为null");
                        frmMainChoose.screen.Close();
                        frmMainChoose.screen.Dispose();
                    }
                }
                catch (Exception exception)
                {
                    WXLog.Debug("关闭双屏相关内容时出现异常，异常信息：" + exception.ToString());
                }
                
                // Same process sweep as in btnIsTable_Click. Matching processes are killed before
                // Environment.Exit ends the application.
                var processes = Process.GetProcesses();

                for (int i = 0; i < processes.Count(); i++)
                {
                    // Mono reads each name when first asked (then keeps it): a process that has ended since the
                    // list was taken throws there and is skipped; under .NET the names come with the list.
                    try { _ = processes[i].ProcessName; } catch (InvalidOperationException) { continue; }
                    var isProImg = processes[i].ProcessName.Contains("wpos-Outside") || processes[i].ProcessName.Contains("liveupdate");
                    if (isProImg)
                    {
                        processes[i].Kill();
                    }

                }
                Environment.Exit(0);

            }
        }

        /// <summary>
        /// The stored value is the reverse of the button name: the yes button stores IsAutoMerge 0
        /// and the no button stores 1.
        /// </summary>
        private void btnMergeYes_Click(object sender, EventArgs e)
        {
            SetChoose(btnMergeYes);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoMerge = 0;
            _posConfigBc.SaveOpt("IsAutoMerge", "0");
        }

        private void btnMergeNo_Click(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoMerge = 1;
            _posConfigBc.SaveOpt("IsAutoMerge", "1");
            SetChoose(btnMergeNo);
        }

        /// <summary>
        /// IsAutoPrint is 1 for yes and 0 for no. Turning it on does not change the app-order or
        /// WeChat-order settings.
        /// </summary>
        private void btnAutoPrintYes_Click(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPrint = 1;
            _posConfigBc.SaveOpt("IsAutoPrint", "1");
            SetChoose(btnAutoPrintYes);
            
        }

        private void btnAutoPrintNo_Click(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPrint = 0;
            _posConfigBc.SaveOpt("IsAutoPrint", "0");
            SetChoose(btnAutoPrintNo);
            // In LaunchMode 1, turning auto-print off also switches off receiving app orders and
            // WeChat orders. Both are saved and both no buttons are highlighted. In mode 0 those
            // two settings are left as they are.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == 1)
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceAppOrder = 0;
                // The saved keys are spelled "Receive..." while the in-memory properties are
                // spelled "Recevice...". Both spellings must stay as they are for their own side.
                _posConfigBc.SaveOpt("ReceiveAppOrder", "0");
                SetChoose(btnAppOrderNo);
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceWxOrder = 0;
                _posConfigBc.SaveOpt("ReceiveWxOrder", "0");
                SetChoose(btnWxOrderNo);
            }
        }

        /// <summary>
        /// Adds a machine-wide Run entry pointing at a shortcut in SystemFilePath.DirBin. This
        /// setting lives only in the registry, not in PosOptPrm.
        /// </summary>
        private void btnIsAutoRun_Click(object sender, EventArgs e)
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            // Writing under HKEY_LOCAL_MACHINE needs administrator rights. Without them, a notice
            // is shown and nothing is written.
            if (principal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                RegistryKey rk = null;
                try
                {
                    // Opens the Run key for writing. OpenSubKey returns null when the key does not
                    // exist, which is handled on the next line.
                    rk = Registry.LocalMachine.OpenSubKey(
             "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                    if (rk == null) //若不存在则创建
                        rk =
                            Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                    // Setting the named value again overwrites the earlier path, so repeated
                    // clicks leave a single entry.
                    rk.SetValue("尚米云收银", System.IO.Path.Combine(SystemFilePath.DirBin, "主程序快捷方式.lnk"));
                    // The button is highlighted only after the write succeeds. If the write
                    // throws, the catch shows the message and the highlight is left unchanged.
                    SetChoose(btnIsAutoRun);
                }
                catch (Exception ex)
                {
                    WXLog.Error("修改注册表信息发生异常", ex);
                    var str = "修改注册表信息发生异常" + ex.Message;
                    var cf = new FrmConfirmDialog();
                    cf.SetInit(str, false);
                    cf.ShowDialog();
                }
                finally
                {
                    // The key handle is closed whether the write succeeded or threw.
                    if (rk != null)
                        rk.Close();
                }
            }
            else
            {
                // Shown when the process does not hold the Administrator role. Neither the
                // registry nor the buttons are touched.
                var str = "请使用管理员身份运行程序";
                var cf = new FrmConfirmDialog();
                cf.SetInit(str, false);
                cf.ShowDialog();
            }
        }

        /// <summary>
        /// Same admin check, key handling and error path as btnIsAutoRun_Click, but the named value
        /// is set to an empty string.
        /// </summary>
        private void btnNoAutoRun_Click(object sender, EventArgs e)
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            if (principal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                RegistryKey rk = null;
                try
                {
                    rk = Registry.LocalMachine.OpenSubKey(
             "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                    if (rk == null) //若不存在则创建
                        rk =
                            Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                    // The value name is kept and only its data becomes empty. The entry is not
                    // deleted from the Run key.
                    rk.SetValue("尚米云收银", "");
                    SetChoose(btnNoAutoRun);
                }
                catch (Exception ex)
                {
                    WXLog.Error("修改注册表信息发生异常", ex);
                    var str = "修改注册表信息发生异常" + ex.Message;
                    var cf = new FrmConfirmDialog();
                    cf.SetInit(str, false);
                    cf.ShowDialog();
                }
                finally
                {
                    if (rk != null)
                        rk.Close();
                }
            }
            else
            {
                var str = "请使用管理员身份运行程序";
                var cf = new FrmConfirmDialog();
                cf.SetInit(str, false);
                cf.ShowDialog();
            }
        }

        /// <summary>
        /// ReceviceAppOrder is 1 for yes and 0 for no, saved under the key "ReceiveAppOrder".
        /// </summary>
        private void btnAppOrderYes_Click(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceAppOrder = 1;
            _posConfigBc.SaveOpt("ReceiveAppOrder", "1");
            SetChoose(btnAppOrderYes);
        }

        private void btnAppOrderNo_Click(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceAppOrder = 0;
            _posConfigBc.SaveOpt("ReceiveAppOrder", "0");
            SetChoose(btnAppOrderNo);

        }

        private void PrintPrefix_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Filters keys typed into PrintPrefix, so the prefix stays short and holds only letters or
        /// digits.
        /// </summary>
        private void PrintPrefix_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, letters and backspace (char 8) pass. char.IsLetter also accepts non-Latin
            // letters. Every other key is swallowed by setting Handled.
            if (char.IsDigit(e.KeyChar) || char.IsLetter(e.KeyChar) || e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }

            // With two or more characters already in the box, only backspace passes. Example:
            // after "A1" is typed, pressing "B" is blocked. This also blocks typing over a
            // selection once the box holds two characters.
            if (this.PrintPrefix.Text.Length > 1 && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Saves the print prefix on every close, whether or not it was edited, both in memory and
        /// through SaveOpt under "PrintPrefixNew".
        /// </summary>
        private void FrmParameterConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Trim removes leading and trailing whitespace, so a box holding only spaces is saved
            // as an empty prefix.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintPrefixNew = this.PrintPrefix.Text.Trim();
            _posConfigBc.SaveOpt("PrintPrefixNew", this.PrintPrefix.Text.Trim());
        }
    }
}
