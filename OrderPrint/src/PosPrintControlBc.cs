/*
 * Reads kitchen-print and receipt-print settings, printer definitions, option values, print plans
 * and goods from the local SQLite file Database\BasicInfor.db, which lies under the process's
 * current working directory. Each method opens its own connection through the BasicInfor context,
 * runs one query and closes and disposes the context in a finally block, so no connection outlives
 * a call. Printer settings come from the newest non-deleted PosConfig row with package name
 * printconfig.pos, whose JSON config is parsed into PosConfigS. Option values come from PosOpt
 * rows with Ftype "0", looked up by name through FindValue. The three public lists are filled only
 * by ReadPrintPlan and stay null until it runs.
 */
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using OrderPrint.PosPrintModel;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using Newtonsoft.Json;
using belbebex.wpos.App.Common.PosPublic;
using System.Data.SQLite;
using System.Data;
using belbebex.wpos.App.Common;

//名称：厨打方案管理，完成方案和商品的关系管理等

namespace OrderPrint
{
    public class PosPrintControlBc
    {
        #region 全局变量
        /// <summary>
        /// Set only by ReadPrintPlan, which replaces the list with a fresh full-table read on each
        /// call.
        /// </summary>
        public List<PosPrintPlan> PosPrintPlans;
        /// <summary>
        /// Holds every plan-to-item mapping row, read in full by ReadPrintPlan.
        /// </summary>
        public List<PosPrintPlanGoodr> PosPrintPlanGoodrs;
        /// <summary>
        /// Holds every PosPrintTagConfig row, loaded together with the plans and mappings.
        /// </summary>
        public List<PosPrintTagConfig> PosPrintTagConfigs;
        #endregion


        #region 获得方案信息
        /// <summary>
        /// 获得方案信息
        /// </summary>
        /// <returns></returns>
        public List<PosPrintPlan> GetPrintPlanList()
        {
            // Returned as-is when the query fails, so callers get an empty list rather than null.
            var dataList = new List<PosPrintPlan>();
            // The path is relative to the working directory, so a process started from another
            // folder points at a different or missing file.
            var path = string.Format("Data Source =\"{0}\";", Directory.GetCurrentDirectory() + "\\Database\\BasicInfor.db");
            var sqliteConn = new SQLiteConnection(path);
            var db = new BasicInfor(sqliteConn);
            // Open runs before the try, so a failure to open the file reaches the caller and is
            // neither logged nor turned into an empty result.
            if (db.Connection.State == ConnectionState.Closed) db.Connection.Open();
            try
            {
                dataList = (from oo in db.PosPrintPlan
                            select oo).ToList();
            }
            catch (Exception ex)
            {
                WXLog.Error("获取打印方案过程中产生异常：", ex);
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
            }

            return dataList;

        }
        #endregion

