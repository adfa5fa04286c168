/*
 * Loads the POS's settings and reference data from the local SQLite file into in-memory caches
 * that the rest of the app reads through CurrUserLogin.CurrReadAllOpt. Construction reads the
 * option table into PosOptPrm through ReadPosOptValue, which also reads machine and branch
 * identity through ReadPosMach. The static InitParam then opens the database once and fills
 * payment, sold-out, print, promotion, menu, goods, open-order, table, staff, member-grade and
 * shortcut caches in a fixed order, because table state needs the open orders and staff rights
 * need the staff list. InitParam(RedisConfig) first writes downloaded settings into the database
 * inside a transaction and then runs that same load. Most readers write into
 * CurrUserLogin.CurrReadAllOpt rather than this, so that instance must be set before they run.
 */
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Profile;
using belbebex.wpos.App.Util.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using PosPublic = belbebex.wpos.App.Common.PosPublic;
using DoubleScreenModel = belbebex.wpos.App.Components.PosConfig.PosConfigUtil.DoubleScreenModel;

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// A single instance carries every cache and flag. The static loaders reach it through
    /// CurrUserLogin.CurrReadAllOpt, while ReadPosOptValue, StrToBoolDef and GetGuideList act on
    /// this.
    /// </summary>
    public class ReadAllOpt
    {
        public SystemSetting.SerialPortControll.SerialClass _sc;
        /// <summary>
        /// Created and started by ReadPosOptValue only when LaunchMode is 1; otherwise it stays
        /// null.
        /// </summary>
        public ClientListen clientls;
        public bool isJiezhang;
        public bool isClearData;
        /// <summary>
        /// Created in the constructor only after the options are read, so an exception in ReadParam
        /// leaves no instance at all.
        /// </summary>
        public Dictionary<string, decimal> GuadanDic;
        /// <summary>
        /// Rebuilt on every GetGuideList call; it holds the ids of guides whose state is not 1.
        /// </summary>
        private List<int> ids;

        private List<PosEmployee> guideList;
        /// <summary>
        /// Lazy: reading it while the cached list is null or empty calls GetGuideList. An empty
        /// result therefore triggers a new PosApi.QueryGuide call on each read.
        /// </summary>
        public List<PosEmployee> GuideList
        {
            get
            {
                if (guideList == null || guideList.Count == 0)
                {
                    GetGuideList();
                }
                return guideList;
            }
            set { guideList = value; }
        }

        /// <summary>
        /// Runs GetConnection(0), which sets the static sBinDir, fileNameNew and IsDemo, and then
        /// ReadParam, which loads the options into this PosOptPrm. Any exception from those reads
        /// escapes the constructor.
        /// </summary>
        public ReadAllOpt()
        {
            //读取参数
            var ds = GetConnection(0);
            ReadParam();
            try
            {
                GuadanDic = new Dictionary<string, decimal>();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Holds the full connection string, not a bare file name, of the last type 0 or type 1
        /// connection built; a type 2 call leaves it unchanged.
        /// </summary>
        public static string fileNameNew = "";
        public static string sBinDir = "";

        /// <summary>
        /// Puts the path in double quotes inside the SQLite connection string, so a DirBin
        /// containing spaces still parses; the file is Database\BasicInfor.db under DirBin.
        /// </summary>
        public static string BasicFileConn
        {
            get
            {
                return string.Format("Data Source =\"{0}\";", SystemFilePath.DirBin + "\\Database\\BasicInfor.db");
            }
        }
        /// <summary>
        /// Same form as BasicFileConn, pointing at Database\BasicInforForOrder.db under DirBin.
        /// </summary>
        public static string ThirOrderFileConn
        {
            get
            {
                return string.Format("Data Source =\"{0}\";", SystemFilePath.DirBin + "\\Database\\BasicInforForOrder.db");
            }
        }
        /// <summary>
        /// Same form again, pointing at Database\BasicInforTest.db; only type 2 connections use it.
        /// </summary>
        public static string BasicFileTestConn
        {
            get
            {
                return string.Format("Data Source =\"{0}\";", SystemFilePath.DirBin + "\\Database\\BasicInforTest.db");
            }
        }

        /// <summary>
        /// Returns a new SQLiteConnection that is not yet open; callers check its state, open it
        /// and dispose it. Type 0 is the main file, 1 the order file and 2 the test file; any other
        /// type gets an empty connection string. Each call rewrites the static IsDemo, so the last
        /// connection built decides it for the whole process.
        /// </summary>
        public static IDbConnection GetConnectionNew(int type = 0)
        {
            string connString = "";
            // Types 0 and 1 also record DirBin and the connection string in the statics; type 2
            // changes only IsDemo.
            if (type == 0)
            {
                sBinDir = SystemFilePath.DirBin;
                fileNameNew = BasicFileConn;
                connString = BasicFileConn;
                IsDemo = false;
            }
            else if (type == 1)
            {
                sBinDir = SystemFilePath.DirBin;
                fileNameNew = ThirOrderFileConn;
                connString = ThirOrderFileConn;
                IsDemo = false;
            }
            else if (type == 2)
            {
                connString = BasicFileTestConn;
                IsDemo = true;
            }
            return new SQLiteConnection(connString);
        }
        /// <summary>
        /// Same branches and side effects as GetConnectionNew; the constructor uses this one, while
        /// the loaders use GetConnectionNew.
        /// </summary>
        public static IDbConnection GetConnection(int type = 0)
        {
            string connString = "";
            if (type == 0)
            {
                sBinDir = SystemFilePath.DirBin;
                fileNameNew = BasicFileConn;
                connString = BasicFileConn;
                IsDemo = false;
            }
            else if (type == 1)
            {
                sBinDir = SystemFilePath.DirBin;
                fileNameNew = ThirOrderFileConn;
                connString = ThirOrderFileConn;
                IsDemo = false;
            }
            else if (type == 2)
            {
                connString = BasicFileTestConn;
                IsDemo = true;
            }
            return new SQLiteConnection(connString);
        }

        /// <summary>
        /// Static, so it is shared by every ReadAllOpt instance. It is true only after the most
        /// recent GetConnection or GetConnectionNew call used type 2.
        /// </summary>
        public static bool IsDemo = false;

        //账务相关参数
        public List<PosPayment> PayInfoList = new List<PosPayment>();

        /// <summary>
        /// Set by InitParam to the PosStackSell rows whose created value equals today's date
        /// written as yyyyMMdd.
        /// </summary>
        public List<PosStackSell> PosStackList = new List<PosStackSell>();
        public bool CanContinuReceiveAppOrder = true;

        public List<PosOrderInfo> NeedJieDanOrders = new List<PosOrderInfo>();

        public bool NeedBackReturnLsNO = true;

        public List<PosTableControl> NeedReflushTable = new List<PosTableControl>();

        /// <summary>
        /// Set to 0 when ReadMenuConfig finds no menu whose schedule covers the load time.
        /// </summary>
        public int Menu_Id { get; set; }//当前正在用的菜牌ID
        /// <summary>
        /// ReadMenuConfig sets this to null when no menu applies, so readers must check for null
        /// and not only for an empty list.
        /// </summary>
        public List<PosMenuGoods> PosMenuGoodses = new List<PosMenuGoods>();//当前菜牌的菜牌信息
        public List<ShortcutKey> PosShortcutKeys = new List<ShortcutKey>();
        /// <summary>
        /// SetCurrPrintTradeInfo replaces this with a copy of the current trade.
        /// </summary>
        public CurrTradeInfo _printTradeInfo = new CurrTradeInfo();//切牌后的切台使用 保存前台交易显示数据用
        public List<RetailProdInfo> _printRetails = new List<RetailProdInfo>();
        public List<HistLsPayDetailEntityInfo> _printPayments = new List<HistLsPayDetailEntityInfo>();//打印账单使用
        public DateTime dRevisionTime = DateTime.Parse("1900-01-01 00:00:00");

        /// <summary>
        /// Set by SetCurrPrintTradeInfo from the current trade's MobilePhone.
        /// </summary>
        public string sMobilPhone = "";//获取会员手机号码
        /// <summary>
        /// Filled by ReadPosOptValue for this instance. InitParam(RedisConfig) and ReadPosMach
        /// write some of the same fields on CurrUserLogin.CurrReadAllOpt.PosOptPrm instead.
        /// </summary>
        public PosPublic.PosOptStruc PosOptPrm = new PosPublic.PosOptStruc();//参数信息
        public int Pay_Type = 1;
        public int Trans_Terminal = 1;
        public int Trans_Terminal_phone = 7;
        /// <summary>
        /// These three start as true, true and "备注". ReadPosOptValue replaces them from the cashier
        /// settings, and replaces BussinessRemark only when that setting is non-empty.
        /// </summary>
        public bool IsShowTakeOut = true;
        public bool IsHalfPrice = true;
        public string BussinessRemark = "备注";

        /// <summary>
        /// POS打印配置
        /// </summary>
        public PosConfigS PosConfig = new PosConfigS();

        /// <summary>
        /// 双屏配置
        /// </summary>
        public DoubleScreenModel.DoubleScreenS DoubleScreen = new DoubleScreenModel.DoubleScreenS();

        /// <summary>
        /// 数据库链接配置
        /// </summary>
        public PosConnectConfig ConnectConfig = new PosConnectConfig();

        /// <summary>
        /// Filled by ReadPosPromotion; RepeatCheckPromotion later refreshes only its PosPromotions
        /// list.
        /// </summary>
        public PosTradePromotion TradePromotion = new PosTradePromotion();

        /// <summary>
        /// 商品相关
        /// </summary>
        public GoodsInfo GoodsInfo = new GoodsInfo();

        /// <summary>
        /// 打印设置
        /// </summary>
        public PrintPlan PrintPlan = new PrintPlan();


        //桌台配置信息
        public PosTableInfo PosTableInfo = new PosTableInfo();

        //未结账单信息
        public PosSaleInfo PosSaleInfo = new PosSaleInfo();

        //员工信息
        public List<PosEmployee> PosEmployeeList = new List<PosEmployee>();

        /// <summary>
        /// Only grades whose isdeleted is false.
        /// </summary>
        public List<PosMemberGrade> PosMemberGrades = new List<PosMemberGrade>();

        public bool isNeedPlayer;//播放列队上菜

        /// <summary>
        /// Set by ReadisFristLogin from the PosCashierWork rows during InitParam.
        /// </summary>
        public bool isFristLogin { get; set; }
        public bool IsOrderTrade { get; set; }

        public bool IsExistAppOrWxOrder { get; set; }
        public int MsgCnt { get; set; }
        public bool IsRibanciOrJiaoban { get; set; }
        public bool IsExistWXOrder { get; set; }
        public bool IsExistOrder { get; set; }
        public bool IsDianCan { get; set; }
        public bool IsZhiFu { get; set; }
        public bool IsDingDan { get; set; }
        public CurrTradeInfo DirectBillTradeInfo { get; set; }
        public List<RetailProdInfo> DirectBillRetailInfo { get; set; }

        public bool isRetailAftMem { get; set; }
        /// <summary>
        /// Starts as an empty PosEmployee rather than null.
        /// </summary>
        public PosEmployee CurrGuide = new PosEmployee();
        public decimal ChuzhiTotal { get; set; }
        public decimal ZengsongTotal { get; set; }
        /// <summary>
        /// VipCardStore groups a card number, its stored value and a success flag; this instance
        /// starts with all three unset.
        /// </summary>
        public VipCardStore CurVipCardNum = new VipCardStore();
        public class VipCardStore
        {
            public string vipcardNum { get; set; }
            public decimal vipStore { get; set; }
            public bool isSuccess { get; set; }
        }

        /// <summary>
        /// fh4 读取基础数据
        /// </summary>
        public void ReadParam()
        {
            // Clearing these first means that if ReadPosOptValue throws before it reaches them,
            // they stay empty rather than keeping values from an earlier read.
            CurrUserLogin.AuthCard ="";
            CurrUserLogin.SecretKey = "";
            //读取Option参数
            ReadPosOptValue();
        }

        /// <summary>
        /// Writes the settings in redisConfig into the main database in one transaction, then
        /// reloads every cache through InitParam() whether or not the write succeeded. Returns true
        /// only when the commit completes. CurrUserLogin.CurrReadAllOpt must already exist, because
        /// the option switch below writes into its PosOptPrm.
        /// </summary>
        public static bool InitParam(RedisConfig redisConfig)
        {
            bool b = false;
            // The connection is opened and the transaction begun before any write, so every insert
            // and update below either commits together or is rolled back together.
            var ds = GetConnectionNew(0);
            var mybasicMsg = new BasicInfor(ds);
            if (mybasicMsg.Connection.State == ConnectionState.Closed) { mybasicMsg.Connection.Open(); }
            try
            {
                mybasicMsg.Transaction = mybasicMsg.Connection.BeginTransaction();

                // The print config row always gets id 1 and the packagename "printconfig.pos" that
                // ReadPosConfig later searches for.
                PosConfigS printConfig = new PosConfigS();
                printConfig.BillPrint = redisConfig.BillPrint;
                // IsPrintMember is forced to true whatever the downloaded bill setting says.
                printConfig.BillPrint.IsPrintMember = true;
                printConfig.ChudaPrint = redisConfig.ChudaPrint;
                printConfig.TakeFood = redisConfig.TakeFood;
                DAL.CSPos.PosConfig configRow = new DAL.CSPos.PosConfig() { id = 1 };

                configRow.localid = Guid.NewGuid().ToString();
                configRow.packagename = "printconfig.pos";
                // Stored as JSON text; ReadPosConfig reads it back through PosApi.JsonToObject.
                configRow.config = PosApi.ObjectToJson(printConfig);
                configRow.isdeleted = false;
                mybasicMsg.PosConfig.InsertOnSubmit(configRow);




                // Downloaded print plans and their goods links are inserted only when the local
                // plan table is empty, so existing local plans are kept and never merged with
                // downloaded ones.
                var printplans = mybasicMsg.PosPrintPlan.Select(oo => oo).ToList();
                if (printplans.Count <= 0)
                {
                    if (redisConfig.PosPrintPlans != null)
                    {
                        foreach (var item in redisConfig.PosPrintPlans)
                        {
                            mybasicMsg.PosPrintPlan.InsertOnSubmit(item);
                        }
                    }
                    if (redisConfig.PosPrintPlanGoodrs != null)
                    {
                        foreach (var item in redisConfig.PosPrintPlanGoodrs)
                        {
                            mybasicMsg.PosPrintPlanGoodr.InsertOnSubmit(item);
                        }
                    }
                }
                // Each downloaded option is upserted by name among rows with Ftype "0": an
                // existing row takes the new value and a missing one is inserted.
                if (redisConfig.Opt != null)
                {
                    foreach (var item in redisConfig.Opt)
                    {
                        
                        // ToList runs the query before FirstOrDefault; when several rows share the
                        // name, only the first one returned is updated.
                        var existingOpt = mybasicMsg.PosOpt.Where(oo => oo.OptName == item.name && oo.Ftype == "0").ToList().FirstOrDefault();
                        if(existingOpt!=null)
                        {
                            existingOpt.OptValue = item.value.ToString();
                        }
                        else
                        {
                            PosOpt newOpt = new PosOpt();
                            newOpt.Ftype = "0";
                            newOpt.OptName = item.name;
                            // Under Bussiness "5" a newly inserted IamgeShow row stores "0"
                            // whatever was downloaded; an existing row still takes the downloaded
                            // value.
                            if (CurrUserLogin.Bussiness == "5"&&item.name=="IamgeShow")
                            {
                                newOpt.OptValue = "0";
                            }
                            else
                            {
                                newOpt.OptValue = item.value;
                            }
                            mybasicMsg.PosOpt.InsertOnSubmit(newOpt);
                        }
                        // The keys below are also applied at once to the live PosOptPrm, so the
                        // running session sees them without a reload; other names are only stored.
                        // Convert.ToInt32 throws on non-numeric text, which rolls the whole
                        // transaction back.
                        switch (item.name)
                        {
                            case "CUTDEGREE":
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree = Convert.ToInt32(item.value);
                                break;
                            case "AUTOCUT":
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut = Convert.ToInt32(item.value);
                                break;
                            case "IsNeedDeskNum":
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum = Convert.ToInt32(item.value);
                                break;
                            case "NumShow":
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow = Convert.ToInt32(item.value);
                                break;
                            case "IamgeShow":
                                // Matches the storage rule above: Bussiness "5" always gets 0 in
                                // memory.
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow = (CurrUserLogin.Bussiness == "5" ? 0 : Convert.ToInt32(item.value));
                                break;
                            case "IsAutoMerge":
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoMerge = Convert.ToInt32(item.value);
                                break;
                            case "PrintPrefixNew":
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintPrefixNew = item.value;
                                break;
                            case "IsAutoPrint":
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPrint = Convert.ToInt32(item.value);
                                break;
                            case "ReceiveAppOrder":
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceAppOrder = Convert.ToInt32(item.value);
                                break;
                            case "ReceiveWxOrder":
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceWxOrder = Convert.ToInt32(item.value);
                                break;
                            case "PrintNoDigit":
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit = Convert.ToInt32(item.value);
                                break;
                            case "IsPrintPrefix":
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintPrefix = Convert.ToInt32(item.value);
                                break;
                            case "IsPrintFlavor":
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintFlavor = Convert.ToInt32(item.value);
                                break;
                            case "IsPrintLabel":
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintLabel = Convert.ToInt32(item.value);
                                break;
                            case "ChuDaPacPrnTyp":
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ChuDaPacPrnTyp = Convert.ToInt32(item.value);
                                break;
                            case "IsCreateWithoutCardMember":
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCreateWithoutCardMember = Convert.ToInt32(item.value);
                                break;
                        }
                        WXLog.Info(item.name);
                        // Submitting after each option sends the change into the open transaction;
                        // nothing becomes permanent until Commit.
                        mybasicMsg.SubmitChanges();
                    }
                }


                mybasicMsg.SubmitChanges();
                WXLog.Info("开始提交");
                // Commit is the only point after which b becomes true.
                mybasicMsg.Transaction.Commit();

                b = true;
            }
            catch (Exception er)
            {
                // Rollback undoes every insert and update from this call, including the print
                // config row.
                mybasicMsg.Transaction.Rollback();
                WXLog.Error("插入数据库发生错误", er);
            }
            finally
            {
                // Clearing the reference lets later queries on this context run outside a
                // transaction.
                mybasicMsg.Transaction = null;
            }
            // Runs even after a rollback, so the caches are loaded from whatever the database then
            // holds.
            InitParam();
            return b;

        }
        /// <summary>
        /// fh5 Init
        /// </summary>
        public static void InitParam()
        {
            // Opens the main database once and loads every cache in turn, each reader writing into
            // CurrUserLogin.CurrReadAllOpt. An exception from any step other than the payment
            // defaults and CleanData stops the remaining steps and propagates after the connection
            // is closed.
            var ds = GetConnectionNew(0);
            var mybasicMsg = new BasicInfor(ds);
            if (mybasicMsg.Connection.State == ConnectionState.Closed) { mybasicMsg.Connection.Open(); }
            try
            {
                WXLog.Info("取读支付方式");
                // ReadPayInfo returns the payments that are not deleted, ordered by ordernumber.
                CurrUserLogin.CurrReadAllOpt.PayInfoList = ReadPayInfo(mybasicMsg);
                try
                {
                    // Fills defaults for the nullable flags: isStore becomes 1, and isOpenCashbox
                    // becomes 1 only for paymentcode "CSH" and 0 otherwise. Values already set are
                    // kept. For example a non-cash payment with both null ends with isStore 1 and
                    // isOpenCashbox 0.
                    if (CurrUserLogin.CurrReadAllOpt.PayInfoList != null && CurrUserLogin.CurrReadAllOpt.PayInfoList.Count > 0)
                    {
                        for (int i = 0; i < CurrUserLogin.CurrReadAllOpt.PayInfoList.Count; i++)
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PayInfoList[i].isStore == null)
                            {
                                CurrUserLogin.CurrReadAllOpt.PayInfoList[i].isStore = 1;
                            }
                            if (CurrUserLogin.CurrReadAllOpt.PayInfoList[i].isOpenCashbox == null)
                            {
                                if (CurrUserLogin.CurrReadAllOpt.PayInfoList[i].paymentcode == "CSH")
                                {
                                    CurrUserLogin.CurrReadAllOpt.PayInfoList[i].isOpenCashbox = 1;
                                }
                                else
                                {
                                    CurrUserLogin.CurrReadAllOpt.PayInfoList[i].isOpenCashbox = 0;
                                }
                            }
                        }
                    }

                }
                catch (Exception) { }
                WXLog.Info("取读沽清数据");
                // Uses today's date formatted yyyyMMdd, which must match the created column
                // exactly.
                CurrUserLogin.CurrReadAllOpt.PosStackList = ReadPosStackList(mybasicMsg, CurrentDateTime.Now.ToString("yyyyMMdd"));
                WXLog.Info("取读打印配置");
                // Loads the print config, then may run the one-time conversion of LocalPrint
                // settings; see ReadPosConfig.
                ReadPosConfig(mybasicMsg);
                WXLog.Info("取读促销数据");
                ReadPosPromotion(mybasicMsg);
                WXLog.Info("取读菜牌数据");
                // Opens its own connection instead of using mybasicMsg.
                ReadMenuConfig(CurrentDateTime.Now);
                WXLog.Info("取读商品信息");
                ReadGoodsInfo(mybasicMsg);
                WXLog.Info("取读未结账单信息");
                // Must run before ReadTableInfo, which reads PosSaleOrders to find open orders per
                // table.
                ReadPosSaleInfo(mybasicMsg);
                WXLog.Info("取读桌台信息");
                ReadTableInfo(mybasicMsg);
                WXLog.Info("取读员工信息");
                // Must run before ReadEmployeeRightInfo, which looks the cashier up in
                // PosEmployeeList.
                ReadEmployeeInfo(mybasicMsg);
                WXLog.Info("取读员工权限信息");
                ReadEmployeeRightInfo(mybasicMsg);

                WXLog.Info("取读打印方案");
                ReadPrintPlan(mybasicMsg);
                WXLog.Info("取读会员等级");
                ReadMemberGrade(mybasicMsg);

                WXLog.Info("取当前是否是第一次启动");
                ReadisFristLogin(mybasicMsg);

                WXLog.Info("取当前BranchId");
                // Overwrites BranchId and CurPosbissiness with the first Branch row, replacing the
                // values ReadPosMach took from the row matching the branch code.
                ReadBranchId(mybasicMsg);

                WXLog.Info("删除日志");
                // ReadShotcutKey loads the shortcut keys; DeleteLog then removes log files created
                // more than seven days ago.
                ReadShotcutKey(mybasicMsg);
                WXLog.Info("快捷键");
                DeleteLog();

                WXLog.Info("清理垃圾数据");
                // A cleanup failure is logged and swallowed, so startup continues with the caches
                // already loaded.
                try
                {
                    WXLog.Debug("清理数据开始时间：" + CurrentDateTime.Now.ToString());
                    CleanData(mybasicMsg, CurrentDateTime.Now);
                    WXLog.Debug("清理数据结束时间：" + CurrentDateTime.Now.ToString());
                }
                catch (Exception ex)
                {
                    WXLog.Error("清理垃圾数据失败", ex);
                    //可忽略的错误
                }
            }
            finally
            {
                // Closes and disposes in this order on every path, including when a reader throws.
                mybasicMsg.Connection.Close();
                mybasicMsg.Dispose();
                ds.Dispose();
            }
        }

        /// <summary>
        /// Decides whether this is the first start. No PosCashierWork row gives true, more than one
        /// row gives false, and exactly one row gives true only while that shift has no logout
        /// time.
        /// </summary>
        private static void ReadisFristLogin(BasicInfor mybasicMsg)
        {


            // Deferred query: FirstOrDefault, Count and OrderBy below each run it again against
            // the database.
            var isFrist = mybasicMsg.PosCashierWork.Select(o => o);
            if (isFrist.FirstOrDefault() == null)
            {
                CurrUserLogin.CurrReadAllOpt.isFristLogin = true;
            }
            else if (isFrist.Count() > 1)
            {
                CurrUserLogin.CurrReadAllOpt.isFristLogin = false;
            }
            else
            {
                // Reached only with exactly one row, so ordering by loginat just picks that row.
                var firstWork = isFrist.OrderBy(p => p.loginat).FirstOrDefault();
                if (firstWork.logoutat != null)
                {
                    CurrUserLogin.CurrReadAllOpt.isFristLogin = false;
                }
                else
                {
                    CurrUserLogin.CurrReadAllOpt.isFristLogin = true;
                }

            }
            WXLog.Info("是否第一次：" + CurrUserLogin.CurrReadAllOpt.isFristLogin);
        }

        /// <summary>
        /// With no Branch row, BranchId becomes -999 and CurPosbissiness "1"; otherwise both come
        /// from the first row returned, with no ordering applied.
        /// </summary>
        private static void ReadBranchId(BasicInfor mybasicMsg)
        {
            var getBranch = mybasicMsg.Branch.Select(o => o);
            if (getBranch.FirstOrDefault() == null)
            {
                CurrUserLogin.BranchId = -999;
                CurrUserLogin.CurPosbissiness = "1";
            }
            else
            {
                CurrUserLogin.BranchId = getBranch.FirstOrDefault().id;

                CurrUserLogin.CurPosbissiness = getBranch.FirstOrDefault().business;
            }
        }

        /// <summary>
        /// fh6 读取当前未结账单
        /// 由于数据量很小，不存在日期的区分，全部读取
        /// </summary>
        public static void ReadPosSaleInfo(BasicInfor mybasicMsg)
        {
            //订单信息
            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders = mybasicMsg.PosSaleOrder.Where(oo => oo.status == 0).ToList();
            // Details are fetched with one query per open order and appended in order sequence;
            // with no open orders the list is empty, never null.
            List<PosSaleOrderDetail> details = new List<PosSaleOrderDetail>();
            foreach (var order in CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders)
            {
                var currorderdeatails = mybasicMsg.PosSaleOrderDetail.Where(oo => oo.saleid == order.id).ToList();
                details.AddRange(currorderdeatails);
            }
            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails = details;
            
        }
        /// <summary>
        /// fh7 读取员工信息
        /// </summary>
        private static void ReadEmployeeInfo(BasicInfor mybasicMsg)
        {
            // All employees, with no filter on status or deletion.
            CurrUserLogin.CurrReadAllOpt.PosEmployeeList = mybasicMsg.PosEmployee.Select(oo => oo).ToList();

        }
        /// <summary>
        /// fh8 读取当前员工权限信息
        /// </summary>
        private static void ReadEmployeeRightInfo(BasicInfor mybasicMsg)
        {
            // Skipped when no user right is set. A cashier id missing from PosEmployeeList leaves
            // mode null, and the discount lines below then throw.
            if (CurrUserLogin.CurrentUserRight != null)
            {
                var cashiderId = CurrUserLogin.CurrentUserRight.CashierID;
                // Authority is replaced by the posauthority values of every PosEmployeer row for
                // this cashier.
                CurrUserLogin.CurrentUserRight.Authority = mybasicMsg.PosEmployeer.Where(oo => oo.employeeid == cashiderId).Select(oo => oo.posauthority).ToList();
                var mode = CurrUserLogin.CurrReadAllOpt.PosEmployeeList.FindAll(p => p.id == cashiderId).FirstOrDefault();
                // A null discount limit becomes 100; amount and rate use the same fallback.
                CurrUserLogin.CurrentUserRight.HDscAmount = mode.discountamount == null ? 100 : Convert.ToDecimal(mode.discountamount);
                CurrUserLogin.CurrentUserRight.HDscRate = mode.discountrate == null ? 100 : Convert.ToDecimal(mode.discountrate);
            }
        }

        /// <summary>
        /// fh9 读取桌台信息
        /// POS只需读取启用的桌台信息，桌台状态，以及账单内信息
        /// </summary>
        public static void ReadTableInfo(BasicInfor mybasicMsg)
        {
            // The area list is rebuilt from scratch. Its first entry is a synthetic all-areas item
            // with id 0, code "001" and localid "0".
            CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList = new List<PosArea>();
            PosArea allArea = new PosArea();
            allArea.code = "001";
            allArea.name = "全部区域";
            allArea.localid = "0";
            allArea.id = 0;
            CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.Add(allArea);
            //展示区域
            var areas = mybasicMsg.PosArea.Where(oo => oo.isdeleted == false).ToList();
            // Real areas follow the synthetic one in database order, with deleted ones left out.
            CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.AddRange(areas);
            //展示桌台
            var tables = mybasicMsg.PosTable.Where(oo => oo.isdeleted == false && oo.status == 1).OrderBy(oo => oo.code).ToList();

            // Tables come from rows that are not deleted and have status 1, ordered by code; each
            // is copied into a new PosTableControl through PosApi.CopyToT.
            List<PosTableControl> _tablecontrols = new List<PosTableControl>();

            foreach (PosTable table in tables)
            {
                PosTableControl tablecontrol = new PosTableControl();
                _tablecontrols.Add(PosApi.CopyToT<PosTableControl>(table, tablecontrol));
            }
            foreach (var tablecontrol in _tablecontrols)
            {
                // Matches open orders (status 0) by tableid and sorts them by open time.
                // PosSaleOrders must already be loaded by ReadPosSaleInfo, or FindAll throws on a
                // null list.
                var orders = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(p => p.tableid == tablecontrol.Id && p.status == 0).OrderBy(p => p.tableopenat);
                // The last-opened order supplies the total, guest count and open time shown on the
                // table.
                PosSaleOrder _posSaleMode = orders.LastOrDefault();
                if (_posSaleMode != null)
                {
                 
                    // Two or more open orders on one table set IsOrderTogether. For example orders
                    // opened at 12:00 and 12:30 show the 12:30 order's figures with the flag on.
                    if (orders.Count() > 1)
                    {
                        tablecontrol.IsOrderTogether = true;
                    }
                    tablecontrol.total = _posSaleMode.totalamount;
                    tablecontrol.TableAmount = Convert.ToInt32(_posSaleMode.tableamount);
                    tablecontrol.OpenTableAt = _posSaleMode.tableopenat;
                     // TableStatus is set to 1 only for tables with an open order; the others keep
                     // the value CopyToT produced.
                     tablecontrol.TableStatus = 1;
                }
            }
            CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList = _tablecontrols;

        }

        /// <summary>
        /// Reloads only the table cache from the open orders already held in PosSaleInfo. It does
        /// not re-read orders, so a new order affects the tables only after ReadPosSaleInfo runs
        /// again.
        /// </summary>
        public void RefreshTable()
        {
            var ds = GetConnectionNew(0);
            var mybasicMsg = new BasicInfor(ds);
            if (mybasicMsg.Connection.State == ConnectionState.Closed) { mybasicMsg.Connection.Open(); }
            try
            { 
                ReadTableInfo(mybasicMsg);
            }
            finally
            {
                mybasicMsg.Connection.Close();
                mybasicMsg.Dispose();
                ds.Dispose();
            }
        }

        //清理数据

        private static void CleanData(BasicInfor mybasicMsg, DateTime now)
        {

            // Cutoff from SaveDatimer: 1 keeps seven days, 2 keeps one month, and any other value,
            // including the default 3, keeps three months. With SaveDatimer 2, rows created more
            // than a month before now are deleted.
            DateTime mTime = new DateTime();

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaveDatimer == 1)
            {
                mTime = now.AddDays(-7);
            }
            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaveDatimer == 2)
            {
                mTime = now.AddMonths(-1);
            }
            else
            {
                mTime = now.AddMonths(-3);
            }
            // Sale rows are loaded with ToList while the other tables are passed as queries; all
            // deletions are applied together by the single SubmitChanges at the end.
            var deltsales = mybasicMsg.PosSale.Where(oo => oo.createat < mTime).ToList();
            mybasicMsg.PosSale.DeleteAllOnSubmit(deltsales);

            var deltsaledetails = mybasicMsg.PosSaleDetail.Where(oo => oo.createat < mTime);
            mybasicMsg.PosSaleDetail.DeleteAllOnSubmit(deltsaledetails);

            // Payments are aged by lastupdateat rather than createat.
            var deltsalepayments = mybasicMsg.PosSalePayment.Where(oo => oo.lastupdateat < mTime);
            mybasicMsg.PosSalePayment.DeleteAllOnSubmit(deltsalepayments);

            var deltorders = mybasicMsg.PosSaleOrder.Where(oo => oo.createat < mTime);
            mybasicMsg.PosSaleOrder.DeleteAllOnSubmit(deltorders);

            var deltorderdeatils = mybasicMsg.PosSaleOrderDetail.Where(oo => oo.createat < mTime);
            mybasicMsg.PosSaleOrderDetail.DeleteAllOnSubmit(deltorderdeatils);

            var deltorderinfos = mybasicMsg.PosOrderInfo.Where(oo => oo.createat < mTime);
            mybasicMsg.PosOrderInfo.DeleteAllOnSubmit(deltorderinfos);

            var deltorderinfodetails = mybasicMsg.PosOrderDetail.Where(oo => oo.createat < mTime);
            mybasicMsg.PosOrderDetail.DeleteAllOnSubmit(deltorderinfodetails);

            // One SubmitChanges covers all seven tables; if it throws, InitParam logs the error
            // and continues.
            mybasicMsg.SubmitChanges();
        }

        /// <summary>
        /// fh10 读取会员等级
        /// </summary>
        private static void ReadMemberGrade(BasicInfor mybasicMsg)
        {
            CurrUserLogin.CurrReadAllOpt.PosMemberGrades = mybasicMsg.PosMemberGrade.Where(oo => !oo.isdeleted).ToList();
        }

        /// <summary>
        /// fh12 读取打印方案
        /// </summary>
        public static void ReadPrintPlan(BasicInfor mybasicMsg)
        {
            // Any failure is logged and keeps whatever lists were assigned before it.
            try
            {
                CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans = mybasicMsg.PosPrintPlan.Select(oo => oo).ToList();
                CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs = mybasicMsg.PosPrintPlanGoodr.Select(oo => oo).ToList();
                CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintTagConfigs = mybasicMsg.PosPrintTagConfig.Select(oo => oo).ToList();
                // Puts empty lists in place of null ones so callers can iterate without checks.
                if (CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans == null)
                {
                    CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans = new List<PosPrintPlan>();
                }

                if (CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs == null)
                {
                    CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs = new List<PosPrintPlanGoodr>();
                }

                if (CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintTagConfigs == null)
                {
                    CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintTagConfigs = new List<PosPrintTagConfig>();
                }

            }
            catch (Exception ex)
            {
                WXLog.Error("初始化ReadPrintPlan出错", ex);
            }
        }

        /// <summary>
        /// fh12 读取打印方案
        /// </summary>
        public static void ReadPrintPlan()
        {
            // Same loading as the overload above on its own connection, but without the null
            // replacements or the error logging; exceptions propagate after the connection is
            // closed.
            var ds = GetConnectionNew(0);
            var mybasicMsg = new BasicInfor(ds);
            if (mybasicMsg.Connection.State == ConnectionState.Closed) { mybasicMsg.Connection.Open(); }
            try
            {
                CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans = mybasicMsg.PosPrintPlan.Select(oo => oo).ToList();
                CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs = mybasicMsg.PosPrintPlanGoodr.Select(oo => oo).ToList();
                CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintTagConfigs = mybasicMsg.PosPrintTagConfig.Select(oo => oo).ToList();
            }
            finally
            {
                mybasicMsg.Connection.Close();
                mybasicMsg.Dispose();
                ds.Dispose();
            }
               
        }

        /// <summary>
        /// 删除日志
        /// </summary>
        public static void DeleteLog()
        {
            // Errors such as a missing log directory are logged and ignored; files deleted before
            // the error stay deleted.
            try
            {
                DirectoryInfo TheFolder = new DirectoryInfo(SystemFilePath.DirLog);
                //遍历文件夹
                FileInfo[] files = TheFolder.GetFiles();
                for (int i = 0; i < files.Length; i++)
                {
                    // Age is measured by creation time, with a seven-day cutoff counted back from
                    // now.
                    if (files[i].CreationTime < CurrentDateTime.Now.AddDays(-7))
                    {
                        files[i].Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("文件删除失败", ex);
            }

        }


        /// <summary>
        /// fh13 读取商品数据
        /// </summary>
        private static void ReadGoodsInfo(BasicInfor mybasicMsg)
        {
            // Only goods that are not deleted and have goodsstatus 0.
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = mybasicMsg.Goods.Where(oo => !oo.isdeleted && oo.goodsstatus == 0).ToList();
            //促销价 实际零售价 比较 取价低的作为售价 
            try
            {
                // Raises saleprice to the largest of saleprice, memprice and memprice2. For
                // example saleprice 10 with memprice 12 and memprice2 11 becomes 12, while
                // saleprice 15 with the same member prices stays 15. An exception stops the loop
                // and leaves later goods unchanged.
                foreach (var goods in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses)
                {

                    if (goods.memprice > goods.saleprice && goods.memprice2 > goods.saleprice)
                    {
                        goods.saleprice = goods.memprice > goods.memprice2 ? goods.memprice : goods.memprice2;
                    }
                    else
                    {
                        if (goods.memprice > goods.saleprice)
                        {
                            goods.saleprice = goods.memprice;
                        }
                        if (goods.memprice2 > goods.saleprice)
                        {
                            goods.saleprice = goods.memprice2;
                        }

                    }
                }
            }
            catch (Exception)
            {
            }
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories = mybasicMsg.Category.Where(oo => !oo.isdeleted).ToList();
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits = mybasicMsg.GoodsUnit.Where(oo => !oo.isdeleted).ToList();
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages = mybasicMsg.Package.Where(oo => !oo.isdeleted).ToList();

            // Same rule for packages: saleprice ends as the largest of saleprice, vipprice and
            // vipPrice2, and a null VIP price is skipped because lifted comparisons with null are
            // false. For example 20, 25 and 22 gives 25 in the first branch, and the two checks
            // after it change nothing.
            try
            {
                foreach (var package in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages)
                {
                     if (package.vipprice > package.saleprice&&package.vipPrice2>package.saleprice)
                    {
                        package.saleprice = Convert.ToDecimal(package.vipprice>package.vipPrice2&&package.vipprice.HasValue&&package.vipPrice2.HasValue?package.vipprice:package.vipPrice2);
                    }
                    if (package.vipprice > package.saleprice )
                    {
                        package.saleprice =Convert.ToDecimal(package.vipprice);
                    }
                    if (package.vipPrice2 > package.saleprice)
                    {
                        package.saleprice = Convert.ToDecimal(package.vipPrice2);
                    }
                }
            }
            catch(Exception)
            {
            }
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroups = mybasicMsg.PackageGroup.Where(oo => !oo.isdeleted).ToList();
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroupGoodses = mybasicMsg.PackageGroupGoods.Where(oo => !oo.isdeleted).ToList();
            // Goods-spec links are loaded only while the cached list is null or empty, so later
            // calls keep the first non-empty list.
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsGoodsSpecrs == null || (CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsGoodsSpecrs != null && CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsGoodsSpecrs.Count == 0))
            {
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsGoodsSpecrs = mybasicMsg.GoodsGoodsSpecr.Select(oo => oo).ToList();
            }
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs = mybasicMsg.GoodsSpec.Where(oo => !Convert.ToBoolean(oo.isdeleted)).ToList();
        }

        /// <summary>
        /// fh14 读取促销数据
        /// </summary>
        private static void ReadPosPromotion(BasicInfor mybasicMsg)
        {
            // PosPromotions gets a new list on each call, while RepeatCheckPromotion clears the
            // existing list in place.
            CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions = new List<PosPromotion>();
            // Candidates are promotions with promotionstatus 0 that are not deleted; CheckTime
            // then filters them by current date, time of day and weekday.
            var dbPosPromotionList = mybasicMsg.PosPromotion.Where(oo => oo.promotionstatus == 0 && !Convert.ToBoolean(oo.isdeleted)).ToList();

            if (dbPosPromotionList.Count() <= 0)
            {
                CurrUserLogin.CurrReadAllOpt.TradePromotion.isPromition = false;
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionBuyGives = new List<PosDietPromotionBuyGive>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionDiscounts = new List<PosDietPromotionDiscount>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSatisfyReduces = new List<PosDietPromotionSatisfyReduce>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSpecial = new List<PosDietPromotionSpecial>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionTotalReduce = new List<PosDietPromotionTotalReduce>();
            }
            else
            {
                foreach (var promotion in dbPosPromotionList)
                {
                    if (CheckTime(promotion))
                        CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions.Add(promotion);
                }

                // When every candidate fails CheckTime, the result is the same as having none:
                // isPromition false and empty detail lists.
                if (CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions.Count <= 0)
                {
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.isPromition = false;
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionBuyGives = new List<PosDietPromotionBuyGive>();
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionDiscounts = new List<PosDietPromotionDiscount>();
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSatisfyReduces = new List<PosDietPromotionSatisfyReduce>();
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSpecial = new List<PosDietPromotionSpecial>();
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionTotalReduce = new List<PosDietPromotionTotalReduce>();
                }
                else
                {
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.isPromition = true;
                    // Detail rows are loaded for every entry that is not deleted, not only for the
                    // promotions that passed CheckTime.
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionBuyGives = mybasicMsg.PosDietPromotionBuyGive.Where(oo => !Convert.ToBoolean(oo.isdeleted)).ToList();
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionDiscounts = mybasicMsg.PosDietPromotionDiscount.Where(oo => !Convert.ToBoolean(oo.isdeleted)).ToList();
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSatisfyReduces = mybasicMsg.PosDietPromotionSatisfyReduce.Where(oo => !Convert.ToBoolean(oo.isdeleted)).ToList();
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSpecial = mybasicMsg.PosDietPromotionSpecial.Where(oo => !Convert.ToBoolean(oo.isdeleted)).ToList();
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionTotalReduce = mybasicMsg.PosDietPromotionTotalReduce.Where(oo => !Convert.ToBoolean(oo.isdeleted)).ToList();
                }
            }
        }

        /// <summary>
        /// Re-filters the promotion headers against the current time on a fresh connection.
        /// isPromition and the detail lists keep the values from the last ReadPosPromotion, and
        /// PosPromotions must already be non-null.
        /// </summary>
        public static void RepeatCheckPromotion()
        {
            var ds = GetConnectionNew(0);
            var mybasicMsg = new BasicInfor(ds);
            if (mybasicMsg.Connection.State == ConnectionState.Closed) { mybasicMsg.Connection.Open(); }
            try
            { 
                var dbPosPromotionList = mybasicMsg.PosPromotion.Where(oo => oo.promotionstatus == 0 && !Convert.ToBoolean(oo.isdeleted)).ToList();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions.Clear();
                foreach (var promotion in dbPosPromotionList)
                {
                    if (CheckTime(promotion))
                    {
                        CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions.Add(promotion);
                    }
                }
            }
            finally
            {
                mybasicMsg.Connection.Close();
                mybasicMsg.Dispose();
                ds.Dispose();
            }
        }

        /// <summary>
        /// True only when now lies within the date range, within the daily time window and on a
        /// weekday the promotion allows. Any exception, such as an unparsable date, returns false.
        /// </summary>
        public static bool CheckTime(PosPromotion promotion)
        {
            try
            {
                DateTime startdate = Convert.ToDateTime(promotion.startdate);
                // Drops the time part, so the range starts at midnight of startdate.
                DateTime stdatetmp = Convert.ToDateTime(startdate.ToString("yyyy-MM-dd"));

                DateTime enddate = Convert.ToDateTime(promotion.enddate);
                // Extends the end date to 23:59:59, so its whole last day is included.
                DateTime eddatetmp = Convert.ToDateTime(enddate.ToString("yyyy-MM-dd") + " 23:59:59");

                if (CurrentDateTime.Now >= stdatetmp && CurrentDateTime.Now <= eddatetmp)
                {
                    DateTime starttime = Convert.ToDateTime(promotion.starttime);
                    DateTime endtime = Convert.ToDateTime(promotion.endtime);

                    // The daily window is rebuilt on today's date with seconds set to 00 at both
                    // ends. A window ending 14:30 therefore stops at 14:30:00, and 14:30:20 falls
                    // outside. A window crossing midnight, such as 22:00 to 02:00, never matches,
                    // because its start is later than its end.
                    var stDateTmp = Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " " + starttime.ToString("HH:mm:00"));
                    var edDateTmp = Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " " + endtime.ToString("HH:mm:00"));

                    if (CurrentDateTime.Now >= stDateTmp && CurrentDateTime.Now <= edDateTmp)
                    {
                        // DayOfWeek gives 0 for Sunday and 1 to 6 for Monday to Saturday, which is
                        // how the cases map to applytosun and applytomon through applytosat.
                        var week = Convert.ToInt32(CurrentDateTime.Now.DayOfWeek);

                        switch (week)
                        {
                            case 1:
                                if (promotion.applytomon == false) return false;
                                return true;
                            case 2:
                                if (promotion.applytotue == false) return false;
                                return true;
                            case 3:
                                if (promotion.applytowed == false) return false;
                                return true;
                            case 4:
                                if (promotion.applytothu == false) return false;
                                return true;
                            case 5:
                                if (promotion.applytofri == false) return false;
                                return true;
                            case 6:
                                if (promotion.applytosat == false) return false;
                                return true;
                            case 0:
                                if (promotion.applytosun == false) return false;
                                return true;
                            default:
                                return false;
                        }
                    }
                    return false;
                }
                return false;


            }
            catch (Exception)
            {

                return false;
            }
        }

        /// <summary>
        /// fh15 读取菜牌数据
        /// </summary>
        private static void ReadMenuConfig(DateTime now)
        {
            // Opens its own connection. now is the load time, so a menu whose window starts later
            // is picked up only by a later load.
            var ds = GetConnectionNew(0);
            var mybasicMsg = new BasicInfor(ds);
            if (mybasicMsg.Connection.State == ConnectionState.Closed) { mybasicMsg.Connection.Open(); }
            try
            {
                // Picks the first menu in database order that has status 1, is not deleted, has
                // menutype 1 or 3, and whose cronstartat to cronendat range contains now.
                var menuMode = mybasicMsg.PosMenu.Where(oo => oo.cronstartat <= now && oo.cronendat >= now && oo.status == 1 && !oo.isdeleted && (oo.menutype == 1 || oo.menutype == 3)).ToList().FirstOrDefault();
                if (menuMode != null)
                {
                    CurrUserLogin.CurrReadAllOpt.Menu_Id = menuMode.id;
                    // Only menu goods of that menu that are not packages and not deleted.
                    CurrUserLogin.CurrReadAllOpt.PosMenuGoodses = mybasicMsg.PosMenuGoods.Where(oo => !oo.ispackage && !oo.isdeleted && oo.menuid == menuMode.id).ToList();
                    try
                    {
                        foreach (var menuGoods in CurrUserLogin.CurrReadAllOpt.PosMenuGoodses)
                        {

                            // Same price rule as for packages: saleprice ends as the largest of
                            // saleprice, vipprice and vipprice2, with null prices skipped.
                            if (menuGoods.vipprice > menuGoods.saleprice&&menuGoods.vipprice2>menuGoods.saleprice)
                            {
                                menuGoods.saleprice = Convert.ToDecimal(menuGoods.vipprice>menuGoods.vipprice2&&menuGoods.vipprice.HasValue&&menuGoods.vipprice2.HasValue?menuGoods.vipprice:menuGoods.vipprice2);
                            }
                            if (menuGoods.vipprice > menuGoods.saleprice )
                            {
                                menuGoods.saleprice = Convert.ToDecimal(menuGoods.vipprice);
                            }
                            if (menuGoods.vipprice2 > menuGoods.saleprice)
                            {
                                menuGoods.saleprice = Convert.ToDecimal(menuGoods.vipprice2);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    // No matching menu clears both fields and leaves PosMenuGoodses null.
                    CurrUserLogin.CurrReadAllOpt.Menu_Id = 0;
                    CurrUserLogin.CurrReadAllOpt.PosMenuGoodses = null;

                }
            }
            finally
            {
                mybasicMsg.Connection.Close();
                mybasicMsg.Dispose();
                ds.Dispose();
            }


        }


        /// <summary>
        /// fh16c参数值类型转换
        /// </summary>
        /// <param name="s"></param>
        /// <param name="mychar"></param>
        public static void myConvert(string s, ref char[] mychar)
        {
            // Copies s into mychar from index 0. mychar must hold at least s.Length chars or
            // IndexOutOfRangeException is thrown, and positions past s.Length keep their old
            // contents.
            int k = 0;
            foreach (char c in s) { mychar[k] = c; k++; }
        }

        /// <summary>
        /// 根据设置名称读取值
        /// </summary>
        /// <param name="OptName"></param>
        /// <param name="DefValue"></param>
        /// <returns></returns>
        public static string FindValue(string OptName, string DefValue, List<PosOpt> p)
        {
            // Matches names case-insensitively and takes the first match, so "posid" and "PosID"
            // find the same row. With no match, DefValue is returned, which may be null. A null
            // OptValue in a matching row is returned as null, not replaced by DefValue.
            PosOpt _posOptRow = p.ToList().FindAll(pp => pp.OptName.ToUpper() == OptName.ToUpper()).ToList().FirstOrDefault();
            if (_posOptRow != null)
            {
                try
                {
                    return _posOptRow.OptValue;
                }
                catch (Exception ex)
                {
                    return DefValue;
                }
            }
            else
            {
                return DefValue;
            }
        }

        /// <summary>
        /// 以Opt取得所有参数值,Opt参数表没有的不处理，保持原值
        /// 此读相应数据
        /// </summary>
        public void ReadPosOptValue()
        {
            // Reads option rows of Ftype "0" into this instance's PosOptPrm, applying a default
            // and often a range check to each setting. Reads without their own try let a parse
            // error escape after the connection is closed, which also aborts the constructor.
            var ds = GetConnectionNew(0);
            var mybasicMsg = new BasicInfor(ds);
            if (mybasicMsg.Connection.State == ConnectionState.Closed) { mybasicMsg.Connection.Open(); }
            try
            {
                // All Ftype "0" rows are loaded once, and every FindValue below searches this list
                // in memory.
                var optRsLs = mybasicMsg.PosOpt.Where(o => o.Ftype == "0").ToList();
                /***********第一类设置值**********/
                //读取参数ISVIP值
                PosOptPrm.BankPosType = Convert.ToInt32(ReadAllOpt.FindValue("BankPosType", "0", optRsLs));
                // These Convert.ToInt32 reads have no try, so non-numeric stored text throws out
                // of the method.
                PosOptPrm.VipSysType = Convert.ToInt32(ReadAllOpt.FindValue("VipSysType", "0", optRsLs));
                PosOptPrm.VIPDeviceCode = ReadAllOpt.FindValue("VIPDeviceCode", "", optRsLs);
                PosOptPrm.IsNeedUpdate = Convert.ToInt32(ReadAllOpt.FindValue("IsNeedUpdate", "0", optRsLs));
                PosOptPrm.VIPTentCode = ReadAllOpt.FindValue("VIPTentCode", "", optRsLs);

                PosOptPrm.LaunchMode = Convert.ToInt32(ReadAllOpt.FindValue("LaunchMode", "0", optRsLs));

                PosOptPrm.IsVipFirstAndDsc = Convert.ToInt32(ReadAllOpt.FindValue("IsVipFirstAndDsc", "0", optRsLs));
                PosOptPrm.IsReplay = Convert.ToInt32(ReadAllOpt.FindValue("IsReplay", "0", optRsLs));
                // With Default false, only "YES" or "TRUE" in any case gives true. A missing row
                // supplies "true", so the result is true unless a row holds some other text, such
                // as "1".
                PosOptPrm.isAmountCode = StrToBoolDef(ReadAllOpt.FindValue("IsAmountCode", "true", optRsLs), false);
                PosOptPrm.BarCodeBalance = ReadAllOpt.FindValue("BarCodeBalance", "大华 TM-15Ab", optRsLs);
                // Read from the option named isAutoPrintSent: "1" gives true and anything else
                // false.
                PosOptPrm.isAutoSendPeisong = Convert.ToInt32(ReadAllOpt.FindValue("isAutoPrintSent", "0", optRsLs)) == 1 ? true : false;
                // Defaults to 3, which CleanData treats as three months of retention.
                PosOptPrm.SaveDatimer = Convert.ToInt32(ReadAllOpt.FindValue("SaveDatimer", "3", optRsLs));
                PosOptPrm.ClassificationDisplayMode = Convert.ToInt32(ReadAllOpt.FindValue("ClassificationDisplayMode", "1", optRsLs));
                // Inverted: a stored 0, or no row, gives true; any other number gives false.
                PosOptPrm.PaymenConfirmation=Convert.ToInt32(ReadAllOpt.FindValue("PaymenConfirmation", "0", optRsLs))!=0?false:true;
                // Secret key and auth card come from the same Ftype "0" rows; a missing row leaves
                // them empty.
                CurrUserLogin.SecretKey = ReadAllOpt.FindValue("SecretKey", "", optRsLs);
                CurrUserLogin.AuthCard = ReadAllOpt.FindValue("AuthCard", "", optRsLs);

                //是否显示
                try
                {
                    // Missing or empty means shown, "1" means shown, and any other value hides it.
                    var op = ReadAllOpt.FindValue("showCurrentGood", "", optRsLs);
                    if (string.IsNullOrEmpty(op))
                    {
                        PosOptPrm.showCurrentGood = true;
                    }
                    else
                    {
                        
                        PosOptPrm.showCurrentGood = (op == "1") ? true : false;
                    }
                }
                catch(Exception)
                {
                    PosOptPrm.showCurrentGood = true;
                }

                // LaunchMode 1 turns on table mode and creates and starts the ClientListen; a
                // failure in creating or starting it is swallowed.
                if (PosOptPrm.LaunchMode == 1)
                {
                    PosOptPrm.IsLaunchTable = true;

                    try
                    {
                        //聆听
                        clientls = new ClientListen();
                        clientls.Start();
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    PosOptPrm.IsLaunchTable = false;
                }
                try
                {
                    PosOptPrm.isManagement = Convert.ToInt32(ReadAllOpt.FindValue("isManagement", "0", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.isManagement = 0;
                }

                try
                {
                    PosOptPrm.ReceviceAppOrder = Convert.ToInt32(ReadAllOpt.FindValue("ReceiveAppOrder", "0", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.ReceviceAppOrder = 0;
                }
                try
                {
                    PosOptPrm.ReceviceWxOrder = Convert.ToInt32(ReadAllOpt.FindValue("ReceiveWxOrder", "0", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.ReceviceWxOrder = 0;
                }
                // No try here, so a non-numeric value throws.
                PosOptPrm.IsDoubleScreen = Convert.ToInt32(ReadAllOpt.FindValue("IsDoubleScreen", "0", optRsLs));


                // With Default true, only "NO" or "FALSE" turns paper cutting off; the default
                // "YES" keeps it on.
                PosOptPrm.blCutPaper = StrToBoolDef(ReadAllOpt.FindValue("CUTPAPER", "YES", optRsLs), true);

                PosOptPrm.sCustDispType = ReadAllOpt.FindValue("CUSTTYPE", "NONE", optRsLs);
                // Trim is used only in the check, so a value of spaces becomes "NONE" while other
                // values keep any surrounding spaces.
                if (PosOptPrm.sCustDispType.Trim() == "")
                {
                    PosOptPrm.sCustDispType = "NONE";
                }

                try
                {
                    PosOptPrm.MaxParValue = Convert.ToInt32(ReadAllOpt.FindValue("MAXPARVALUE", "100", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.MaxParValue = 100;
                }
               

                try
                {
                    PosOptPrm.IsCreateWithoutCardMember = Convert.ToInt32(ReadAllOpt.FindValue("IsCreateWithoutCardMember", "0", optRsLs));
                }
                catch
                {

                    PosOptPrm.IsCreateWithoutCardMember = 0;
                }
                try
                {
                    PosOptPrm.ScaleTotalType = Convert.ToInt32(ReadAllOpt.FindValue("SCALETOTAL", "0", optRsLs));
                }
                catch
                {
                    PosOptPrm.ScaleTotalType = 0;
                }
                // Only 0 and 1 are accepted; any other value, such as 2, falls back to 0.
                if (PosOptPrm.ScaleTotalType != 0 && PosOptPrm.ScaleTotalType != 1)
                {
                    PosOptPrm.ScaleTotalType = 0;
                }

                // BARDEGREE is kept as text, with the default "分".
                PosOptPrm.sBarPrice = ReadAllOpt.FindValue("BARDEGREE", "分", optRsLs);
                try
                {
                    PosOptPrm.WeightLen = Convert.ToInt32(ReadAllOpt.FindValue("WEIGHTLEN", "5", optRsLs));
                }
                catch
                {
                    PosOptPrm.WeightLen = 5;
                }
                // Valid lengths are 1 to 6, so 0 or 7 becomes 5.
                if (PosOptPrm.WeightLen < 1 || PosOptPrm.WeightLen > 6)
                {
                    PosOptPrm.WeightLen = 5;
                }
                try
                {
                    PosOptPrm.WeightQty = Convert.ToInt32(ReadAllOpt.FindValue("WEIGHTQTY", "3", optRsLs));
                }
                catch
                {
                    // A parse failure sets 5, which the range check below then replaces with 3,
                    // since only 0 to 4 are allowed.
                    PosOptPrm.WeightQty = 5;
                }
                if (PosOptPrm.WeightQty < 0 || PosOptPrm.WeightQty > 4)
                {
                    PosOptPrm.WeightQty = 3;
                }
                try
                {
                    PosOptPrm.ScaleBarMode = Convert.ToInt32(ReadAllOpt.FindValue("SCALEBARMODE", "0", optRsLs));
                }
                catch
                {
                    PosOptPrm.ScaleBarMode = 0;
                }
                // Only 0 and 1 are accepted.
                if (PosOptPrm.ScaleBarMode < 0 || PosOptPrm.ScaleBarMode > 1)
                {
                    PosOptPrm.ScaleBarMode = 0;
                }
                try
                {
                    PosOptPrm.nAutoCut = Convert.ToInt32(ReadAllOpt.FindValue("AUTOCUT", "0", optRsLs));

                }
                catch (Exception)
                {
                    PosOptPrm.nAutoCut = 0;
                }
                try
                {
                    PosOptPrm.nCutDegree = Convert.ToInt32(ReadAllOpt.FindValue("CUTDEGREE", "0", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.nCutDegree = 0;
                }
                try
                {
                    PosOptPrm.IsNeedDeskNum = Convert.ToInt32(ReadAllOpt.FindValue("IsNeedDeskNum", "0", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.IsNeedDeskNum = 0;
                }
                try
                {
                    PosOptPrm.IsAutoMerge = Convert.ToInt32(ReadAllOpt.FindValue("IsAutoMerge", "0", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.IsAutoMerge = 0;
                }
                try
                {
                    PosOptPrm.IsPrintFlavor = Convert.ToInt32(ReadAllOpt.FindValue("IsPrintFlavor", "0", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.IsPrintFlavor = 0;
                }
                try
                {
                    PosOptPrm.IsPrintLabel = Convert.ToInt32(ReadAllOpt.FindValue("IsPrintLabel", "0", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.IsPrintLabel = 0;
                }
                try
                {
                    PosOptPrm.ChuDaPacPrnTyp = Convert.ToInt32(ReadAllOpt.FindValue("ChuDaPacPrnTyp", "0", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.ChuDaPacPrnTyp = 0;
                }
                try
                {
                    // The PrintPrefixNew option wins when a row exists. Otherwise the numeric
                    // PrintPrefix maps 0 to no prefix and 1 to 4 to the letters A to D with
                    // printing on; for example PrintPrefix 3 gives "C" and IsPrintPrefix 1.
                    var printPrefix = ReadAllOpt.FindValue("PrintPrefixNew", null, optRsLs);
                    if (printPrefix != null)
                    {
                        PosOptPrm.PrintPrefixNew = printPrefix;
                        PosOptPrm.IsPrintPrefix = Convert.ToInt32(ReadAllOpt.FindValue("IsPrintPrefix", "0", optRsLs));
                    }
                    else
                    {
                        switch (Convert.ToInt32(ReadAllOpt.FindValue("PrintPrefix", "0", optRsLs)))
                        {
                            case 0:
                                PosOptPrm.PrintPrefixNew = "";
                                PosOptPrm.IsPrintPrefix = 0;
                                break;
                            case 1:
                                PosOptPrm.PrintPrefixNew = "A";
                                PosOptPrm.IsPrintPrefix = 1;
                                break;
                            case 2:
                                PosOptPrm.PrintPrefixNew = "B";
                                PosOptPrm.IsPrintPrefix = 1;
                                break;
                            case 3:
                                PosOptPrm.PrintPrefixNew = "C";
                                PosOptPrm.IsPrintPrefix = 1;
                                break;
                            case 4:
                                PosOptPrm.PrintPrefixNew = "D";
                                PosOptPrm.IsPrintPrefix = 1;
                                break;
                            // Numeric values outside 0 to 4 leave both fields unchanged.
                            default:
                                break;
                        }
                    }
                }
                catch (Exception)
                {
                    // Any parse error in this block turns the prefix off entirely.
                    PosOptPrm.PrintPrefixNew = "";
                    PosOptPrm.IsPrintPrefix = 0;
                }


                try
                {
                    PosOptPrm.PrintNoDigit = Convert.ToInt32(ReadAllOpt.FindValue("PrintNoDigit", "2", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.PrintNoDigit = 2;
                }
                try
                {
                    PosOptPrm.IsAutoPrint = Convert.ToInt32(ReadAllOpt.FindValue("IsAutoPrint", "0", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.IsAutoPrint = 0;
                }
                try
                {
                    PosOptPrm.NumShow = Convert.ToInt32(ReadAllOpt.FindValue("NumShow", "1", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.NumShow = 1;
                }
                try
                {
                    PosOptPrm.IamgeShow = Convert.ToInt32(ReadAllOpt.FindValue("IamgeShow", "1", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.IamgeShow = 1;
                }

                try
                {
                    // CutLevel is always 0; no option is read for it.
                    PosOptPrm.CutLevel = 0;
                }
                catch (Exception)
                {
                    PosOptPrm.CutLevel = 5;
                }
                try
                {
                    // Characters per printed line, default 32.
                    PosOptPrm.nCharPerLine = Convert.ToInt32(ReadAllOpt.FindValue("CHARPERLINE", "32", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.nCharPerLine = 32;
                }
                // IC card support is on only for "YES" or "TRUE". The reader model, baud rate,
                // port and card type below are kept as plain text with their defaults.
                PosOptPrm.blICCard = StrToBoolDef(ReadAllOpt.FindValue("BLICCARD", "NO", optRsLs), false);

                PosOptPrm.iICRWTYPE = ReadAllOpt.FindValue("IICRWTYPE", "明华URF-R330", optRsLs);

                PosOptPrm.iICBaudRate = ReadAllOpt.FindValue("IICBAURATE", "9600", optRsLs);

                PosOptPrm.iICPort = ReadAllOpt.FindValue("IICPORT", "USB", optRsLs);

                PosOptPrm.iICCardType = ReadAllOpt.FindValue("IICCARDTYPE", "M1", optRsLs);

                //读取参数==交易处理功能

                PosOptPrm.IsTrade = StrToBoolDef(ReadAllOpt.FindValue("ISTRADE", "NO", optRsLs), false);

                //再读取反交易权限
                PosOptPrm.Balance = StrToBoolDef(ReadAllOpt.FindValue("BALANCE", "NO", optRsLs), false);

                PosOptPrm.BalanceType = ReadAllOpt.FindValue("BALANCETYPE", "迪宝 G310-15KG", optRsLs);

                // The key spelled BAlANCEBAUD still finds a BALANCEBAUD row, because FindValue
                // compares names case-insensitively.
                PosOptPrm.BalanceBaud = ReadAllOpt.FindValue("BAlANCEBAUD", "9600", optRsLs);

                PosOptPrm.BalancePort = ReadAllOpt.FindValue("BALANCEPORT", "COM1", optRsLs);

                // No try here, so a non-numeric value throws.
                PosOptPrm.BalanceAutoClose = Convert.ToInt32(ReadAllOpt.FindValue("BalanceAutoClose", "0", optRsLs));

                try
                {
                    PosOptPrm.BalanceAutoWeight = ReadAllOpt.FindValue("BalanceAutoWeight", "0", optRsLs) == "1" ? true : false;
                }
                catch (Exception)
                {
                    PosOptPrm.BalanceAutoWeight = false;
                }
                // Automatic weight recording forces BalanceAutoClose to 0, whatever was stored.
                if (PosOptPrm.BalanceAutoWeight == true)
                {
                    PosOptPrm.BalanceAutoClose = 0;
                }
                try
                {
                    PosOptPrm.IsEnterGuide = ReadAllOpt.FindValue("IsEnterGuide", "0", optRsLs) == "1" ? true : false;
                }
                catch
                {
                    PosOptPrm.IsEnterGuide = false;
                }
                // Table mode (LaunchMode 1) forces guide entry on, whatever IsEnterGuide held.
                if (PosOptPrm.LaunchMode == 1)
                {
                    PosOptPrm.IsEnterGuide = true;
                }


                // The six OTHERFUNCCODE options are joined in order with no separator. For example
                // "A", empty, "BC" and three empty values give "ABC".
                PosOptPrm.strOtherFuncCode = "";
                PosOptPrm.strOtherFuncCode = PosOptPrm.strOtherFuncCode + ReadAllOpt.FindValue("OTHERFUNCCODE1", "", optRsLs);
                PosOptPrm.strOtherFuncCode = PosOptPrm.strOtherFuncCode + ReadAllOpt.FindValue("OTHERFUNCCODE2", "", optRsLs);
                PosOptPrm.strOtherFuncCode = PosOptPrm.strOtherFuncCode + ReadAllOpt.FindValue("OTHERFUNCCODE3", "", optRsLs);
                PosOptPrm.strOtherFuncCode = PosOptPrm.strOtherFuncCode + ReadAllOpt.FindValue("OTHERFUNCCODE4", "", optRsLs);
                PosOptPrm.strOtherFuncCode = PosOptPrm.strOtherFuncCode + ReadAllOpt.FindValue("OTHERFUNCCODE5", "", optRsLs);
                PosOptPrm.strOtherFuncCode = PosOptPrm.strOtherFuncCode + ReadAllOpt.FindValue("OTHERFUNCCODE6", "", optRsLs);

                //条形码格式设置
                //==每行字数
                try
                {
                    PosOptPrm.PluCodeWidth = Convert.ToInt32(ReadAllOpt.FindValue("CODEWIDTH", "13", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.PluCodeWidth = 13;
                }
                try
                {
                    PosOptPrm.BarCodeWidth = Convert.ToInt32(ReadAllOpt.FindValue("BARCODEWIDTH", "13", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.BarCodeWidth = 13;
                }
                //==名称宽----用来确定名间距
                try
                {
                    PosOptPrm.PluNameWidth = Convert.ToInt32(ReadAllOpt.FindValue("NAMEWIDTH", "15", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.PluNameWidth = 15;
                }
                //==价格宽
                try
                {
                    PosOptPrm.PriceWidth = Convert.ToInt32(ReadAllOpt.FindValue("PRICEWIDTH", "5", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.PriceWidth = 5;
                }
                try
                {
                    // Reads the same PRICEWIDTH option as PriceWidth with a different default, so
                    // a stored value sets both, while a missing row gives 5 and 8.
                    PosOptPrm.RPriceWidth = Convert.ToInt32(ReadAllOpt.FindValue("PRICEWIDTH", "8", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.RPriceWidth = 8;
                }
                try
                {
                    PosOptPrm.CountWidth = Convert.ToInt32(ReadAllOpt.FindValue("COUNTWIDTH", "3", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.CountWidth = 3;
                }

                try
                {
                    PosOptPrm.DscTotalWidth = Convert.ToInt32(ReadAllOpt.FindValue("DSCTOTALWIDTH", "7", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.DscTotalWidth = 7;
                }

                try
                {
                    PosOptPrm.SubTotalWidth = Convert.ToInt32(ReadAllOpt.FindValue("SUBTOTALWIDTH", "6", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.SubTotalWidth = 6;
                }

                //**************** 交易处理参数  ******************//
                //==默认支付方式*****
                try
                {
                    PosOptPrm.iPayCode = Convert.ToInt32(ReadAllOpt.FindValue("DEFPAYCODE", "0", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.iPayCode = 0;
                }

                // The default pay code must be 0 to 8, so 9 or -1 becomes 0.
                if (PosOptPrm.iPayCode > 8 || PosOptPrm.iPayCode < 0)
                {
                    PosOptPrm.iPayCode = 0;
                }

                //==默认收款方式*****
                try
                {
                    PosOptPrm.DefSaleKind = Convert.ToInt32(ReadAllOpt.FindValue("DEFSALEKIND", "0", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.DefSaleKind = 0;
                }

                // The default sale kind must be 0 or 1.
                if (PosOptPrm.DefSaleKind > 1 || PosOptPrm.DefSaleKind < 0)
                {
                    PosOptPrm.DefSaleKind = 0;
                }

                // The second-screen start flag is true only when the display type read above is
                // exactly "双屏显示".
                PosOptPrm.bPlayStart = PosOptPrm.sCustDispType == "双屏显示";
                PosOptPrm.sDisplayCurr = "0.00";

                // The scale barcode prefix is kept as read, default "27"; the colour-size prefix
                // below is kept different from it.
                PosOptPrm.optScalePreFlag = ReadAllOpt.FindValue("ScalePreFlag", "27", optRsLs);
                try
                {
                    PosOptPrm.optScalePluLength = Convert.ToInt32(ReadAllOpt.FindValue("ScalePluLength", "5", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.optScalePluLength = 5;
                }

                try
                {
                    PosOptPrm.optColorSizePluLength = Convert.ToInt32(ReadAllOpt.FindValue("ColorSizePluLength", "6", optRsLs));
                }
                catch (Exception)
                {
                    PosOptPrm.optColorSizePluLength = 6;
                }
                string myColorSizePreFlag = ReadAllOpt.FindValue("ColorSizePreFlag", "29", optRsLs);

                // A colour-size prefix must be one or two characters long; otherwise it becomes
                // "29".
                if (myColorSizePreFlag.Length != 2 && myColorSizePreFlag.Length != 1)
                {
                    myColorSizePreFlag = "29";
                }
                // When it equals the scale prefix, it moves to the other of "27" and "29". Scale
                // "27" with colour "27" gives colour "29"; scale "29" with colour "29" gives "27";
                // scale "5" with colour "5" gives "29".
                if (myColorSizePreFlag == PosOptPrm.optScalePreFlag)
                {
                    if (myColorSizePreFlag == "29")
                    {
                        myColorSizePreFlag = "27";
                    }
                    else
                    {
                        myColorSizePreFlag = "29";

                    }
                }
                PosOptPrm.optColorSizePreFlag = myColorSizePreFlag;

                /***********第三类设置值**********/
                var myOptLs = mybasicMsg.PosOpt.Where(o => o.Ftype == "1").ToList();
                // IsAidSale comes from the Ftype "1" rows, the same set ReadPosMach reads next.
                PosOptPrm.IsAidSale = ReadAllOpt.FindValue("IsAidSale", "0", myOptLs) == "1" ? true : false;
                #region 机器读取
                //read PosId
                ReadPosMach(mybasicMsg);
                #endregion

                // ReadPosMach has just set CurrUserLogin.Bussiness, so this branch sees the fresh
                // value. This block writes this instance's PosOptPrm, while ReadPosMach wrote the
                // same two settings on CurrUserLogin.CurrReadAllOpt.PosOptPrm; when both are the
                // same object, the Ftype "0" values set here are the ones kept.
                try
                {
                    if(CurrUserLogin.Bussiness=="5")
                    {
                        PosOptPrm.IsShowConfirmBox = ReadAllOpt.FindValue("IsShowConfirmBox", "0", optRsLs);
                        PosOptPrm.IsPrintDetail = ReadAllOpt.FindValue("IsPrintDetail", "0", optRsLs)=="1"?true:false;
                    }
                    else
                    {
                        
                    // Outside business "5", IsPrintDetail is not set here and IsShowConfirmBox
                    // defaults to "1".
                    PosOptPrm.IsShowConfirmBox = ReadAllOpt.FindValue("IsShowConfirmBox", "1", optRsLs);
                    }
                    
                }
                catch (Exception)
                {

                }
                try
                {
                    PosOptPrm.IsStartPrePostingOrder = ReadAllOpt.FindValue("IsStartPrePostingOrder", "0", optRsLs) == "1";
                    // Manual billing is on only for "1".
                    var myBillByHand = ReadAllOpt.FindValue("BillByHand", "0", optRsLs);
                    if (myBillByHand == "1")
                    {
                        PosOptPrm.BillByHand = true;
                    }
                    else
                    {
                        PosOptPrm.BillByHand = false;
                    }
                }
                catch (Exception)
                {


                }
                try
                {
                    PosOptPrm.IsCatty = ReadAllOpt.FindValue("IsCatty", "0", optRsLs) == "1" ? true : false;
                }
                catch (Exception)
                {
                    PosOptPrm.IsCatty = false;
                }

              

                try
                {
                   // Looks up isprintQr among all option rows whatever their Ftype; only "1"
                   // enables QR printing.
                   var pop =mybasicMsg.PosOpt.Where(o => o.OptName == "isprintQr").FirstOrDefault();
                    if (pop!=null&&pop.OptValue== "1")
                    {
                        ElectronicInvoiceUtil.isprintQr = true;
                    }
                    else
                    {
                        ElectronicInvoiceUtil.isprintQr = false;
                    }
                    // Invoice.ini lives in DirBin. When it is missing it is created empty and the
                    // rest of this branch is skipped, so the QR flag keeps the database value
                    // unchecked.
                    var invoiceIniFile = SystemFilePath.DirBin + "\\Invoice.ini";
                    if (File.Exists(invoiceIniFile) == false)
                    {
                        File.Create(invoiceIniFile);
                    }
                    else
                    {
                        // Each line is split on ':'. The key must match exactly, and the value is
                        // the text up to the next colon, trimmed: "taxrate: 13" gives "13". A
                        // known key with no colon throws, and the outer catch then skips the
                        // remaining reads in this try, including the cashier settings.
                        string[] alllines = File.ReadAllLines(invoiceIniFile);
                        foreach (var str in alllines)
                        {
                            string[] Paraitems = str.Split(new char[] { ':' });
                            switch (Paraitems[0])
                            {
                                case "ElectronicInvoiceSn":
                                    ElectronicInvoiceUtil.ElectronicInvoiceSn = Paraitems[1].Trim();
                                    break;
                                case "ElectronicInvoiceKey":
                                    ElectronicInvoiceUtil.ElectronicInvoiceKey = Paraitems[1].Trim();
                                    break;
                                case "taxrate":
                                    ElectronicInvoiceUtil.taxrate = Paraitems[1].Trim();
                                    break;
                             
                            }

                        }
                        // QR printing needs a serial number; without one it is switched off.
                        if(ElectronicInvoiceUtil.isprintQr)
                        {
                            if(string.IsNullOrEmpty(ElectronicInvoiceUtil.ElectronicInvoiceSn))
                            {
                                ElectronicInvoiceUtil.isprintQr = false;
                            }
                            else
                            {
                                // Fetches invoice parameters and tries once more when the result
                                // is null or its code is not "0000"; the second result is kept,
                                // whatever it is.
                                var jsonstr = PosApi.GetInvoiceParams();
                                ElectronicInvoiceUtil.InvoiceParamsObject = PosApi.JsonToObject<GetInvoiceParamsClass>(jsonstr);
                                if (ElectronicInvoiceUtil.InvoiceParamsObject != null)
                                {
                                    if (ElectronicInvoiceUtil.InvoiceParamsObject.code != "0000")
                                    {
                                        jsonstr = PosApi.GetInvoiceParams();
                                        ElectronicInvoiceUtil.InvoiceParamsObject = PosApi.JsonToObject<GetInvoiceParamsClass>(jsonstr);
                                    }

                                }
                                else
                                {
                                    jsonstr = PosApi.GetInvoiceParams();
                                    ElectronicInvoiceUtil.InvoiceParamsObject = PosApi.JsonToObject<GetInvoiceParamsClass>(jsonstr);
                                }
                            }                           
                        }

                    }

                    try
                    {
                        // Cashier settings replace the field defaults; a failure keeps true and
                        // true.
                        IsShowTakeOut = ServiceLocator.CustomSettings.CashierSetting.IsShowTakeOut;
                        IsHalfPrice = ServiceLocator.CustomSettings.CashierSetting.IsHalfPrice;
                    }
                    catch (Exception)
                    {

                    }

                    try
                    {
                        // An empty remark setting keeps "备注".
                        if (!string.IsNullOrEmpty(ServiceLocator.CustomSettings.CashierSetting.BussinessRemark))
                        {
                            BussinessRemark = ServiceLocator.CustomSettings.CashierSetting.BussinessRemark;
                        }
                        
                    }
                    catch (Exception)
                    {

                        
                    }
                }
                catch(Exception)
                {

                }

            }
            finally
            {
                mybasicMsg.Connection.Close();
                mybasicMsg.Dispose();
                ds.Dispose();
            }
        }

       
        /// <summary>
        /// fh16 读取本机配置信息-获取打印编号
        /// </summary>
        public static void ReadPosMach(BasicInfor mybasicMsg)
        {
            // Reads this machine's identity from the Ftype "1" rows into CurrUserLogin. PosID 7
            // gives PosCode "007" when no PosCode row exists, and a missing PosID gives "-999",
            // since PadLeft never shortens a string. A non-numeric PosID throws.
            var myLs = mybasicMsg.PosOpt.Where(o => o.Ftype == "1").ToList();

            // posName stays empty and is stored as PosName at the end.
            string posName = "";
            CurrUserLogin.PosId = Convert.ToInt32(FindValue("PosID", "-999", myLs));

            int myOrganId = -999;

            CurrUserLogin.PosCode = FindValue("PosCode", CurrUserLogin.PosId.ToString().PadLeft(3, '0'), myLs);
            CurrUserLogin.PosTenant = FindValue("tenant", "-999", myLs);
            CurrUserLogin.PosTenantId = FindValue("tenantid", "-999", myLs);
            CurrUserLogin.BranchCode = FindValue("Branch_Code", "-999", myLs);
            CurrUserLogin.IsFirst = FindValue("IsFirst", "-999", myLs);
            // Bussiness defaults to "1"; the later branches for business "5" depend on this value.
            CurrUserLogin.Bussiness = FindValue("Bussiness", "1", myLs);
            // Writes into CurrUserLogin.CurrReadAllOpt.PosOptPrm; if that instance does not exist
            // yet, the resulting exception is swallowed here.
            try
            {
                if (CurrUserLogin.Bussiness == "5")
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowConfirmBox = FindValue("IsShowConfirmBox", "0", myLs);
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintDetail = FindValue("IsPrintDetail", "0", myLs)=="1"?true:false;
                }
                else
                {
                    
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowConfirmBox = FindValue("IsShowConfirmBox", "1", myLs);
                }

            }
            catch (Exception )
            {

            }
            // A stored IsFirst of "YES" is changed to "NO" in the database, while
            // CurrUserLogin.IsFirst keeps "YES" for this session.
            if ("YES".Equals(CurrUserLogin.IsFirst))
            {

                SetPrintFlag(mybasicMsg, "IsFirst", "NO");
            }
           
            try
            {
                var common = new { code = CurrUserLogin.BranchCode };
                WXLog.Debug("获取商户信息" + common.code);
                // Looks for the branch whose branchcode equals the configured code; with no match
                // nothing here changes, so the earlier branch values stay.
                var myBranch = mybasicMsg.Branch.Where(o => o.branchcode == common.code).ToList();
                if (myBranch != null && myBranch.FirstOrDefault() != null && myBranch.ToList().Count > 0)
                {
                    WXLog.Debug("获取商户信息" + myBranch.FirstOrDefault().ToString());
                    var be = myBranch.ToList().FirstOrDefault();
                    WXLog.Debug("获取商户信息" + be.branchname);
                    if (be != null)
                    {
                        CurrUserLogin.BranchName = be.branchname;
                        CurrUserLogin.MeiTuanToken = be.meituantoken;
                        CurrUserLogin.MeiTuanBusiness = be.meituanbusiness;
                        CurrUserLogin.BranchId = be.id;
                        CurrUserLogin.CurPosbissiness = be.business;
                    }
                    else
                    {
                        CurrUserLogin.BranchName = CurrUserLogin.PosTenant;
                        CurrUserLogin.MeiTuanToken = null;
                        CurrUserLogin.MeiTuanBusiness = null;
                        CurrUserLogin.BranchId = -999;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookup falls back to the tenant as branch name and -999 as
                // branch id.
                CurrUserLogin.BranchName = CurrUserLogin.PosTenant;
                CurrUserLogin.MeiTuanToken = null;
                CurrUserLogin.MeiTuanBusiness = null;
                CurrUserLogin.BranchId = -999;
                WXLog.Debug("获取商户信息过程中产生异常：" + ex.ToString());
            }
            CurrUserLogin.PosName = posName;
            string myOrganName = "";
            // The organisation id is always -999 here, so GetOrganCode returns the code and name
            // of the OrganSet row with that id, or empty strings when there is none.
            CurrUserLogin.OragId = myOrganId;
            CurrUserLogin.OrganCode = GetOrganCode(mybasicMsg, CurrUserLogin.OragId, ref myOrganName);
            CurrUserLogin.OrganName = myOrganName;
        }

        /// <summary>
        /// Updates the first row with that name whatever its Ftype, or inserts one with Ftype "0"
        /// when none exists, and submits at once.
        /// </summary>
        public static void SetPrintFlag(BasicInfor mybasicMsg, string name, string value)
        {
            // Deferred query; ToList runs it separately for the count and for the update.
            var opts = mybasicMsg.PosOpt.Where(o => o.OptName == name);
            if (opts == null || opts.ToList().Count == 0)
            {
                PosOpt newOpt = new PosOpt();
                newOpt.Ftype = "0";
                newOpt.OptName = name;
                newOpt.OptValue = value;
                mybasicMsg.PosOpt.InsertOnSubmit(newOpt);
                mybasicMsg.SubmitChanges();
            }
            else
            {
                var existingOpt = opts.ToList().FirstOrDefault();
                existingOpt.OptValue = value;
                mybasicMsg.SubmitChanges();
            }

        }

        /// <summary>
        /// fh16f 清理数据
        /// 此删除所有数据
        /// 注：前台打印票据上可能的LS号，在服务器端一定是存储了的
        /// </summary>
        /// <param name="mybasicMsg"></param>
        public static void ClearAllData(BasicInfor mybasicMsg)
        {

            // Marks every row of each listed table for deletion and removes them with one
            // SubmitChanges; tables not listed, such as PosOpt, the print plans and the open
            // orders, keep their rows.
            mybasicMsg.Category.DeleteAllOnSubmit(mybasicMsg.Category);
            mybasicMsg.Goods.DeleteAllOnSubmit(mybasicMsg.Goods);
            mybasicMsg.GoodsGoodsSpecr.DeleteAllOnSubmit(mybasicMsg.GoodsGoodsSpecr);
            mybasicMsg.GoodsSpec.DeleteAllOnSubmit(mybasicMsg.GoodsSpec);
            mybasicMsg.GoodsUnit.DeleteAllOnSubmit(mybasicMsg.GoodsUnit);
            mybasicMsg.Package.DeleteAllOnSubmit(mybasicMsg.Package);
            mybasicMsg.PackageGroup.DeleteAllOnSubmit(mybasicMsg.PackageGroup);
            mybasicMsg.PackageGroupGoods.DeleteAllOnSubmit(mybasicMsg.PackageGroupGoods);
            mybasicMsg.PosAuthority.DeleteAllOnSubmit(mybasicMsg.PosAuthority);
            mybasicMsg.PosConfig.DeleteAllOnSubmit(mybasicMsg.PosConfig);
            mybasicMsg.PosPromotion.DeleteAllOnSubmit(mybasicMsg.PosPromotion);
            mybasicMsg.PosDietPromotionBranchr.DeleteAllOnSubmit(mybasicMsg.PosDietPromotionBranchr);
            mybasicMsg.PosDietPromotionBuyGive.DeleteAllOnSubmit(mybasicMsg.PosDietPromotionBuyGive);
            mybasicMsg.PosDietPromotionCategory.DeleteAllOnSubmit(mybasicMsg.PosDietPromotionCategory);
            mybasicMsg.PosDietPromotionDiscount.DeleteAllOnSubmit(mybasicMsg.PosDietPromotionDiscount);
            mybasicMsg.PosDietPromotionGoodsr.DeleteAllOnSubmit(mybasicMsg.PosDietPromotionGoodsr);
            mybasicMsg.PosDietPromotionSatisfyReduce.DeleteAllOnSubmit(mybasicMsg.PosDietPromotionSatisfyReduce);
            mybasicMsg.PosDownload.DeleteAllOnSubmit(mybasicMsg.PosDownload);
            mybasicMsg.PosPayment.DeleteAllOnSubmit(mybasicMsg.PosPayment);
            mybasicMsg.Branch.DeleteAllOnSubmit(mybasicMsg.Branch);
            mybasicMsg.PosSale.DeleteAllOnSubmit(mybasicMsg.PosSale);
            mybasicMsg.PosSaleDetail.DeleteAllOnSubmit(mybasicMsg.PosSaleDetail);
            mybasicMsg.PosMember.DeleteAllOnSubmit(mybasicMsg.PosMember);
            mybasicMsg.PosMemberGrade.DeleteAllOnSubmit(mybasicMsg.PosMemberGrade);
            mybasicMsg.PosStackSell.DeleteAllOnSubmit(mybasicMsg.PosStackSell);
            mybasicMsg.PosSalePayment.DeleteAllOnSubmit(mybasicMsg.PosSalePayment);
            mybasicMsg.PosSaleGoodsSpec.DeleteAllOnSubmit(mybasicMsg.PosSaleGoodsSpec);
            mybasicMsg.PosEmployeer.DeleteAllOnSubmit(mybasicMsg.PosEmployeer);
            mybasicMsg.PosEmployee.DeleteAllOnSubmit(mybasicMsg.PosEmployee);
            mybasicMsg.GiveBackReason.DeleteAllOnSubmit(mybasicMsg.GiveBackReason);
            mybasicMsg.SubmitChanges();
        }


        /// <summary>
        /// fh16h 取出门店代码
        /// </summary>
        /// <param name="mybasicMsg"></param>
        /// <param name="PosId"></param>
        /// <param name="PosName"></param>
        /// <param name="OrgId"></param>
        /// <param name="StoreID"></param>
        /// <returns></returns>
        public static string GetPosCode(BasicInfor mybasicMsg, int PosId, ref string PosName, ref int OrgId, ref int StoreID)
        {
            // Returns fixed values without reading mybasicMsg or PosId: name "我的电脑", store 1,
            // organisation 1 and code "102".
            PosName = "我的电脑";
            StoreID = 1;
            OrgId = 1;

            return "102";
        }

        public static string GetOrganCode(BasicInfor mybasicMsg, int OragId, ref string OrganName)
        {
            // Takes the first row with that id; no match gives an empty code and name.
            var z = mybasicMsg.OrganSet.Where(o => o.ID == OragId).Select(o => new { o.OrganCode, o.OrganName }).FirstOrDefault();
            if (z == null)
            {
                OrganName = "";
                return "";
            }
            else
            {
                OrganName = z.OrganName;
                return z.OrganCode;
            }
        }

        public static string GetStoreCode(BasicInfor mybasicMsg, int StoreID, ref string StoreName)
        {
            // Same pattern for stores: the first match, or empty strings when none is found.
            var z = mybasicMsg.StoreItem.Where(o => o.ID == StoreID).Select(o => new { o.StoreCode, o.StoreName }).FirstOrDefault();
            if (z == null)
            {
                StoreName = "";
                return "";
            }
            else
            {
                StoreName = z.StoreName;
                return z.StoreCode;
            }
        }

        /// <summary>
        /// fh16指针 取出支付方式
        /// </summary>
        /// <param name="mybasicMsg"></param>
        /// <returns></returns>
        private static List<PosPayment> ReadPayInfo(BasicInfor mybasicMsg)
        {
            // The OrderBy on ordernumber below gives the final order of the list.
            var payments = mybasicMsg.PosPayment.Where(o => !o.isdeleted).OrderBy(o => o.currencycode);
            return payments.OrderBy(g => g.ordernumber).ToList();
        }

        /// <summary>
        /// 读取沽清商品
        /// </summary>
        /// <param name="datetime">20160214</param>
        /// <returns></returns>
        private static List<PosStackSell> ReadPosStackList(BasicInfor mybasicMsg, string datetime)
        {
            // Exact string match, so created must use the same yyyyMMdd form the caller passes.
            var stackSells = mybasicMsg.PosStackSell.Where(oo => oo.created == datetime);
            return stackSells.ToList();
        }

        /// <summary>
        /// 读取打印配置
        /// </summary>
        public static void ReadPosConfig(BasicInfor mybasicMsg)
        {
            // The row with the highest id among the printconfig.pos rows that are not deleted is
            // used.
            var printConfigRows = mybasicMsg.PosConfig.Where(oo => oo.packagename == "printconfig.pos" && !Convert.ToBoolean(oo.isdeleted)).ToList();

            var printConfigRow = printConfigRows.OrderByDescending(oo => oo.id).ToList().FirstOrDefault();
            try
            {
                // With no row, invalid JSON or a null BillPrint, an exception here reaches the
                // catch, which replaces the whole config with a new PosConfigS; CheckPosConfigNull
                // then supplies defaults.
                CurrUserLogin.CurrReadAllOpt.PosConfig = PosApi.JsonToObject<PosConfigS>(printConfigRow.config);
                // Text checks on the raw JSON: when BillPrint is present but the IsPrintMember key
                // is absent, member printing defaults to true instead of false.
                if (printConfigRow.config.Contains("BillPrint"))
                {
                    if (!printConfigRow.config.Contains("IsPrintMember"))
                    {
                        CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintMember = true;
                    }
                    try
                    {
                        // A PrintOrderNum of 0 or less becomes 2, except under business "5".
                        if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintOrderNum <= 0&&!(CurrUserLogin.Bussiness == "5"))
                        {
                            CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintOrderNum = 2;
                        }
                    }
                    catch(Exception)
                    {

                    }
                }
                else
                {
                    CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintMember = true;
                }

            }
            catch (Exception)
            {

                CurrUserLogin.CurrReadAllOpt.PosConfig = new PosConfigS();
            }


            WXLog.Info("检查打印设置非空");
            // After this every print section and printer list is non-null, which InitPosConfig
            // relies on when it loops over ComPrint and WebPrint.
            CheckPosConfigNull();


            try
            {


                // The currentVerison option acts as a run-once marker. When it is absent, the
                // LocalPrint settings are converted and the running version is stored, so later
                // starts skip the conversion.
                var myLs = mybasicMsg.PosOpt.Where(oo => oo.OptName == "currentVerison").ToList();
                var myVerison = myLs.FirstOrDefault();

                // The entry assembly's version, converted by PosApi.ConvertToCommonVersion.
                var currVersion = PosApi.ConvertToCommonVersion(System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString());
                if (myVerison == null)
                {
                    InitPosConfig(mybasicMsg, printConfigRow);
                    PosOpt pLocalVersion = new PosOpt();
                    pLocalVersion.Ftype = "0";
                    pLocalVersion.OptName = "currentVerison";
                    pLocalVersion.OptValue = currVersion;
                    mybasicMsg.PosOpt.InsertOnSubmit(pLocalVersion);
                    mybasicMsg.SubmitChanges();
                }

            }
            catch (Exception ex)
            {
                WXLog.Error("初始打印方案出错", ex);
            }
            //读取库中config文件                
            var screenConfigRows = mybasicMsg.PosConfig.Where(oo => oo.packagename == "screenconfig.pos" && !Convert.ToBoolean(oo.isdeleted)).ToList();
            // Same selection rule for the second-screen config: the highest id among
            // screenconfig.pos rows that are not deleted.
            var screenConfigRow = screenConfigRows.OrderByDescending(oo => oo.id).ToList().FirstOrDefault();
            try
            {

                // A missing row or invalid JSON gives a new DoubleScreenS.
                CurrUserLogin.CurrReadAllOpt.DoubleScreen = PosApi.JsonToObject<DoubleScreenModel.DoubleScreenS>(screenConfigRow.config);
            }
            catch (Exception)
            {
                CurrUserLogin.CurrReadAllOpt.DoubleScreen = new DoubleScreenModel.DoubleScreenS();
            }
            // Ensures VideoInfos is never null after loading.
            if (CurrUserLogin.CurrReadAllOpt.DoubleScreen.VideoInfos == null)
            {
                CurrUserLogin.CurrReadAllOpt.DoubleScreen.VideoInfos = new List<DoubleScreenModel.VideoInfo>();
            }

        }
        /// <summary>
        /// Converts the LocalPrint block of the stored print configuration into bill text rows,
        /// print plans and driver printer entries, then saves the configuration. Returns without
        /// change when printConfigRow is null or has no LocalPrint; the caller still records the version, so
        /// the conversion is not retried.
        /// </summary>
        private static void InitPosConfig(BasicInfor mybasicMsg, DAL.CSPos.PosConfig printConfigRow)
        {
            if (printConfigRow != null)
            {
                string storedJson = printConfigRow.config;
                var mydata = PosApi.JsonToJobject(storedJson);
                string localPrintValue = "";
                // A missing LocalPrint key gives null and the method returns; a value that is not
                // a JSON object makes the cast throw.
                JObject myLocalPrint = (JObject)mydata["LocalPrint"];
                if (myLocalPrint == null)
                {
                    return;
                }
                // Each footer or header line is copied only when non-empty, so an empty stored
                // value keeps the current text.
                localPrintValue = (string)myLocalPrint["BottomFirstCol"];
                if (!string.IsNullOrEmpty(localPrintValue))
                {
                    CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.FirstRow = localPrintValue;
                }
                localPrintValue = (string)myLocalPrint["BottomSecondCol"];
                if (!string.IsNullOrEmpty(localPrintValue))
                {
                    CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.SencondRow = localPrintValue;
                }

                localPrintValue = (string)myLocalPrint["BottomThirdCol"];
                if (!string.IsNullOrEmpty(localPrintValue))
                {
                    CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.ThirdRow = localPrintValue;
                }

                // The stored top line becomes the bill Head.
                localPrintValue = (string)myLocalPrint["TopFistCol"];
                if (!string.IsNullOrEmpty(localPrintValue))
                {
                    CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.Head = localPrintValue;
                }
                CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintMember = true;

                // CheckDrive receives an empty list, so the result is exactly the printers
                // installed locally, each with a new PrintID.
                var myDrivePrintLD = new List<DriverPrint>();
                myDrivePrintLD = CheckDrive(myDrivePrintLD);
                CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint = myDrivePrintLD;
                // A positive BillPrint value enables the bill plan; the named printer must be
                // among the local printers, or no plan is created.
                int printer = PosConvert.GetValueByObj(myLocalPrint, "BillPrint");
                // Counts driver plans for naming. With both the bill and take-good printers
                // converted, the plans are named "驱动账单0" and "驱动划菜1"; the ChudaPrint plan uses the
                // fixed name "默认方案" and does not advance the counter.
                int myDriverCounter = 0;
                if (printer > 0)
                {
                    localPrintValue = (string)myLocalPrint["BillPrintName"];
                    if (!string.IsNullOrEmpty(localPrintValue))
                    {
                        var myPosPrintD = myDrivePrintLD.Find(p => p.PrintName == localPrintValue);
                        if (myPosPrintD != null)
                        {
                            PosPrintPlan printPlan = new PosPrintPlan();
                            printPlan.planname = "驱动账单" + myDriverCounter;
                            myDriverCounter++;
                            printPlan.bottomblank = 0;
                            printPlan.leftmargin = 0;
                            printPlan.localid = Guid.NewGuid().ToString();
                            // A negative paper type is clamped to 0.
                            printer = PosConvert.GetValueByObj(myLocalPrint, "BillPrintPapertype");
                            if (printer < 0)
                            {
                                printer = 0;
                            }
                            printPlan.papertype = printer;
                            // plantype is 0 here, 1 for the ChudaPrint plan and 2 for the
                            // TakeGoodPrint plan.
                            printPlan.plantype = 0;
                            printPlan.posprintid = myPosPrintD.PrintID;
                            printPlan.printtype = 0;
                            mybasicMsg.PosPrintPlan.InsertOnSubmit(printPlan);
                            // A converted printer sets PrintCount to 1 for its section.
                            CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount = 1;
                        }
                    }
                }
                printer = PosConvert.GetValueByObj(myLocalPrint, "ChudaPrint");
                if (printer > 0)
                {
                    localPrintValue = (string)myLocalPrint["ChudaPrintName"];
                    if (!string.IsNullOrEmpty(localPrintValue))
                    {
                        var myPosPrintD = myDrivePrintLD.Find(p => p.PrintName == localPrintValue);
                        if (myPosPrintD != null)
                        {
                            PosPrintPlan printPlan = new PosPrintPlan();
                            printPlan.planname = "默认方案";
                            printPlan.bottomblank = 0;
                            printPlan.leftmargin = 0;
                            printPlan.localid = Guid.NewGuid().ToString();
                            printer = PosConvert.GetValueByObj(myLocalPrint, "ChudaPrintPapertype");
                            if (printer < 0)
                            {
                                printer = 0;
                            }
                            printPlan.papertype = printer;
                            printPlan.plantype = 1;
                            printPlan.posprintid = myPosPrintD.PrintID;
                            printPlan.printtype = 0;

                            mybasicMsg.PosPrintPlan.InsertOnSubmit(printPlan);
                            CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.PrintCount = 1;
                            // The ChudaPrint plan also sets its three font sizes to 2.
                            CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.DetailFontSize = 2;
                            CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.HeadFontSize = 2;
                            CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.SqecFontSize = 2;
                        }
                    }
                }
                printer = PosConvert.GetValueByObj(myLocalPrint, "TakeGoodPrint");
                if (printer > 0)
                {
                    localPrintValue = (string)myLocalPrint["TakeGoodPrintName"];
                    if (!string.IsNullOrEmpty(localPrintValue))
                    {
                        var myPosPrintD = myDrivePrintLD.Find(p => p.PrintName == localPrintValue);
                        if (myPosPrintD != null)
                        {
                            PosPrintPlan printPlan = new PosPrintPlan();
                            printPlan.planname = "驱动划菜" + myDriverCounter;
                            myDriverCounter++;
                            printPlan.bottomblank = 0;
                            printPlan.leftmargin = 0;
                            printPlan.localid = Guid.NewGuid().ToString();
                            printer = PosConvert.GetValueByObj(myLocalPrint, "TakeGoodPrintPapertype");
                            if (printer < 0)
                            {
                                printer = 0;
                            }
                            printPlan.papertype = printer;
                            printPlan.plantype = 2;
                            printPlan.posprintid = myPosPrintD.PrintID;
                            printPlan.printtype = 0;

                            mybasicMsg.PosPrintPlan.InsertOnSubmit(printPlan);
                            CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood.PrintCount = 1;
                        }
                    }
                }
                // Every ComPrint and WebPrint entry gets a new ID.
                foreach (var item in CurrUserLogin.CurrReadAllOpt.PosConfig.ComPrint)
                {
                    item.ID = Guid.NewGuid().ToString();
                }
                foreach (var item in CurrUserLogin.CurrReadAllOpt.PosConfig.WebPrint)
                {
                    item.ID = Guid.NewGuid().ToString();
                }


                // Serialised after all changes above; the new print plans are inserted by the same
                // SubmitChanges that saves the JSON.
                var configJson = PosApi.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig);
                // Re-queries the rows, so the save below depends on the table's current contents.
                var printConfigRows = mybasicMsg.PosConfig.Where(oo => oo.packagename == "printconfig.pos" && !Convert.ToBoolean(oo.isdeleted)).ToList();
                var latestRow = printConfigRows.OrderByDescending(oo => oo.id).ToList().FirstOrDefault();
                // Saves into printConfigRow when a printconfig.pos row exists; otherwise inserts a new row
                // with id 1.
                if (latestRow != null)
                {
                    printConfigRow.config = configJson;
                    mybasicMsg.SubmitChanges();
                }
                else
                {
                    //插入新建方案
                    DAL.CSPos.PosConfig CreatePosConfig = new DAL.CSPos.PosConfig();
                    CreatePosConfig.localid = System.Guid.NewGuid().ToString();
                    CreatePosConfig.id = 1;
                    CreatePosConfig.isdeleted = false;
                    CreatePosConfig.config = configJson;
                    CreatePosConfig.packagename = "printconfig.pos";
                    mybasicMsg.PosConfig.InsertOnSubmit(CreatePosConfig);
                    mybasicMsg.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Reconciles a printer list with the printers installed locally and sets each entry's
        /// Status. It returns the list to use, which may be a new list, so callers must take the
        /// return value.
        /// </summary>
        private static List<DriverPrint> CheckDrive(List<DriverPrint> _driverPrints)
        {
            var localPrinters = PrinterUtility.GetLocalPrinters();
            // With both lists non-empty, local printers not yet listed are added with new ids and
            // paper type 0, and listed names no longer installed are dropped. For example stored
            // {A, B} and local {B, C} ends as {B, C}.
            if (localPrinters.Count > 0 && _driverPrints.Count > 0)
            {
                foreach (string p in localPrinters)
                {
                    var rePrinter = _driverPrints.FirstOrDefault(oo => oo.PrintName == p);
                    if (rePrinter == null)
                    {
                        var dp = new DriverPrint();
                        dp.PrintID = Guid.NewGuid().ToString();
                        dp.PrintName = p;
                        dp.PaperType = 0;
                        dp.IsChoosePaperType = false;
                        _driverPrints.Add(dp);
                    }
                }
                // Removals are collected first, because removing from _driverPrints while looping
                // over it would throw.
                var adds = new List<DriverPrint>();
                foreach (var device in _driverPrints)
                {
                    var validateDevice = localPrinters.FirstOrDefault(p => p == device.PrintName);
                    if (string.IsNullOrEmpty(validateDevice))
                    {
                        adds.Add(device);
                    }
                }


                if (adds.Count > 0)
                {
                    foreach (var item in adds)
                    {
                        _driverPrints.Remove(item);
                    }
                }
            }
            else if (localPrinters.Count > 0)
            {
                // No stored entries: one entry is built for each local printer.
                _driverPrints = new List<DriverPrint>();
                foreach (string p in localPrinters)
                {
                    var dp = new DriverPrint();
                    dp.PrintID = Guid.NewGuid().ToString();
                    dp.PrintName = p;
                    dp.PaperType = 0;
                    dp.IsChoosePaperType = false;
                    _driverPrints.Add(dp);
                }
            }
            else
            {
                // No local printers: the result is an empty list, even if entries were passed in.
                _driverPrints = new List<DriverPrint>();
            }
            // Status is queried for every printer that remains.
            foreach (var pptmp in _driverPrints)
            {
                pptmp.Status = PrinterUtility.GetPrinterStatus(pptmp.PrintName);
            }
            return _driverPrints;
        }

        /// <summary>
        /// 必须有的选项
        /// </summary>
        private static void CheckPosConfigNull()
        {
            // Fills only the sections that are null; existing sections are kept even if some of
            // their values are unset.
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint == null)
            {
                BillPrintS BillPrint = new BillPrintS();
                // New header texts use CurrUserLogin.BranchName, so ReadPosMach must already have
                // run for them to show the branch.
                BillPrint.Head = CurrUserLogin.BranchName;
                BillPrint.IsPrintCode = true;
                BillPrint.IsPrintHead = true;
                BillPrint.PrintCount = 0;
                BillPrint.IsPrintMember = true;
                CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint = BillPrint;
            }
            // A new ChudaPrint section starts with all three font sizes at 1 and PrintType 1.
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint == null)
            {
                ChudaPrintS ChudaPrint = new ChudaPrintS();
                ChudaPrint.DetailFontSize = 1;
                ChudaPrint.HeadFontSize = 1;
                ChudaPrint.SqecFontSize = 1;
                ChudaPrint.IsPrintCode = true;
                ChudaPrint.IsPrintHead = true;
                ChudaPrint.PrintCount = 0;
                ChudaPrint.PrintType = 1;
                CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint = ChudaPrint;
            }
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood == null)
            {
                TakeFoodPrintS TakeFood = new TakeFoodPrintS();
                TakeFood.IsPrintCode = true;
                TakeFood.IsPrintHead = true;
                TakeFood.PrintCount = 0;
                TakeFood.Head = CurrUserLogin.BranchName;
                CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood = TakeFood;
            }
            // Empty printer lists let later loops run without null checks.
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint == null)
            {
                CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint = new List<DriverPrint>();
            }
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.ComPrint == null)
            {
                CurrUserLogin.CurrReadAllOpt.PosConfig.ComPrint = new List<ComPrints>();
            }
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.WebPrint == null)
            {
                CurrUserLogin.CurrReadAllOpt.PosConfig.WebPrint = new List<WebPrintS>();
            }
        }

        /// <summary>
        /// fixhis5(×)
        /// </summary>
        /// <param name="Value"></param>
        /// <param name="Default"></param>
        /// <returns></returns>
        public bool StrToBoolDef(string Value, bool Default)
        {
            // Default decides which words change the answer. With false, only "YES" or "TRUE"
            // gives true; with true, only "NO" or "FALSE" gives false. So "1" returns false with
            // Default false and true with Default true. A null Value throws.
            if (Default == false)
            {
                if (Value.ToUpper() == "YES" || Value.ToUpper() == "TRUE")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (Value.ToUpper() == "NO" || Value.ToUpper() == "FALSE")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        private static void ReadShotcutKey(BasicInfor mybasicMsg)
        {
            // All shortcut keys, with no filter.
            CurrUserLogin.CurrReadAllOpt.PosShortcutKeys = mybasicMsg.ShortcutKey.Select(oo => oo).ToList();
        }

        /// <summary>
        /// Takes a print snapshot of the current trade. It copies the desk number, step and
        /// description into their copy fields, then copies the trade, each product line and each
        /// payment line into new objects through PosApi.CopyToT. The print lists are new lists, so
        /// later additions or removals in the live lists do not change them.
        /// </summary>
        public void SetCurrPrintTradeInfo()
        {
            CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
            CurrUserLogin.MstepCopy = CurrUserLogin.Mstep;
            CurrUserLogin.CurrReadAllOpt._printTradeInfo =
                PosApi.CopyToT<CurrTradeInfo>(CurrUserLogin.CurrSaleTradeInfo, new CurrTradeInfo());
            CurrUserLogin.CurrReadAllOpt._printRetails = new List<RetailProdInfo>();
            CurrUserLogin.newDescription = CurrUserLogin.Description;
            // The phone number is taken from the live trade, not from the copy.
            CurrUserLogin.CurrReadAllOpt.sMobilPhone = CurrUserLogin.CurrSaleTradeInfo.MobilePhone;

            //单品信息读取
            foreach (RetailProdInfo _Prod in CurrUserLogin.CurrRetailProdInfo)
            {
                RetailProdInfo _new = PosApi.CopyToT<RetailProdInfo>(_Prod, new RetailProdInfo());
                CurrUserLogin.CurrReadAllOpt._printRetails.Add(_new);
            }
            //复合信息
            CurrUserLogin.CurrReadAllOpt._printPayments = new List<HistLsPayDetailEntityInfo>();
            foreach (HistLsPayDetailEntityInfo _Pay in CurrUserLogin.CurrHistLsPayDetailEntityInfo)
            {
                HistLsPayDetailEntityInfo _new = PosApi.CopyToT<HistLsPayDetailEntityInfo>(_Pay, new HistLsPayDetailEntityInfo());
                CurrUserLogin.CurrReadAllOpt._printPayments.Add(_new);
            }
        }

        public bool CheckNetStatus()
        {
            // The network counts as healthy only when WebConnect contains "网络正常 延迟" followed by a
            // latency below 5000 ms.
            var webisActive = CurrUserLogin.CurrReadAllOpt.ConnectConfig.WebConnect;
            if (!string.IsNullOrEmpty(webisActive))
            {
                string netConnect = "网络正常 延迟";
                if (webisActive.Contains(netConnect))
                {
                    // Takes the text after the prefix's length, which assumes the prefix starts
                    // the string. "网络正常 延迟120ms" yields "120" and returns true; "网络正常 延迟5000ms"
                    // returns false.
                    var timetmp = webisActive.Substring(netConnect.Length).Replace("ms", "");
                    // Non-numeric text after the prefix throws FormatException.
                    var timeData = Convert.ToInt32(timetmp);
                    if (timeData < 5000)
                    {
                        return true;
                    }
                    return false;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取店员
        /// </summary>
        public void GetGuideList()
        {
            // Replaces the cached guide list from PosApi.QueryGuide. Success needs isSuccess equal
            // to "TRUE" in any case, and then guides whose state is not 1 are removed. A failed
            // reply, a missing isSuccess or any exception gives an empty list.
            try
            {
                ids = new List<int>();
                string contents = PosApi.QueryGuide("");
                JObject jobject = PosApi.JsonToJobject(contents);
                string str = (string)jobject["isSuccess"];
                if ("TRUE".Equals(str.ToUpper()))
                {
                    JObject objData = (JObject)jobject["data"];
                    guideList = PosApi.JsonToObject<List<PosEmployee>>(objData["rows"].ToString());
                    // The same rows are parsed a second time as PosEmployeeCopy to read state, and
                    // ids are matched back by id.
                    var userlist = PosApi.JsonToObject<List<PosEmployeeCopy>>(objData["rows"].ToString());
                    // The filter runs only when the list is non-empty, and it removes every guide
                    // sharing an id with a row whose state is not 1.
                    if (guideList.Count > 0)
                    {
                        for (int i = 0; i < userlist.Count; i++)
                        {
                            if (userlist[i].state != 1)
                            {
                                ids.Add(userlist[i].id);
                            }
                        }
                        if (ids.Count > 0)
                        {
                            guideList.RemoveAll(g => ids.Contains(g.id));
                        }
                    }
                }
                else
                {
                    guideList = new List<PosEmployee>();
                }
            }
            catch (Exception)
            {
                guideList = new List<PosEmployee>();
            }
        }




    }
}
