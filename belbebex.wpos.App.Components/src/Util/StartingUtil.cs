/*
 * Startup helpers for the application's processes. They register a process with the communication
 * facade and load configuration, system settings, device settings, style and product install state
 * into ServiceLocator. They also start or query the Transition and LiveUpdate helper processes and
 * bring the local SQLite schema up to a target version. ServiceLocator is the shared state:
 * InitSystemSettings fills SystemSettings, which CheckDbVersion later reads and rewrites, while
 * InitializeSystemInfo and GenerateApplicationInfo replace CurrentSystemInfo and
 * CurrentApplication. Each helper either swallows a failure, shows a dialog, or rethrows it
 * wrapped as CommonException or ComponentException, so the caller decides which failures stop
 * startup.
 */
using System;
using System.Data.SQLite;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using belbebex.wpos.APP.Common.AppManagement;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.AppManagement;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Common.SystemSettings;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.Components.UserDefined.MessageBox;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.Configuration.Cache;
using belbebex.wpos.App.DAO;
using belbebex.wpos.App.DTO.Process.LiveUpdate;
using belbebex.wpos.App.Util.Communication;
using belbebex.wpos.App.Util.Utility;
using belbebex.wpos.App.Profile;
using static belbebex.wpos.App.Components.PosTrade.CurrUserLogin;


namespace belbebex.wpos.App.Components.Util
{
    /// <summary>
    /// Has no fields besides the NewLine constant. The init methods publish their results on
    /// ServiceLocator instead of returning them, so a later startup step sees what an earlier one
    /// stored.
    /// </summary>
    public static class StartingUtil
    {
        /// <summary>
        /// Holds backslash followed by n, the two-character escape text found in product
        /// descriptions. It is replaced with a real line break, not matched as a line break itself.
        /// </summary>
        private const string NewLine = "\\n";

        #region 初始化