        #region 获得厨打
        public ChudaPrintS GetChudaPrintSInfo()
        {
            // Keeps this empty instance only when the outer query throws; a missing row or bad
            // JSON instead yields null through the inner catch.
            ChudaPrintS r = new ChudaPrintS();
            var path = string.Format("Data Source =\"{0}\";", Directory.GetCurrentDirectory() + "\\Database\\BasicInfor.db");
            var sqliteConn = new SQLiteConnection(path);
            var db = new BasicInfor(sqliteConn);
            if (db.Connection.State == ConnectionState.Closed) db.Connection.Open();
            try
            {
                // Ordering by id descending picks the newest printconfig.pos row that is not
                // flagged deleted; FirstOrDefault gives null when none exists.
                var posConfig = (from oo in db.PosConfig
                                 orderby oo.id descending
                                 where oo.packagename == "printconfig.pos" && !Convert.ToBoolean(oo.isdeleted)
                                 select oo).ToList().FirstOrDefault();
                try
                {
                    // A null posConfig or a null or malformed config string throws here and lands
                    // in the inner catch, so the method returns null without logging.
                    var posconfigS = JsonToObject<PosConfigS>(posConfig.config);
                    r = posconfigS.ChudaPrint;                    
                }
                catch(Exception)
                {
                    r = null;
                }
                    
            }
            catch (Exception ex)
            {
                WXLog.Error("获取厨打打印方案过程中产生异常：", ex);
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
            }

            return r;
        }
        #endregion
        #region 获得厨打、小票的nMainSoftType
        /// <summary>
        /// Returns the mainSoftType option as an int, or 0 when the row is missing or its value
        /// cannot be converted.
        /// </summary>
        public int GetnMainSoftType()
        {
            var path = string.Format("Data Source =\"{0}\";", Directory.GetCurrentDirectory() + "\\Database\\BasicInfor.db");
            var sqliteConn = new SQLiteConnection(path);
            var db = new BasicInfor(sqliteConn);
            if (db.Connection.State == ConnectionState.Closed) db.Connection.Open();
            try
            {
                int resValue = 0 ;
                var posOptList = (from oo in db.PosOpt
                            where oo.OptName == "mainSoftType"
                            select oo).ToList();
               // Takes the first of the matching rows, so with duplicate mainSoftType rows only
               // the first one read counts.
               var posOpt= posOptList.Where(oo => oo.OptName == "mainSoftType").ToList().FirstOrDefault();

                if (posOpt != null)
                    resValue = Convert.ToInt32(posOpt.OptValue);
               return resValue;

            }
            catch (Exception ex)
            {
                WXLog.Error("获取厨打打印方案过程中产生异常：", ex);
                return 0;
            }
            finally
            {
                // This finally still runs after the return inside try or catch, so the connection
                // is closed on both paths.
                db.Connection.Close();
                db.Dispose();
            }
            
        }
        #endregion
        #region 获得门店名称
        public string GetBranchName()
        {
            var path = string.Format("Data Source =\"{0}\";", Directory.GetCurrentDirectory() + "\\Database\\BasicInfor.db");
            var sqliteConn = new SQLiteConnection(path);
            var db = new BasicInfor(sqliteConn);
            if (db.Connection.State == ConnectionState.Closed) db.Connection.Open();
            try
            {
                string resStr = "";
                // Reads every Branch row and uses only the first; with no rows the result stays an
                // empty string.
                var posBrancehList = (from oo in db.Branch                                      
                                      select oo).ToList();
                var posBranche = posBrancehList.FirstOrDefault();
                if (posBranche != null)
                    resStr = posBranche.branchname;

                return resStr;

            }
            catch (Exception ex)
            {
                WXLog.Error("获取门店名称过程中产生异常：", ex);
                return "";
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
            }

        }
        #endregion

        #region 获得小票打印
        public BillPrintS  GetBillPrintSInfo()
        {
            // Same result rules as GetChudaPrintSInfo: this empty object is kept if the query
            // fails, null is returned if the row is missing or its JSON cannot be read.
            BillPrintS r = new BillPrintS();
            var path = string.Format("Data Source =\"{0}\";", Directory.GetCurrentDirectory() + "\\Database\\BasicInfor.db");
            var sqliteConn = new SQLiteConnection(path);
            var db = new BasicInfor(sqliteConn);
            if (db.Connection.State == ConnectionState.Closed) db.Connection.Open();
            try
            {
                var posConfig = (from oo in db.PosConfig
                                 orderby oo.id descending
                                 where oo.packagename == "printconfig.pos" && !Convert.ToBoolean(oo.isdeleted)
                                 select oo).ToList().FirstOrDefault();
                try
                {
                    var posconfigS = JsonToObject<PosConfigS>(posConfig.config);
                    // Only the BillPrint section of the parsed configuration is returned; the
                    // other sections are dropped.
                    r = posconfigS.BillPrint;
                    
                }
                catch (Exception)
                {
                    r = null;

                }

            }
            catch (Exception ex)
            {
                WXLog.Error("获取厨打打印方案过程中产生异常：", ex);
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
            }
            
            return r;
        }
        #endregion
        #region 获得当前打印机
        /// <summary>
        /// 获得当前打印机
        /// </summary>
        /// <param name="printType">打印类型(0:驱动打印机，1:com口打印机，其他:网口打印机)</param>
        /// <param name="printId">打印机编号</param>
        /// <returns></returns>
        public object GetCurrPrintInfo(int printType,string printId)
        {
            // If the PosConfig query itself throws, this bare object is what the caller gets, so
            // callers should test the runtime type and not only check for null.
            object res = new object();

