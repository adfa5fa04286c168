/*
 * Starts the order monitor process. It sets up logging and global exception handlers, then
 * registers the process under CommunicationID.OrderMonitor. If the WXMutex for the instance id
 * cannot be started, it sends an ActivateProcessNotify to that id and returns. Otherwise it copies
 * branch settings from a shared block into CurrUserLogin.CurrReadAllOpt and upgrades the order
 * database schema up to version 6. On a first run with no binding, it shows a confirm dialog and a
 * config dialog before running the Monitor form. An OK from the config dialog starts a thread that
 * combines GetNewData and an ELM check into a 0–3 binding code, stored in CurrUserLogin and the
 * POS option table.
 */
using System;
using allaZa.PosWeb;
using allaZa.FrmOrderMainControl;
using System.Threading;
using belbebex.wpos.App.Util.Communication;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.DAO;
using allaZa.Management;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace allaZa
{
    /// <summary>
    /// Members share state through CurrUserLogin and ServiceLocator rather than through parameters.
    /// Main reads isFrist only after InitializeSystemInfo has filled it from shared memory.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 程序实例守护
        /// </summary>
        private static belbebex.wpos.App.Common.WXMutex mutex = null;

        /// <summary>
        /// ReadBranchInfo fills this struct by reference, using its marshalled size as the read
        /// length. Each byte-array field is then decoded as UTF-8 and trimmed.
        /// </summary>
        private static belbebex.wpos.App.Components.ShareInfo.Data.INITINFO back_branch = new belbebex.wpos.App.Components.ShareInfo.Data.INITINFO();

        /// <summary>
        /// 定义填充字符
        /// </summary>
        private static byte _fillChar = (byte)' ';
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // WinForms requires these two calls before any window is created, and the dialogs
            // below are created later in Main.
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                belbebex.wpos.App.Common.Log.SetLogger("ORDER");
                belbebex.wpos.App.Common.WXLog.Info("\n\n\n");
                belbebex.wpos.App.Common.WXLog.Info("☆☆☆POS开始☆☆☆");
                //添加异常处理事件
                try
                {
                    // CatchException sends UI-thread exceptions to Application_ThreadException.
                    // AppDomain UnhandledException covers other threads, such as the
                    // binding-status thread. A throw while registering is logged and startup
                    // continues.
                    System.Windows.Forms.Application.SetUnhandledExceptionMode(System.Windows.Forms.UnhandledExceptionMode.CatchException);
                    System.Windows.Forms.Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                    System.AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                }
                catch (Exception ex)
                {
                    belbebex.wpos.App.Common.WXLog.Error("小程序发生异常：", ex);
                }

                // The instance id logged and used for the mutex below is read from
                // ServiceLocator.CurrentApplication after this call.
                StartingUtil.GenerateApplicationInfo(CommunicationID.OrderMonitor, CommunicationID.OrderMonitor.ToString(), Guid.Empty);

                belbebex.wpos.App.Common.WXLog.Info("POSID: " + ServiceLocator.CurrentApplication.CurrentProcessInstanceID.ToString());

                // The mutex is keyed by the instance id. When Start(false) fails, this process
                // notifies the id, ignores any send failure, and returns. The finally block still
                // runs End and the closing log lines.
                mutex = new belbebex.wpos.App.Common.WXMutex(ServiceLocator.CurrentApplication.CurrentProcessInstanceID);
                if (!mutex.Start(false))
                {
                    try
                    {
                        CommunicationData receivedData = ServiceLocator.GetInstance<ICommunicationFacade>().Send(ServiceLocator.CurrentApplication.CurrentProcessInstanceID, new CommunicationData(new belbebex.wpos.App.DTO.Process.ActivateProcessNotify()));
                    }
                    catch { }
                    return;
                }
                //添加通信 
                StartingUtil.RegisterServer(CommunicationID.OrderMonitor, MI.ServerReceived);
                StartingUtil.InitSystemSettings();

                // InitializeSystemInfo writes directly into CurrReadAllOpt, so an instance has to
                // exist before that call.
                if (CurrUserLogin.CurrReadAllOpt == null)
                {
                    CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                }
                //从app获取主程序的相关参数
                InitializeSystemInfo();

                // isFrist is copied before ReadParam. The first-run branch therefore uses the
                // shared-memory value even if ReadParam changes the field.
                bool isfrist = CurrUserLogin.CurrReadAllOpt.isFrist;
                CurrUserLogin.CurrReadAllOpt.ReadParam();//读取参数

                belbebex.wpos.App.Common.WXLog.Info("【外卖程序数据库升级流程开始】");

                // The schema upgrade finishes before FrmMain is built and before any dialog is
                // shown. An exception thrown here lands in the outer catch and skips
                // Application.Run.
                CheckDbVersion();

                FrmMain frmmain = new FrmMain();

                // First-run setup happens only when shared memory held exactly "true" and
                // nBindingStatus is 0. In GetShopBindStatus's coding, 0 means neither check found
                // a binding.
                if (isfrist)
                {
                    if (CurrUserLogin.nBindingStatus == 0)
                    {
                        belbebex.wpos.App.Components.PosTrade.View.FrmCateringConfirmDialog confirmFrm = null;
                        allaZa.View.FrmOrderConfig frm = null;
                        try
                        {

                            confirmFrm = new belbebex.wpos.App.Components.PosTrade.View.FrmCateringConfirmDialog();
                            DialogResult confirmRtn = confirmFrm.ShowDialog();
                            // Cancel ends the whole process with exit code 0 through
                            // Environment.Exit, so Application.Run is never reached. Any other
                            // result opens the config form.
                            if (confirmRtn == DialogResult.Cancel)
                            {
                                System.Environment.Exit(0);
                            }
                            frm = new allaZa.View.FrmOrderConfig();
                            frm.SetInit();
                            DialogResult Rtn = frm.ShowDialog();
                            // Only an OK result starts the binding check. It runs on a new
                            // foreground thread, so the network calls do not hold up
                            // Application.Run. Exceptions inside the thread are caught and logged
                            // there.
                            if (Rtn == DialogResult.OK)
                            {

                                new Thread(() =>
                                {
                                    try
                                    {
                                        OrderDataBc orderDataBc = new OrderDataBc();
                                        int nBindingStatus1 = 0;
                                        // GetShopBindStatus assigns the ref value only at its end.
                                        // If either check throws, neither
                                        // CurrUserLogin.nBindingStatus nor the nBindStatus option
                                        // is updated. A code of 0 is still saved when both checks
                                        // simply fail.
                                        GetShopBindStatus(ref nBindingStatus1);
                                        CurrUserLogin.nBindingStatus = nBindingStatus1;
                                        orderDataBc.SavePosOptInfo("nBindStatus", nBindingStatus1.ToString());
                                        orderDataBc = null;
                                    }
                                    catch (Exception ex1)
                                    {
                                        belbebex.wpos.App.Common.WXLog.Error("查询绑定状态时发生异常", ex1);
                                    }
                                }).Start();
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                        finally
                        {
                            // This runs after ShowDialog has returned or an exception skipped the
                            // rest of the block. The config form is closed in every case.
                            if (frm != null)
                            {
                                frm.Close();
                                frm = null;
                            }
                        }
                    }
                }
                // Main blocks here until the Monitor form closes, then falls through to the
                // finally block.
                Application.Run(SingletonEnvironment.Monitor);
            }
            catch (Exception ex)
            {
                // A startup failure is logged and shown in a stop-icon message box with the
                // exception message. Main then ends through the finally block.
                belbebex.wpos.App.Common.WXLog.Error("启动系统时发生意外错误", ex);
                System.Windows.Forms.MessageBox.Show("启动系统时发生意外错误, " + ex.Message, "运行错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }
            finally
            {
                // End runs on the normal path, the error path and the early return taken for a
                // second instance.
                End();

                belbebex.wpos.App.Common.WXLog.Info("☆☆☆开始备份数据库☆☆☆");

                belbebex.wpos.App.Common.WXLog.Info("☆☆☆POS结束☆☆☆");
            }
        }

        private static void End()
        {
            try
            {
            }
            catch (Exception ex)
            {
                belbebex.wpos.App.Common.WXLog.Error("退出系统时发生错误。", ex);
            }
        }

        /// <summary>
        /// Copies settings passed through the BRANCHINFO shared block into CurrReadAllOpt, then
        /// reads oemMobile from the local BasicInfor SQLite database. A failure anywhere is logged
        /// with the full exception text. Fields after the failing step keep their previous values.
        /// </summary>
        private static void InitializeSystemInfo()
        {
            int mtSlot = -1;
            try
            {
                // Init is called with the block name and a size. ReadBranchInfo then fills
                // back_branch by reference, with the marshalled size of INITINFO as the length.
                mtSlot = belbebex.wpos.App.Components.ShareInfo.Share.Init("BRANCHINFO", 12000);
                belbebex.wpos.App.Components.ShareInfo.Share.ReadBranchInfo(ref back_branch, System.Runtime.InteropServices.Marshal.SizeOf(back_branch));
                /*牵引数据*/
                string isFrist = Encoding.UTF8.GetString(back_branch.isFrist).Trim();
                // Trim removes space padding, such as the ' ' fill that CodeBytes writes. Only the
                // exact text "true" sets isFrist, so "True" or an empty field gives false.
                if (!string.IsNullOrEmpty(isFrist) && isFrist.Equals("true"))
                {
                    CurrUserLogin.CurrReadAllOpt.isFrist = true;
                }
                else
                {
                    CurrUserLogin.CurrReadAllOpt.isFrist = false;
                }
                string maintype = Encoding.UTF8.GetString(back_branch.mainType).Trim();
                // mainType maps empty or "0" to 0 and "1" to 1. Any other text, for example "5" or
                // "true", maps to 2.
                if (string.IsNullOrEmpty(maintype))
                {
                    CurrUserLogin.CurrReadAllOpt.nMainSoftType = 0;
                }
                else
                {
                    if (maintype.Equals("0")) CurrUserLogin.CurrReadAllOpt.nMainSoftType = 0;
                    else if (maintype.Equals("1")) CurrUserLogin.CurrReadAllOpt.nMainSoftType = 1;
                    else CurrUserLogin.CurrReadAllOpt.nMainSoftType = 2;
                }
                // The remaining fields are copied as trimmed UTF-8 strings without checks. A field
                // made only of spaces becomes an empty string.
                CurrUserLogin.CurrReadAllOpt.sTenantId = System.Text.Encoding.UTF8.GetString(back_branch.tenantId).Trim();//租户信息  
                CurrUserLogin.CurrReadAllOpt.sBranchId = System.Text.Encoding.UTF8.GetString(back_branch.branchId).Trim();//门店ID
                CurrUserLogin.CurrReadAllOpt.sBranchCode = Encoding.UTF8.GetString(back_branch.branchCode).Trim();//门店编号
                CurrUserLogin.CurrReadAllOpt.sBranchName = Encoding.UTF8.GetString(back_branch.branchName).Trim();//门店名称
                CurrUserLogin.CurrReadAllOpt.sShopName = Encoding.UTF8.GetString(back_branch.shopName).Trim();//店铺名称
                CurrUserLogin.CurrReadAllOpt.sTenantCode = Encoding.UTF8.GetString(back_branch.tenantCode).Trim();//租户编号
                CurrUserLogin.CurrReadAllOpt.sPosId = Encoding.UTF8.GetString(back_branch.posId).Trim();//机器编号 
                // isPrintKs follows the same rule as isFrist: only the exact text "true" gives
                // true.
                string isPrintKs = Encoding.UTF8.GetString(back_branch.isPrintKs).Trim();
                CurrUserLogin.CurrReadAllOpt.isPrintKs = !string.IsNullOrEmpty(isPrintKs) && isPrintKs.Equals("true"); //打印类型 
                CurrUserLogin.CurrReadAllOpt.sClientId = Encoding.UTF8.GetString(back_branch.clientId).Trim();//client账户
                CurrUserLogin.CurrReadAllOpt.sClientSecret = Encoding.UTF8.GetString(back_branch.clientSecret).Trim();//client秘钥
                CurrUserLogin.CurrReadAllOpt.PosUrl = Encoding.UTF8.GetString(back_branch.url).Trim();//外卖地址
                belbebex.wpos.App.Common.WXLog.Debug("接收到的posurl为：" + CurrUserLogin.CurrReadAllOpt.PosUrl);
                CurrUserLogin.CurrReadAllOpt.sOrderDBVerison = System.Text.Encoding.UTF8.GetString(back_branch.url).Trim();//外卖地址
                /*牵引数据*/
                belbebex.wpos.App.Components.ShareInfo.Share.Close();

                // A default is set first. It stays when there is no Operator row, when the row's
                // oemMobile is null, or when the query throws.
                CurrUserLogin.CurrReadAllOpt.oemmobile = "400-000-0000";
                // The database path is built from Directory.GetCurrentDirectory, so it depends on
                // the working directory the process was started with.
                string dbPath = string.Format(@"Data Source =""{0}"";", Directory.GetCurrentDirectory() + "\\Database\\BasicInfor.db");
                System.Data.IDbConnection connection = new System.Data.SQLite.SQLiteConnection(dbPath);
                var db = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection);
                // The connection is opened only if it is closed. The inner finally closes and
                // disposes it even when the query fails. A failure while creating or opening the
                // connection goes straight to the outer catch.
                if (db.Connection.State == System.Data.ConnectionState.Closed)
                    db.Connection.Open();
                try
                {
                    // ToList loads every Operator row before FirstOrDefault takes the first. Only
                    // that row's oemMobile is used.
                    var LL = db.Operator.Select(oo => oo).ToList().FirstOrDefault();
                    if (LL != null && LL.oemMobile != null)
                    {
                        CurrUserLogin.CurrReadAllOpt.oemmobile = LL.oemMobile;
                    }
                }
                catch (Exception pp1)
                {
                    belbebex.wpos.App.Common.WXLog.Error("获取OEM电话过程中产生异常：", pp1);
                    CurrUserLogin.CurrReadAllOpt.oemmobile = "400-000-0000";
                }
                finally
                {
                    db.Connection.Close();
                    db.Dispose();
                }
                belbebex.wpos.App.Common.WXLog.Debug("读取到的oemmobile为：" + CurrUserLogin.CurrReadAllOpt.oemmobile);
                /******获取Oemmobile_End*/
            }
            catch (Exception ex)
            {
                belbebex.wpos.App.Common.WXLog.Error("获取主程序相关参数时发生错误；错误原因：" + ex.ToString());
            }

        }


        /// <summary>
        /// 将字符串转为byte数组，并实现字符串的长度和编码控制
        /// </summary>
        /// <param name="str">原字符串</param>
        /// <param name="len">编码后要求长度</param>
        /// <returns>编码后的byte数组</returns>
        private static byte[] CodeBytes(string str, int len)
        {
            // Returns exactly len bytes: the UTF-8 bytes of str, truncated or right-padded with
            // _fillChar. For example, "ab" with len 4 gives 0x61 0x62 0x20 0x20. A null or empty
            // string gives len spaces. Truncation can split a multi-byte UTF-8 character.
            if (string.IsNullOrEmpty(str))
            {
                str = string.Empty;
            }
            byte[] result = new byte[len];
            byte[] tmpByte = Encoding.UTF8.GetBytes(str);
            for (int i = 0; i < len; i++)
                result[i] = i < tmpByte.Length ? tmpByte[i] : _fillChar;
            return result;
        }

        private static void GetShopBindStatus(ref int nBindingStatus)
        {
            // GetNewData is evaluated first in the condition below, so meituan_Business is
            // compared only after the download has refreshed it. When GetNewData returns false,
            // the stored business value is not checked at all.
            int tmp_nBindingStatus = 0;
            //判断美团绑定状态
            if (GetNewData() && (CurrUserLogin.CurrReadAllOpt.meituan_Business == "2" || CurrUserLogin.CurrReadAllOpt.meituan_Business == "3"))
            {
                tmp_nBindingStatus = 1;
                belbebex.wpos.App.Common.WXLog.Debug("查询当前美团绑定状态，查询结果：绑定成功");
            }
            else
            {
                tmp_nBindingStatus = 0;
                belbebex.wpos.App.Common.WXLog.Debug("查询当前美团绑定状态，查询结果：绑定失败");
            }
            //判断饿了么的绑定状态
            Newtonsoft.Json.Linq.JObject embindingResult = PosApi.JsonToJobject(PosApi.cheaktenentBindELM());
            // The codes combine as 0 for none, 1 for the meituan check only, 2 for ELM only and 3
            // for both. A missing result key casts to null and fails the comparison. When result
            // is SUCCESS but data or isBind is missing, the lookup throws, and the calling
            // thread's catch logs it.
            if ("SUCCESS".Equals((string)embindingResult["result"]))
            {
                string isBind = (string)embindingResult["data"]["isBind"];
                if (isBind.Equals("True") || isBind.Equals("true"))
                {
                    // The ELM bit is added on top of the earlier result: 0 becomes 2 and 1 becomes
                    // 3. For example, business "3" plus isBind "true" gives 1, then 3.
                    if (tmp_nBindingStatus == 0) tmp_nBindingStatus = 2;
                    else if (tmp_nBindingStatus == 1) tmp_nBindingStatus = 3;
                    belbebex.wpos.App.Common.WXLog.Debug("查询当前饿了么绑定状态，查询结果：绑定成功");
                }
                else
                {
                    belbebex.wpos.App.Common.WXLog.Debug("查询当前饿了么绑定状态，查询结果：绑定失败;当前返回SUCCESS");
                }
            }
            else
            {
                belbebex.wpos.App.Common.WXLog.Debug("查询当前饿了么绑定状态，查询结果：绑定失败");
            }
            nBindingStatus = tmp_nBindingStatus;
        }

        /// <summary>
        /// Downloads branch data and, from the first Data record, saves tenantId and the meituan
        /// token and business values. Each is written both to the POS option table and to
        /// CurrReadAllOpt. Returns true only when a token or business value was non-empty. Any
        /// exception is logged and returns false, possibly after some values were already saved.
        /// </summary>
        public static bool GetNewData()
        {
            bool flag = false;
            try
            {
                OrderDataBc orderDataBc = new OrderDataBc();
                // The request is always {"Branch":"1900-01-01 00:00:00"}. No stored timestamp is
                // sent.
                string time = "1900-01-01 00:00:00";
                string parm = "{\"Branch\":\"" + time + "\"}";
                string json = PosApi.SimuDownloadData(parm);

                // Every occurrence of the text null is replaced with 0 before parsing, including
                // inside string values. A JSON null therefore becomes the number 0.
                Newtonsoft.Json.Linq.JObject context = PosApi.JsonToJobject(json.Replace("null", "0"));

                // Both keys are compared as exact strings: Result must be "SUCCESS" and NewData
                // must be "true". In any other case flag stays false. An empty TableName returns
                // false before Data is read.
                if ("SUCCESS".Equals((string)context["Result"]) && "true".Equals((string)context["NewData"]))
                {
                    string tableName = (string)context["TableName"];
                    if (string.IsNullOrEmpty(tableName))
                    {
                        belbebex.wpos.App.Common.WXLog.Info("未获取到表名，当前数据：" + parm);
                        orderDataBc = null;
                        return false;
                    }
                    string timestamp = (string)context["Timestamp"];
                    Newtonsoft.Json.Linq.JArray dataArrary = (Newtonsoft.Json.Linq.JArray)context["Data"];
                    // Only the first element of Data is used, and an empty array leaves flag
                    // false. A missing Data key throws on Count and is logged by the catch.
                    if (dataArrary.Count > 0)
                    {
                        Newtonsoft.Json.Linq.JObject dataObject = (Newtonsoft.Json.Linq.JObject)dataArrary[0];
                        string tenantId = "";
                        // When nMainSoftType is 0, only tenantId is read. Otherwise tenant_id is
                        // the fallback when tenantId is empty. The tenant id is saved and assigned
                        // even when it is empty.
                        if (CurrUserLogin.CurrReadAllOpt.nMainSoftType == 0)
                            tenantId = (string)dataObject["tenantId"];
                        else
                        {
                            tenantId = (string)dataObject["tenantId"];
                            if (string.IsNullOrEmpty(tenantId))
                                tenantId = (string)dataObject["tenant_id"];
                        }
                        orderDataBc.SavePosOptInfo("tenantId", tenantId);
                        CurrUserLogin.PosTenantId = tenantId;
                        CurrUserLogin.CurrReadAllOpt.sTenantId = tenantId;

                        #region 美团
                        string meituanToken = (string)dataObject["meituanToken"];
                        string meituanBusiness = (string)dataObject["meituanBusiness"];
                        // Each meituan value falls back to its snake_case key. A value is saved
                        // and sets flag only when non-empty, so an empty download leaves earlier
                        // saved values in place.
                        if (string.IsNullOrEmpty(meituanToken))
                            meituanToken = (string)dataObject["meituan_token"];
                        if (string.IsNullOrEmpty(meituanBusiness))
                            meituanBusiness = (string)dataObject["meituan_business"];
                        if (!string.IsNullOrEmpty(meituanToken))
                        {
                            orderDataBc.SavePosOptInfo("meituan_token", meituanToken);
                            CurrUserLogin.CurrReadAllOpt.meituan_Token = meituanToken;
                            flag = true;
                        }
                        if (!string.IsNullOrEmpty(meituanBusiness))
                        {
                            orderDataBc.SavePosOptInfo("meituanBusiness", meituanBusiness);
                            CurrUserLogin.CurrReadAllOpt.meituan_Business = meituanBusiness;
                            flag = true;
                        }
                        #endregion
                    }
                }
                orderDataBc = null;
            }
            catch (Exception ex)
            {
                belbebex.wpos.App.Common.WXLog.Error("获取branch数据时发生异常", ex);
            }

            return flag;
        }

        /// <summary>
        /// 升级数据库，订单模块数据库版本从6开始计算
        /// </summary>
        public static void CheckDbVersion()
        {
            // Each level's ALTER statements run when the stored OrderDBVersion is below that
            // level. A stored 3 runs only steps 4, 5 and 6, and a missing setting, treated as 0,
            // runs all six. A non-numeric setting makes Convert.ToInt32 throw, which stops startup
            // in Main's catch.
            int newOrderDBVersion = 6;
            int CurrDBTables = 6;
            if (string.IsNullOrEmpty(ServiceLocator.SystemSettings.ProxyInfo.OrderDBVersion))
            {
                CurrDBTables = 0;
                belbebex.wpos.App.Common.WXLog.Debug("【当前配置文件中未找到OrderDBVersion节点信息】");
            }
            else
                CurrDBTables = Convert.ToInt32(ServiceLocator.SystemSettings.ProxyInfo.OrderDBVersion);
            // Nothing runs when the stored version is already 6 or higher.
            if (CurrDBTables < newOrderDBVersion)
            {
                bool succUpdate = true;
                string sql;
                //订单表添加美团的配送方式字段
                if (CurrDBTables < 1)
                {
                    sql = "alter table Pos_Order_Info add mtOrMySend int default 1";
                    succUpdate &= AddTable(sql, "订单表增加配送方式字段记录");
                    sql = "alter table Pos_Order_Info add eleme_order_status varchar(50) default '10'";
                    succUpdate &= AddTable(sql, "订单表增加饿了么订单状态字段记录");
                    sql = "alter table Pos_Order_Info add meituan_day_seq varchar(50) default '1'";
                    succUpdate &= AddTable(sql, "订单表增加美团配送序号字段记录");
                    sql = "alter table Pos_Order_Info add IsSend varchar(20) default 'true'";
                    succUpdate &= AddTable(sql, "订单表增加是否配送标示字段记录");
                    sql = "alter table Pos_Order_Info add meituanrefundreason varchar(255) default ''";
                    succUpdate &= AddTable(sql, "订单表增加退款原因记录");
                    sql = "alter table Pos_Order_Info add receive_at DATETIME NULL";
                    succUpdate &= AddTable(sql, "订单表增加接单时间记录");
                    sql = "alter table Pos_Order_Detail add order_code varchar(20) default ''";
                    succUpdate &= AddTable(sql, "订单明细表增加订单编码记录");
                }
                if (CurrDBTables < 2) {
                    sql = "ALTER TABLE  Pos_Order_Info  ADD  dispatcher_name   varchar(50)";
                    succUpdate &= AddTable(sql, "订单表增加外卖骑手姓名");
                    sql = "ALTER TABLE  Pos_Order_Info  ADD  dispatcher_mobile   varchar(50)";
                    succUpdate &= AddTable(sql, "订单表增加外卖骑手手机号");
                }
                if (CurrDBTables < 3)
                {
                    sql = "ALTER TABLE  Pos_Order_Info  ADD income decimal(11, 3)";
                    succUpdate &= AddTable(sql, "订单表增加实际收款金额");
                }
                if (CurrDBTables < 4)
                {
                    sql = "ALTER TABLE  Pos_Order_Detail  ADD tasteName varchar(100)";
                    succUpdate &= AddTable(sql, "订单表增加实际收款金额");
                }
                if (CurrDBTables < 5)
                {
                    sql = "ALTER TABLE  Pos_Order_Detail  ADD groupId varchar(50)";
                    succUpdate &= AddTable(sql, "订单明细表增加多人点餐字段groupId");
                }
                if (CurrDBTables < 6)
                {
                    sql = "ALTER  TABLE   Pos_Order_Info  ADD COLUMN  deliverFee decimal(11,3)";
                    succUpdate &= AddTable(sql, "订单明细表增加配送费字段deliverFee");
                }
                // The result of every AddTable call reaches this check, because each call is
                // combined into succUpdate. Once saved, the version is 6 and none of these ALTER
                // statements run again at startup.
                if (succUpdate)
                {
                    //把当前的订单模块数据库更改记录下来
                    belbebex.wpos.App.Common.Locator.ServiceLocator.SystemSettings.ProxyInfo.OrderDBVersion = newOrderDBVersion.ToString();
                    // The in-memory setting changes before bc saves the configuration. If any step
                    // failed, neither happens, and every pending step runs again at the next
                    // start. That rerun relies on AddTable counting an existing column as success.
                    belbebex.wpos.App.Components.SystemSetting.SystemSettingBC bc = new belbebex.wpos.App.Components.SystemSetting.SystemSettingBC();
                    bc.SaveSystemSettinsConfig();
                }
            }
        }

        /// <summary>
        /// 添加表格操作
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="tablename"></param>
        /// <returns></returns>
        private static bool AddTable(string sql, string tablename)
        {
            // Runs one statement and reports whether it succeeded. A SQLiteException whose message
            // contains "already exists" or "duplicate" also counts as success, so rerunning a step
            // whose column already exists still returns true. Any other exception returns false
            // and is logged at Info level. tablename serves only as a label in the log messages.
            bool succUpdate = true;
            try
            {
                int num = DataAccess.ExecuteNonQuery(sql, null);
            }
            catch (System.Data.SQLite.SQLiteException ss1)
            {
                //已存在情况的验证，字段重复及不存在
                string sReplyMsg = ss1.Message;
                if (sReplyMsg.Contains("already exists"))
                {
                    succUpdate = true;
                    belbebex.wpos.App.Common.WXLog.Info(tablename + "已添加");
                }
                else if (sReplyMsg.Contains("duplicate"))
                {
                    succUpdate = true;
                    belbebex.wpos.App.Common.WXLog.Info(tablename + "已添加");
                }
                else
                {
                    succUpdate = false;
                    belbebex.wpos.App.Common.WXLog.Info("添加" + tablename + "失败,发生错误" + sReplyMsg);
                }
            }
            catch (Exception ex)
            {
                succUpdate = false;
                belbebex.wpos.App.Common.WXLog.Info("添加" + tablename + "失败");
            }
            if (succUpdate)
            {
                belbebex.wpos.App.Common.WXLog.Info("添加" + tablename + "完成");
            }
            return succUpdate;
        }

        /// <summary>
        /// Receives UI-thread exceptions, which the CatchException mode routes here. It only logs
        /// them, so the message loop keeps running.
        /// </summary>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs ex)
        {
            string str = GetExceptionMsg(ex.Exception, ex.ToString());
            belbebex.wpos.App.Common.WXLog.Error("系统错误" + str);

        }

        /// <summary>
        /// ExceptionObject can be an object that is not an Exception. The as-cast then yields null,
        /// and e.ToString() is logged instead. Logging here does not stop the runtime from ending
        /// the process.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            string str = GetExceptionMsg(e.ExceptionObject as Exception, e.ToString());
            belbebex.wpos.App.Common.WXLog.Error("系统错误" + str);
        }

        /// <summary>
        /// Builds a framed text block with the current local time. When ex is non-null, it adds the
        /// exception's type name, message and stack trace; otherwise it adds backStr. Inner
        /// exceptions are not included.
        /// </summary>
        static string GetExceptionMsg(Exception ex, string backStr)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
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