        #region 初始化通信连接
        /// <summary>
        /// 建立服务器，并进行注册
        /// </summary>
        /// <param name="id"></param>
        /// <param name="receivedHandler"></param>
        public static void RegisterServer(CommunicationID id, ServerReceivedDelegate receivedHandler)
        {
            // When registration fails, a dialog is shown before the exception, so the user sees
            // which process failed even if the exception is caught higher up.
            if (!ServiceLocator.GetInstance<ICommunicationFacade>().RegisterServer(id, receivedHandler))
            {
                // MessageBox.Show is modal, so the exception below is thrown only after the user
                // has closed this dialog.
                MessageBox.Show("无法启动程序： " + id.ToString() + " .", "尚米云收银", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // The facade reports failure only as a false return, so there is no inner
                // exception to attach; the message carries just the id text.
                throw new CommonException(id.ToString() + "进程注册失败。");
            }
        }

        /// <summary>
        /// Same as the overload above, but takes the communication id as a string.
        /// </summary>
        public static void RegisterServer(System.String id, ServerReceivedDelegate receivedHandler)
        {
            // Passes the string straight to the facade's string-taking RegisterServer. No
            // conversion to CommunicationID happens here, so the text must be whatever the facade
            // expects for that process.
            if (!ServiceLocator.GetInstance<ICommunicationFacade>().RegisterServer(id, receivedHandler))
            {
                // ToString on a string returns the same text, so the dialog and exception read
                // exactly like those of the enum overload.
                MessageBox.Show("无法启动程序： " + id.ToString() + " .", "尚米云收银", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Thrown after the dialog closes, as in the enum overload, so a caller can handle
                // both overloads the same way.
                throw new CommonException(id.ToString() + "进程注册失败。");
            }
        }

        #endregion

        #region 初始化系统配置信息
        /// <summary>
        /// 初始化系统配置信息。
        /// </summary>
        public static void InitConfig()
        {
            // Configuration errors are shown to the user and rethrown as CommonException; other
            // exception types pass through unwrapped. The end log line is written in every case.
            try
            {
                // Logged before FileCache.Init, so any failure inside it falls between this start
                // line and the end line written in the finally block.
                WXLog.Info("初始化配置信息，开始。");
                FileCache.Init();
            }
            catch (ConfigurationException exp)
            {
                // Shown before the rethrow, so the user sees the cause even when a caller catches
                // the CommonException. The ConfigurationException travels on as its inner
                // exception.
                MessageBox.Show("无法打开配置文件，请检查配置文件是否存在", "尚米云收银", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw new CommonException("初始化配置信息失败", exp);
            }
            finally
            {
                WXLog.Info("初始化配置信息，结束。");
            }
        }
        #endregion

        #region 启动Tranlation
        /// <summary>
        /// 启动Transition。
        /// </summary>
        public static void AccessTransition()
        {
            // Written on every call. The inner "started normally" line appears only when this call
            // had to launch the process itself.
            WXLog.Info("启动Transition开始");
            // A timeout of 0 only checks whether the Transition process is already listening; it
            // is started only if it is not.
            if (!ServiceLocator.GetInstance<ICommunicationFacade>().CheckServerStandby(CommunicationID.Transition, 0))
            {
                // Launches the executable at SystemFilePath.FilePathExeTransition with no
                // arguments. LiveUpdate, by contrast, is launched with a space-separated argument
                // string.
                App.Common.Util.StartProcess(SystemFilePath.FilePathExeTransition);

                // Waits up to 500 for the new process. Failure is only logged, and startup
                // continues; the "started normally" line is written even in that case.
                if (!ServiceLocator.GetInstance<ICommunicationFacade>().CheckServerStandby(CommunicationID.Transition, 500))
                {
                    WXLog.Error("不能访问数据传递程序。");
                }
                WXLog.Info("Transition正常启动");
            }
            // Logged on both paths. When Transition was already listening, only the start line and
            // this end line appear.
            WXLog.Info("启动Transition结束");
        }
        #endregion

        #region 初始化数据库
        /// <summary>
        /// 初始化数据库。
        /// </summary>
        public static void InitDatabase()
        {
            // A missing database file is made from its schema when a data context first opens it (BasicInfor.OnCreated);
            // the order database is otherwise first opened at a hand-over, and the log upload (HistLsBC.UploadFile) copies it.
            using (new OrderDal.BasicInfor(PosTrade.ReadAllOpt.GetConnectionNew(1))) { }
        }
        #endregion

        #region 初始化服务器时间
        /// <summary>
        /// 初始化服务器时间。
        /// </summary>
        public static void InitCurrentTime()
        {
            // The mode check and the time read both sit inside the try, so an exception from
            // either only produces an error entry. The method never reports failure to its caller.
            try
            {
                // Logs the current time only in online mode. Reading CurrentDateTime.Now may fail,
                // which is logged and not rethrown.
                if (ServiceLocator.OnlineMode)
                {
                    WXLog.Info("获取系统时间开始。");
                    // The format yyyyMMddHHmmss gives fourteen digits: four for the year, then two
                    // each for month, day, 24-hour hour, minute and second. The value is only
                    // logged; this method stores nothing.
                    WXLog.Info("获取时间结束:" + CurrentDateTime.Now.ToString("yyyyMMddHHmmss"));
                }
            }
            catch (Exception e)
            {
                // Passes the exception object itself to the logger, not only its message. The end
                // line in the finally block still follows.
                WXLog.Error("获取时间失败：", e);
            }
            finally
            {
                // Also written in offline mode, where no start line comes before it.
                WXLog.Info("获取系统时间结束。");
            }
        }
        #endregion

        #region 初始化系统设置
        /// <summary>
        /// 初始化系统设置。包括Proxy配置和客户设定。
        /// </summary>
        public static void InitSystemSettings()
        {
            // ServiceLocator.SystemSettings is assigned only after deserialization completes, so a
            // failure leaves the previous value in place. CheckDbVersion later reads ProxyInfo
            // from this object, so this method must run before it.
            try
            {
                // The system settings file is required: a failure here is logged and rethrown as
                // ComponentException with SETTING003.
                ServiceLocator.SystemSettings =
                    XMLUtil.XmlDeserialize<SystemSettingsInfo>(
                        WXXMLFile.GetXML(ConfigureFileType.SystemSettingXML, SystemFilePath.FilePathSystemSetting), "SystemSettings");

                // The custom settings file is optional; any error leaves CustomSettings at its
                // previous value and startup continues.
                try
                {
                    // Runs only after SystemSettings has been replaced. Because the catch below is
                    // empty, a missing or malformed custom file leaves no log entry at all.
                    ServiceLocator.CustomSettings =
                        XMLUtil.XmlDeserialize<CustomSettingInfo>(
                            WXXMLFile.GetXML(ConfigureFileType.CustomXML, SystemFilePath.FilePathCustomSetting), "CustomSetting");
                }
                catch (Exception)
                {
                }

            }
            catch (Exception exp)
            {
                // The full exception is logged here, but only its Message is passed on in the
                // ComponentException arguments. The original exception is not attached as an inner
                // exception.
                WXLog.Error("读取系统参数配置文件失败", exp);
                throw new ComponentException(MessageBoxCodes.SETTING003, new String[] { exp.Message });
            }
        }

        #endregion

        #region 初始化设备设置
        /// <summary>
        /// 初始化设备设置。
        /// </summary>
        public static void MachineSettingInit()
        {
            // Device setting failures are only logged and never stop startup.
            try
            {
                // A new SystemSettingBC is created for each call and used once. An exception from
                // the constructor or from MachineSettingInit ends up in the catch below.
                SystemSettingBC bc = new SystemSettingBC();
                bc.MachineSettingInit();
            }
            catch (Exception exp)
            {
                // Only logged; this method shows no dialog for a device setting failure.
                WXLog.Error("读取系统初始化设备信息文件失败", exp);
            }
        }
        #endregion

        #region 初始化系统样式
        /// <summary>
        /// 初始化系统样式。
        /// </summary>
        public static void InitSystemStyle()
        {
            try
            {
                WXLog.Info("初始化系统显示样式，开始。");
                // Reads the SystemStyle node of the system XML as a string, which the next lines
                // parse.
                string styleXml = WXXMLFile.GetUniqueNodeElement(ConfigureFileType.SystemXML, "SystemStyle");

                // The style XML is only parsed, as a check that it is well-formed; the document is
                // not kept.
                XmlDocument xmlDoc = new XmlDocument();
                // XmlDocument.LoadXml throws XmlException for text that is not well-formed,
                // including an empty string, which has no root element. That lands in the catch
                // and ends in a COMMON002 ComponentException.
                xmlDoc.LoadXml(styleXml);
            }
            catch (Exception exp)
            {
                // On failure, two dialogs are shown, the raw error and then a confirmation dialog,
                // before rethrowing as ComponentException with COMMON002.
                MessageBox.Show("启动系统时发生异常错误：" + exp.Message, "运行错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

                String msg = "获取已安装产品信息时失败，请检查SystemConfig文件是否存在。";

                // SetInit(msg, false) followed by ShowDialog is the same pattern the two exception
                // handlers at the end of the class use.
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(msg, false);
                frm.ShowDialog();

                // Thrown with the original exception as its inner exception, and only after both
                // dialogs have been closed, so the caller receives it after the user has dismissed
                // them.
                throw new ComponentException("初始化", MessageBoxCodes.COMMON002, exp);
            }
            finally
            {
                // Also written while the ComponentException is propagating.
                WXLog.Info("初始化系统显示样式，结束。");
            }
        }

        #endregion

        #region 初始化系统信息
        /// <summary>
        /// 初始化系统信息。
        /// </summary>
        public static void InitializeSystemInfo(Boolean needCheck)
        {
            // Loads system and host information from the system XML. Errors are shown in a dialog
            // and not rethrown, in which case CurrentSystemInfo keeps its earlier value.
            try
            {
                WXLog.Info("初始化系统信息，开始。");
                // Builds SystemInfo from the SystemInfo node. If this or any later step throws,
                // the catch shows the error and nothing is stored in ServiceLocator.
                SystemInfo systemInfo = XMLUtil.Instance.GenerateObjectFromXElement<SystemInfo>(WXXMLFile.GetUniqueNodeElement(ConfigureFileType.SystemXML, "SystemInfo"));
                // Host data comes from a second node. Its three values are copied into
                // PosServiceConfig before the install check, so they stay set even when the
                // product loop later throws and CurrentSystemInfo is left unchanged.
                ServerHostName hostInfo = XMLUtil.Instance.GenerateObjectFromXElement<ServerHostName>(WXXMLFile.GetUniqueNodeElement(ConfigureFileType.SystemXML, "ServerHostName"));
                PosServiceConfig.PosHome = hostInfo.HostName;
                PosServiceConfig.PosPicHome = hostInfo.ServerImageName;
                PosServiceConfig.PosServicePort = hostInfo.ServerPortName;
                // The install check runs when either the file or the caller asks for it; NeedCheck
                // is cleared afterwards only on the copy stored in ServiceLocator, not in the
                // file.
                if (systemInfo.NeedCheck || needCheck)
                {
                    // Public static properties of SystemFilePath are matched by name against each
                    // product's FilePathName. A product is installed when that property's path
                    // exists on disk.
                    PropertyInfo[] pis = typeof(SystemFilePath).GetProperties(BindingFlags.Public | BindingFlags.Static);
                    // pis is read once before the loop and shared by every product. If
                    // systemInfo.Product is null, this foreach throws and the outer catch shows
                    // the error.
                    foreach (ProductInfo pi in systemInfo.Product)
                    {
                        // A null Description throws here, outside the inner try, and aborts the
                        // whole method.
                        pi.Description = pi.Description.Replace(NewLine, Environment.NewLine);

                        // The try covers only the property lookup and the file check. An exception
                        // there, such as a property getter that throws, marks just this product as
                        // not installed, and the loop moves on to the next one.
                        try
                        {
                            // If no property has a matching name, HasInstalled keeps the value
                            // read from the XML.
                            for (Int32 i = 0; i < pis.Length; i++)
                            {
                                // Exact, case-sensitive name comparison. For example, a product
                                // whose FilePathName is FilePathExeTransition picks the same
                                // property AccessTransition launches from, and HasInstalled then
                                // reflects whether that executable exists.
                                if (pis[i].Name == pi.FilePathName)
                                {
                                    PropertyInfo property = pis[i];
                                    // GetValue(null, null) reads a static property, so it needs no
                                    // instance and no index arguments.
                                    object value = property.GetValue(null, null);

                                    if (value == null)
                                    {
                                        pi.HasInstalled = false;
                                    }
                                    else
                                    {
                                        // File.Exists returns false instead of throwing for an
                                        // empty, malformed or inaccessible path, and also for a
                                        // path that names a directory. Any of these reads as not
                                        // installed.
                                        pi.HasInstalled = System.IO.File.Exists(value.ToString());
                                    }

                                    // Stops at the first matching name, so the remaining
                                    // properties are never read.
                                    break;
                                }
                            }
                        }
                        catch
                        {
                            pi.HasInstalled = false;
                        }
                    }
                }

                systemInfo.NeedCheck = false;
                // A single reference assignment, so readers of ServiceLocator see either the old
                // SystemInfo or the fully checked new one, never one halfway through the product
                // loop.
                ServiceLocator.CurrentSystemInfo = systemInfo;
            }
            catch (Exception exp)
            {
                MessageBox.Show("启动系统时发生异常错误：" + exp.Message, "运行错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                WXLog.Info("初始化系统信息，结束。");
            }
        }
        #endregion

        /// <summary>
        /// 生成系统基础信息
        /// </summary>
        /// <param name="processID"></param>
        /// <param name="processInstanceID"></param>
        /// <param name="userID"></param>
        public static void GenerateApplicationInfo(CommunicationID processID, String processInstanceID, Guid userID)
        {
            // The manager instance id is derived from userID, so every process started for the
            // same user derives the same id.
            ServiceLocator.CurrentApplication = new ApplicationInfo()
            {
                CurrentProcessSymbol = processID,
                ManagerProcessInstanceID = ApplicationInfo.GenerateManagerProcessInstanceID(userID),
                CurrentProcessInstanceID = processInstanceID
            };

            // Both log lines read back from ServiceLocator rather than from the parameters, so
            // they show what was actually stored. This overload never sets ManagerProcessSymbol,
            // unlike the four-argument overload below.
            WXLog.Info("MainID: " + ServiceLocator.CurrentApplication.ManagerProcessInstanceID);
            WXLog.Info("CommunicationID: " + ServiceLocator.CurrentApplication.CurrentProcessInstanceID);
        }

        /// <summary>
        /// 生成系统基础信息
        /// </summary>
        /// <param name="processID"></param>
        /// <param name="processInstanceID"></param>
        /// <param name="managerProcessSymbol"></param>
        /// <param name="managerProcessInstanceID"></param>
        public static void GenerateApplicationInfo(CommunicationID processID, String processInstanceID, CommunicationID managerProcessSymbol, String managerProcessInstanceID)
        {
            // For callers that already know the manager's symbol and instance id. Every field,
            // including ManagerProcessSymbol, comes from the arguments; nothing is derived from a
            // user id.
            ServiceLocator.CurrentApplication = new ApplicationInfo()
            {
                CurrentProcessSymbol = processID,
                ManagerProcessInstanceID = managerProcessInstanceID,
                CurrentProcessInstanceID = processInstanceID,
                ManagerProcessSymbol = managerProcessSymbol
            };

            WXLog.Info("MainID: " + ServiceLocator.CurrentApplication.ManagerProcessInstanceID);
            WXLog.Info("CommunicationID: " + ServiceLocator.CurrentApplication.CurrentProcessInstanceID);
        }

        /// <summary>
        /// 活更新处理
        /// </summary>
        /// <param name="processSymbol"></param>
        /// <param name="Result"></param>
        /// <param name="Md5"></param>
        /// <param name="currentVersion"></param>
        /// <param name="supportVersion"></param>
        /// <param name="DownloadUrl"></param>
        /// <param name="IsMustUpload"></param>
        /// <returns></returns>
        public static Boolean NeedLiveUpdate(CommunicationID processSymbol, string Result, string Md5, string currentVersion, string supportVersion, string DownloadUrl, string IsMustUpload)
        {
            // Every exception in the try ends in the bare catch and becomes a false return. That
            // includes the CommonException thrown below when LiveUpdate cannot be reached, so
            // false means either that no update is needed or that the check failed.
            try
            {
                WXLog.Info("检查LiveUpdate开始");
                // Unlike Transition, this waits up to 500 even for the first check, and a process
                // that still does not answer after starting is an error.
                if (!ServiceLocator.GetInstance<ICommunicationFacade>().CheckServerStandby(CommunicationID.LiveUpdate, 500))
                {
                    // Seven values joined by single spaces in a fixed order: process symbol name,
                    // Result, Md5, currentVersion, supportVersion, DownloadUrl, IsMustUpload. A
                    // null string parameter adds nothing between its separating spaces, so that
                    // slot is empty in the text.
                    String args = processSymbol.ToString() + " " + Result + " " + Md5 + " " + currentVersion + " " + supportVersion + " " + DownloadUrl + " " + IsMustUpload;
                    WXLog.Info("启动参数：" + args);
                    // Launched only when the first standby check fails. If LiveUpdate is already
                    // running, these arguments are never sent, and the check below goes to the
                    // running instance.
                    App.Common.Util.StartProcess(SystemFilePath.FilePathExeLiveUpdate, args);

                    if (!ServiceLocator.GetInstance<ICommunicationFacade>().CheckServerStandby(CommunicationID.LiveUpdate, 500))
                    {
                        WXLog.Error("Cannot access LiveUpdate process");
                        // Caught by this method's own catch, so it only ends the check early and
                        // turns into a false return.
                        throw new CommonException("Cannot access LiveUpdate process.");
                    }
                    WXLog.Info("LiveUpdate正常启动");
                }
                WXLog.Info("LiveUpdate Check start1.");
                // The request carries the caller's process symbol. Send returns a reply whose
                // Status and TransferData decide the result below.
                CheckLiveUpdateProcessNotify notify = new CheckLiveUpdateProcessNotify(processSymbol);
                var ret = ServiceLocator.GetInstance<ICommunicationFacade>().Send(CommunicationID.LiveUpdate, new CommunicationData(notify));
                WXLog.Info("LiveUpdate Check:" + ret.Status);
                // A successful reply returns the flag from LiveUpdate. A failed send returns true,
                // so an update is assumed to be needed.
                if (ret.Status)
                {
                    // If TransferData is not the expected result type, result is null, the next
                    // line throws, and the catch returns false.
                    var result = ret.TransferData as CheckLiveUpdateProcessNotifyResult;
                    WXLog.Info("LiveUpdate Check NeedLiveUpdate:" + result.NeedLiveUpdate);
                    return result.NeedLiveUpdate;
                }

                // Reached only when the reply's Status is false, so this end line never appears
                // for a successful reply.
                WXLog.Info("LiveUpdate Check end.");
                return true;
            }
            catch
            {
                // Any failure, whether starting the process, sending, or reading the reply, is
                // reported as "no update needed".
                return false;
            }
            finally
            {
                WXLog.Info("检查LiveUpdate结束");
            }
        }



        #endregion


        #region 处理异常错误
        /// <summary>
        /// 处理异常错误
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Matches the ThreadExceptionEventHandler signature used by
            // Application.ThreadException. When attached there, returning from it after the dialog
            // closes lets the message loop carry on.
            WXLog.Error("Application_ThreadException", e.Exception);

            string msg = "Application_ThreadException，error:" + e.Exception.Message;

            FrmConfirmDialog frm = new FrmConfirmDialog();
            frm.SetInit(msg, false);
            frm.ShowDialog();
        }
        /// <summary>
        /// 处理未知异常错误
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void Program_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is cast to Exception; a non-Exception object would throw from this
            // handler.
            WXLog.Error("Program_UnhandledException", (Exception)e.ExceptionObject);

            // Casts ExceptionObject a second time for the message. When attached to
            // AppDomain.UnhandledException this is only a notification: the dialog blocks the
            // throwing thread, and the runtime's own unhandled-exception handling continues after
            // the handler returns.
            string msg = "Program_UnhandledException，" + ((Exception)e.ExceptionObject).Message;

            FrmConfirmDialog frm = new FrmConfirmDialog();
            frm.SetInit(msg, false);
            frm.ShowDialog();
        }
        #endregion

        #region 检查数据库版本

        /// <summary>
        /// 检查数据库版本
        /// </summary>
        public static void CheckDbVersion()
        {
            // Target schema version; every step below is gated on dbVersion being lower than its
            // own number. A new step must use a number no higher than this value, or it will never
            // run once the stored version reaches this value.
            int nowVersion = 100;
            // Stored schema version from the system settings. Convert.ToInt32 yields 0 for null,
            // so a missing value runs every step; a non-numeric value throws out of this method.
            int dbVersion = Convert.ToInt32(ServiceLocator.SystemSettings.ProxyInfo.DBVersion);
            // At or above the target, nothing runs and the settings file is not rewritten.
            if (dbVersion < nowVersion)
            {
                // Only the result of the last statement executed survives, because each call
                // overwrites it. The version is saved when that final statement succeeded, even if
                // earlier ones failed.
                bool result = true;

                // Steps run in ascending order and each block applies every change since its
                // version. For example, a stored version of 36 runs the blocks for 37, 38, 39 and
                // so on up to 100.
                if (dbVersion < 2)
                {
                    // Both print tables come from the first step, and every later ALTER on
                    // Pos_PrintPlan or Pos_PrintPlan_Good_r relies on them. On a database that
                    // already has them, the CREATEs hit "already exists" and count as success.
                    const String sql = @"CREATE TABLE Pos_PrintPlan (local_id varchar(36) primary key,plan_name varchar(50),  plan_type int,print_id int,  paper_type int)";
                    result = AddTable(sql, "打印方案");

                    const String sql1 = @"CREATE TABLE Pos_PrintPlan_Good_r(local_id varchar(36) primary key,plan_id int,  choose_id int,  id_type int,choose_name varchar(50))";
                    // plan_id is an int while Pos_PrintPlan's key local_id is varchar(36). The
                    // version-5 step adds new_plan_id with that same varchar(36) type.
                    result = AddTable(sql1, "打印-菜品关联");
                }
                if (dbVersion < 3)
                {
                    // ADD COLUMN without a default leaves the new column NULL on every existing
                    // goods row. Code reading is_dsc, is_store or memo must accept NULL for rows
                    // written before this step.
                    const String sql = @"ALTER TABLE goods ADD is_dsc TINYINT(1)";
                    result = AddTable(sql, "增加是否打折字段");

                    const String sql1 = @"ALTER TABLE goods ADD is_store TINYINT(1)";
                    result = AddTable(sql1, "增加是否管理库存字段");

                    const String sql2 = @"ALTER TABLE goods ADD memo varchar(255)";
                    result = AddTable(sql2, "增加描述字段");
                }
                if (dbVersion < 4)
                {
                    const String sql = @"ALTER TABLE Pos_Sale ADD eFutureRcode VARCHAR(50)";
                    result = AddTable(sql, "增加富基会员卡号");

                    const String sql1 = @"ALTER TABLE Pos_Sale ADD eFutureVseqno INT";
                    result = AddTable(sql1, "增加富基会员交易序号");
                }
                if (dbVersion < 5)
                {
                    // These four columns take positions six to nine of Pos_PrintPlan, after the
                    // five from the CREATE. The positional seed rows in the version-40 step depend
                    // on this order.
                    const String sql = @"ALTER TABLE Pos_PrintPlan ADD bottom_blank VARCHAR(50)";
                    result = AddTable(sql, "增加底部空行");

                    const String sql1 = @"ALTER TABLE Pos_PrintPlan ADD left_margin int";
                    result = AddTable(sql1, "增加左边距");

                    const String sql1_1 = @"ALTER TABLE Pos_PrintPlan ADD print_type int";
                    result = AddTable(sql1_1, "增加打印机类型");

                    const String sql1_2 = @"ALTER TABLE Pos_PrintPlan ADD pos_print_id varchar(36)";
                    result = AddTable(sql1_2, "增加打印机关联");

                    const String sql2 = @"ALTER TABLE Pos_PrintPlan_Good_r ADD new_plan_id varchar(36)";
                    result = AddTable(sql2, "增加打印方案关联");
                }
                if (dbVersion < 6)
                {
                    // is_cancle, spelled as here, becomes Pos_PrintPlan's tenth column.
                    const String sql = @"alter table Pos_PrintPlan add is_cancle TINYINT(1)";
                    result = AddTable(sql, "打印方案增加是否取消字段");
                }
                if (dbVersion < 7)
                {
                    // Only rows whose OptName matches BALANCE change. If there are none, the
                    // UPDATE affects nothing and still counts as success.
                    const String sql = @"update posopt set OptValue='NO' where OptName='BALANCE'";
                   // The in-memory option is changed directly, so the running session matches the
                   // row updated in the database without reloading the options.
                   CurrReadAllOpt.PosOptPrm.Balance = false;
                    // The in-memory flag was set before this statement runs, so it stays false
                    // even if the UPDATE fails.
                    result = AddTable(sql, "初始化系统参数");
                }
                if (dbVersion < 8)
                {
                    const String sql = @"CREATE TABLE Pos_Area (local_id varchar(36) primary key, id int, code CHAR(20),  name VARCHAR(50), memo VARCHAR(255),create_by VARCHAR(20),create_at datetime,last_update_by VARCHAR(20),last_update_at datetime,isdeleted TINYINT(1))";
                    result = AddTable(sql, "增加桌台区域表");
                    // The CREATE above already defines isdeleted; this ALTER covers databases
                    // where the table existed without the column, and on a fresh table it fails as
                    // a duplicate, which AddTable treats as success.
                    const String sql1 = @"alter table Pos_Area add isdeleted TINYINT(1)";
                    result = AddTable(sql1, "桌台区域增加是否删除字段");
                    const String sql2 = @"CREATE TABLE Pos_Table(local_id varchar(36) primary key, id int,area_id int,code CHAR(20),name VARCHAR(50),num int,type int, status int,table_status int,memo VARCHAR(255),create_by VARCHAR(20),create_at datetime,last_update_by VARCHAR(20),last_update_at datetime,isdeleted TINYINT(1))";
                    result = AddTable(sql2, "增加桌台表");
                    const String sql3 = @"alter table Pos_Table add isdeleted TINYINT(1)";
                    result = AddTable(sql3, "桌台表增加是否删除字段");
                    // The CREATE includes columns that the ALTERs below add again. On a new table
                    // those ALTERs are duplicates and count as success; on an older table they add
                    // the missing columns.
                    const String sql4 = @"CREATE TABLE Pos_Sale_Order (id VARCHAR(36) NOT NULL PRIMARY KEY, sale_code CHAR(20) NOT NULL, sale_mode INT NOT NULL, table_id INT NOT NULL, pos_code CHAR(20) NOT NULL, total_amount DECIMAL(11,3) NOT NULL, discount_amount DECIMAL(11,3) NOT NULL, give_amount DECIMAL(11,3) NOT NULL, trunc_amount DECIMAL(11,3) NOT NULL, is_free_of_charge TINYINT(1) NOT NULL DEFAULT 0, change_amount DECIMAL(11,3) NOT NULL, service_fee DECIMAL(11,3) NOT NULL, received_amount DECIMAL(11,3) NOT NULL, order_attendant int NOT NULL, service_attendant int NOT NULL, table_open_at DATETIME NOT NULL, open_attendant int NOT NULL, cashier int NOT NULL, checkout_at DATETIME NOT NULL, promotion_id int NOT NULL, is_refund TINYINT(1) NOT NULL, last_sync_at DATETIME, order_status INT NOT NULL DEFAULT 0,  delivery_status INT DEFAULT 0, sale_order_code varchar(36), pos_sale_col VARCHAR(20), pay_at DATETIME, create_at DATETIME NOT NULL, des VARCHAR2(225), retreat_reason VARCHAR2(225),  is_cancel TINYINT(1) NOT NULL DEFAULT 0, eFutureRcode VARCHAR(50), eFutureVseqno INT,table_amount int,status int);  ";
                    result = AddTable(sql4, "增加落单记录表");
                    const String sql5 = @"alter table Pos_Sale_Order add table_amount int";
                    result = AddTable(sql5, "落单记录表增加就餐人数字段");
                    const String sql6 = @"alter table Pos_Sale_Order add status int";
                    result = AddTable(sql6, "落单记录表增加状态字段");
                    // The table name has two underscores, Pos_Sale__Order_Detail, and every later
                    // step that alters it uses that exact spelling. It is a separate table from
                    // Pos_Sale_Detail.
                    const String sql7 = @"CREATE TABLE Pos_Sale__Order_Detail (id integer NOT NULL PRIMARY KEY AUTOINCREMENT, sale_id VARCHAR(36) NOT NULL, package_id int, goods_id int, is_package TINYINT(1), promotion_id int NOT NULL, quantity DECIMAL(11,3) NOT NULL,  sale_price DECIMAL(11,3) NOT NULL,  sale_price_actual DECIMAL(11, 3) NOT NULL,  total_amount DECIMAL(11, 3) NOT NULL,  is_free_of_charge TINYINT(1) DEFAULT 0,  received_amount DECIMAL(11, 3), is_refund TINYINT(1), is_printed TINYINT(1) DEFAULT 0, is_produced TINYINT(1) DEFAULT 0, is_served TINYINT(1) DEFAULT 0,  last_sync_at DATETIME DEFAULT 0, parent_packag_id int, remark VARCHAR2(225), last_update_at DATETIME NOT NULL, changed_price DECIMAL(11, 3), cashier_discount DECIMAL(11, 3), create_at DATETIME, free_reason VARCHAR2(255), datail_name VARCHAR(50),status int,detail_old_id int,refund_amount int); ";
                    result = AddTable(sql7, "增加落单记录明细表");
                    const String sql8 = @"alter table Pos_Sale__Order_Detail add status int";
                    result = AddTable(sql8, "落单记录明细表增加就餐人数字段");
                    const String sql9 = @"alter table Pos_Sale__Order_Detail add detail_old_id int";
                    result = AddTable(sql9, "落单记录明细表增加状态字段");
                    const String sql10 = @"alter table Pos_Sale__Order_Detail add refund_amount int";
                    result = AddTable(sql10, "落单记录明细表增加状态字段");
                    // table_amount is added to Pos_Sale here as well as to Pos_Sale_Order above,
                    // so sale and order rows carry the same column.
                    const String sql11 = @"alter table Pos_Sale add table_amount int";
                    result = AddTable(sql11, "流水表增加就餐人数字段");
                }
                if (dbVersion < 9)
                {
                    // The version-9 statements mostly come in pairs, one for Pos_Sale_Detail and
                    // one for Pos_Sale__Order_Detail, which keeps the sale and order detail tables
                    // column-compatible.
                    const String sql = @"ALTER TABLE Pos_Sale_Detail ADD des VARCHAR2(225)";
                    result = AddTable(sql, "销售明细表增加描述字段");

                    const String sql1 = @"ALTER TABLE Pos_Sale__Order_Detail ADD des VARCHAR2(225) ";
                    result = AddTable(sql1, "落单记录明细表增加描述字段");

                    const String sql2 = @"ALTER TABLE Pos_Sale_Detail ADD freegoodsid int ";
                    result = AddTable(sql2, "销售明细表增加关联商品ID字段");

                    const String sql3 = @"ALTER TABLE Pos_Sale__Order_Detail ADD freegoodsid int ";
                    result = AddTable(sql3, "落单记录明细表增加关联商品ID字段");

                    const String sql4 = @"ALTER TABLE Pos_Sale_Detail ADD promotion_type int ";
                    result = AddTable(sql4, "销售明细表增加促销类型字段");

                    const String sql5 = @"ALTER TABLE Pos_Sale__Order_Detail ADD promotion_type int ";
                    result = AddTable(sql5, "落单记录明细表增加促销类型字段");


                    // SQLite accepts NOT NULL in ADD COLUMN only with a non-null default. Here the
                    // default is 100, so existing rows read 100 for DscRate.
                    const String sql6 = @"ALTER TABLE Pos_Sale_Detail ADD DscRate decimal(11,3) default 100 not null";
                    result = AddTable(sql6, "销售明细表增加促销类型字段");

                    const String sql7 = @"ALTER TABLE Pos_Sale__Order_Detail ADD DscRate decimal(11,3) default 100 not null";
                    result = AddTable(sql7, "落单记录明细表增加折扣率字段");

                    const String sql8 = @"alter table goods add is_pricetag tinyint(1)";
                    result = AddTable(sql8, "菜品增加是否标价签字段");
                }
                if (dbVersion < 10)
                {
                    // The Pos_Payment columns added here have no default, so existing payment
                    // methods read NULL for is_voucher, fix_value and fix_num.
                    const String sql = @"ALTER TABLE Pos_Payment ADD is_voucher int";
                    result = AddTable(sql, "支付方式表增加是否为代金劵字段");

                    const String sql1 = @"ALTER TABLE Pos_Payment ADD fix_value decimal(11,3)";
                    result = AddTable(sql1, "支付方式表增加固定面额字段");

                    const String sql2 = @"ALTER TABLE Pos_Payment ADD fix_num decimal(11,3)";
                    result = AddTable(sql2, "支付方式表增加单笔限次字段");

                    // SQLite table names are case-insensitive, so pos_sale here and Pos_Sale
                    // elsewhere name the same table.
                    const String sql3 = @"ALTER TABLE pos_sale ADD vip_id int";
                    result = AddTable(sql3, "支付方式表增加单笔限次字段");

                    const String sql4 = @"ALTER TABLE pos_sale_order ADD vip_id int";
                    result = AddTable(sql4, "支付方式表增加单笔限次字段");

                    const String sql5 = @"alter table pos_sale_payment add is_refund tinyint(1)";
                    result = AddTable(sql5, "支付方式记录表增加是否退菜标示");

                    const String sql6 = @"alter table pos_sale_payment add is_balance tinyint(1)";
                    result = AddTable(sql6, "支付方式记录表增加是否长款标示");

                    // The trailing semicolon is accepted. With NOT NULL DEFAULT 0, existing order
                    // rows read 0 for all three amount columns.
                    const String sql7 = @"ALTER TABLE Pos_Order_Info ADD discount_amount decimal(11,3) DEFAULT 0 NOT NULL ;";
                    result = AddTable(sql7, "订单信息表增加折扣金额字段");

                    const String sql8 = @"ALTER TABLE Pos_Order_Info ADD give_amount decimal(11,3) DEFAULT 0 NOT NULL ;";
                    result = AddTable(sql8, "订单信息表增加赠送金额字段");

                    const String sql9 = @"ALTER TABLE Pos_Order_Info ADD trunc_amount decimal(11,3) DEFAULT 0 NOT NULL ;";
                    result = AddTable(sql9, "订单信息表增加抹零字段");

                    const String sql10 = @"ALTER TABLE Pos_Order_Detail ADD cashier_discount decimal(11,3);";
                    result = AddTable(sql10, "订单信息表增加优惠额字段");
                }
                if (dbVersion < 11)
                {
                    // The id is AUTOINCREMENT and is_deleted defaults to 0. local_id is NOT NULL
                    // without a default, so every insert must supply it.
                    const String sql = @"CREATE TABLE Pos_Diet_Promotion_Special (id integer NOT NULL PRIMARY KEY AUTOINCREMENT,diet_promotion_id int,goods_id int,promotion_price DECIMAL(11,3) DEFAULT NULL,promotion_percent DECIMAL(11,3) DEFAULT NULL,create_by varchar(30) DEFAULT NULL ,create_at datetime DEFAULT NULL ,last_update_by varchar(30) DEFAULT NULL ,last_update_at datetime DEFAULT NULL ,is_deleted TINYINT(1) DEFAULT 0,local_id   VARCHAR(36) NOT NULL); ";
                    result = AddTable(sql, "增加单品促销表");

                    const String sql1 = @"CREATE TABLE Pos_Diet_Promotion_Total_Reduce (id integer NOT NULL PRIMARY KEY AUTOINCREMENT,create_by varchar(30) DEFAULT NULL,diet_promotion_id int DEFAULT NULL,satisfy DECIMAL(11,3) DEFAULT NULL,reduce_type int(11) DEFAULT NULL,reduction DECIMAL(11,3) DEFAULT NULL,discount DECIMAL(11,3) DEFAULT NULL,create_at datetime DEFAULT NULL,last_update_by varchar(30) DEFAULT NULL,last_update_at datetime DEFAULT NULL,is_deleted TINYINT(1) DEFAULT 0,local_id   VARCHAR(36) NOT NULL); ";
                    result = AddTable(sql1, "增加整单优惠表");

                    const String sql2 = @"ALTER TABLE Pos_Member_Grade ADD is_online_default tinyint(1) ;";
                    result = AddTable(sql2, "会员等级表增加是否在线字段");

                    const String sql3 = @"ALTER TABLE Pos_Member_Grade ADD points_factor decimal(11,2) ;";
                    result = AddTable(sql3, "会员等级表增加points_factor字段");

                    const String sql4 = @"ALTER TABLE Pos_Member_Grade ADD score_usage int ;";
                    result = AddTable(sql4, "会员等级表增加积分字段");

                    const String sql5 = @"alter table pos_sale_payment add out_trade_no VARCHAR(36);";
                    result = AddTable(sql5, "支付信息表增加移动支付单号记录");

                    const String sql6 = @"alter table pos_sale_payment add old_banlance decimal(11,3);";
                    result = AddTable(sql6, "支付信息表增加原金额记录");
                }
                if (dbVersion < 12)
                {
                    const String sql = @"alter table Pos_Employee add discount_amount decimal(11,3);";
                    result = AddTable(sql, "员工表增加优惠上限字段");
                    const String sql1 = @"alter table Pos_Employee add discount_rate decimal(11,3);";
                    result = AddTable(sql1, "员工表增加折扣上线字段");
                    // Both columns are set on every row so older employee rows, which now have
                    // these columns empty, get explicit values until employee data is downloaded
                    // again.
                    const String sql2 = @"update pos_employee set  discount_amount =99999;";
                    result = AddTable(sql2, "解决更新后未重新下载员工数据，处理优惠数据");
                    const String sql3 = @"update pos_employee set  discount_rate =0;";
                    result = AddTable(sql3, "解决更新后未重新下载员工数据，处理优惠数据");
                }
                if (dbVersion < 13)
                {
                    // Keyed on a text local_id. Later steps add pay_waycode, gift_amount and
                    // store_type to this table.
                    const String sql = @"CREATE TABLE Vip_Trade_History (local_id  VARCHAR(36) NOT NULL PRIMARY KEY ,id      int,vip_code      VARCHAR(36),vip_name  VARCHAR(20),cardno    VARCHAR(20) , trade_no  VARCHAR(20),trade_type int,pay_amount DECIMAL(11,3),trade_date  DATETIME,make_id int,create_by VARCHAR(20),create_at DATETIME,last_update_by  VARCHAR(20),last_update_at DATETIME);";
                    result = AddTable(sql, "增加会员储值表");
                    const String sql1 = @"alter table pos_order_info add table_code VARCHAR(50);";
                    result = AddTable(sql1, "订单表增加桌台码");
                    const String sql2 = @"alter table goods_spec add is_deleted tinyint(1);";
                    result = AddTable(sql2, "口味增加是否删除");
                    // Sets is_deleted to 0 on every row, because the ALTER above leaves it NULL.
                    // The version-15 step repeats the ALTER with DEFAULT 0, which then fails as a
                    // duplicate, so on these databases it is this UPDATE that fills older rows.
                    const String sql3 = @"update goods_spec set is_deleted=0;";
                    result = AddTable(sql3, "将历史数据修改为false");
                }
                if (dbVersion < 14)
                {
                    // Starts with a set of DECIMAL amount columns defaulting to 0. Later steps
                    // append text and count columns to this shift table.
                    const String sql = @"CREATE TABLE Pos_CashierWork (id integer NOT NULL PRIMARY KEY AUTOINCREMENT,login_at datetime,logout_at datetime,emp_code varchar(36) not null,money_csh DECIMAL(11,3) DEFAULT 0,money_wx DECIMAL(11,3) DEFAULT 0,money_zfb DECIMAL(11,3) DEFAULT 0,money_hyqb DECIMAL(11,3) DEFAULT 0,money_djq DECIMAL(11,3) DEFAULT 0,money_ck DECIMAL(11,3) DEFAULT 0,chuzhi_total DECIMAL(11,3) DEFAULT 0,reservation_fund DECIMAL(11,3) DEFAULT 0,create_at datetime DEFAULT NULL,local_id   VARCHAR(36) NOT NULL); ";
                    result = AddTable(sql, "增加收银员班次表");
                }
                if (dbVersion < 15)
                {
                    // Repeats the version-11 Member_Grade and Employee columns; on databases that
                    // already have them these fail as duplicates and count as success.
                    const String sql = @"ALTER TABLE Pos_Member_Grade ADD is_online_default tinyint(1) ;";
                    result = AddTable(sql, "会员等级表增加是否在线字段");

                    const String sql1 = @"ALTER TABLE Pos_Member_Grade ADD points_factor decimal(11,2) ;";
                    result = AddTable(sql1, "会员等级表增加points_factor字段");

                    const String sql2 = @"ALTER TABLE Pos_Member_Grade ADD score_usage int ;";
                    result = AddTable(sql2, "会员等级表增加积分字段");

                    const String sql3 = @"ALTER TABLE Pos_Payment ADD is_score tinyint(1) default 0;";
                    result = AddTable(sql3, "支付方式表增加是否积分字段");

                    const String sql4 = @"ALTER TABLE Pos_Employee ADD discount_amount decimal(11,3);";
                    result = AddTable(sql4, "员工表增加折扣上线字段");
                    const String sql5 = @"ALTER TABLE Pos_Employee ADD discount_rate decimal(11,3);";
                    result = AddTable(sql5, "员工表增加优惠上线字段");
                    const String sql6 = @"ALTER TABLE Pos_Employee ADD role_id int;";
                    result = AddTable(sql6, "员工表增加角色id字段");
                    const String sql7 = @"ALTER TABLE Pos_Employee ADD role_name varchar(30);";
                    result = AddTable(sql7, "员工表增加角色名称字段");

                    const String sql9 = @"ALTER TABLE Package ADD vip_price decimal(11,3);";
                    result = AddTable(sql9, "套餐表增加会员价字段");
                    const String sql10 = @"ALTER TABLE Package_Group ADD total int;";
                    result = AddTable(sql10, "套餐组增加可选总数字段字段");
                    const String sql11 = @"ALTER TABLE Goods_Spec ADD is_deleted tinyint(1) DEFAULT 0;";
                    result = AddTable(sql11, "商品口味表增加是否删除字段");

                    const String sql12 = @"ALTER TABLE Package ADD parent_local_id VARCHAR(36);";
                    result = AddTable(sql12, "套餐表增加父级字段");
                    const String sql13 = @"ALTER TABLE Package_Group ADD parent_local_id VARCHAR(36);";
                    result = AddTable(sql13, "套餐组表增加父级字段");
                    const String sql14 = @"ALTER TABLE Package_Group_Goods ADD parent_local_id VARCHAR(36);";
                    result = AddTable(sql14, "套餐组商品表增加父级字段");

                    const String sql15 = @"ALTER TABLE RDetail ADD is_price_tag CHAR(1);";
                    result = AddTable(sql15, "挂单明细表增加是否标价签字段");
                    const String sql16 = @"ALTER TABLE Pos_Order_Info ADD vip_id integer;";
                    result = AddTable(sql16, "订单表增加vipid字段");

                    const String sql17 = @"ALTER TABLE Pos_Sale ADD table_code VARCHAR(20);";
                    result = AddTable(sql17, "销售表增加桌台号字段");
                    const String sql18 = @"ALTER TABLE Pos_Sale_Order ADD pos_Order_id VARCHAR(36);";
                    result = AddTable(sql18, "落单记录明细表增加订单id字段");
                    const String sql19 = @"ALTER TABLE Pos_Sale ADD pos_Order_id VARCHAR(36);";
                    result = AddTable(sql19, "销售表增加订单id字段");

                    // These Package flags are CHAR(1) with no default, so existing packages read
                    // NULL for each of them.
                    const String sql20 = @"ALTER TABLE Package ADD isDsc CHAR(1);";
                    result = AddTable(sql20, "套餐表新增是否折扣字段");
                    const String sql21 = @"ALTER TABLE Package ADD isHere CHAR(1);";
                    result = AddTable(sql21, "套餐表新增是否堂食字段");
                    const String sql22 = @"ALTER TABLE Package ADD isOrder CHAR(1);";
                    result = AddTable(sql22, "套餐表新增是否预定字段");
                    const String sql23 = @"ALTER TABLE Package ADD isScore CHAR(1);";
                    result = AddTable(sql23, "套餐表新增是否积分字段");
                    const String sql24 = @"ALTER TABLE Package ADD isTake CHAR(1);";
                    result = AddTable(sql24, "套餐表新增是否自提字段");
                    const String sql25 = @"ALTER TABLE Package ADD isTakeout CHAR(1);";
                    result = AddTable(sql25, "套餐表新增是否外卖字段");

                    const String sql26 = @"ALTER TABLE Package ADD vipPrice2 decimal(11,3);";
                    result = AddTable(sql26, "套餐表新增会员价2字段");

                    const String sql27 = @"ALTER TABLE Pos_Order_Detail ADD tasteName VARCHAR(255);";
                    result = AddTable(sql27, "订单明细表中新增口味字段商品字段");

                }
                if (dbVersion < 16)
                {
                    // Unlike most ALTERs in this method it has DEFAULT 0, so existing order detail
                    // rows read 0 rather than NULL.
                    const String sql = @"ALTER TABLE Pos_Order_Detail ADD status int DEFAULT 0;";
                    result = AddTable(sql, "订单明细表中新增是否加菜字段");

                    const String sql1 = @"ALTER TABLE Pos_Sale__Order_Detail ADD primeSaleprice decimal(11,3) default 0 not null;";
                    result = AddTable(sql1, "Pos_Sale__Order_Detail表中新增原价字段");

                    const String sql2 = @"ALTER TABLE Pos_Sale_Detail ADD primeSaleprice decimal(11,3) default 0 not null;";
                    result = AddTable(sql2, "Pos_Sale_Detail表中新增原价字段");
                }
                if (dbVersion < 17)
                {
                    const String sql = @"ALTER TABLE Pos_Sale__Order_Detail ADD DetailLocalCode varchar(36)";
                    result = AddTable(sql, "Pos_Sale__Order_Detail表中新增明细标示字段");
                    const String sql1 = @"ALTER TABLE Pos_Sale_Detail ADD DetailLocalCode varchar(36)";
                    result = AddTable(sql1, "Pos_Sale_Detail表中新增明细标示字段");

                    // A bare decimal type gets numeric affinity in SQLite. Existing rows read 0
                    // for VipDscPrice.
                    const String sql2 = @"ALTER TABLE Pos_Sale__Order_Detail ADD VipDscPrice decimal default 0;";
                    result = AddTable(sql2, "Pos_Sale__Order_Detail表中新增会员优惠字段");
                    const String sql3 = @"ALTER TABLE Pos_Sale_Detail ADD VipDscPrice decimal default 0;";
                    result = AddTable(sql3, "Pos_Sale_Detail表中新增会员优惠字段");
                }
                if (dbVersion < 18)
                {
                    const String sql = @"ALTER TABLE Pos_Sale ADD isScore CHAR(1);";
                    result = AddTable(sql, "Pos_Sale表中新增是否积分字段");

                    const String sql1 = @"ALTER TABLE Pos_Sale_Order ADD isScore CHAR(1);";
                    result = AddTable(sql1, "Pos_Sale_Order表中新增是否积分字段");
                }
                if (dbVersion < 19)
                {
                    // local_id is added without a default or a uniqueness rule, so existing detail
                    // and payment rows have a NULL local_id.
                    const String sql = @"ALTER TABLE Pos_Sale_Detail ADD local_id varchar(36);";
                    result = AddTable(sql, "Pos_Sale_Detail表中新增标示字段");

                    const String sql1 = @"ALTER TABLE Pos_Sale__Order_Detail ADD local_id varchar(36);";
                    result = AddTable(sql1, "Pos_Sale__Order_Detail表中新增标示字段");

                    const String sql2 = @"ALTER TABLE Pos_Sale_Payment ADD local_id varchar(36);";
                    result = AddTable(sql2, "Pos_Sale_Payment表中新增标示字段");

                }
                if (dbVersion < 20)
                {
                    // Declared int here, while Pos_Payment.is_score from version 15 is tinyint(1).
                    // Both type names contain INT, so SQLite gives both integer affinity.
                    const String sql = @"alter table pos_sale_payment add is_score int;";
                    result = AddTable(sql, "Pos_Sale_Detail表中新增标示字段");
                }
                if (dbVersion < 21)
                {
                    const String sql = @"ALTER TABLE Pos_Sale_Detail ADD isRenew CHAR(1)";
                    result = AddTable(sql, "Pos_Sale_Detail表中新增是否续单字段");

                    const String sql1 = @"ALTER TABLE Pos_Sale__Order_Detail ADD isRenew CHAR(1)";
                    result = AddTable(sql1, "Pos_Sale__Order_Detail表中新增是否续单字段");
                }
                if (dbVersion < 22)
                {
                    const String sql = @"alter table goods_spec add price  decimal(11,3);";
                    result = AddTable(sql, "口味表中增加加价字段");

                    const String sql1 = @"alter table pos_cashierwork add cashier_commit text;";
                    result = AddTable(sql1, "员工交班表增加员工上缴款项记录");

                    const String sql2 = @"alter table pos_cashierwork add transfer_print text;";
                    result = AddTable(sql2, "员工交班表增加交班报表打印记录");

                    const String sql3 = @"alter table Pos_Sale__Order_Detail add is_supply TINYINT(1);";
                    result = AddTable(sql3, "流水订单表增加是否补录标记");

                    const String sql4 = @"alter table Pos_Sale_Detail add is_supply TINYINT(1);";
                    result = AddTable(sql4, "流水表增加是否补录标记");

                    const String sql5 = @"alter table Pos_Order_Info add pay_way int;";
                    result = AddTable(sql5, "订单表增加支付方式字段");

                    const String sql6 = @"alter table RDetail add mljTotal decimal(11,3) default 0;";
                    result = AddTable(sql6, "挂单明细表增加买立减字段");

                }
                if (dbVersion < 23)
                {
                    const String sql = @"CREATE TABLE LogoutCardHistory (local_id  VARCHAR(36) NOT NULL PRIMARY KEY ,id      int,vip_code    VARCHAR(36) , vip_name  VARCHAR(20) ,cardno    VARCHAR(20) ,   phone varchar(13) ,make_id int,create_by VARCHAR(20),create_at DATETIME,last_update_by  VARCHAR(20),last_update_at DATETIME); ";
                    result = AddTable(sql, "增加注销卡记录表");

                    const String sql1 = @"ALTER TABLE Pos_Sale ADD vip_Phone VARCHAR(36)";
                    result = AddTable(sql1, "增加是否打折字段");

                    const String sql2 = @"ALTER TABLE Pos_Sale_Order ADD vip_Phone VARCHAR(36)";
                    result = AddTable(sql2, "增加是否管理库存字段");

                }
                if (dbVersion < 24)
                {
                    const String sql = @"ALTER TABLE  Pos_Sale  ADD   flavor_price DECIMAL(11,3) ";
                    result = AddTable(sql, "Pos_Sale表增加口味价格");

                    const String sql1 = @"ALTER TABLE  Pos_Sale_Detail  ADD   flavor_price DECIMAL(11,3) ";

                    result = AddTable(sql1, "Pos_Sale_Detail表增加口味价格");

                }
                if (dbVersion < 25)
                {
                    // "if exists" makes this step succeed whether or not Card_Info is present.
                    const String sql = @"drop table if exists Card_Info;";
                    result = AddTable(sql, "因为1.15.0多加了1.16.0的Card_Info，如果有的话需要删除Card_Info");

                    // NOT NULL DEFAULT 0 lets the column be added to a table that already has
                    // rows, and every existing row reads type 0.
                    const String sql1 = @"ALTER TABLE  LogoutCardHistory  ADD  type int NOT NULL DEFAULT 0;";
                    result = AddTable(sql1, "注销卡记录表增加type字段，0为注销，1为补卡");

                    const String sql2 = @"ALTER TABLE  LogoutCardHistory  ADD  amount  DECIMAL(11,3);";
                    result = AddTable(sql2, "注销卡记录表增加amount字段,补卡注销涉及到的金额");

                    const String sql3 = @"ALTER TABLE  Pos_Sale_Payment  ADD  Other_Code VARCHAR(225)";
                    result = AddTable(sql3, "Pos_Sale_Payment表增加Other_Code字段,团购码");

                    const String sql4 = @"ALTER TABLE  RDetail  ADD   flavor_price DECIMAL(11,3)";
                    result = AddTable(sql4, "RDetail表增加flavor_price字段,挂单时的口味");

                    const String sql5 = @"ALTER TABLE  RDetail  ADD   IsChange  Char(1) ";
                    result = AddTable(sql5, "RDetail表增加IsChange字段,是否变化");

                    // SQLite's ALTER TABLE cannot change a column definition, so the table is
                    // rebuilt: rename, create with the new layout, copy rows, then drop the old
                    // table. The four statements must stay in this order. If the create or copy
                    // fails, the drop is skipped.
                    const String sql6 = @"ALTER TABLE Pos_Sale__Order_Detail RENAME TO Pos_Sale__Order_DetailOld";
                    result = AddTable(sql6, "将原来的表进行重命名");

                    // The new layout changes refund_amount to DECIMAL(11, 3) and carries every
                    // column added by earlier steps, so the copy below can list the same columns
                    // on both sides.
                    const String sql7 = @"CREATE TABLE Pos_Sale__Order_Detail (id integer NOT NULL PRIMARY KEY AUTOINCREMENT,sale_id VARCHAR(36) NOT NULL,package_id int, goods_id int,is_package TINYINT(1),promotion_id int NOT NULL,quantity DECIMAL(11,3) NOT NULL,sale_price DECIMAL(11,3) NOT NULL,sale_price_actual DECIMAL(11, 3) NOT NULL,total_amount DECIMAL(11, 3) NOT NULL,is_free_of_charge TINYINT(1) DEFAULT 0,received_amount DECIMAL(11, 3),is_refund TINYINT(1),is_printed TINYINT(1) DEFAULT 0,is_produced TINYINT(1) DEFAULT 0,is_served TINYINT(1) DEFAULT 0,last_sync_at DATETIME DEFAULT 0,parent_packag_id int,remark VARCHAR2(225),last_update_at DATETIME NOT NULL,changed_price DECIMAL(11, 3),cashier_discount DECIMAL(11, 3),create_at DATETIME,free_reason VARCHAR2(255),datail_name VARCHAR(50),status int,detail_old_id int,refund_amount DECIMAL(11, 3),des VARCHAR2(225),freegoodsid int,promotion_type int,DscRate decimal(11,3) default 100 not null, primeSaleprice decimal(11,3) default 0 not null,DetailLocalCode varchar(36),VipDscPrice decimal default 0, local_id varchar(36), isRenew CHAR(1), is_supply TINYINT(1));";
                    result = AddTable(sql7, "重新创建表格");

                    // The column lists must match one-for-one. Copying id keeps existing row ids
                    // in the AUTOINCREMENT column.
                    const String sql8 = @"INSERT INTO Pos_Sale__Order_Detail (id,sale_id,package_id,goods_id,is_package,promotion_id,quantity,sale_price,sale_price_actual,total_amount,is_free_of_charge,received_amount,is_refund,is_printed,is_produced,is_served,last_sync_at,parent_packag_id,remark,last_update_at,changed_price,cashier_discount,create_at,free_reason,datail_name,status,detail_old_id,refund_amount,des,freegoodsid,promotion_type,DscRate,primeSaleprice,DetailLocalCode,VipDscPrice,local_id,isRenew,is_supply) SELECT id,sale_id,package_id,goods_id,is_package,promotion_id,quantity,sale_price,sale_price_actual,total_amount,is_free_of_charge,received_amount,is_refund,is_printed,is_produced,is_served,last_sync_at,parent_packag_id,remark,last_update_at,changed_price,cashier_discount,create_at,free_reason,datail_name,status,detail_old_id,refund_amount,des,freegoodsid,promotion_type,DscRate,primeSaleprice,DetailLocalCode,VipDscPrice,local_id,isRenew,is_supply FROM Pos_Sale__Order_DetailOld";
                    // The copy reads from the renamed table. If the rename failed, no
                    // Pos_Sale__Order_DetailOld exists, this INSERT fails with a no-such-table
                    // error, AddTable reports false, and the DROP below is skipped.
                    result = AddTable(sql8, "将旧表的内容插入到新表中");

                    const String sql9 = @"DROP TABLE Pos_Sale__Order_DetailOld";
                    // At this point result holds only the copy's outcome, because each earlier
                    // call in this block overwrote it.
                    if (result)
                    {
                        result = AddTable(sql9, "删除旧表");
                    }

                    const String sql10 = @"ALTER TABLE  Branch  ADD  meituan_token text";
                    result = AddTable(sql10, "增加美团token字段");

                    const String sql11 = @"ALTER TABLE  Branch  ADD  meituan_business VARCHAR(50)";
                    result = AddTable(sql11, "增加美团状态字段");

                    const String sql12 = @"ALTER TABLE  Pos_Order_Info  ADD  meituan_day_seq VARCHAR(50)";
                    result = AddTable(sql12, "增加美团序列号字段");

                    const String sql13 = @"ALTER TABLE  Pos_Order_Info  ADD  eleme_order_status VARCHAR(50)";
                    result = AddTable(sql13, "增加饿了么部分字段");

                    // IsPackageRetail defaults to 0 on existing RDetail rows. RetailLocalId and
                    // ParentRetailLocalId stay NULL on those rows.
                    const String sql14 = @"ALTER TABLE  RDetail  ADD   IsPackageRetail  TINYINT(1) DEFAULT 0";
                    result = AddTable(sql14, "RDetail增加套餐详细字段");

                    const String sql15 = @"ALTER TABLE  RDetail  ADD   RetailLocalId VARCHAR(50)";
                    result = AddTable(sql15, "RDetail增加套餐主体localid字段");

                    const String sql16 = @"ALTER TABLE  RDetail  ADD   ParentRetailLocalId VARCHAR(50)";
                    result = AddTable(sql16, "RDetail增加套餐详细localid字段");

                }
                if (dbVersion < 26)
                {
                    // NOT NULL DEFAULT 0 again, so the column can be added to a populated table
                    // and old rows read price 0.
                    const String sql = @"ALTER TABLE  Pos_Sale_Goods_Spec  ADD   price  DECIMAL(11,3)  NOT NULL  DEFAULT 0";
                    result = AddTable(sql, "Pos_Sale_Goods_Spec表增加口味价格");
                }
                if (dbVersion < 27)
                {
                    // key_code is the primary key, so running these inserts again fails and is
                    // logged as a failure. The outcome only counts through result when the insert
                    // is the last statement in the run.
                    const String sql = @"CREATE TABLE Shortcut_Key ( key_name VARCHAR(30), key_code VARCHAR(30) NOT NULL, key_value VARCHAR(20), PRIMARY KEY (key_code))";
                    result = AddTable(sql, "增加快捷键表格");

                    const String sql1 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('微信支付',1,'W' )";
                    // key_code is declared VARCHAR(30) but 1 is written unquoted. Because of the
                    // column's text affinity, SQLite stores it as the text '1'.
                    result = AddTable(sql1, "增加快捷键固定数据");

                    const String sql2 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('单品折扣',2,'C' )";
                    result = AddTable(sql2, "增加快捷键固定数据");

                    const String sql3 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('录入修改数量',3,'X' )";
                    result = AddTable(sql3, "增加快捷键固定数据");

                    const String sql4 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('点餐数量减',4,'-' )";
                    result = AddTable(sql4, "增加快捷键固定数据");

                    const String sql5 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('点餐数量加',5,'+' )";
                    result = AddTable(sql5, "增加快捷键固定数据");

                    const String sql6 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('弹框取消',6,'Esc' )";
                    result = AddTable(sql6, "增加快捷键固定数据");

                    const String sql7 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('弹框确认',7,'Enter' )";
                    result = AddTable(sql7, "增加快捷键固定数据");

                    const String sql8 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('清空',8,'Q' )";
                    result = AddTable(sql8, "增加快捷键固定数据");

                    const String sql9 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('切换到报表界面',9,'B' )";
                    result = AddTable(sql9, "增加快捷键固定数据");

                    const String sql10 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('切换到订单界面',10,'D' )";
                    result = AddTable(sql10, "增加快捷键固定数据");

                    const String sql11 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('交班',11,'F3' )";
                    result = AddTable(sql11, "增加快捷键固定数据");

                    const String sql12 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('锁屏',12,'F2' )";
                    result = AddTable(sql12, "增加快捷键固定数据");

                    const String sql13 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('切换到收银界面',13,'F1' )";
                    result = AddTable(sql13, "增加快捷键固定数据");

                    const String sql14 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('整单备注',14,'Z' )";
                    result = AddTable(sql14, "增加快捷键固定数据");

                    const String sql15 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('数据更新',15,'S' )";
                    result = AddTable(sql15, "增加快捷键固定数据");

                    const String sql16 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('开钱箱',16,'K' )";
                    result = AddTable(sql16, "增加快捷键固定数据");

                    const String sql17 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('退货',17,'T' )";
                    result = AddTable(sql17, "增加快捷键固定数据");

                    const String sql18 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('结账',18,'J' )";
                    result = AddTable(sql18, "增加快捷键固定数据");

                    const String sql19 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('码录入',19,'M' )";
                    result = AddTable(sql19, "增加快捷键固定数据");

                    // Twenty rows with key_code 1 to 20. Each insert is its own call, so one
                    // failing row does not keep the others out.
                    const String sql20 = @"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('挂单',20,'G' )";
                    result = AddTable(sql20, "增加快捷键固定数据");
                    // INSERT OR REPLACE copies the value of the PosID option into a PosCode row,
                    // taking the value from the existing PosOpt table; if no PosID row exists,
                    // nothing is inserted.
                    const string sql21 = @"INSERT OR REPLACE INTO PosOpt (Ftype,OptName,OptValue) select '1','PosCode',OptValue from PosOpt where OptName='PosID'";
                    result = AddTable(sql21, "PosOpt表增加一条OptName为‘PosCode’的记录，记录前台的Pos号");
                }
                if (dbVersion < 28)
                {
                    // Plain insert with no existence check; whether repeating it adds a second row
                    // depends on the PosOpt table's constraints.
                    const String sql = @"INSERT INTO PosOpt (Ftype,OptName,OptValue) VALUES ( '0', 'isOpenOutCatering','true')";
                    result = AddTable(sql, "外卖小程序启停控制");
                }
                if (dbVersion < 29)
                {
                    // These four shift columns are varchar(255) with a default of 0, so old rows
                    // read '0' as text.
                    const String sql = @"ALTER TABLE  Pos_CashierWork  ADD   meituanamount varchar(255)  DEFAULT 0";
                    result = AddTable(sql, "交班表增加美团金额");
                    const String sql1 = @"ALTER TABLE  Pos_CashierWork  ADD  meituannum varchar(255)  DEFAULT 0";
                    result = AddTable(sql1, "交班表增加美团笔数");
                    const String sql2 = @"ALTER TABLE  Pos_CashierWork  ADD   elemeamount varchar(255)  DEFAULT 0";
                    result = AddTable(sql2, "交班表增加饿了么金额");
                    const String sql3 = @"ALTER TABLE  Pos_CashierWork  ADD  elemenum varchar(255)  DEFAULT 0";
                    result = AddTable(sql3, "交班表增加饿了么笔数");
                    const String sql4 = @"ALTER TABLE  Pos_Sale_Goods_Spec  ADD   saledetaillocalid varchar(255)";
                    result = AddTable(sql4, "Pos_Sale_Goods_Spec表增加saledetail表关联localID");
                    const String sql5 = @"ALTER TABLE  Pos_Sale_Payment  ADD    isRenew CHAR(1)";
                    result = AddTable(sql5, "Pos_Sale_Payment表增加isRenew是否已经上传的数据信息（防止会员储值消费再次上传）");
                }

                if (dbVersion < 30)
                {
                    // None of the RDetail columns in this step has a default, so held rows written
                    // before it read NULL for each. The version-35 step later sets dietPromotionId
                    // to 0 where it is NULL.
                    const String sql = @"ALTER TABLE  RDetail  ADD  PosPromotionId  int ";
                    result = AddTable(sql, "挂账表增加营销ID");

                    const String sql1 = @"ALTER TABLE  RDetail  ADD  PromotionType  int";
                    result = AddTable(sql1, "挂账表增加营销类型");

                    const String sql2 = @"ALTER TABLE  RDetail  ADD  dietPromotionId  int ";
                    result = AddTable(sql2, "挂账表增加优惠详细表ID");

                    const String sql3 = @"ALTER TABLE  RDetail  ADD  freeGoodsId  int ";
                    result = AddTable(sql3, "挂账表增加优惠详细表ID");

                    const String sql4 = @"ALTER TABLE  RDetail  ADD  VipDscPrice  DECIMAL(11,3)";
                    result = AddTable(sql4, "挂账表增加会员折扣");

                    const String sql5 = @"ALTER TABLE  RDetail  ADD  PrimeSalePrice  DECIMAL(11,3)";
                    result = AddTable(sql5, "挂账表增加原价");
                }

                #region 套菜规格


                if (dbVersion < 31)
                {
                    // parent_id is NOT NULL DEFAULT 0, so every existing goods row reads 0.
                    const String sql = @"ALTER TABLE  Goods  ADD  parent_id  int NOT NULL DEFAULT 0";
                    result = AddTable(sql, "菜品表增加规格关联标志");


                    const String sql1 = @"ALTER TABLE  Goods  ADD  standard_name  varchar(255) ";
                    result = AddTable(sql1, "菜品表增加规格名字");

                    const String sql2 = @"ALTER TABLE  Branch  ADD  isManageGoods TINYINT(1) NOT NULL DEFAULT 0 ";
                    result = AddTable(sql2, "branch表是否自营字段");

                    const String sql3 = @"ALTER TABLE  Pos_Sale__Order_Detail  ADD  add_price  DECIMAL(11,3) NOT NULL  DEFAULT 0";
                    result = AddTable(sql3, "Pos_Sale__Order_Detail表添加后台套餐明细加价");
                    const String sql4 = @"ALTER TABLE  Pos_Sale__Order_Detail  ADD  is_change_price   TINYINT(1) DEFAULT 0";
                    result = AddTable(sql4, "Pos_Sale__Order_Detail表添加是否改价标志");
                }
                #endregion

                #region 会员储值方式
                if (dbVersion < 32)
                {
                    // The default CSH is written without quotes.
                    const String sql = @"ALTER TABLE  Vip_Trade_History  ADD  pay_waycode  varchar(20) DEFAULT CSH";
                    result = AddTable(sql, "会员交易记录表增加储值方式编码字段");
                }

                #endregion

                #region 优化了商品排序码  套餐排序码
                if (dbVersion < 33)
                {
                    // These three order_id columns are the source that the final block copies into
                    // new_order_id, so that block relies on this step having run first.
                    const String sql1 = @"ALTER TABLE  Category  ADD  order_id  int NOT NULL DEFAULT 0";
                    result = AddTable(sql1, "分类表增加排序码字段");

                    const String sql2 = @"ALTER TABLE  Goods  ADD  order_id  int NOT NULL DEFAULT 0";
                    result = AddTable(sql2, "品项表增加排序码字段");

                    const String sql3 = @"ALTER TABLE  Package  ADD  order_id  int NOT NULL DEFAULT 0";
                    result = AddTable(sql3, "套餐表增加排序码字段");
                }
                #endregion

                #region 对账 交易终端分类
                if (dbVersion < 34)
                {
                    const String sql = @"ALTER TABLE  Pos_Sale_Detail  ADD  package_real_price   DECIMAL(11,3) NOT NULL DEFAULT 0";
                    result = AddTable(sql, "销售明细表增加标志套餐明细真实比例价格（包含口味加价，不包含打折等折扣信息）");


                    const String sql1 = @"ALTER TABLE  Pos_Sale_Detail  ADD  spec_Info    varchar(255)";
                    result = AddTable(sql1, "销售明细表增加口味名称集合方便重打厨打");

                    const String sql2 = @"ALTER TABLE  RDetail  ADD  DesK_No  int";
                    result = AddTable(sql2, "挂单表增加桌台号");

                    const String sql3 = @"ALTER TABLE  Pos_Order_Detail  ADD  retail_Local_Id    varchar(255)";
                    result = AddTable(sql3, "订单详细表增加套餐与明细关联字段");

                    const String sql4 = @"ALTER TABLE  Pos_Sale  ADD  remark    varchar(255)";
                    result = AddTable(sql4, "销售表增加整单备注字段为了重打厨打单");

                    const String sql5 = @"ALTER TABLE  Pos_Sale_Order  ADD  remark    varchar(255)";
                    result = AddTable(sql5, "销售订单表增加整单备注字段为了后结重打厨打单");

                    const String sql6 = @"ALTER TABLE  Pos_Sale_Detail  ADD  discount_amount   DECIMAL(11, 3)";
                    result = AddTable(sql6, "销售详细表增加折扣字段，均摊后的折扣（为后台上传数据）");
                }

                #endregion

                #region 修改升级前挂单升级后取单报错问题，因为1.21.0增加的数据没有容错
                if (dbVersion < 35)
                {
                    // Only rows where dietPromotionId is NULL change; rows holding a number keep
                    // it. The UPDATE runs on every start while the stored version is below 35.
                    const String sql = @"update RDetail set dietPromotionId=0 where dietPromotionId is null ";
                    result = AddTable(sql, "修改升级前挂单升级后取单报错问题，因为1.21.0增加的数据没有容错");
                }
                #endregion
                #region 1.24.0
                if (dbVersion < 36)
                {
                    {
                        const String
                            sql = @"alter table Pos_CashierWork add refundAmount  DECIMAL(11,3) DEFAULT 0";
                        result = AddTable(sql, "交班对账表增加会员退卡金额");
                        const String
                            sql1 = @"alter table Pos_CashierWork add realityRefundAmount DECIMAL(11,3) DEFAULT 0";
                        result = AddTable(sql1, "交班对账表增加会员退卡真实金额");
                        const String
                            sql2 = @" alter table Pos_PrintPlan add IsPrintOtherOrder  int NOT NULL Default 0";
                        // SQLite ignores the leading space. IsPrintOtherOrder is NOT NULL DEFAULT
                        // 0 and becomes Pos_PrintPlan's eleventh column.
                        result = AddTable(sql2, "打印方案表增加是否打印第三方外卖，标志小程序是否可以使用此方案打印");
                        const String
                            sql3 = @" ALTER TABLE  Pos_Sale  ADD  xudanNum  int  DEFAULT 0";
                        result = AddTable(sql3, "sale表增加控制续单操作的字段，续单只能续单一次");
                    }
                }
                #endregion
                #region 小程序增加整单备注，并添加单品打标价签属性
                if (dbVersion < 37)
                {
                    {
                        const String
                            sql = @"ALTER TABLE  Pos_Order_Detail  ADD  is_pricetag tinyint(1)";
                        result = AddTable(sql, "订单表增加是否打印标价签属性");

                        const String
                            sql1 = @"ALTER TABLE  Pos_Order_Detail  ADD    remark VARCHAR";
                        // VARCHAR with no length. SQLite ignores declared lengths anyway and gives
                        // the column text affinity.
                        result = AddTable(sql1, "订单明细表增加备注");

                        const String
                            sql2 = @"alter table Pos_CashierWork add meituanincome VARCHAR(255) DEFAULT 0";
                        result = AddTable(sql2, "美团添加实收金额");

                        const String
                            sql3 = @"alter table Pos_CashierWork add  elemeincome VARCHAR(255) DEFAULT 0";
                        result = AddTable(sql3, "饿了么添加实收金额");

                        // Built by concatenation rather than as a const string; the resulting
                        // statement is a single CREATE TABLE.
                        var sql4 = "";
                        // Fragments are appended without added spaces or commas, so each column
                        // fragment carries its own trailing comma. The result is one CREATE TABLE
                        // Operator statement keyed on id.
                        sql4 += "create table Operator";
                        sql4 += "(";
                        sql4 += "id bigint(20) NOT NULL,";
                        sql4 += "user_id bigint(20) NOT NULL,";
                        sql4 += "code char(8) NOT NULL,";
                        sql4 += "name varchar(50) NOT NULL,";
                        sql4 += "linkman varchar(20) NOT NULL,";
                        sql4 += "mobile varchar(20) DEFAULT NULL,";
                        sql4 += "is_default_platform_operator tinyint(1) DEFAULT NULL,";
                        sql4 += "operator_type tinyint(3) NOT NULL,";
                        sql4 += "status tinyint(3) NOT NULL,";
                        sql4 += "is_oem tinyint(1) NOT NULL,";
                        sql4 += "oem_name varchar(20) DEFAULT NULL,";
                        sql4 += "oem_Mobile varchar(20) DEFAULT NULL,";
                        sql4 += "oem_logo_url varchar(255) DEFAULT NULL,";
                        sql4 += "create_at datetime DEFAULT NULL,";
                        sql4 += "create_by varchar(50) DEFAULT NULL,";
                        sql4 += "last_update_at datetime DEFAULT NULL,";
                        sql4 += "last_update_by varchar(50) DEFAULT NULL,";
                        sql4 += "is_deleted tinyint(1) DEFAULT '0',";
                        sql4 += "oem_memo varchar(255) DEFAULT NULL,";
                        sql4 += "primary key (id)";
                        sql4 += ")";
                        // If Operator already exists, this CREATE counts as success and the
                        // existing layout is kept, whatever its columns are.
                        result = AddTable(sql4, "新增OEM表");
                    }
                }
                #endregion

                if (dbVersion < 38)
                {
                    {
                        // Same statements as the version-39 block. A database below 38 runs both
                        // blocks, so the second run of each ALTER is a duplicate and counts as
                        // success.
                        const String sql = @"INSERT INTO PosOpt (Ftype,OptName,OptValue) VALUES ( '0', 'IsCreateWithoutCardMember','0')";
                        // A plain INSERT of the IsCreateWithoutCardMember option. The version-39
                        // block inserts the same row again; whether that adds a second row or
                        // fails depends on PosOpt's constraints.
                        result = AddTable(sql, "允许新会员无卡创建");

                        const String sql1 = @"ALTER TABLE  Goods  ADD    weigh_plu VARCHAR";
                        result = AddTable(sql1, "goods表增加weigh_plu接收条码秤商品数据");

                        // printcount becomes Pos_PrintPlan's twelfth column.
                        const String sql2 = @"ALTER TABLE  Pos_PrintPlan  ADD  printcount int Default 0";
                        result = AddTable(sql2, "goods表增加weigh_plu接收条码秤商品数据");
                        const String sql3 = @"alter table Pos_CashierWork add sReplay int null default(0)";
                        result = AddTable(sql3, "交班对账表新增字段sReplay用于重打");
                        const String sql4 = @"alter table Pos_CashierWork add posList text";
                        result = AddTable(sql4, "交班对账表新增字段posList用于重打");
                        const String sql5 = @"alter table Pos_CashierWork add tePrintRecords text";
                        result = AddTable(sql5, "交班对账表新增字段tePrintRecords用于重打");
                        const String sql6 = @"alter table Package add webimagename varchar(255)";
                        result = AddTable(sql6, "套餐表新增字段webimagename用于存储套餐图片的url");

                    }
                }

                // A database stored at exactly 38 runs this block without the version-38 one, so
                // the repeated statements here are the ones it actually receives.
                if (dbVersion < 39)
                {
                    {
                        const String sql = @"INSERT INTO PosOpt (Ftype,OptName,OptValue) VALUES ( '0', 'IsCreateWithoutCardMember','0')";
                        result = AddTable(sql, "允许新会员无卡创建");

                        const String sql1 = @"ALTER TABLE  Goods  ADD    weigh_plu VARCHAR";
                        result = AddTable(sql1, "goods表增加weigh_plu接收条码秤商品数据");

                        const String sql2 = @"ALTER TABLE  Pos_PrintPlan  ADD  printcount int Default 0";
                        result = AddTable(sql2, "goods表增加weigh_plu接收条码秤商品数据");
                        const String sql3 = @"alter table Pos_CashierWork add sReplay int null default(0)";
                        result = AddTable(sql3, "交班对账表新增字段sReplay用于重打");
                        const String sql4 = @"alter table Pos_CashierWork add posList text";
                        result = AddTable(sql4, "交班对账表新增字段posList用于重打");
                        const String sql5 = @"alter table Pos_CashierWork add tePrintRecords text";
                        result = AddTable(sql5, "交班对账表新增字段tePrintRecords用于重打");
                        const String sql6 = @"alter table Package add webimagename varchar(255)";
                        result = AddTable(sql6, "套餐表新增字段webimagename用于存储套餐图片的url");
                        // Only this statement and the next one are new in this block; everything
                        // above them repeats version 38.
                        const String sql7 = @"ALTER TABLE  Pos_Sale_Detail  ADD    isHandle TINYINT(1)";
                        result = AddTable(sql7, "是否已经合并处理，用于后结结账单合并相同菜品");
                        const String sql8 = @"ALTER TABLE  Pos_Sale__Order_Detail  ADD    RetailLocalId  VARCHAR2(225)";
                        result = AddTable(sql8, "记录单品唯一条件，直接结账于原单品相符合");

                    }
                }
                // Version 40 sets up labels: the shortcut table with its seed rows, four
                // Pos_PrintPlan label columns, the tag config table with its seed rows, and two
                // default plans.
                if (dbVersion < 40)
                {
                    {
                        // isBaseKey is declared BOOL, which SQLite stores with numeric affinity,
                        // so the seed rows below write 1 or 0 for it.
                        const String sql = @"CREATE TABLE User_ShortCut (  id varchar(36) primary key,    cutName varchar(50),    name VARCHAR(50),    baseKey VARCHAR(10),    isBaseKey BOOL,  keyValue INT,  keyCode VARCHAR(10),  keyString VARCHAR(50),  create_at datetime  );";
                        result = AddTable(sql, "添加自定义快捷键表");

                        // Several inserts are sent in one call; a failing statement can leave the
                        // earlier ones in this batch applied.
                        const String sql1 = @"insert into  [User_ShortCut] values('1', null, 'qiehuanshouyin', 'Shift', 1, 112, null, 'Shift+F1', null);
                            insert into  [User_ShortCut] values('2', null, 'suoping', 'Shift', 1, 113, null, 'Shift+F2', null);
                            insert into  [User_ShortCut] values('3', null, 'jiaoban', 'Shift', 1, 114, null, 'Shift+F3', null);
                            insert into  [User_ShortCut] values('4', null, 'qiehuandaodingdan', 'Shift', 1, 68, null, 'Shift+D', null);
                            insert into  [User_ShortCut] values('5', null, 'qiehuanzhizhangdan', 'Shift', 1, 90, null, 'Shift+Z', null);
                            insert into  [User_ShortCut] values('6', null, 'qiehuanzhishezhi', 'Shift', 1, 83, null, 'Shift+S', null);
                            insert into  [User_ShortCut] values('7', null, 'qiehuanzhibaobiao', 'Shift', 1, 66, null, 'Shift+B', null);
                            insert into  [User_ShortCut] values('8', null, 'qiehuanzhiguqing', 'Shift', 1, 71, null, 'Shift+G', null);
                            insert into  [User_ShortCut] values('9', null, 'qingkong', 'Alt', 1, 81, null, 'Alt+Q', null);
                            insert into  [User_ShortCut] values('10', null, 'guadanqudan', 'Alt', 1, 71, null, 'Alt+G', null);
                            insert into  [User_ShortCut] values('11', null, 'maluru', 'Alt', 1, 77, null, 'Alt+M', null);
                            insert into  [User_ShortCut] values('12', null, 'jiezhang', 'Alt', 1, 74, null, 'Alt+J', null);
                            insert into  [User_ShortCut] values('13', null, 'tuihuo', 'Alt', 1, 84, null, 'Alt+T', null);
                            insert into  [User_ShortCut] values('14', null, 'kaiqianxiang', 'Alt', 1, 75, null, 'Alt+K', null);
                            insert into  [User_ShortCut] values('15', null, 'shujugengxin', 'Alt', 1, 83, null, 'Alt+S', null);
                            insert into  [User_ShortCut] values('16', null, 'zhengdanbeizhu', 'Alt', 1, 90, null, 'Alt+Z', null);
                            insert into  [User_ShortCut] values('17', null, 'caipinshanchu', 'Control', 1, 83, null, 'Control+S', null);
                            insert into  [User_ShortCut] values('18', null, 'caipinzengsong', 'Control', 1, 90, null, 'Control+Z', null);
                            insert into  [User_ShortCut] values('19', null, 'huiyuantuika', 'Control', 1, 84, null, 'Control+T', null);
                            insert into  [User_ShortCut] values('20', null, 'diancanshuliangjia', 'Control', 1, 107, null, 'Control++', null);
                            insert into  [User_ShortCut] values('21', null, 'diancanshuliangjian', 'Control', 1, 109, null, 'Control+-', null);
                            insert into  [User_ShortCut] values('22', null, 'luruxiugaishuliang', 'Control', 1, 88, null, 'Control+X', null);
                            insert into  [User_ShortCut] values('23', null, 'gaijia', 'Control', 1, 71, null, 'Control+G', null);
                            insert into  [User_ShortCut] values('24', null, 'danpinzhekou', 'Control', 1, 67, null, 'Control+C', null);
                            insert into  [User_ShortCut] values('25', null, 'zhengdanyouhui', null, 0, 113, null, 'F2', null);
                            insert into  [User_ShortCut] values('26', null, 'zhengdanzhekou', null, 0, 114, null, 'F3', null);
                            insert into  [User_ShortCut] values('27', null, 'xianjinzhifu', 'Alt', 1, 88, null, 'Alt+X', null);
                            insert into  [User_ShortCut] values('28', null, 'chuzhizhifu', 'Alt', 1, 67, null, 'Alt+C', null);
                            insert into  [User_ShortCut] values('29', null, 'zhifubao', 'Alt', 1, 90, null, 'Alt+Z', null);
                            insert into  [User_ShortCut] values('30', null, 'weixinzhifu', 'Alt', 1, 87, null, 'Alt+W', null);
                            ";
                        // Each row has nine positional values matching User_ShortCut in order: id,
                        // cutName, name, baseKey, isBaseKey, keyValue, keyCode, keyString,
                        // create_at. Rows 25 and 26 have a null baseKey and isBaseKey 0; every
                        // other row has 1. Ids run '1' to '30' as text, and later steps continue
                        // with '31', '101' and '201' to '204'.
                        result = AddTable(sql1, "自定义快捷键表初始化数据");

                        // lableWidth and lableHeight, spelled as here, take Pos_PrintPlan
                        // positions thirteen and fourteen. The two column settings below take
                        // positions fifteen and sixteen.
                        const String sql2 = @"ALTER TABLE  Pos_PrintPlan  ADD    lableWidth int";
                        result = AddTable(sql2, "打印方案表增加标签宽度设置");

                        const String sql3 = @"ALTER TABLE  Pos_PrintPlan  ADD    lableHeight int";
                        result = AddTable(sql3, "打印方案表增加标签高度设置");

                        // Runs the lableHeight ALTER a second time under another label; it fails
                        // as a duplicate and counts as success.
                        result = AddTable(sql3, "自定义快捷键表初始化数据");

                        const String sql4 = @"ALTER TABLE  Pos_PrintPlan  ADD    columnCount int";
                        result = AddTable(sql4, "打印方案表增加标签列数");

                        const String sql5 = @"ALTER TABLE  Pos_PrintPlan  ADD    columnDiatance int";
                        result = AddTable(sql5, "打印方案表增加标签列间距");

                        // Thirteen columns with localid as the primary key. The seed rows below
                        // give their values in this column order.
                        const String sql6 = @"CREATE TABLE Pos_PrintTagConfig ( 
                    print_plan_id varchar(36),
                    name VARCHAR(50),
                    topDistance int,
                    leftDistance int,
                    heightM int,
                    widthM int,
                    size int,
                    isBold TINYINT(1),
                    autoTxt VARCHAR(255),
                    localid   VARCHAR(255) PRIMARY KEY,
                    barCode   VARCHAR(255),
                    isBargraph TINYINT(1),
                    isdeleted TINYINT(1))";
                        result = AddTable(sql6, "新增标签设计明细表");

                        // Each seed row's first value is the local_id of a default print plan
                        // inserted further down, with the same value.
                        const String sql7 = @"insert into [main].[Pos_PrintTagConfig] values('c23d822a-72f3-4a0a-abf1-cd4ed75159ce', '商品名称',10,14,5,45,9,0,'崂山矿泉水','6fec6984-6d41-4150-8e5f-e27a8e539e9f','6922307206012',0,0 )";
                        // Traced for this row: print_plan_id is the second default plan inserted
                        // below, name is the field label, then topDistance 10, leftDistance 14,
                        // heightM 5, widthM 45, size 9, isBold 0, followed by autoTxt, the row's
                        // own localid, barCode, isBargraph 0 and isdeleted 0.
                        result = AddTable(sql7, "标价签方案明细");

                        const String sql8 = @"insert into [main].[Pos_PrintTagConfig] values('c23d822a-72f3-4a0a-abf1-cd4ed75159ce', '商品名称',17,14,5,45,9,0,'崂山矿泉水','215e18e7-50d5-45c4-a50d-8712125c348b','6922307206012',0,0 )";
                        // Seven tag rows belong to the second default plan and the last five to
                        // the first.
                        result = AddTable(sql8, "标价签方案明细");

                        const String sql9 = @"insert into [main].[Pos_PrintTagConfig] values('c23d822a-72f3-4a0a-abf1-cd4ed75159ce', '商品名称',24,12,5,45,9,0,'崂山矿泉水','29fcd23e-3497-4a2f-a207-c8e8ca7b3cf7','6922307206012',0,0 )";
                        result = AddTable(sql9, "标价签方案明细");

                        const String sql10 = @"insert into [main].[Pos_PrintTagConfig] values('c23d822a-72f3-4a0a-abf1-cd4ed75159ce', '条码（数字）',32,12,5,45,9,0,'6922307206012','ded1d6a1-6499-49ed-a6f7-b8bf6aac9304','6922307206012',0,0 )";
                        result = AddTable(sql10, "标价签方案明细");

                        const String sql11 = @"insert into [main].[Pos_PrintTagConfig] values('c23d822a-72f3-4a0a-abf1-cd4ed75159ce', '商品名称',24,35,5,45,9,0,'崂山矿泉水','ce570d6f-f863-4a63-b101-c47451694c00','6922307206012',0,0 )";
                        result = AddTable(sql11, "标价签方案明细");

                        const String sql12 = @"insert into [main].[Pos_PrintTagConfig] values('c23d822a-72f3-4a0a-abf1-cd4ed75159ce', '售价',20,53,5,45,9,0,'15','2c13c4d6-2ff9-4fdd-be8d-0ff6962e2caa','6922307206012',0,0 )";
                        result = AddTable(sql12, "标价签方案明细");

                        // size is 17 in this row and 9 in every other seed row.
                        const String sql13 = @"insert into [main].[Pos_PrintTagConfig] values('c23d822a-72f3-4a0a-abf1-cd4ed75159ce', '会员价',31,62,5,45,17,0,'14','086abcbe-9c05-4ebe-b78c-3c67498c264d','6922307206012',0,0 )";
                        result = AddTable(sql13, "标价签方案明细");

                        const String sql14 = @"insert into [main].[Pos_PrintTagConfig] values('2f95f6d2-4184-4697-8616-1de31a260e0b', '商品名称',3,2,5,45,9,0,'崂山矿泉水','a14a4218-47a1-49c0-ae84-05ddde6d5b51','6922307206012',0,0 )";
                        result = AddTable(sql14, "标价签方案明细");

                        const String sql15 = @"insert into [main].[Pos_PrintTagConfig] values('2f95f6d2-4184-4697-8616-1de31a260e0b', '文本录入',13,2,5,45,9,0,'售价：','408b7fd3-8288-456c-a539-e1b2a40c4f7c','6922307206012',0,0 )";
                        result = AddTable(sql15, "标价签方案明细");

                        const String sql16 = @"insert into [main].[Pos_PrintTagConfig] values('2f95f6d2-4184-4697-8616-1de31a260e0b', '文本录入',13,17,5,45,9,0,'/','698ac4c8-7d5c-4293-b9ad-1cee6cbfe1da','6922307206012',0,0 )";
                        result = AddTable(sql16, "标价签方案明细");

                        const String sql17 = @"insert into [main].[Pos_PrintTagConfig] values('2f95f6d2-4184-4697-8616-1de31a260e0b', '单位',13,19,5,45,9,0,'瓶','13a82a27-1f65-456c-bd12-127136238379','6922307206012',0,0 )";
                        result = AddTable(sql17, "标价签方案明细");

                        const String sql18 = @"insert into [main].[Pos_PrintTagConfig] values('2f95f6d2-4184-4697-8616-1de31a260e0b', '售价',13,12,5,45,9,0,'15','1a1f4b01-02f2-4361-82de-3d430a83cdfa','6922307206012',0,0 )";
                        result = AddTable(sql18, "标价签方案明细");

                        // The type name string matches none of SQLite's affinity keywords, so
                        // printNUM gets numeric affinity.
                        const String sql19 = @"ALTER TABLE  Pos_PrintPlan_Good_r  ADD    printNUM string";
                        result = AddTable(sql19, "标价签单个菜品打印数量");

                        // The positional values must follow the current Pos_PrintPlan column
                        // order, which is the original CREATE plus every column added by earlier
                        // steps, in order. Adding a column before this step shifts that order.
                        const String sql20 = @"insert into [main].[Pos_PrintPlan] values('2f95f6d2-4184-4697-8616-1de31a260e0b', '空白标签',3,0,0,0,0,0,'',0,0,0,30,20,2,3 )";
                        // Traced against the column order: local_id, plan_name, plan_type 3,
                        // print_id 0, paper_type 0, bottom_blank 0, left_margin 0, print_type 0,
                        // pos_print_id '', is_cancle 0, IsPrintOtherOrder 0, printcount 0,
                        // lableWidth 30, lableHeight 20, columnCount 2, columnDiatance 3. That is
                        // sixteen values for sixteen columns.
                        result = AddTable(sql20, "打印方案表增加标签默认方案");
                        const String sql21 = @"insert into [main].[Pos_PrintPlan] values('c23d822a-72f3-4a0a-abf1-cd4ed75159ce', '标记标价签',3,0,0,0,0,0,'',0,0,0,80,40,0,1 )";
                        // Differs from the first plan in lableWidth 80, lableHeight 40,
                        // columnCount 0 and columnDiatance 1. Its local_id is the one the first
                        // seven tag rows point to.
                        result = AddTable(sql21, "打印方案表增加标签默认方案");
                    }
                }
                #region 微餐厅对接
                if (dbVersion < 41)
                {
                    {
                        const String sql = @"ALTER TABLE  Pos_Order_Detail  ADD  local_id varchar(36)";
                        result = AddTable(sql, "微餐厅订单明细套餐唯一标志");
                        // NULL is already the default, and SQLite does not enforce the char(22)
                        // length.
                        const String sql1 = @"alter table Pos_Sale_Payment add YHQCode char(22) null";
                        result = AddTable(sql1, "优惠券券号");
                        const String sql2 = @"alter table Pos_Sale_Payment add YHQType char(1) null";
                        result = AddTable(sql2, "优惠券类型");
                        // The column name with a space and the empty constraint name are
                        // bracket-quoted identifiers, so they are kept exactly as written.
                        const String sql3 = @"CREATE TABLE [Sub_Pos] (  [id] VARCHAR(36) NOT NULL,   [sub_ branchid] INT,   [sub_posid] INT,   [sub_pos_code] VARCHAR(50),   [status] INT,   [create_at] DATETIME,  CONSTRAINT [] PRIMARY KEY ([id]));";
                        result = AddTable(sql3, "新增安卓通讯从机管理表");
                        const String sql4 = @"alter table Package  add barCode  char(13)";
                        result = AddTable(sql4, "套餐表增加条码字段");

                        // Built by concatenation, like the Operator table. id is the primary key
                        // without AUTOINCREMENT, so every insert must supply it.
                        var sql5 = "CREATE TABLE message_notification";
                        sql5 += "(";
                        sql5 += "id bigint(20) NOT NULL primary key,";
                        sql5 += "send_time datetime DEFAULT NULL,";
                        sql5 += "status tinyint(3) NOT NULL,";
                        sql5 += "title varchar(50) NOT NULL,";
                        sql5 += "content varchar(200) NOT NULL";
                        sql5 += ")";
                        result = AddTable(sql5, "创建消息通知的表");

                        const String sql6 = @"alter table Pos_Sale_Detail   add tmRemainTimes  VARCHAR2(20)";
                        result = AddTable(sql6, "次卡消费余额");
                    }
                }
                #endregion
                #region 卡务管理
                if (dbVersion < 42)
                {
                    {
                        // A string variable rather than a const, because the same variable is
                        // reused for the three ALTERs that follow. Ids '101' and '201' to '204'
                        // stay clear of '1' to '31' from the version-40 and version-50 seeds.
                        string sql = @"insert into  [User_ShortCut] values('101', null, 'qiehuandaokawu', 'Shift', 1, 72, null, 'Shift+H', null);
                                insert into  [User_ShortCut] values('201', null, 'kawuxinzenghuiyuan', null, 0, 113, null, 'F2', null);
                                insert into  [User_ShortCut] values('202', null, 'kawuhuiyuantingyong', null, 0, 114, null, 'F3', null);
                                insert into  [User_ShortCut] values('203', null, 'kawujifentiaozheng', null, 0, 115, null, 'F4', null);
                                insert into  [User_ShortCut] values('204', null, 'kawuchuzhichaxun', null, 0, 116, null, 'F5', null);
                                ";
                        result = AddTable(sql, "自定义快捷键表初始化数据-卡务管理");
                        sql = @"ALTER TABLE  Pos_Payment  ADD  isStore int";
                        result = AddTable(sql, "增加了isStore(true,false)是否可以用于储值");

                        sql = @"ALTER TABLE  Pos_Payment  ADD  isOpenCashbox int";
                        result = AddTable(sql, "增加了isOpenCashbox(true,false)是否开启钱箱");

                        sql = @"alter table Pos_Sale_Detail add  vip_id int";
                        result = AddTable(sql, "流水明细表加vip_id字段");
                    }
                }
                #endregion
                #region 对账报表调整
                if (dbVersion < 43)
                {
                    {
                        string sql = @"alter table Pos_Sale_Detail add  cashier  int";
                        result = AddTable(sql, "流水明细表加cashier字段");

                        sql = @"alter table Pos_Payment add  order_number int DEFAULT 0";
                        result = AddTable(sql, "支付表中添加排序字段");

                        sql = @"alter table Branch add  business VARCHAR(50)";
                        result = AddTable(sql, "Branch表中添加业态字段");
                    }
                }
                #endregion
                #region 增加字段(交易终端， 支付类型)
                if (dbVersion < 44)
                {
                    {
                        // Several ALTERs are sent in one call. If the first column already exists,
                        // the duplicate error may stop the later statements before they run, yet
                        // the step is still counted as success.
                        string sql = @"alter table Pos_Sale add  Trans_Terminal  int DEFAULT 1;
alter table Pos_Sale add  Pay_Type  int DEFAULT 1;
alter table Pos_Sale_Detail add  Trans_Terminal  int DEFAULT 1;
alter table Pos_Sale_Detail add  Pay_Type  int DEFAULT 1;
alter table Pos_Sale_Payment add  Trans_Terminal  int DEFAULT 1;
alter table Pos_Sale_Payment add  Pay_Type  int DEFAULT 1";
                        result = AddTable(sql, "支付表、流水表、流水明细表加Trans_Terminal（交易终端）和Pay_Type（支付类型 1）字段");
                    }
                    {
                        string sql = @"alter table Pos_Sale add  guide_Id  int;
alter table Pos_Sale_Detail add  guide_Id  int;
alter table Pos_Sale_Payment add  guide_Id  int";
                        // The same three tables as the block above, and the same batch behaviour
                        // applies to these ALTERs.
                        result = AddTable(sql, "支付表、流水表、流水明细表加导购员id字段");
                    }
                    {
                        string sql = @"alter table Pos_Sale_Order add  guide_Id  int;
alter table Pos_Sale__Order_Detail add  guide_Id  int";
                        result = AddTable(sql, "订单表、订单明细表加导购员id字段");
                        // Runs the same statements a second time; every ALTER is now a duplicate
                        // and counts as success.
                        result = AddTable(sql, "支付表、流水表、流水明细表加导购员id字段");
                    }
                    {
                        string sql = @"alter table RDetail add  guide_Id  int;
                    alter table RSum add  guide_Id  int";
                        // RSum gets guide_Id in the same batch as RDetail; no other step in this
                        // method touches RSum.
                        result = AddTable(sql, "RDetail表加导购员id字段");
                    }
                }
                #endregion
                #region 会员卡冲正
                if (dbVersion < 45)
                {
                    {
                        // ADD COLUMN is the long form of ADD. The two ALTERs form one batch
                        // separated by a semicolon.
                        string sql = @"ALTER  TABLE   Vip_Trade_History  ADD COLUMN  gift_amount decimal(11,3);ALTER  TABLE   Vip_Trade_History  ADD COLUMN  store_type varchar(1)";
                        result = AddTable(sql, "Vip_Trade_History表加赠送金额,是否冲正字段");
                    }
                }
                #endregion
                #region 挂单取单的交易终端改为2
                if (dbVersion < 46)
                {
                    {
                        // Pos_Order_Info also gets Trans_Terminal here, next to the two order
                        // tables, and every existing row reads 1.
                        string sql = @"alter table Pos_Sale_Order add  Trans_Terminal  int DEFAULT 1;
alter table Pos_Sale__Order_Detail add  Trans_Terminal  int DEFAULT 1;alter table Pos_Order_Info add  Trans_Terminal  int DEFAULT 1;";
                        result = AddTable(sql, "添加交易终端字段");
                    }
                }
                #endregion
                #region 厨打方案增加是否打印快递单
                if (dbVersion < 47)
                {
                    {
                        // Both flags default to 1, so existing print plans read 1 for
                        // isPrintDelivery and isPrintBill. Pos_PrintPlan then has eighteen
                        // columns.
                        string sql = @"alter table Pos_PrintPlan ADD COLUMN isPrintDelivery TINYINT default 1;alter table Pos_PrintPlan ADD COLUMN isPrintBill TINYINT default 1;";
                        result = AddTable(sql, "打印方案添加是否打印配送单结账单");
                    }
                }
                #endregion
                #region 手动支付标记
                if (dbVersion < 48)
                {
                    {
                        string sql = @"alter table pos_sale_payment add is_Manual_Mark int default 0 not null";
                        result = AddTable(sql, "手动支付标记");
                    }
                }
                #endregion
                #region 更新会员价为0的商品或套餐
                if (dbVersion < 49)
                {
                    {
                        // A batch of UPDATEs. The two Pos_Menu_Goods statements take the sale price
                        // from their own rows.
                        string sql = @"update goods set mem_price=goods.[sale_price]  where mem_price=0;update goods set mem_price2=goods.[sale_price]  where mem_price2=0;
update Package set vip_price=Package.[sale_price]  where vip_price=0;
update Package set vipPrice2=Package.[sale_price]  where vipPrice2=0;
update Pos_Menu_Goods set vip_price=Pos_Menu_Goods.[sale_price]  where vip_price=0;
update Pos_Menu_Goods set vip_price2=Pos_Menu_Goods.[sale_price]  where vip_price2=0";
                        // Each UPDATE copies sale_price into a member price only where that price
                        // is exactly 0. For example, a goods row with sale_price 15 and mem_price
                        // 0 ends with mem_price 15, while a row with mem_price 12 keeps 12. NULL
                        // member prices stay NULL, since NULL = 0 is not true.
                        result = AddTable(sql, "更新会员价为0的商品或套餐");

                        sql = @"alter table Pos_PrintPlan ADD COLUMN isAutoAddPaint TINYINT default 1";
                        // isAutoAddPaint defaults to 1 and becomes Pos_PrintPlan's nineteenth
                        // column.
                        result = AddTable(sql, "打印方案添加 是否自动添加新增商品的厨打方案");
                    }
                }
                #endregion
                #region 惠支付添加快捷键
                // A stored version of 48 runs the blocks for 49 and 50 and then the final one
                // gated on 100. Any stored value from 50 to 99 runs only that final block.
                if (dbVersion < 50)
                {
                    {
                        // The id '31' follows the thirty rows seeded at version 40.
                        string sql = @"insert into  [User_ShortCut] values('31', null, 'huizhifu', 'Alt', 1, 72, null, 'Alt+H', null)";
                        result = AddTable(sql, "惠支付支付方式添加快捷键");
                    }
                }
                #endregion
                #region 锅底由字符串转换为内置排序编码
                //为Goods,Package,Category表各添加一列new_order_id,值为自身order_id
                if (dbVersion < 100)
                {
                    {
                        // sql starts empty and is reassigned before each use. If all three probes
                        // succeed, nothing runs here and result keeps the value from the last
                        // earlier statement, or true when this is the only block that runs; for
                        // example, a stored 60 then saves 100.
                        string sql = "";
                
                        // Guarded by a probe rather than relying on the duplicate-column rule,
                        // because the follow-up UPDATE copies order_id into new_order_id and must
                        // not run again on every start after new values have been stored.
                        if (!CheckTable("select new_order_id from Goods"))
                        {
                            // The column is added with a default of 0 and then filled from
                            // order_id, so existing rows keep their current sort position; the
                            // ALTER must come before the UPDATE.
                            sql = @"alter table Goods add new_order_id  DECIMAL NOT NULL DEFAULT 0;";
                            // If this ALTER fails for a reason other than a duplicate, the UPDATE
                            // below fails as well, because it names a column that does not exist.
                            result = AddTable(sql, "Goods表中添加新字段");
                            // Copies order_id row by row; for example, a goods row with order_id 7
                            // gets new_order_id 7.
                            sql = @"update Goods set new_order_id=order_id;";
                            result = AddTable(sql, "Goods表中添加新字段");

                        }
                        // Package and Category repeat the Goods pattern independently, so one
                        // table can be upgraded while another was already done.
                        if (!CheckTable("select new_order_id from Package"))
                        {
                            sql = @"alter table Package add new_order_id  DECIMAL NOT NULL DEFAULT 0;";
                            result = AddTable(sql, "Package表中添加新字段");
                            sql = @"update Package set new_order_id=order_id;";
                            result = AddTable(sql, "Package表中添加新字段");

                        }
                        if (!CheckTable("select new_order_id from Category"))
                        {
                            sql = @"alter table Category add new_order_id  DECIMAL NOT NULL DEFAULT 0;";
                            result = AddTable(sql, "Category表中添加新字段");
                            sql = @"update Category set new_order_id=order_id;";
                            result = AddTable(sql, "Category表中添加新字段");
                        }



                    }
                }


                #endregion
                //更新本地数据
                if (result)
                {
                    // Saving the version means none of these steps will run again on this
                    // database, apart from future blocks gated on a higher number.
                    ServiceLocator.SystemSettings.ProxyInfo.DBVersion = nowVersion.ToString();
                    // There is no try around this save, so an exception from it reaches the caller
                    // after the schema changes have already been made.
                    SystemSettingBC bc = new SystemSettingBC();
                    bc.SaveSystemSettinsConfig();
                }
            }
        }

        /// <summary>
        /// Runs one upgrade statement and reports success. SQLite errors whose message contains
        /// "already exists" or "duplicate" count as success, so re-running a step against a table
        /// or column that is already there is harmless and a partly applied upgrade can be repeated
        /// on the next start.
        /// </summary>
        private static bool AddTable(String sql, String tablename)
        {
            // Starts as true, so a statement that runs without error needs no further assignment.
            bool result = true;
            try
            {
                // Runs sql as given, with no parameters. tablename is only a log label and never
                // reaches the database.
                DataAccess.ExecuteNonQuery(sql, null);
            }
            catch (SQLiteException exp)
            {
                string msg = exp.Message;
                // Case-sensitive match on SQLite's error text, for example "table Pos_Area already
                // exists" from a repeated CREATE TABLE.
                if (msg.Contains("already exists"))
                {
                    result = true;
                    WXLog.Info(tablename + "已添加");
                }
                else if (msg.Contains("duplicate")) //添加重复字段
                {
                    // SQLite reports a repeated ADD COLUMN as "duplicate column name", which lands
                    // here.
                    result = true;
                    WXLog.Info(tablename + "已添加");
                }
                else
                {
                    // Any other SQLite error is logged and reported as failure; the caller keeps
                    // going with the next statement either way.
                    result = false;
                    WXLog.Info("添加" + tablename + "失败,发生错误" + msg);
                }
            }
            catch (Exception)
            {
                // A non-SQLite exception is also reported as failure, and its message is not
                // written to the log.
                result = false;
                WXLog.Info("添加" + tablename + "失败");
            }
            if (result)
            {
                // Also written for the tolerated already-exists and duplicate cases, so those
                // leave an "already added" line followed by a "completed" line.
                WXLog.Info("添加" + tablename + "完成");
            }
            return result;
        }

        /// <summary>
        /// Probes for a table or column by running the given statement. It returns true only when
        /// execution succeeds; "no such table", "no such column" and every other error all yield
        /// false, so an unrelated failure also reads as missing.
        /// </summary>
        private static bool CheckTable( String sql)
        {
            // Starts as true, so a probe that runs without error reports that the table and column
            // exist.
            bool result = true;
            try
            {
                // ExecuteNonQuery still compiles and runs a SELECT. A missing table or column
                // makes SQLite fail while preparing it, so no rows need to be read; for example,
                // "select new_order_id from Goods" succeeds once the final upgrade block has added
                // the column.
                DataAccess.ExecuteNonQuery(sql, null);
            }
            catch (SQLiteException exp)
            {
                string msg = exp.Message;
                if (msg.Contains("no such table"))
                {
                    result = false;
                    WXLog.Info("表不存在");
                }
                else if (msg.Contains("no such column"))
                {
                    result = false;
                    WXLog.Info("列不存在");
                }
                else
                {
                    // Any other SQLite error, such as a locked database, also reads as missing and
                    // is not logged.
                    result = false;
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }
        #endregion
    }
}
