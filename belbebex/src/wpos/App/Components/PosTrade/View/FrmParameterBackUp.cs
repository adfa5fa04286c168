/*
 * Runs parameter backup or parameter restore in one dialog, with setIni choosing the mode. In
 * backup mode setIni uploads all local parameter config at once and shows the returned recover
 * code, and btnOk only closes the form. In restore mode the user types a numeric code, btnOk
 * fetches the saved config with it and writes it locally. A successful restore ends the whole
 * application instead of returning to the caller.
 */
#region
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.UserDefined.Controls;
using MetroFramework.Controls;
using MetroFramework.Forms;
using belbebex.wpos.App.POS.POSMain;
#endregion

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public partial class FrmParameterBackUp : MetroForm
    {
        private bool isRecoverData = false;          //true： 数据恢复  false：数据备份
        /// <summary>
        /// Filled only by a successful upload; it stays empty otherwise and is not used in restore
        /// mode.
        /// </summary>
        private string recoverCode = String.Empty;

        public FrmParameterBackUp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any value other than 0 selects restore mode. Call this before btnOk can be clicked,
        /// because isRecoverData defaults to false and btnOk would otherwise just close as in
        /// backup mode. Returns the upload result, so it is always false in restore mode.
        /// </summary>
        public bool setIni(int value)
        {
            bool flag = false;
            if (value == 0)    //数据备份
            {
                isRecoverData = false;
                lbltitile.Text = "参数备份";
                // The upload runs here, not on btnOk, so the form shows the outcome as soon as
                // setIni returns.
                flag = uploadParameterConfig();
                if (flag)
                {
                    lbltext.Text = "参数备份成功，您的恢复码为：" + recoverCode + ",请牢记！";
                }
                btnCancel.Visible = false;
                btnOk.Dock = DockStyle.None;
                // With the cancel button hidden and docking removed, OK is placed by hand; for
                // example, a Width of 534 gives X = 133 through integer division.
                btnOk.Location = new Point(Width / 4, btnOk.Location.Y);
            }
            else    //数据恢复
            {
                isRecoverData = true;
                lbltitile.Text = "参数恢复";
                lbltext.Text = "您可录入恢复码恢复管理员备份的配置，恢复码请联系门店管理员获取！";
                metroLabel9.Visible = true;
                // Shows the code label and input box, which start hidden.
                recoverCodeLab.Visible = true;
            }
            return flag;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (isRecoverData)    //数据恢复
            {
                // An empty box shows a prompt and leaves the form open. A failed restore also
                // leaves DialogResult unset here, because downloadParameterConfig closes the form
                // itself on those paths.
                if (!string.IsNullOrEmpty(recoverCodeLab.Text))
                {
                    bool flag = downloadParameterConfig();
                    if (flag)
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
                else
                {
                    var dialog = new FrmConfirmDialog();
                    dialog.SetInit("请输入恢复码！", false);
                    dialog.ShowDialog();
                }
            }
            else    //数据备份
            {
                // Closes with OK whether or not the upload in setIni succeeded; the caller gets
                // that outcome from setIni's return value.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// 上传配置文件
        /// </summary>
        private bool uploadParameterConfig()
        {
            bool flagFile = false;
            PosConfigBC configBc = new PosConfigBC();
            var data = configBc.getAllParameterConfig();
            var result = PosApi.uploadPosSysConfig(data);
            WXLog.Info("参数备份返回信息：" + result);
            JObject jo = PosApi.JsonToJobject(result);
            // Uppercasing the flag lets both "true" and "True" from the server count as success.
            var isSuccess = jo["isSuccess"].ToString().ToUpper();
            if (isSuccess == "TRUE")
            {
                JObject replyData = (JObject)jo["data"];
                recoverCode = replyData["recoverCode"].ToString();
                // Keeps the recover code in local options as well as in the field.
                configBc.SaveOpt("recoverCode", recoverCode);
                flagFile = true;
            }
            return flagFile;
        }

        /// <summary>
        /// 下载配置文件
        /// </summary>
        private bool downloadParameterConfig()
        {
            bool flag = false;
            try
            {
                // Spaces around the typed code are trimmed before it is sent.
                var result = PosApi.recoverPosSysConfig(recoverCodeLab.Text.Trim());
                JObject jo = PosApi.JsonToJobject(result);
                var isSuccess = jo["isSuccess"].ToString().ToUpper();
                var data = jo["data"].ToString();
                // Success also needs a non-empty "data" value, so a server reply that reports
                // success with no data counts as an unknown code.
                if (isSuccess == "TRUE" && data != "")
                {
                    JObject replyData = (JObject)jo["data"];
                    WXLog.Info("参数恢复：" + replyData["data"]);
                    // The config is a JSON string nested under data.data, so it is parsed a second
                    // time.
                    JObject savedConfig = PosApi.JsonToJobject(replyData["data"].ToString());
                    //更新本地配置
                    PosConfigBC config = new PosConfigBC();
                    bool isSet = config.setAllParameterConfig(savedConfig);
                    if (isSet)
                    {
                        //数据恢复成功后，隐藏此窗口，退出程序，请用户手动启动程序
                        Hide();
                        FrmConfirmDialog dialog = new FrmConfirmDialog();
                        dialog.SetInit("数据恢复成功，程序即将关闭，请随后手动启动程序！", false);
                        dialog.ShowDialog();
                        flag = true;
                        Close();
                        // The true argument forces a full garbage collection before shutdown
                        // continues.
                        GC.GetTotalMemory(true);
                        FrmMainChoose thepos;
                        // Errors while creating the main form or closing its secondary screen are
                        // only logged, so helper processes are still killed afterwards.
                        try
                        {
                            thepos = new FrmMainChoose();
                            WXLog.Debug("双屏判断");
                            if (thepos.screen != null)
                            {
                                WXLog.Debug("双屏判断不为null");
                                thepos.screen.Close();
                                thepos.screen.Dispose();
                            }

                        }
                        catch (Exception ex)
                        {
                            WXLog.Debug("关闭双屏相关内容时出现异常，异常信息：" + ex.ToString());
                        }

                        // Ends every running process whose name contains either helper name, so
                        // none of them outlives this application.
                        var processes = System.Diagnostics.Process.GetProcesses();
                        for (int i = 0; i < processes.Count(); i++)
                        {
                            // Mono reads each name when first asked (then keeps it): a process that has ended since the
                            // list was taken throws there and is skipped; under .NET the names come with the list.
                            try { _ = processes[i].ProcessName; } catch (InvalidOperationException) { continue; }
                            bool isHelperProcess = processes[i].ProcessName.Contains("wpos-Outside") ||
                                          processes[i].ProcessName.Contains("liveupdate");
                            if (isHelperProcess)
                            {
                                processes[i].Kill();
                            }
                        }
                        // The process ends here, so the "return flag" at the end of this method is
                        // never reached after a successful restore.
                        Environment.Exit(0);
                    }
                    else
                    {
                        var dialog = new FrmConfirmDialog();
                        dialog.SetInit("数据保存失败，请联系管理员确认！", false);
                        dialog.ShowDialog();
                        DialogResult = DialogResult.Cancel;
                        Close();
                    }
                }
                else
                {
                    var dialog = new FrmConfirmDialog();
                    dialog.SetInit("恢复码不存在，请联系管理员确认！", false);
                    dialog.ShowDialog();
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
            catch (Exception e)
            {
                // Any exception in the sequence, including a missing JSON key, is logged and the
                // form stays open for another try.
                flag = false;
                WXLog.Error("参数恢复出现异常：" + e.ToString());
            }
            return flag;
        }

        /// <summary>
        /// 输入框只能输入数字
        /// </summary>
        private void recoverCodeLab_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 8 is Backspace; it is always allowed so the user can delete digits.
            if (e.KeyChar != 8)
            {
                // ASCII 48–57 are '0'–'9'; any other character is marked handled and never reaches
                // the box.
                if (e.KeyChar > 57 || e.KeyChar < 48)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 取消按钮处理
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The Cancel button also sets DialogResult.Cancel, so the caller sees Cancel when the
            // form closes.
            Close();
        }
    }
}
