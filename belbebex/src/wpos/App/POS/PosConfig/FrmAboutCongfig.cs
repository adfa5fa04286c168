/*
 * Shows an about screen with the version, the tenant and branch from CurrUserLogin, and a validity
 * date read from PosApi, plus buttons to return, open the log folder, renew, check for updates and
 * upload logs. The constructor builds the controls and the window handle, then SetInit must be
 * called: it places the panel, fills the labels, creates histLsBc and loads the date through
 * ShowDate. labIndate is written both by ShowDate and by the renewal handler. The version check
 * can start StartingUtil.NeedLiveUpdate on its own thread, compare a downloaded package's MD5 and
 * set CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedUpdate. The log upload runs HistLsBC.UploadFile
 * on a Task, and histLsBc.isupdate gates repeat clicks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.Components.UserDefined.MessageBox;
using belbebex.wpos.App.Components.PosWeb;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Components.PosTrade;
using System.Threading;
using belbebex.wpos.App.POS.Properties;
using belbebex.wpos.App.Components.PosTrade.View;
using System.Threading.Tasks;
using System.Diagnostics;
using belbebex.wpos.App.Components.PosConfig.View;

namespace belbebex.wpos.App.POS.PosConfig
{
    public class FrmAboutCongfig : Form
    {
        /// <summary>
        /// Created only in SetInit, so it is null until then, and ManualUploadLog_Click would throw
        /// if the button were clicked before SetInit ran.
        /// </summary>
        private HistLsBC histLsBc;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmAboutCongfig()
        {
            // Must run first: every control field used by SetInit and ShowDate is created here.
            InitializeComponent();
            // ShowDate (from SetInit) sets the validity label through Invoke, which needs the window handle.
            CreateHandle();
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        public void SetInit()
        {
            this.pnlMiddle.Top = 0;
            Rectangle Wscreen = new Rectangle();//屏幕的大小
            Wscreen = Screen.GetBounds(this);
            var screenWidth = Wscreen.Width;
            // Centers the panel horizontally with integer division, e.g. a 1920-pixel-wide screen
            // and the 393-pixel panel give Left = (1920 - 393) / 2 = 763.
            this.pnlMiddle.Left = (screenWidth - this.pnlMiddle.Width) / 2;

            // Replaces the placeholder text from InitializeComponent with the entry assembly's
            // version, formatted by PosApi.ConvertToCommonVersion; btnCheckVer_Click derives
            // currentVersion the same way.
            this.labVersion.Text = PosApi.ConvertToCommonVersion(Assembly.GetEntryAssembly().GetName().Version.ToString());

            // Each call to SetInit adds one more subscription, so calling it twice would run
            // btnReturn_Click twice per click.
            this.posTopView1.btnReturn.Click += btnReturn_Click;
            this.posTopView1.btnReturn.BackgroundImage = Resources.结账返回normal;
            this.posTopView1.btnReturn.BackgroundImageDown = Resources.结账返回down;
            this.posTopView1.btnReturn.BackgroundImageUp = Resources.结账返回normal;
            this.posTopView1.toptitle.Text = "关于";
            this.labId.Text = CurrUserLogin.PosTenant;
            this.labName.Text = CurrUserLogin.BranchName;
            histLsBc = new HistLsBC();

            // Invoke runs the delegate synchronously, so SetInit does not return until
            // PosApi.GetLimitDate has answered.
            ShowDate();
        }

        /// <summary>
        /// 返回关闭实例窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 打开日志文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            // Opens an Explorer window on the log directory; the form itself stays open.
            Process.Start("Explorer.exe", SystemFilePath.DirLog);//打开日志目录
        }

        /// <summary>
        /// 显示有效期
        /// </summary>
        private void ShowDate()
        {
            // Invoke runs the body on the thread that owns the window handle and waits for it;
            // CreateHandle in the constructor makes this possible.
            this.Invoke(new ThreadStart(() =>
            {
                try
                {
                    if (this != null)
                    {
                        this.labIndate.Text = "网络缓慢，请稍等！";
                    }
                    string getLimitdate = PosApi.GetLimitDate();//获取有效期
                    JObject jObject = PosApi.JsonToJobject(getLimitdate);//格式化数据
                    // Both "result" and "Result" keys are accepted; any other value, or a missing
                    // key, takes the connection-error branch.
                    if ("SUCCESS".Equals((string)jObject["result"]) || "SUCCESS".Equals((string)jObject["Result"]))
                    {
                        // Parsed with the current culture; a value that cannot be parsed throws
                        // into the catch, leaving the waiting text on the label.
                        DateTime limitDate = Convert.ToDateTime((string)jObject["data"]);//获取有效期并转换
                        // The 1900-01-01 midnight value is the marker for no expiry and is shown
                        // as permanent.
                        if (limitDate == Convert.ToDateTime("1900-01-01 00:00:00"))
                        {
                            if (this != null)
                            {
                                this.labIndate.Text = "永久";
                            }
                        }
                        else
                        {
                            if (this != null)
                            {
                                // Uses the pattern yyyy年MM月dd日, with zero-padded month and day, so
                                // a month of 3 appears as 03.
                                this.labIndate.Text = limitDate.ToString("yyyy年MM月dd日");
                            }
                        }
                    }
                    else
                    {
                        if (this != null)
                        {
                            this.labIndate.Text = "服务器连接异常，请查看！";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are only logged, and no dialog appears; the label keeps whatever text
                    // was set last.
                    WXLog.Info("关于窗口：" + ex.ToString());
                }
            }));

        }

        /// <summary>
        /// 续费按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metrobtnPayDues_Click(object sender, EventArgs e)
        {
            // When offline, the method shows an error dialog and returns before ActivateProduct is
            // opened.
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string errmess = "服务器连接异常，请稍后再试";
                FrmConfirmDialog frmAffirm1 = new FrmConfirmDialog();
                frmAffirm1.SetInit(errmess, false);
                frmAffirm1.ShowDialog();
                return;
            }
            ActivateProduct frm = new ActivateProduct();
            DialogResult result = frm.ShowDialog();
            if (result == DialogResult.OK)
            {
                // On OK, ActivateProduct's Tag must hold the new limit date as text; a null Tag
                // would throw here.
                string aciDate = frm.Tag.ToString();
                if ("1900-01-01 00:00:00" == aciDate)
                {
                    string exit1 = "续费成功！永久有效";
                    FrmConfirmDialog frmAffirm1 = new FrmConfirmDialog();
                    frmAffirm1.SetInit(exit1, false);
                    frmAffirm1.ShowDialog();
                }
                else
                {
                    string exit1 = "续费成功！有效期至" + aciDate;
                    FrmConfirmDialog frmAffirm1 = new FrmConfirmDialog();
                    frmAffirm1.SetInit(exit1, false);
                    frmAffirm1.ShowDialog();
                }

                // The label is refreshed from the returned text; if that text does not parse,
                // ShowDate reloads it from the server.
                try
                {
                    DateTime limitDate = Convert.ToDateTime(aciDate);//获取有效期并转换
                    if (limitDate == Convert.ToDateTime("1900-01-01 00:00:00"))
                    {
                        this.labIndate.Text = "永久";
                    }
                    else
                    {
                        this.labIndate.Text = limitDate.ToString("yyyy年MM月dd日");
                    }
                }
                catch (Exception)
                {
                    ShowDate();
                }
               
                // If this form was opened with ShowDialog, assigning DialogResult closes it and
                // hands OK to the caller.
                this.DialogResult = DialogResult.OK;

            }
            else if (result == DialogResult.No)
            {
                // The No branch shows the text from ActivateProduct's Tag and then a fixed prompt;
                // other results, such as Cancel, do nothing.
                this.DialogResult = DialogResult.No;
                MetroMessageBox.Show(this, frm.Tag.ToString(), 211);
                string exit = "请设置打印机";
                FrmConfirmDialog frmAffirm = new FrmConfirmDialog();
                frmAffirm.SetInit(exit, false);
                frmAffirm.ShowDialog();
            }
        }

        /// <summary>
        /// 版本检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheckVer_Click(object sender, EventArgs e)
        {
            //检查网络连接状态
            if(!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
               // When offline, no version request is sent.
               string errmess = "服务器连接异常，请稍后再试";
               FrmConfirmDialog frmAffirm = new FrmConfirmDialog();
               frmAffirm.SetInit(errmess, false);
               frmAffirm.ShowDialog();
               return;
            }
            try
            {
                string retJson = PosApi.CheckVersion();
                string Result = string.Empty,
                       Message = string.Empty,
                       MD5 = "",
                       Version = "",
                       Download = "";
                // Any value other than exactly "False" counts as a forced update later, including
                // "false", "True" or a missing key, which casts to null.
                string ForceUpdate = "False";
                try
                {
                    JObject json = PosApi.JsonToJobject(retJson);
                    Result = (string)json["Result"];
                    MD5 = (string)json["MD5"];
                    Version = (string)json["Version"];
                    Download = (string)json["Download"];
                    Message = (string)json["Message"];
                    ForceUpdate = (string)json["ForceUpdate"];
                }
                catch (Exception)
                {
                    // After a parse failure, Version is empty and is replaced by currentVersion at
                    // 246, so the comparison receives two equal strings.
                    Result = "FALSE";
                    MD5 = "";
                    Version = "";
                    Download = "";
                }
                string currentVersion = PosApi.ConvertToCommonVersion(Assembly.GetEntryAssembly().GetName().Version.ToString());

                    if ( string.IsNullOrEmpty(Version))
                    {
                        Version = currentVersion;
                        WXLog.Debug("Version2 is null");
                    }
                    // If currentVersion is empty, Version becomes empty too, so the check at 256
                    // fails and the click ends with no dialog.
                    if ( string.IsNullOrEmpty(currentVersion))
                    {
                        Version = currentVersion;
                        WXLog.Debug("currentVersion2 is null");
                    }
                   
                
                    if (!string.IsNullOrEmpty(Version) && !string.IsNullOrEmpty(currentVersion))
                    {
                        WXLog.Debug("判断是否需要升级2");
                        // The server version is the first argument; a true result takes the
                        // upgrade path.
                        if (PosApi.CompareVersion(Version, currentVersion))
                        {
                            // The update helper runs on a new thread, so the MD5 check below runs
                            // at once and may see only a package already on disk.
                            WXLog.Debug("需要升级2");
                            // 启动通信程序 监控下载包
                            //通过通信程序发送检测请求
                            new Thread(() => StartingUtil.NeedLiveUpdate(CommunicationID.ActiveX,Result,MD5,currentVersion,Version,Download,ForceUpdate)).Start();

                            //检查下载文件是否下载完毕
                            string md5Value = "";
                            // Creates the download directory so later code can rely on it.
                            if (!Directory.Exists(SystemFilePath.DirDownload))
                            {
                                Directory.CreateDirectory(SystemFilePath.DirDownload);
                            }
                            if (File.Exists(SystemFilePath.UpdateFileName))
                            {
                                // The hash is lowercase hex, and ToUpper on both sides makes the
                                // comparison case-insensitive; if hashing throws, the outer catch
                                // logs it.
                                md5Value = GetMd5HashFromFile(SystemFilePath.UpdateFileName);
                                WXLog.Debug("文件的MD5值为：" + md5Value);
                                // Processes are killed only when the file's hash matches the
                                // server MD5, the update is forced and the server version is
                                // newer.
                                if (md5Value.ToUpper().Equals(MD5.ToUpper()) && ForceUpdate != "False" && PosApi.CompareVersion(Version, currentVersion))
                                {
                                    try
                                    {
                                        // All three kills share one try, so a Kill that throws
                                        // skips the remaining names.
                                        KillProcess("wpos-OutsideCatering");
                                        KillProcess("wpos.app.pos");
                                        KillProcess("wpos.util.utility");
                                    }
                                    catch (Exception ee)
                                    {
                                        WXLog.Error("杀死进程：" + ee.ToString());
                                    }
                                    WXLog.Info("ForceUpdate的值：" + ForceUpdate + "md5Value的值：" + md5Value + "MD5的值：" + MD5);
                                  
                                    // Returns without changing IsNeedUpdate.
                                    return;//需要强制更新，直接返回
                                }
                            }
                            //如果包已经下载好并且升级方式设置为登录提示升级改变升级参数
                            if (md5Value.ToUpper().Equals(MD5.ToUpper()) && ForceUpdate != "False")
                            {
                                // Set to 1 only when the hashes match and ForceUpdate is not
                                // "False". With no file, md5Value stays "", which matches only an
                                // empty MD5. A null MD5 throws and ends in the outer catch.
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedUpdate = 1;
                            }
                            else
                            {
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedUpdate = 0;
                            }
                        }
                        else
                        {
                            // Reached when CompareVersion returns false, which covers an equal or
                            // older server version.
                            string exit = "当前已是最新版本";
                            FrmConfirmDialog frmAffirm = new FrmConfirmDialog();
                            frmAffirm.SetInit(exit, false);
                            frmAffirm.ShowDialog();
                        }
                    }
            }
            catch (Exception ex)
            {
                // Every failure in the check is only logged at debug level; the user sees no
                // message.
                WXLog.Debug("版本检测处理过程中产生异常，具体原因：" + ex.ToString());
            }
        }

        /// <summary>
        /// 杀死一个进程
        /// </summary>
        /// <param name="processName">进程名字</param>
        private static void KillProcess(string processName)
        {
            // Looks up processes by name without the .exe extension; each match is killed in turn.
            Process[] MyProcess = Process.GetProcessesByName(processName);
            foreach (Process item in MyProcess)
            {
                // Kill throws if the process cannot be ended, and the exception goes to the
                // caller.
                if (item.ProcessName == processName)
                    item.Kill();
            }
        }

        /// <summary>
        /// 文件的MD5值
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static string GetMd5HashFromFile(string fileName)
        {
            try
            {
                // FileMode.Open needs the file to exist; the stream opens for read and write with
                // read-only sharing, so it fails while another process writes the file.
                FileStream file = new FileStream(fileName, FileMode.Open);
                System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                file.Close();
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    // Each byte becomes two lowercase hex digits, e.g. 10 gives "0a", so a 16-byte
                    // MD5 yields 32 characters.
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception e)
            {
                // On any failure the user sees the background-download notice, and the exception
                // is then rethrown to btnCheckVer_Click's outer catch.
                string exit = "已检测到新版本，正在为您后台下载，下载完成后下次登录进行安装";
                FrmConfirmDialog frmAffirm1 = new FrmConfirmDialog();
                frmAffirm1.SetInit(exit, false);
                frmAffirm1.ShowDialog();
                throw new Exception("GetMD5HashFromFile() fail,error:" + e.Message);
            }
        }

        private void ManualUploadLog_Click(object sender, EventArgs e)
        {
            // While histLsBc.isupdate is true, a click only shows the busy message.
            if (histLsBc.isupdate)
            {
                string exit = "日志正在上传，请稍后再试";
                FrmConfirmDialog frmAffirm = new FrmConfirmDialog();
                frmAffirm.SetInit(exit, false);
                frmAffirm.ShowDialog();
                return;
            }

            try
            {
                string exit1 = "正在为您上传日志，请稍后";
                FrmConfirmDialog frmAffirm1 = new FrmConfirmDialog();
                frmAffirm1.SetInit(exit1, false);
                // ShowDialog blocks until the notice is closed; the upload starts only afterwards.
                frmAffirm1.ShowDialog();

                WXLog.Debug("开始日志或数据库自动上传定时任务");
                // The upload runs on a thread-pool task and is not awaited, so the click returns
                // at once and the "end" log line comes before the upload finishes.
                Task task = new Task(() =>
                {
                    UploadLogOrDbFile();
                });
                task.Start();

                WXLog.Debug("结束日志或数据库自动上传定时任务");
            }
            catch (AggregateException ex)
            {
                WXLog.Debug("日志或数据库自动上传定时任务出现异常");
                ex.Handle(inner =>
                {
                    if (inner is OperationCanceledException)
                    {
                        WXLog.Debug("日志或数据库自动上传定时任务出现异常属于OperationCanceledException");
                        return false;
                    }
                    WXLog.Debug("日志或数据库自动上传定时任务出现异常不属于OperationCanceledException");
                    return false;
                });
            }


        }

        public void UploadLogOrDbFile()
        {
            // Success is reported only when UploadFile returns true and isupdate is false; a
            // failed upload shows nothing.
            bool isSuccess = histLsBc.UploadFile();
            if (isSuccess && !histLsBc.isupdate)
            {
                string exit1 = "日志已成功上传";
                FrmConfirmDialog frmAffirm1 = new FrmConfirmDialog();
                frmAffirm1.SetInit(exit1, false);
                frmAffirm1.ShowDialog();
                WXLog.Debug("日志或数据库自动上传成功");
            }
        }
        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls docked to the top stack from the top: logo at 0, version block at 348, tenant
        /// at 447, validity at 484 and branch at 521. The buttons docked to the bottom fill from
        /// 557 to 731, which is the panel's height.
        /// </summary>
        private void InitializeComponent()
        {
            this.posTopView1 = new belbebex.wpos.App.Components.PosMain.PosTopView();
            this.pnlFill = new MetroFramework.Controls.MetroPanel();
            this.metrobtnPayDues = new MetroFramework.Controls.MetroButton();
            this.pnlMiddle = new MetroFramework.Controls.MetroPanel();
            this.btnCheckVer = new MetroFramework.Controls.MetroButton();
            this.ManualUploadLog = new MetroFramework.Controls.MetroButton();
            this.metroPnlName = new MetroFramework.Controls.MetroPanel();
            this.labName = new MetroFramework.Controls.MetroLabel();
            this.metroLabName = new MetroFramework.Controls.MetroLabel();
            this.metroPnlIndate = new MetroFramework.Controls.MetroPanel();
            this.labIndate = new MetroFramework.Controls.MetroLabel();
            this.metroLabIndate = new MetroFramework.Controls.MetroLabel();
            this.metroPnlId = new MetroFramework.Controls.MetroPanel();
            this.labId = new MetroFramework.Controls.MetroLabel();
            this.metroLabId = new MetroFramework.Controls.MetroLabel();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.labVersion = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlFill.SuspendLayout();
            this.pnlMiddle.SuspendLayout();
            this.metroPnlName.SuspendLayout();
            this.metroPnlIndate.SuspendLayout();
            this.metroPnlId.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // posTopView1
            this.posTopView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.posTopView1.Location = new System.Drawing.Point(0, 0);
            this.posTopView1.Name = "posTopView1";
            this.posTopView1.Size = new System.Drawing.Size(1024, 55);
            this.posTopView1.TabIndex = 0;
            // pnlFill
            this.pnlFill.Controls.Add(this.metrobtnPayDues);
            this.pnlFill.Controls.Add(this.pnlMiddle);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.HorizontalScrollbarBarColor = true;
            this.pnlFill.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlFill.HorizontalScrollbarSize = 10;
            this.pnlFill.Location = new System.Drawing.Point(0, 55);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(1024, 791);
            this.pnlFill.TabIndex = 1;
            this.pnlFill.VerticalScrollbarBarColor = true;
            this.pnlFill.VerticalScrollbarHighlightOnWheel = false;
            this.pnlFill.VerticalScrollbarSize = 10;
            // metrobtnPayDues
            this.metrobtnPayDues.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.metrobtnPayDues.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.metrobtnPayDues.BackgroundImageDown = null;
            this.metrobtnPayDues.BackgroundImageUp = null;
            this.metrobtnPayDues.FontSize = MetroFramework.MetroButtonSize.Large;
            this.metrobtnPayDues.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metrobtnPayDues.ForeColor = System.Drawing.Color.White;
            this.metrobtnPayDues.IsChecked = false;
            this.metrobtnPayDues.Location = new System.Drawing.Point(715, 564);
            this.metrobtnPayDues.Name = "metrobtnPayDues";
            this.metrobtnPayDues.Size = new System.Drawing.Size(85, 37);
            this.metrobtnPayDues.TabIndex = 9;
            this.metrobtnPayDues.Text = "续费";
            this.metrobtnPayDues.UseCustomBackColor = true;
            this.metrobtnPayDues.UseCustomForeColor = true;
            this.metrobtnPayDues.Click += new System.EventHandler(this.metrobtnPayDues_Click);
            // pnlMiddle
            this.pnlMiddle.Controls.Add(this.btnCheckVer);
            this.pnlMiddle.Controls.Add(this.ManualUploadLog);
            this.pnlMiddle.Controls.Add(this.metroPnlName);
            this.pnlMiddle.Controls.Add(this.metroPnlIndate);
            this.pnlMiddle.Controls.Add(this.metroPnlId);
            this.pnlMiddle.Controls.Add(this.metroButton1);
            this.pnlMiddle.Controls.Add(this.metroPanel1);
            this.pnlMiddle.Controls.Add(this.pictureBox1);
            this.pnlMiddle.HorizontalScrollbarBarColor = true;
            this.pnlMiddle.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlMiddle.HorizontalScrollbarSize = 10;
            this.pnlMiddle.Location = new System.Drawing.Point(316, 6);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(393, 731);
            this.pnlMiddle.TabIndex = 3;
            this.pnlMiddle.VerticalScrollbarBarColor = true;
            this.pnlMiddle.VerticalScrollbarHighlightOnWheel = false;
            this.pnlMiddle.VerticalScrollbarSize = 10;
            // btnCheckVer
            this.btnCheckVer.BackColor = System.Drawing.Color.FromArgb(179, 162, 199);
            this.btnCheckVer.BackgroundImageDown = null;
            this.btnCheckVer.BackgroundImageUp = null;
            this.btnCheckVer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnCheckVer.FontSize = MetroFramework.MetroButtonSize.Large;
            this.btnCheckVer.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCheckVer.ForeColor = System.Drawing.Color.White;
            this.btnCheckVer.IsChecked = false;
            this.btnCheckVer.Location = new System.Drawing.Point(0, 557);
            this.btnCheckVer.Name = "btnCheckVer";
            this.btnCheckVer.Size = new System.Drawing.Size(393, 58);
            this.btnCheckVer.TabIndex = 15;
            this.btnCheckVer.Text = "版本检测";
            this.btnCheckVer.UseCustomBackColor = true;
            this.btnCheckVer.UseCustomForeColor = true;
            this.btnCheckVer.UseSelectable = true;
            this.btnCheckVer.Click += new System.EventHandler(this.btnCheckVer_Click);
            // ManualUploadLog
            this.ManualUploadLog.BackColor = System.Drawing.Color.FromArgb(192, 192, 0);
            this.ManualUploadLog.BackgroundImageDown = null;
            this.ManualUploadLog.BackgroundImageUp = null;
            this.ManualUploadLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ManualUploadLog.FontSize = MetroFramework.MetroButtonSize.Large;
            this.ManualUploadLog.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.ManualUploadLog.ForeColor = System.Drawing.Color.White;
            this.ManualUploadLog.IsChecked = true;
            this.ManualUploadLog.Location = new System.Drawing.Point(0, 615);
            this.ManualUploadLog.Name = "ManualUploadLog";
            this.ManualUploadLog.Size = new System.Drawing.Size(393, 58);
            this.ManualUploadLog.TabIndex = 14;
            this.ManualUploadLog.Text = "手动上传日志";
            this.ManualUploadLog.UseCustomBackColor = true;
            this.ManualUploadLog.UseCustomForeColor = true;
            this.ManualUploadLog.UseSelectable = true;
            this.ManualUploadLog.Click += new System.EventHandler(this.ManualUploadLog_Click);
            // metroPnlName
            this.metroPnlName.Controls.Add(this.labName);
            this.metroPnlName.Controls.Add(this.metroLabName);
            this.metroPnlName.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPnlName.HorizontalScrollbarBarColor = true;
            this.metroPnlName.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlName.HorizontalScrollbarSize = 10;
            this.metroPnlName.Location = new System.Drawing.Point(0, 521);
            this.metroPnlName.Name = "metroPnlName";
            this.metroPnlName.Size = new System.Drawing.Size(393, 37);
            this.metroPnlName.TabIndex = 12;
            this.metroPnlName.VerticalScrollbarBarColor = true;
            this.metroPnlName.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlName.VerticalScrollbarSize = 10;
            // labName
            this.labName.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labName.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labName.ForeColor = System.Drawing.Color.Gray;
            this.labName.Location = new System.Drawing.Point(104, 0);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(289, 37);
            this.labName.TabIndex = 7;
            this.labName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // metroLabName
            this.metroLabName.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabName.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroLabName.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabName.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabName.ForeColor = System.Drawing.Color.Gray;
            this.metroLabName.Location = new System.Drawing.Point(0, 0);
            this.metroLabName.Name = "metroLabName";
            this.metroLabName.Size = new System.Drawing.Size(104, 37);
            this.metroLabName.TabIndex = 6;
            this.metroLabName.Text = "商户名称：";
            this.metroLabName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabName.UseCustomForeColor = true;
            // metroPnlIndate
            this.metroPnlIndate.Controls.Add(this.labIndate);
            this.metroPnlIndate.Controls.Add(this.metroLabIndate);
            this.metroPnlIndate.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPnlIndate.HorizontalScrollbarBarColor = true;
            this.metroPnlIndate.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlIndate.HorizontalScrollbarSize = 10;
            this.metroPnlIndate.Location = new System.Drawing.Point(0, 484);
            this.metroPnlIndate.Name = "metroPnlIndate";
            this.metroPnlIndate.Size = new System.Drawing.Size(393, 37);
            this.metroPnlIndate.TabIndex = 11;
            this.metroPnlIndate.VerticalScrollbarBarColor = true;
            this.metroPnlIndate.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlIndate.VerticalScrollbarSize = 10;
            // labIndate
            this.labIndate.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labIndate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labIndate.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labIndate.ForeColor = System.Drawing.Color.Gray;
            this.labIndate.Location = new System.Drawing.Point(104, 0);
            this.labIndate.Name = "labIndate";
            this.labIndate.Size = new System.Drawing.Size(289, 37);
            this.labIndate.TabIndex = 11;
            this.labIndate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // metroLabIndate
            this.metroLabIndate.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabIndate.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroLabIndate.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabIndate.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabIndate.ForeColor = System.Drawing.Color.Gray;
            this.metroLabIndate.Location = new System.Drawing.Point(0, 0);
            this.metroLabIndate.Name = "metroLabIndate";
            this.metroLabIndate.Size = new System.Drawing.Size(104, 37);
            this.metroLabIndate.TabIndex = 10;
            this.metroLabIndate.Text = "   有效期：   ";
            this.metroLabIndate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabIndate.UseCustomForeColor = true;
            // metroPnlId
            this.metroPnlId.Controls.Add(this.labId);
            this.metroPnlId.Controls.Add(this.metroLabId);
            this.metroPnlId.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPnlId.HorizontalScrollbarBarColor = true;
            this.metroPnlId.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlId.HorizontalScrollbarSize = 10;
            this.metroPnlId.Location = new System.Drawing.Point(0, 447);
            this.metroPnlId.Name = "metroPnlId";
            this.metroPnlId.Size = new System.Drawing.Size(393, 37);
            this.metroPnlId.TabIndex = 10;
            this.metroPnlId.VerticalScrollbarBarColor = true;
            this.metroPnlId.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlId.VerticalScrollbarSize = 10;
            // labId
            this.labId.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labId.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labId.ForeColor = System.Drawing.Color.Gray;
            this.labId.Location = new System.Drawing.Point(104, 0);
            this.labId.Name = "labId";
            this.labId.Size = new System.Drawing.Size(289, 37);
            this.labId.TabIndex = 6;
            this.labId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // metroLabId
            this.metroLabId.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabId.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroLabId.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabId.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabId.ForeColor = System.Drawing.Color.Gray;
            this.metroLabId.Location = new System.Drawing.Point(0, 0);
            this.metroLabId.Name = "metroLabId";
            this.metroLabId.Size = new System.Drawing.Size(104, 37);
            this.metroLabId.TabIndex = 5;
            this.metroLabId.Text = "   商户号：";
            this.metroLabId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabId.UseCustomForeColor = true;
            // metroButton1
            this.metroButton1.BackColor = System.Drawing.Color.FromArgb(146, 208, 80);
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroButton1.FontSize = MetroFramework.MetroButtonSize.Large;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.IsChecked = true;
            this.metroButton1.Location = new System.Drawing.Point(0, 673);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(393, 58);
            this.metroButton1.TabIndex = 9;
            this.metroButton1.Text = "打开日志";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // metroPanel1
            this.metroPanel1.Controls.Add(this.labVersion);
            this.metroPanel1.Controls.Add(this.metroLabel1);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 348);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(393, 99);
            this.metroPanel1.TabIndex = 3;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // labVersion
            this.labVersion.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labVersion.Dock = System.Windows.Forms.DockStyle.Top;
            this.labVersion.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.labVersion.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labVersion.ForeColor = System.Drawing.Color.Gray;
            this.labVersion.Location = new System.Drawing.Point(0, 58);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new System.Drawing.Size(393, 41);
            this.labVersion.TabIndex = 3;
            this.labVersion.Text = "v 1.1.1-release";
            this.labVersion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labVersion.UseCustomForeColor = true;
            // metroLabel1
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Title;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel1.Location = new System.Drawing.Point(0, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(393, 58);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "禾木收银";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel1.UseCustomForeColor = true;
            // pictureBox1
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImage = Resources.logoAbout;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(393, 348);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // FrmAboutCongfig
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 846);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.posTopView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmAboutCongfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmAboutCongfig";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.pnlFill.ResumeLayout(false);
            this.pnlMiddle.ResumeLayout(false);
            this.metroPnlName.ResumeLayout(false);
            this.metroPnlIndate.ResumeLayout(false);
            this.metroPnlId.ResumeLayout(false);
            this.metroPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private belbebex.wpos.App.Components.PosMain.PosTopView posTopView1;
        private MetroFramework.Controls.MetroPanel pnlFill;
        private MetroFramework.Controls.MetroPanel pnlMiddle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel labVersion;
        private MetroFramework.Controls.MetroLabel metroLabName;
        private MetroFramework.Controls.MetroLabel metroLabId;
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroPanel metroPnlName;
        private MetroFramework.Controls.MetroLabel labName;
        private MetroFramework.Controls.MetroPanel metroPnlIndate;
        /// <summary>
        /// Written by ShowDate and by metrobtnPayDues_Click; both show either the permanent marker
        /// text or a formatted date.
        /// </summary>
        private MetroFramework.Controls.MetroLabel labIndate;
        private MetroFramework.Controls.MetroLabel metroLabIndate;
        private MetroFramework.Controls.MetroPanel metroPnlId;
        private MetroFramework.Controls.MetroLabel labId;
        private MetroFramework.Controls.MetroButton metrobtnPayDues;
        private MetroFramework.Controls.MetroButton btnCheckVer;
        /// <summary>
        /// Unlike the other controls, this button is public, so code outside the form can reach it.
        /// </summary>
        public MetroFramework.Controls.MetroButton ManualUploadLog;
    }
}
