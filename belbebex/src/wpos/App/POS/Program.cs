/*
 * Starts the POS desktop application: it installs global exception logging, builds the application
 * info, guards startup with a mutex keyed on the process instance ID, and runs a fixed chain of
 * StartingUtil initialisation steps. When there are no start arguments and the local database
 * holds a non-blank Client_Id, it asks PosApi for version data, may start an update on another
 * thread, and may stop startup when a downloaded update file matches the reported MD5 and a forced
 * update is flagged. It then shows the link-item dialog and, if needed, the login dialog, resets
 * the per-session state in CurrUserLogin, and runs FrmParentControl as the main form. Startup
 * exceptions are logged, the screen is captured and a message box is shown, and End runs on every
 * exit path.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Diagnostics;
using System.Threading;

using Newtonsoft.Json.Linq;

using belbebex.wpos.App.POS.POSMain;
using belbebex.wpos.App.POS.Management;
using belbebex.wpos.App.Util.Communication;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.DTO.Process;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.PosLogin;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.APP.Common;
using System.Reflection;

namespace belbebex.wpos.App.POS
{
    static class Program
    {
        /// <summary>
        /// Created once in Main from the current process instance ID and kept in a static field, so
        /// it stays referenced for as long as Application.Run blocks.
        /// </summary>
        static WXMutex mutex;

        /// <summary>
        /// WinForms dialogs and the message loop need a single-threaded apartment on the main
        /// thread.
        /// </summary>
        [STAThread]
        static void Main(string[] startArgs)
        {
            // Both calls must come before the first form is created, which here is FrmStart.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                // CatchException sends UI-thread exceptions to Application.ThreadException instead
                // of the default crash dialog. The AppDomain handler covers exceptions on other
                // threads, such as the update and time-initialisation threads started below.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                Log.SetLogger("POS");

                WXLog.Info("\n\n\n");
                WXLog.Info("☆☆☆POS开始☆☆☆");
                WXLog.Info("当前系统环境：" + (Environment.Is64BitOperatingSystem ? "64位操作系统" : "32位操作系统")
                                       + Environment.OSVersion.VersionString);

                // Must run before anything reads ServiceLocator.CurrentApplication, because the
                // log line and the mutex below use its CurrentProcessInstanceID.
                StartingUtil.GenerateApplicationInfo(CommunicationID.POS, CommunicationID.POS.ToString(), System.Guid.Empty);
                WXLog.Info("POSID: " + ServiceLocator.CurrentApplication.CurrentProcessInstanceID);

                mutex = new WXMutex(ServiceLocator.CurrentApplication.CurrentProcessInstanceID);

                // The welcome form is not modal, so it stays open while the startup chain runs.
                // Each branch of the version check closes it later.
                FrmStart WelcomeFrm=new FrmStart();
                WelcomeFrm.Show();//欢迎页面start
                
                // When Start(false) returns false, an ActivateProcessNotify is sent to the same
                // instance ID and Main returns. Any send failure is swallowed, so this path always
                // exits quietly, and the outer finally still calls End.
                if (!mutex.Start(false))
                {
                    try
                    {
                        ServiceLocator.GetInstance<ICommunicationFacade>().
                          Send(ServiceLocator.CurrentApplication.CurrentProcessInstanceID, new CommunicationData(new ActivateProcessNotify()));

                    }
                    catch
                    { }
                    return;
                }

                // MI.ServerReceived is registered as the POS message handler only after the mutex
                // check has passed.
                StartingUtil.RegisterServer(CommunicationID.POS, new ServerReceivedDelegate(MI.ServerReceived));//注册服务

                // These steps run in this fixed order, and all of them finish before the database
                // queries in CheckDbVersion and FindLink.
                StartingUtil.InitConfig();//初始化配置

                StartingUtil.AccessTransition();

                StartingUtil.InitDatabase();

                StartingUtil.InitializeSystemInfo(true);

                StartingUtil.InitSystemSettings();

                StartingUtil.MachineSettingInit();

                // An existing ReadAllOpt is kept. A new one is created only when none has been set
                // yet.
                if (CurrUserLogin.CurrReadAllOpt == null)
                {
                    CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                }
                WXLog.Info("开始初始化信息");
                StartingUtil.CheckDbVersion();
                WXLog.Info("初始化信息完成");

                // The version check runs only with no start arguments and only when FindLink finds
                // a non-blank Client_Id. Any argument goes straight to the link dialog.
                if (startArgs == null || startArgs.Length == 0)
                {
                    if (FindLink())
                    {
                        // ts starts as null in this block, so the check further down always
                        // creates the delegate the first time it is reached.
                        ThreadStart ts = null;
                        {
                            WXLog.Info("开始检查版本");
                            
                            string versionData = PosApi.CheckVersion();
                            WXLog.Info("检查版本的返回数据：" + versionData);
                            //解析Json字符串
                            string Result = string.Empty;
                            string MD5 = "";
                            string Version = "";
                            string Download = "";
                            string Message = "";
                            string ForceUpdate = "False";
                            // When a key is missing, MD5 falls back to an empty string, while the
                            // other fields become null. A parse failure resets Result to "FALSE",
                            // ForceUpdate to "False" and the version fields to empty, and leaves
                            // Message as it was.
                            try
                            {
                                JObject jObject = PosApi.JsonToJobject(versionData);
                                Result = (string)jObject["Result"];
                                MD5 = jObject["MD5"] != null ? (string)jObject["MD5"] : "";
                                Version = (string)jObject["Version"];
                                Download = (string)jObject["Download"];
                                Message = (string)jObject["Message"];
                                ForceUpdate = (string)jObject["ForceUpdate"];
                            }
                            catch (Exception ex)
                            {
                                Result = "FALSE";
                                MD5 = "";
                                Version = "";
                                Download = "";
                                ForceUpdate = "False";
                            }
                            
                            WXLog.Info("LiveUpdate check Start3.");
                            // When the server gives no Version, it takes currentVersion, so
                            // CompareVersion then receives two equal values.
                            string currentVersion = PosApi.ConvertToCommonVersion(System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString());//程序版本
                            if (string.IsNullOrEmpty(Version))
                            {
                                Version = currentVersion;
                                WXLog.Debug("Version1 is null");
                            }
                            if (string.IsNullOrEmpty(currentVersion))
                            {
                                WXLog.Debug("currentVersion1 is null");
                            }
                            if (!string.IsNullOrEmpty(Version) && !string.IsNullOrEmpty(currentVersion))
                            {

                                try
                                {
                                    WXLog.Debug("判断是否需要升级1");
                                    // When CompareVersion returns true, NeedLiveUpdate runs on a
                                    // new thread, so Main goes on to the link dialog without
                                    // waiting. The lambda captures the parsed locals, which are
                                    // not reassigned after this point.
                                    if (PosApi.CompareVersion(Version, currentVersion))
                                    {
                                        WXLog.Debug("需要升级1");
                                        if (ts == null)
                                        {
                                            ts = new ThreadStart(() =>
                                            {
                                                StartingUtil.NeedLiveUpdate(CommunicationID.POS, Result, MD5, currentVersion, Version, Download,ForceUpdate);
                                            });
                                        }
                                        Thread thread = new Thread(ts);
                                        thread.Start();

                                    }
                                }
                                catch (Exception err)
                                {
                                    WXLog.Error("升级时发生异常，具体请见：", err);
                                }
                            }

                            string md5Value = "";
                            // The download directory is created on every startup if it is missing,
                            // before the update file is looked for inside it.
                            if (!Directory.Exists(SystemFilePath.DirDownload))
                            {
                                Directory.CreateDirectory(SystemFilePath.DirDownload);
                            }
                            try
                            {
                                // The file's lowercase hex hash is compared with the server MD5
                                // without regard to case, so "AB12…" matches "ab12…". A missing
                                // MD5 key gives an empty string, which never equals a 32-character
                                // hash.
                                if (File.Exists(SystemFilePath.UpdateFileName))
                                {
                                    //获取文件的md5值
                                    md5Value = GetMd5HashFromFile(SystemFilePath.UpdateFileName);
                                    WXLog.Debug("文件的MD5值为：" + md5Value + "    版本的MD5值为：" + MD5);
                                    if (md5Value.ToUpper().Equals(MD5.ToUpper()))
                                    {
                                        // Any ForceUpdate value other than "False", including
                                        // null, counts as forced. Together with a newer server
                                        // version, this makes Main return before the login.
                                        if (ForceUpdate != "False")
                                        {
                                            if (PosApi.CompareVersion(Version, currentVersion))
                                            {
                                                try
                                                {
                                                    // A failure to kill either helper is only logged,
                                                    // and Main still returns afterwards.
                                                    KillProcess("wpos-OutsideCatering");
                                                    KillProcess("wpos.util.utility");
                                                }
                                                catch (Exception err)
                                                {
                                                    WXLog.Error("杀死进程：" + err.ToString());
                                                }
                                                
                                                WXLog.Info("ForceUpdate的值：" + ForceUpdate + "md5Value的值：" + md5Value + "MD5的值：" + MD5);
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Errors from hashing or comparing are logged at debug level only,
                                // and startup continues to the link dialog.
                                WXLog.Debug("启动时获取文件md5值过程中产生异常，异常信息：" + ex);

                            }
                        }

                        WelcomeFrm.Close();//欢迎页面end
                        WXLog.Info("结束检查版本");
                    }
                    else
                    {
                        WelcomeFrm.Close();//欢迎页面end
                    }
                }
                else
                {
                    WelcomeFrm.Close();//欢迎页面end
                }

                // The link dialog is modal. If HaveSet is false, startup ends, and the finally
                // blocks still dispose the dialog and call End.
                FrmLinkItem itemLink = null;
                try
                {
                   itemLink = new FrmLinkItem(true);
                    itemLink.ShowDialog();
                    if (!itemLink.HaveSet)
                    {
                        return;
                    }
                    CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>();
                }
                finally
                {
                    if (itemLink!=null)
                    {
                        itemLink.Dispose();
                        itemLink = null;
                    }
                }

                // The main form is created before the login so it can be assigned to
                // SingletonEnvironment.Monitor once login succeeds.
                FrmParentControl FrmParentControl = new FrmParentControl();
                // Login is shown only when no user right is set. Both Cancel and a null cr end
                // startup, and the form is closed in the finally either way.
                if (CurrUserLogin.CurrentUserRight == null)
                {
                    FrmLogin FL = null;
                    try
                    {
                        FL = new FrmLogin();
                        var result = FL.ShowDialog();
                        if (result == DialogResult.Cancel)
                        {
                            return;
                        }
                        CurrUserLogin.CurrentUserRight = FL.cr;
                        if (CurrUserLogin.CurrentUserRight == null)
                        {
                            return;
                        }
                    }
                    finally
                    {
                        if (FL != null)
                        {
                            FL.Close();
                            FL = null;
                        }
                    }

                }
                // Resets the per-session trade collections and the clerk name before the main form
                // runs.
                CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>();
                CurrUserLogin.CurrHistLsPayDetailEntityInfo = new List<HistLsPayDetailEntityInfo>();
                    CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo();
                CurrUserLogin.LastClerkName = "";
                SingletonEnvironment.Monitor = FrmParentControl;
                // InitCurrentTime runs on its own thread so that showing the main form does not
                // wait for it.
                new Thread(new ThreadStart(delegate
                {
                    StartingUtil.InitCurrentTime();
                })).Start();


                StartingUtil.InitSystemStyle();

                // Blocks until the main form closes, and then the finally block runs.
                Application.Run(SingletonEnvironment.Monitor);
            }
            catch (CommonException ex)
            {
                WXLog.Error("启动系统时发生错误。", ex);
                ImageUtil.GetScreen();
                MessageBox.Show("启动系统时发生错误：" + ex.Message, "运行错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Common.Util.ShowContact();
            }
            catch (UnauthorizedAccessException ex)
            {
                WXLog.Error("系统访问文件错误", ex);
                ImageUtil.GetScreen();
                MessageBox.Show("系统访问文件错误, " + ex.Message, "访问错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                WXLog.Error("启动系统时发生意外错误", ex);
                ImageUtil.GetScreen();
                MessageBox.Show("启动系统时发生意外错误, " + ex.Message, "运行错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Common.Util.ShowContact();
            }
            finally
            {
                // Runs after a normal close, after each early return and after each caught error.
                End();
                WXLog.Info("☆☆☆POS结束☆☆☆");

            }

        }
        /// <summary>
        /// 杀死指定进程名
        /// </summary>
        /// <param name="processName"></param>
        static void KillProcess(string processName)
        {
            // GetProcessesByName takes the name without its extension. The exact-name check means
            // only processes with that exact name are killed. When none are found, nothing
            // happens, and Kill errors go to the caller's catch.
            Process[] pro = Process.GetProcessesByName(processName);//获取已开启的同名进程
            for (int i = 0; i < pro.Length; i++)
            {
                if (pro[i].ProcessName == processName)
                {
                    pro[i].Kill();
                }
            }
        }
        /// <summary>
        /// Has no body. It is called from Main's finally on every exit path.
        /// </summary>
        static void End()
        {
            
        }

        /// <summary>
        /// Returns true only when a PosOpt row with Ftype "1" and OptName "Client_Id" has a
        /// non-blank value, and only after GetPosRegister has stored the credentials.
        /// </summary>
        public static bool FindLink()
        {
            System.Data.IDbConnection con = ReadAllOpt.GetConnectionNew(0);
            BasicInfor MyBm = new BasicInfor(con);
            if (MyBm.Connection.State == ConnectionState.Closed)
            {
                MyBm.Connection.Open();
            }
            try
            {
                IQueryable<string> list = MyBm.PosOpt.Where(k => (k.Ftype == "1" && k.OptName == "Client_Id")).Select(k => k.OptValue);
                // list is an IQueryable, so each FirstOrDefault runs the query again. A missing
                // row and a blank value both return false.
                if (list.FirstOrDefault() == null)
                {
                    return false;
                }
                if (list.FirstOrDefault().Trim() != "")
                {
                    GetPosRegister(MyBm);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("查询是否已经完成Pos基本设置发生错误。", ex);
                return false;
            }
            finally
            {
                // The connection is closed and disposed on every path, including the early
                // returns.
                MyBm.Connection.Close();
                MyBm.Dispose();
                con.Dispose();
            }
        }
        static  void GetPosRegister(BasicInfor mybasicMsg)
        {

            // Reads Client_Id and Client_Secret from the same option table. A missing secret
            // becomes an empty string value when it is concatenated into the JSON.
            IQueryable<string> list = mybasicMsg.PosOpt.Where(k => (k.Ftype == "1" && k.OptName == "Client_Id")).Select(k => k.OptValue);

            string Client_Id = list.FirstOrDefault();
            IQueryable<string> list1 = mybasicMsg.PosOpt.Where(k => (k.Ftype == "1" && k.OptName == "Client_Secret")).Select(k => k.OptValue);

            string Client_Secret = list1.FirstOrDefault();
            string jsonStr = "{\"client_id\":\"" + Client_Id + "\",\"client_secret\":\"" + Client_Secret + "\"}";
            // The JSON string is deserialized into a PosRegister and stored in
            // TakenInfo.PosRegisterEd for later use.
            PosRegister userFromJsonObj = PosApi.JsonToObject<PosRegister>(jsonStr);

            TakenInfo.PosRegisterEd = userFromJsonObj;
        }

        ///   <summary>  
        ///   取得文件的  MD5  Hash  Value
        ///   </summary>    
        ///   <param   name="fileName">文件名</param>   
        ///   <returns>32位16进制数</returns>  
        static string GetMd5HashFromFile(string fileName)
        {
            try
            {
                // The file is opened and hashed with MD5. Each of the 16 bytes is written as two
                // lowercase hex digits, giving 32 characters.
                FileStream file = new FileStream(fileName, System.IO.FileMode.Open);
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                file.Close();


                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // Any error is rethrown with only its message kept. The caller's catch logs it and
                // startup continues.
                throw new Exception("GetMD5HashFromFile() fail,error:" + ex.Message);
            }
        }

        private static void Application_ThreadException(object sender,System.Threading.ThreadExceptionEventArgs ex)
        {
            // Logs a formatted report and captures the screen. Under CatchException mode, the
            // application keeps running afterwards.
            string err = GetExceptionMsg(ex.Exception, ex.ToString());
            WXLog.Error("系统错误" + err);
            ImageUtil.GetScreen();
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // When ExceptionObject is not an Exception, the as-cast gives null, and the report
            // falls back to the event args' string form.
            string err = GetExceptionMsg(e.ExceptionObject as Exception, e.ToString());
            WXLog.Error("系统错误" + err);
            ImageUtil.GetScreen();
        }

        private static string GetExceptionMsg(Exception ex, string backStr)
        {
            // Builds a bordered text block with the current time and, when present, the exception
            // type, message and stack trace.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("****************************异常文本****************************");
            sb.AppendLine("【出现时间】：" + DateTime.Now.ToString());
            if (ex != null)
            {
                sb.AppendLine("【异常类型】：" + ex.GetType().Name);
                sb.AppendLine("【异常信息】：" + ex.Message);
                sb.AppendLine("【堆栈调用】：" + ex.StackTrace);
            }
            else
            {
                sb.AppendLine("【未处理异常】：" + backStr);
            }
            sb.AppendLine("***************************************************************");
            return sb.ToString();
        }
    }
}