            var path = string.Format("Data Source =\"{0}\";", Directory.GetCurrentDirectory() + "\\Database\\BasicInfor.db");
            var sqliteConn = new SQLiteConnection(path);
            var db = new BasicInfor(sqliteConn);
            if (db.Connection.State == ConnectionState.Closed) db.Connection.Open();
            try
            {
                var posConfig = (from oo in db.PosConfig
                                 orderby oo.id descending
                                 where oo.packagename == "printconfig.pos" && !Convert.ToBoolean(oo.isdeleted)
                                 select oo).ToList().FirstOrDefault();
                try
                {
                // The whole config is parsed on each call, and the printType value picks one of
                // three printer lists inside it.
                var posconfigS  = JsonToObject<PosConfigS>(posConfig.config);
                // printType is compared against PrintKind values: Local searches driver printers,
                // Com searches serial printers, and any other value searches network printers.
                if (printType == (int)PrintKind.Local)
                {
                        //驱动打印
                        List<DriverPrint> driverList = posconfigS.DriverPrint;
                        // Matches PrintID exactly (case-sensitive); with no match FirstOrDefault
                        // yields null, and with duplicate IDs the first entry in the JSON list
                        // wins.
                        res = driverList.FindAll(delegate(DriverPrint p) { return p.PrintID == printId; }).FirstOrDefault();

                }
                else if (printType == (int)PrintKind.Com)
                {
                        //com口
                        List<ComPrints> comList = posconfigS.ComPrint;
                        // Serial-port printers are keyed by ID rather than PrintID.
                        res = comList.FindAll(delegate(ComPrints p) { return p.ID == printId; }).FirstOrDefault();
                 }
                else
                {
                        //网口打印机
                        List<WebPrintS> webList = posconfigS.WebPrint;
                        res = webList.FindAll(delegate(WebPrintS p) { return p.ID == printId; }).FirstOrDefault();
                 }
                }
                catch(Exception e)
                {
                    // Reached when the config row is missing, the JSON is bad or the chosen list
                    // is null; the caller gets null and only a debug log.
                    res = null;
                    WXLog.Debug( "获取当前打印机过程中发生异常:"+e.ToString());
                }
            }
            catch(Exception ex)
            {
                WXLog.Error("获取当前打印机过程中产生异常：", ex);
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
            }

            return res;
        }
        #endregion
        #region 检查当前商品是否存在某个出品方案中
        /// <summary>
        /// 检查当前商品是否在某个出品方案中
        /// </summary>
        /// <param name="posSaleDetails">已选商品列表</param>
        /// <param name="posPrintPlan">出品方案</param>
        /// <param name="posSaleDetail">商品信息</param>
        /// <returns></returns>

