/*
 * Keeps the POS terminal's settings and order state in one object, and moves settings between that
 * object and an SQLite option table. Static helpers build the connection strings from the start-up
 * working directory and record whether the demo database is in use. The constructor opens the real
 * database. ReadParam then either loads the option rows into the shared
 * CurrUserLogin.CurrReadAllOpt instance or writes that instance's values back. It also registers
 * the client credentials and pulls the token and business values from the server. Other static
 * helpers delete old log files and run start-up cleanup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data;
using DbLinq.Data.Linq;
using allaZa.PosWeb;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Configuration;
using allaZa;
using System.Media;

namespace allaZa.FrmOrderMainControl
{
    /// <summary>
    /// ReadParam and SetCurrPrintOrderInfo change the fields of CurrUserLogin.CurrReadAllOpt, not
    /// their own. This instance's fields change only when it is that shared instance.
    /// </summary>
    public class ReadAllOpt
    {
        //是否为体验版
        public static bool IsDemo = false;
        // 商户信息文件名
        public static string fileNameNew = "";
        // 系统在dos模式下的路径
        public static string sBinDir = "";
        /// <summary>
        /// These paths are captured once, when the type is initialised, so a later change of the
        /// current directory does not move the database or the log folder.
        /// </summary>
        public static string SystemFilePathDirBin = Directory.GetCurrentDirectory();
        public static string SystemFilePathDirLog = Path.Combine(Directory.GetCurrentDirectory(), "Log");

        // 系统的配置参数
        public static string BasicFileConn
        {
            get
            {
                // Example: with working directory C:\Pos this yields Data Source
                // ="C:\Pos\Database\BasicInforForOrder.db"; with the path in quotes.
                return string.Format("Data Source =\"{0}\";", SystemFilePathDirBin + "\\Database\\BasicInforForOrder.db");
            }
        }

        public static string BasicFileTestConn //体验版的平常数据库地址
        {
            get
            {
                return string.Format("Data Source =\"{0}\";", SystemFilePathDirBin + "\\Database\\BasicInforForOrderTest.db");
            }
        }

        /// <summary>
        /// GetConnection(true) must run first, because it is what fills fileNameNew; until then
        /// real mode gets an empty connection string. Both modes also set the shared static IsDemo
        /// flag.
        /// </summary>
        public static IDbConnection GetConnectionNew(bool real = true)
        {
            string dbCon = "";
            if (real)
            {
                dbCon = fileNameNew;
                IsDemo = false;
            }
            else
            {
                dbCon = BasicFileTestConn;
                IsDemo = true;
            }
            // The connection is returned unopened, and the caller owns it.
            return new System.Data.SQLite.SQLiteConnection(dbCon);
        }


        /// <summary>
        /// Real mode also records the bin directory and keeps the real connection string in
        /// fileNameNew for later GetConnectionNew calls. Demo mode leaves both untouched and points
        /// at the test database instead.
        /// </summary>
        public static IDbConnection GetConnection(bool real = true)
        {
            string dbCon = "";
            if (real)
            {
                sBinDir = SystemFilePathDirBin;
                fileNameNew = BasicFileConn;
                dbCon = BasicFileConn;
                IsDemo = false;
            }
            else
            {
                dbCon = BasicFileTestConn; //体验版的平常数据库地址
                IsDemo = true;
            }

            return new System.Data.SQLite.SQLiteConnection(dbCon);
        }

        // 系统的数据库操作类
        public OrderDal.BasicInfor basicinfor;

        public ReadAllOpt()
        {
            // The constructor always takes the real database, which sets IsDemo to false and fills
            // fileNameNew for GetConnectionNew.
            IDbConnection conn = GetConnection();
            basicinfor = new OrderDal.BasicInfor(conn);
        }

        public int Menu_Id = 0;

        public decimal ChuzhiTotal = 0;
        public bool IsExistAppOrWxOrder = false; //是否存在外卖或微餐厅订单]
        public bool IsExistWXOrder = false; //是否存在微餐厅订单
        public bool IsExistOrder = false;  //是否堂食订单
        public bool CanContinuReceiveAppOrder = true;
        public bool IsDianCan = false; //是否为店餐商家
        public bool IsZhiFu = false;
        public bool IsDingDan = false;
            public bool isFrist = false; //是否第一次从YUN更新了基础数据
        //商户基本信息
        public string sTenantId = "";
        public string sBranchId = "";
        public string sBranchCode = "";
        public string sBranchName = "";
        public string sShopName = "";
        public string sTenantCode = "";
        public string sPosId = "";
        public bool isPrintKs = false; //是否打印厨房单
        // POS web Api 接口需要的参数
        public string sClientId = "";
        public string sClientSecret = "";
        public string PosUrl = "";
        //对接美团接口需要的参数
        public string meituan_Token = "";
        public string meituan_Business = "";
        public string sOrderDBVerison = "";
        public string oemmobile = "400-000-0000";

        //主机类型,为1则是主机，双击分单只打印一联未完成，为0则是从机，双击分单打印两联，默认为0
        public int nMainSoftType = 0;

        public OrderDal.PosOrderInfo LastOrderinfo = null;
        public List<UnDealOrderInfo> UnDealOrderInfoList = new List<UnDealOrderInfo>();
        public List<OrderDal.PosOrderDetail> LastOrderDetailInfo = new List<OrderDal.PosOrderDetail>();
        public List<OrderDal.PosOrderInfo> NeedJieDanOrders = new List<OrderDal.PosOrderInfo>();
        public bool isExistDealOrder = false;
        public bool isSendOrder = false;
        public bool IsOrderTrade = false;
        /// <summary>
        /// SetCurrPrintOrderInfo replaces this object and the list below as a whole rather than
        /// changing them in place.
        /// </summary>
        public OrderDal.PosOrderInfo _printOrderInfo = new OrderDal.PosOrderInfo();
        public List<OrderDal.PosOrderDetail> _printOrderDetailInfo = new List<OrderDal.PosOrderDetail>();
        public bool isFirstDownOrder = true;

        /// <summary>
        /// FindValue searches a list already in memory, not the database. Names are compared
        /// upper-cased, so "Url" matches "URL", and the first match wins. Only a missing name gives
        /// DefValue; a row whose OptValue is empty is returned as is. Example: FindValue("printer",
        /// "0", list) with no such row returns "0".
        /// </summary>
        public static string FindValue(string OptName, string DefValue, List<OrderDal.PosOpt> p)
        {
            OrderDal.PosOpt OnePosOptInfo = p.ToList().FindAll(pp => pp.OptName.ToUpper() == OptName.ToUpper()).ToList().FirstOrDefault();
            if (OnePosOptInfo != null)
            {
                try
                {
                    return OnePosOptInfo.OptValue;
                }
                catch (Exception)
                {
                    return DefValue;
                }
            }
            else
            {
                return DefValue;
            }
        }

        // 清理数据，删除外卖的单和订单
        public static void ClearAllData(OrderDal.BasicInfor basicinfor)
        {
           
        }

        /// <summary>
        /// 获取新的美团Token和Business
        /// </summary>
        public void GetNewMeiTuanData()
        {
            try
            {
                // This fixed timestamp text is sent as the Branch value of the request body.
                string _strSQL = "1900-01-01 00:00:00";
                string sArg = "{\"Branch\":\"" + _strSQL + "\"}";
                string sRerult = PosApi.SimuDownloadData(sArg);
                // Every occurrence of the text null in the response becomes 0 before parsing, so
                // JSON nulls arrive as the number 0.
                JObject jContent = PosApi.JsonToJobject(sRerult.Replace("null", "0"));
                // Both tests compare strings exactly: Result must be "SUCCESS" and NewData must be
                // the text "true". Any other response leaves the stored values unchanged.
                if ("SUCCESS".Equals((string)jContent["Result"]) && "true".Equals((string)jContent["NewData"]))
                {
                    string sTableName = (string)jContent["TableName"];
                    // A missing table name is only logged, and processing carries on.
                    if (string.IsNullOrEmpty(sTableName))
                    {
                        WXLog.Info("未获取到表名，当前数据：" + sArg);
                    }
                    string strTimestamp = (string)jContent["Timestamp"];
                    JArray jData = (JArray)jContent["Data"];
                    // If Data is absent, the cast gives null and the Count access throws, which
                    // the catch below logs.
                    if (jData.Count > 0)
                    {
                      
                        // Only the first element of Data is read.
                        JObject _item = (JObject)jData[0];
                        OrderDataBc _bc = new OrderDataBc();
                        string meituanToken = (string)_item["meituanToken"];
                        string meituanBusiness = (string)_item["meituanBusiness"];

                        // The camel-case keys are tried first; the underscore forms are used only
                        // when those are empty.
                        if (string.IsNullOrEmpty(meituanToken))
                            meituanToken = (string)_item["meituan_token"];
                        if (string.IsNullOrEmpty(meituanBusiness))
                            meituanBusiness = (string)_item["meituan_business"];
                        // An empty value never overwrites a stored one. The option names saved
                        // here, meituan_token and meituanBusiness, are the ones ReadParam reads
                        // back right after calling this method.
                        if (!string.IsNullOrEmpty(meituanToken))
                        {
                            _bc.SavePosOptInfo("meituan_token",meituanToken);
                            CurrUserLogin.CurrReadAllOpt.meituan_Token = meituanToken;
                        }
                        if (!string.IsNullOrEmpty(meituanBusiness))
                        {
                            _bc.SavePosOptInfo("meituanBusiness",meituanBusiness);
                            CurrUserLogin.CurrReadAllOpt.meituan_Business = meituanBusiness;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The method returns without rethrowing. Anything saved before the failure stays
                // saved.
                WXLog.Error("获取branch数据时发生异常", e);
                return;
            }
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////

        public bool IsYunConnect = false; //是否已连接到店e宝
        public bool IsAutoSend = false; //重新连接后，是否自动发送未发送的订单
        public string YunConnect = "";
        public Dictionary<string, string> refundReason = null;
        /// <summary>
        /// 读取POS系统的基本参数
        /// </summary>
        public void ReadParam()
        {
            // An empty sBranchId means nothing is loaded yet, so the settings are read from the
            // database; otherwise the values already in memory are written back to it.
            if (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.sBranchId))
            {
                CurrUserLogin.CurrReadAllOpt.sTenantId = GetPosOptInfoByKey(basicinfor, "tenantId");
                CurrUserLogin.CurrReadAllOpt.sBranchId = GetPosOptInfoByKey(basicinfor, "branchId");
                CurrUserLogin.CurrReadAllOpt.sBranchCode = GetPosOptInfoByKey(basicinfor, "branchCode");
                CurrUserLogin.CurrReadAllOpt.sBranchName = GetPosOptInfoByKey(basicinfor, "branchName");
                CurrUserLogin.CurrReadAllOpt.sShopName = GetPosOptInfoByKey(basicinfor, "shopName");
                CurrUserLogin.CurrReadAllOpt.sTenantCode = GetPosOptInfoByKey(basicinfor, "tenantCode");
                CurrUserLogin.CurrReadAllOpt.sPosId = GetPosOptInfoByKey(basicinfor, "posId");
                string _isPrintKs = GetPosOptInfoByKey(basicinfor, "isPrintKs");
                // The flag is true for the text "true" in any letter case, so the "True" that the
                // save branch stores through bool.ToString() reads back as true.
                CurrUserLogin.CurrReadAllOpt.isPrintKs = !string.IsNullOrEmpty(_isPrintKs) && _isPrintKs.Equals("true", StringComparison.OrdinalIgnoreCase) ? true : false;

                CurrUserLogin.CurrReadAllOpt.sClientId = GetPosOptInfoByKey(basicinfor, "clientId");
                CurrUserLogin.CurrReadAllOpt.sClientSecret = GetPosOptInfoByKey(basicinfor, "clientSecret");
                CurrUserLogin.CurrReadAllOpt.PosUrl = GetPosOptInfoByKey(basicinfor, "url");

                // Unlike isPrintKs, this flag and the flags further down count as true only for
                // the exact lowercase text "true".
                string _IsAutoSend = GetPosOptInfoByKey(basicinfor, "isAutoSend");
                CurrUserLogin.CurrReadAllOpt.IsAutoSend = !string.IsNullOrEmpty(_IsAutoSend) && _IsAutoSend.Equals("true") ? true : false;
                string mainSoftType = GetPosOptInfoByKey(basicinfor, "mainSoftType");
                // Any other text must be an integer. Otherwise Convert.ToInt32 throws, and the
                // exception leaves ReadParam, since nothing here catches it.
                if (string.IsNullOrEmpty(mainSoftType))
                {
                    CurrUserLogin.CurrReadAllOpt.nMainSoftType = 0; //默认为从机
                }
                else
                {
                    CurrUserLogin.CurrReadAllOpt.nMainSoftType = Convert.ToInt32(mainSoftType); //设置选择的类型
                }
            }
            else
            {
                // This branch does not save isAutoSend; the read further down sets IsAutoSend from
                // the database in both branches. The results of SavePosOptInfo are ignored, so a
                // failed save shows only in the log.
                SavePosOptInfo(basicinfor, "tenantId", CurrUserLogin.CurrReadAllOpt.sTenantId);
                SavePosOptInfo(basicinfor, "branchId", CurrUserLogin.CurrReadAllOpt.sBranchId);
                SavePosOptInfo(basicinfor, "branchCode", CurrUserLogin.CurrReadAllOpt.sBranchCode);
                SavePosOptInfo(basicinfor, "branchName", CurrUserLogin.CurrReadAllOpt.sBranchName);
                SavePosOptInfo(basicinfor, "shopName", CurrUserLogin.CurrReadAllOpt.sShopName);
                SavePosOptInfo(basicinfor, "tenantCode", CurrUserLogin.CurrReadAllOpt.sTenantCode);
                SavePosOptInfo(basicinfor, "posId", CurrUserLogin.CurrReadAllOpt.sPosId);
                SavePosOptInfo(basicinfor, "isPrintKs", CurrUserLogin.CurrReadAllOpt.isPrintKs.ToString());

                SavePosOptInfo(basicinfor, "clientId", CurrUserLogin.CurrReadAllOpt.sClientId);
                SavePosOptInfo(basicinfor, "clientSecret", CurrUserLogin.CurrReadAllOpt.sClientSecret);
                SavePosOptInfo(basicinfor, "url", CurrUserLogin.CurrReadAllOpt.PosUrl);
                SavePosOptInfo(basicinfor, "mainSoftType", CurrUserLogin.CurrReadAllOpt.nMainSoftType.ToString());
            }


            //POS注册
            string _sArgRegister= "{\"client_id\":\"" + CurrUserLogin.CurrReadAllOpt.sClientId
                + "\",\"client_secret\":\"" + CurrUserLogin.CurrReadAllOpt.sClientSecret + "\"}";

            // The credentials are joined into a JSON text and deserialised into a PosRegister,
            // which becomes the shared TakenInfo.PosRegisterEd.
            PosRegister _posRegister = PosApi.JsonToObject<PosRegister>(_sArgRegister);
            TakenInfo.PosRegisterEd = _posRegister;
            // The server refresh runs first, and then the token and business are read from
            // basicinfor. Whatever that option table holds replaces the in-memory values
            // GetNewMeiTuanData may have set.
            GetNewMeiTuanData();
            CurrUserLogin.CurrReadAllOpt.meituan_Token = GetPosOptInfoByKey(basicinfor, "meituan_token");
            CurrUserLogin.CurrReadAllOpt.meituan_Business = GetPosOptInfoByKey(basicinfor, "meituanBusiness");
                       

            string _sisZBPeiSong = GetPosOptInfoByKey(basicinfor, "isZBPeiSong");
            CurrUserLogin.isZBPeiSong = !string.IsNullOrEmpty(_sisZBPeiSong) && _sisZBPeiSong.Equals("true");
            string _isMTPeiSong = GetPosOptInfoByKey(basicinfor, "isMTPeiSong");
            CurrUserLogin.isMTPeiSong = !string.IsNullOrEmpty(_isMTPeiSong) && _isMTPeiSong.Equals("true");

            // An empty option gives -1. Any other text is trimmed and parsed, so " 30 " becomes
            // 30.
            CurrUserLogin.timerPeiSong = string.IsNullOrEmpty(GetPosOptInfoByKey(basicinfor, "timerPeiSong")) ? -1 : Convert.ToInt32(GetPosOptInfoByKey(basicinfor, "timerPeiSong").Trim());
            //中饭美团友哪个配送
            string _sSendIsByHand= GetPosOptInfoByKey(basicinfor, "sendIsByHand");
            CurrUserLogin.sendIsByHand = !string.IsNullOrEmpty(_sSendIsByHand) && _sSendIsByHand.Equals("true");

            string _sAutoSend = GetPosOptInfoByKey(basicinfor, "isAutoSend");
            CurrUserLogin.CurrReadAllOpt.IsAutoSend = !string.IsNullOrEmpty(_sAutoSend) && _sAutoSend.Equals("true") ? true : false;   
            
            string _sBindStatu = GetPosOptInfoByKey(basicinfor, "nBindStatus");
            // An empty option or "0" gives 0, and any other text is parsed: "2" gives 2.
            CurrUserLogin.nBindingStatus = !string.IsNullOrEmpty(_sBindStatu) && !_sBindStatu.Equals("0") ? Convert.ToInt32(_sBindStatu) : 0;

            string _isPrintAfterRecive = GetPosOptInfoByKey(basicinfor, "isPrintAfterRecive");
            CurrUserLogin.isPrintAfterRecive = !string.IsNullOrEmpty(_isPrintAfterRecive) && _isPrintAfterRecive.Equals("true");
        }
        // 保存POS基本信息
        private bool SavePosOptInfo(OrderDal.BasicInfor basicinfor, string sOptName, string sValue)
        {
            bool bRet = false;
            try
            {
                // Names match exactly here, unlike FindValue. The first matching row is updated;
                // if none exists, a new row with Ftype "0" is queued for insert.
                OrderDal.PosOpt OnePosOptInfo = basicinfor.PosOpt.Where(oo => oo.OptName == sOptName).ToList().FirstOrDefault();
                if (OnePosOptInfo != null)
                {
                    OnePosOptInfo.OptValue = sValue;
                }
                else
                {
                    OrderDal.PosOpt newOpt = new OrderDal.PosOpt();
                    newOpt.Ftype = "0";
                    newOpt.OptName = sOptName;
                    newOpt.OptValue = sValue;
                    basicinfor.PosOpt.InsertOnSubmit(newOpt);
                }
                // Each call commits at once, so the save branch of ReadParam makes one commit per
                // option. On any error the method logs it and returns false.
                basicinfor.SubmitChanges();
                bRet = true;
            }
            catch (Exception ex)
            {
                bRet = false;
                WXLog.Error("存储POS初始化信息过程中发生错误：" + ex.ToString());
            }
            return bRet;
        }

        //获取POS基本信息
        private string GetPosOptInfoByKey(OrderDal.BasicInfor basicinfor, string sKey)
        {
            // An absent option gives the empty string, which ReadParam treats the same as an unset
            // value.
            var sret = "";
            OrderDal.PosOpt OnePosOptInfo = basicinfor.PosOpt.Where(oo => oo.OptName == sKey).ToList().FirstOrDefault();
            if (OnePosOptInfo != null) sret = OnePosOptInfo.OptValue.ToString();
            return sret;
        }
        #region 清理系统数据
        static void CleanData(OrderDal.BasicInfor basicInfor, DateTime now)
        {
        }
        #endregion
        #region 日志文件
        //删除日志文件
        public static void DeleteLog()
        {
            try
            {
                DirectoryInfo rootDir = new DirectoryInfo(SystemFilePathDirLog);
                FileInfo[] files = rootDir.GetFiles();
                // Only files directly in the Log folder are checked, by creation time. Example: a
                // call at 10:00 deletes every file created before 10:00 seven days earlier.
                for (int i = 0; i < files.Length; i++)
                {
                    if (files[i].CreationTime < CurrentDateTime.Now.AddDays(-7))
                        files[i].Delete();
                }
            }
            catch (Exception e)
            {
                // An exception, such as a missing Log folder or a file that cannot be deleted,
                // stops the loop and is logged. The remaining files wait for the next call.
                WXLog.Error("文件删除失败", e);
            }

        }
        #endregion

        public static void InitParam(OrderDal.BasicInfor basicinfor)
        {
            WXLog.Info("删除日志");
            // DeleteLog catches its own errors, so the cleanup step below still runs when log
            // deletion fails.
            DeleteLog();       
            WXLog.Info("清理垃圾数据");
            try
            {
                CleanData(basicinfor, CurrentDateTime.Now);
            }
            catch (Exception e)
            {
                WXLog.Error("清理垃圾数据失败", e);
            }            

        }


        public void SetCurrPrintOrderInfo(OrderDal.PosOrderInfo order, List<OrderDal.PosOrderDetail> orderDetails)
        {
            // The results go to the shared CurrUserLogin.CurrReadAllOpt, not to this instance.
            // Each object passes through PosApi.CopyToT with a newly created target. The details
            // go into a new list, so adding to or removing from the caller's list later does not
            // change the stored one.
            CurrUserLogin.CurrReadAllOpt._printOrderInfo = PosApi.CopyToT<OrderDal.PosOrderInfo>(order, new OrderDal.PosOrderInfo());
            CurrUserLogin.CurrReadAllOpt._printOrderDetailInfo = new List<OrderDal.PosOrderDetail>();
            foreach (OrderDal.PosOrderDetail detail in orderDetails)
            {
                OrderDal.PosOrderDetail newDetail = PosApi.CopyToT<OrderDal.PosOrderDetail>(detail, new OrderDal.PosOrderDetail());
                CurrUserLogin.CurrReadAllOpt._printOrderDetailInfo.Add(newDetail);
            }
        }
    }

}