        public List<PosSaleDetail> CheckCurrGoodsIsExistInPlan(List<PosSaleDetail> posSaleDetails,PosPrintPlan posPrintPlan, PosSaleDetail posSaleDetail)
        {
            // Decides whether one sale line belongs to the given plan and appends it to
            // posSaleDetails in place; the same list instance is returned.
            var path = string.Format("Data Source =\"{0}\";", Directory.GetCurrentDirectory() + "\\Database\\BasicInfor.db");
            var sqliteConn = new SQLiteConnection(path);
            var db = new BasicInfor(sqliteConn);
            if (db.Connection.State == ConnectionState.Closed) db.Connection.Open();
            try
            {
                // Loads every plan-goods mapping row on each call, so calling this once per sale
                // line rereads the full table each time.
                var posPrintPlanGoodrs = (from oo in db.PosPrintPlanGoodr
                                                select oo).ToList();
                if (posPrintPlanGoodrs != null)
                {
                    // The plan named 默认方案 acts as a catch-all: it takes an item only if the item
                    // has no goods-level mapping (idtype 1) to any plan at all.
                    if (posPrintPlan.planname=="默认方案")
                    {
                        // Compares chooseid with goodsid for mappings with idtype 1, in every
                        // plan; if such a mapping exists in any plan, the default plan does not
                        // print the item.
                        var tempPrintPlanGoods = posPrintPlanGoodrs.FindAll(delegate(PosPrintPlanGoodr p) { return p.chooseid == posSaleDetail.goodsid && p.idtype == 1; });
                        if(tempPrintPlanGoods.Count == 0)
                        {
                            posSaleDetails.Add(posSaleDetail);
                        }
                    }
                    else
                    {
                        // For any other plan the item is added only when a goods-level mapping
                        // points at this plan's localid; an item mapped to plans 3 and 5 is added
                        // for each of them.
                        var tempPrintPlanGoods = posPrintPlanGoodrs.FindAll(delegate(PosPrintPlanGoodr p) { return p.chooseid == posSaleDetail.goodsid && p.idtype == 1 && p.newplanid == posPrintPlan.localid; });
                        if (tempPrintPlanGoods.Count > 0)
                        {
                            posSaleDetails.Add(posSaleDetail);
                        }
                    }
                    
                }
                else
                {
                    posSaleDetails.Add(posSaleDetail);
                }
            }
            catch (Exception ex)
            {
                // On failure the list comes back unchanged, so the item is silently left out of
                // this plan.
                WXLog.Error("获取厨打打印方案过程中产生异常：", ex);
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
            }
            return posSaleDetails;

        }
        #endregion
        #region 打印流水号前缀
        /// <summary>
        /// Returns whether a serial-number prefix should be printed and writes the prefix into
        /// sStr.
        /// </summary>
        public bool isPrintPre(ref string sStr)
        {
            // Stays false on any exception, and the empty catch below swallows that exception
            // without logging.
            bool b = false;
            var path = string.Format("Data Source =\"{0}\";", Directory.GetCurrentDirectory() + "\\Database\\BasicInfor.db");
            var sqliteConn = new SQLiteConnection(path);
            var db = new BasicInfor(sqliteConn);
            if (db.Connection.State == ConnectionState.Closed) db.Connection.Open();
            try
            {
                var posOpts = (from o in db.PosOpt 
                               where o.Ftype == "0" 
                               select o).ToList();

                // The newer PrintPrefixNew option wins whenever the row exists, even if its value
                // is empty.
                string value=FindValue("PrintPrefixNew", null, posOpts);
                if (value != null)
                {
                    sStr = value;
                    // With the newer option, printing is switched on by IsPrintPrefix: "0" or a
                    // missing row means off, and any other integer means on.
                    b = (Convert.ToInt32(FindValue("IsPrintPrefix", "0", posOpts)) == 0 ? false : true);
                }
                else
                {
                    // With the older option, the codes 1 to 4 choose letters A to D and switch
                    // printing on; 0 clears the prefix.
                    switch (Convert.ToInt32(FindValue("PrintPrefix", "0", posOpts)))
                    {
                        // Any code outside 0 to 4 matches no case, so sStr keeps the caller's
                        // value and the result is false.
                        case 0:
                            sStr = "";
                            b = false;
                            break;
                        case 1:
                            sStr = "A";
                            b = true;
                            break;
                        case 2:
                            sStr = "B";
                            b = true;
                            break;
                        case 3:
                            sStr = "C";
                            b = true;
                            break;
                        case 4:
                            sStr = "D";
                            b = true;
                            break;
                    }
                }

            }
            catch (Exception)
            {
                
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
            }

            return b;
        }
        #endregion

        #region 读取某些参数
        /// <summary>
        /// 读取某些参数
        /// </summary>
        /// <param name="sKey">名称</param>
        /// <param name="sValue">默认值</param>
        /// <returns></returns>
        public string ReadPosOptValue(string sKey, string sValue)
        {
            // Stays empty when the option query fails; the outer catch only writes a debug log.
            var r = "";
            var path = string.Format("Data Source =\"{0}\";", Directory.GetCurrentDirectory() + "\\Database\\BasicInfor.db");
            var sqliteConn = new SQLiteConnection(path);
            var db = new BasicInfor(sqliteConn);
            if (db.Connection.State == ConnectionState.Closed) db.Connection.Open();
            try
            {
                var posOpts = (from o in db.PosOpt
                               where o.Ftype == "0"
                               select o).ToList();
                try
                {
                    // The value is parsed as an int and turned back into text: "12" gives "12",
                    // and a missing key gives sValue after the same parse.
                    r = Convert.ToInt32(FindValue(sKey, sValue, posOpts)).ToString();
                    
                }
                catch(Exception)
                {
                    // A non-numeric stored value such as "abc" falls back to the supplied default
                    // unchanged.
                    r = sValue.ToString();
                }

            }
            catch (Exception ex)
            {
                WXLog.Debug("获取主程序参数过程中，产生异常：" + ex.ToString());
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
            }
            return r;
        }

        /// <summary>
        /// Returns the OptValue of the first entry whose name matches OptName, ignoring case, or
        /// DefValue if nothing matches.
        /// </summary>
        public static string FindValue(string OptName, string DefValue, List<PosOpt> p)
        {
            // Both sides are upper-cased, so "cutpaper" and "CUTPAPER" match; a null OptName in
            // the list or in the argument throws.
            var resList = (from pp in p
                           where pp.OptName.ToUpper() == OptName.ToUpper()
                           select pp).ToList().FindAll(delegate(PosOpt pp) { return pp.OptName.ToUpper() == OptName.ToUpper(); }).FirstOrDefault();

            if (resList != null)
            {
                try
                {
                    // A matched row with a null OptValue returns null, not DefValue.
                    return resList.OptValue;
                }
                catch (Exception)
                {
                    return DefValue;
                }

            }
            return DefValue;
        }

        #endregion

        #region 获得主程序配置
        /// <summary>
        /// 获得主程序配置
        /// </summary>
        /// <returns></returns>
        public PosOptStruc GetPosOptInfo()
        {
            // Every field that cannot be read keeps its own fallback, so one bad option does not
            // stop the others from loading.
            PosOptStruc p = new PosOptStruc();
            var path = string.Format("Data Source =\"{0}\";", Directory.GetCurrentDirectory() + "\\Database\\BasicInfor.db");
            var sqliteConn = new SQLiteConnection(path);
            var db = new BasicInfor(sqliteConn);
            if (db.Connection.State == ConnectionState.Closed) db.Connection.Open();
            try
            {
                var posOpts = (from o in db.PosOpt
                               where o.Ftype == "0"
                               select o).ToList();

                // Paper cutting stays on unless CUTPAPER is NO or FALSE in any letter case; a
                // missing row reads as "YES".
                p.blCutPaper = StrToBoolDef(FindValue("CUTPAPER", "YES", posOpts), true);
                WXLog.Debug("网口打印机是否切纸参数" + FindValue("CUTPAPER", "YES", posOpts));
                try
                {
                    // Each width is parsed separately; a non-numeric value such as "wide" logs the
                    // field name and uses the built-in default, here 15.
                    p.PluNameWidth = Convert.ToInt32(FindValue("NAMEWIDTH", "15", posOpts));
                }
                catch (Exception)
                {
                    WXLog.Debug( "PluNameWidth");
                    p.PluNameWidth = 15;
                }
                try
                {
                    p.PriceWidth = Convert.ToInt32(FindValue("PRICEWIDTH", "5", posOpts));
                }
                catch (Exception)
                {
                    WXLog.Debug("PriceWidth");
                    p.PriceWidth = 5;
                }
                try
                {
                    // Reads the same PRICEWIDTH key as PriceWidth, so the default of 8 is used
                    // only when that key is absent or not numeric.
                    p.RPriceWidth = Convert.ToInt32(FindValue("PRICEWIDTH", "8", posOpts));
                }
                catch (Exception)
                {
                    WXLog.Debug("RPriceWidth");
                    p.RPriceWidth = 8;
                }
                try
                {
                    p.CountWidth = Convert.ToInt32(FindValue("COUNTWIDTH", "3", posOpts));
                }
                catch (Exception)
                {
                    WXLog.Debug("CountWidth");
                    p.CountWidth = 3;
                }
                try
                {
                    p.DscTotalWidth = Convert.ToInt32(FindValue("DSCTOTALWIDTH", "7", posOpts));
                }
                catch (Exception)
                {
                    WXLog.Debug("DscTotalWidth");
                    p.DscTotalWidth = 7;
                }
                try
                {
                    p.SubTotalWidth = Convert.ToInt32(FindValue("SUBTOTALWIDTH", "6", posOpts));
                }
                catch (Exception)
                {
                    WXLog.Debug("SubTotalWidth");
                    p.SubTotalWidth = 6;
                }
            }
            catch (Exception ex)
            {
                // Reached only if the option query itself fails; p is still returned with whatever
                // fields were already set.
                WXLog.Debug("【外卖程序获取是否切纸参数】获取过程中产生异常：" + ex.ToString());
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
            }
            return p;
        }
        #endregion

        #region StrToBoolDef(Integer,Boolean)
        /// <summary>
        /// Maps a text flag to a bool, comparing case-insensitively; only the opposite words of the
        /// default can change the result.
        /// </summary>
        public bool StrToBoolDef(string Value, bool Default)
        {
            if (!Default)
            {

                // With a default of false, only YES or TRUE give true; "1" or "on" give false.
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
                // With a default of true, only NO or FALSE give false; "maybe" gives true. A null
                // Value throws at ToUpper.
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
        #endregion
        #region json转换为对象
        public static T JsonToObject<T>(string jsonstring)
        {
            // Newtonsoft throws on malformed JSON and on a null string; each caller here catches
            // that and returns null.
            return JsonConvert.DeserializeObject<T>(jsonstring);
        }
        #endregion

        #region 获得标签驱动打印机
        /// <summary>
        /// 获得标签驱动打印机
        /// </summary>
        /// <returns></returns>
        public DriverPrint GetDriverPrintInfo()
        {
            // Replaced by null when no config row exists, the JSON is bad or no driver printer
            // matches; stays this empty object only if the query throws.
            DriverPrint res = new DriverPrint ();

            var path = string.Format("Data Source =\"{0}\";", Directory.GetCurrentDirectory() + "\\Database\\BasicInfor.db");
            var sqliteConn = new SQLiteConnection(path);
            var db = new BasicInfor(sqliteConn);
            if (db.Connection.State == ConnectionState.Closed) db.Connection.Open();
            try
            {
                var posConfig = (from oo in db.PosConfig
                                 orderby oo.id descending
                                 where oo.packagename == "printconfig.pos" && !Convert.ToBoolean(oo.isdeleted)
                                 select oo).ToList().FirstOrDefault();
                try
                {
                    // Picks the first driver printer flagged priceTicket, in the order of the JSON
                    // list.
                    var posconfigS = JsonToObject<PosConfigS>(posConfig.config);
                     //驱动打印
                     res = posconfigS.DriverPrint.Where(u => u.priceTicket).FirstOrDefault();
                }
                catch (Exception)
                {
                    res = null;
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("获取厨打标签打印机过程中产生异常：", ex);
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
            }

            return res;
        }
        #endregion
        #region 读取出品方案
        /// <summary>
        /// 读取出品方案相关的内容
        /// </summary>
        public void ReadPrintPlan()
        {
            var path = string.Format("Data Source =\"{0}\";", Directory.GetCurrentDirectory() + "\\Database\\BasicInfor.db");
            var sqliteConn = new SQLiteConnection(path);
            var db = new BasicInfor(sqliteConn);
            if (db.Connection.State == ConnectionState.Closed) db.Connection.Open();
            try
            {
                // The three tables are read in turn; if a later read fails, the lists already
                // assigned keep their new values and the rest keep their old ones.
                PosPrintPlans = (from oo in db.PosPrintPlan
                                 select oo).ToList();
                PosPrintPlanGoodrs = (from oo in db.PosPrintPlanGoodr
                                      select oo).ToList();
                PosPrintTagConfigs = (from oo in db.PosPrintTagConfig
                                      select oo).ToList();
                
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
                sqliteConn.Dispose();
            }
 
        }
        #endregion

        #region 根据商品编号查询单条记录
        public Goods GetGoodsById(int id)
        {

            var path = string.Format("Data Source =\"{0}\";", Directory.GetCurrentDirectory() + "\\Database\\BasicInfor.db");
            var sqliteConn = new SQLiteConnection(path);
            var db = new BasicInfor(sqliteConn);
            if (db.Connection.State == ConnectionState.Closed) db.Connection.Open();
            // This placeholder is replaced by the query result, which is null when no Goods row
            // has that id.
            Goods goods = new Goods();
            try
            {
                // Only the first match is returned if id is not unique; any exception goes to the
                // caller after cleanup.
                goods = db.Goods.Where(oo => oo.id == id).FirstOrDefault();
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
                sqliteConn.Dispose();
            }

            return goods;

        }
        #endregion
    }
}
