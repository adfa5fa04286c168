/*
 * Reads printing settings from the local BasicInfor.db database in the bin directory and writes
 * the cashier's handover print data back to it. All methods but UpdateCashierLogoutInfo first
 * write the database path into the shared ReadAllOpt.fileNameNew before calling
 * ReadAllOpt.GetConnectionNew. Each method then wraps the connection in a BasicInfor context,
 * queries it, and closes and disposes it in a finally block. Kitchen, bill and per-printer
 * settings all come from one JSON document: the non-deleted PosConfig row with packagename
 * "printconfig.pos" and the highest id. Failures are logged or swallowed, and the method returns a
 * fallback value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.DAL.CSPos;
using System.Data;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Common.PosPublic;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    public class PosPrintControlBc
    {
        /// <summary>
        /// 获取打印方案列表
        /// </summary>
        /// <returns></returns>
        public List<PosPrintPlan> GetPrintPlanList()
        {
            List<PosPrintPlan> posPrintPlanS = new List<PosPrintPlan>();
            // Assigning the path before every connection keeps the static ReadAllOpt.fileNameNew
            // pointing at BasicInfor.db, whatever another caller last wrote there.
            ReadAllOpt.fileNameNew = string.Format("Data Source =\"{0}\";", SystemFilePath.DirBin + @"\Database\BasicInfor.db");
            WXLog.Debug("数据库文件位置：" + ReadAllOpt.fileNameNew);
            IDbConnection conn = ReadAllOpt.GetConnectionNew();
            BasicInfor BasicDataBase = new BasicInfor(conn);
            try
            {
                posPrintPlanS = (from oo in BasicDataBase.PosPrintPlan
                             select oo).ToList();
            }
            catch (Exception ex)
            {
                // On any failure the empty list created above is returned, so callers see "no
                // plans" rather than an exception.
                WXLog.Error("获取厨打打印方案过程中产生异常：", ex);
            }
            finally
            {
                BasicDataBase.Connection.Close();
                BasicDataBase.Dispose();
                conn.Dispose();
            }
            return posPrintPlanS;
        }

        /// <summary>
        /// 获取打印配置参数
        /// </summary>
        /// <returns></returns>
        public ChudaPrintS GetChudaPrintSInfo()
        {
            ChudaPrintS ChudaPrints = new ChudaPrintS();
            ReadAllOpt.fileNameNew = string.Format("Data Source =\"{0}\";", SystemFilePath.DirBin + @"\Database\BasicInfor.db");
            WXLog.Debug("数据库文件位置：" + ReadAllOpt.fileNameNew);
            IDbConnection conn = ReadAllOpt.GetConnectionNew();
            BasicInfor BasicDataBase = new BasicInfor(conn);
            try
            {
                // Descending order on id followed by FirstOrDefault picks the newest live
                // "printconfig.pos" row. Rows whose isdeleted converts to true are skipped.
                var posConfig = (from oo in BasicDataBase.PosConfig
                                 where (oo.packagename == "printconfig.pos" && !Convert.ToBoolean(oo.isdeleted))
                                 select oo).OrderByDescending(oo => oo.id).ToList().FirstOrDefault();

                try
                {
                    // If no config row exists, posConfig is null and this line throws. That case
                    // and malformed JSON both end in the catch below, so the method returns null.
                    PosConfigS PosConfigInfoS = posConfig.config.JsonToObject<PosConfigS>();
                    ChudaPrints = PosConfigInfoS.ChudaPrint;
                }
                catch (Exception ex)
                {
                    ChudaPrints = null;
                }
            }
            catch (Exception ex)
            {
                // Only failures outside the inner try reach here, such as the query itself. The
                // method then returns the empty ChudaPrintS created at the start rather than null.
                WXLog.Error("获取厨打打印方案过程中产生异常：", ex);
            }
            finally
            {
                BasicDataBase.Connection.Close();
                BasicDataBase.Dispose();
                conn.Dispose();
            }
            return ChudaPrints;
        }

        /// <summary>
        /// 获取打印配置参数
        /// </summary>
        /// <returns></returns>
        public BillPrintS GetBillPrintSInfo()
        {
            BillPrintS BillPrints = new BillPrintS();
            ReadAllOpt.fileNameNew = string.Format("Data Source =\"{0}\";", SystemFilePath.DirBin + @"\Database\BasicInfor.db");
            WXLog.Debug("数据库文件位置：" + ReadAllOpt.fileNameNew);
            IDbConnection conn = ReadAllOpt.GetConnectionNew();
            BasicInfor BasicDataBase = new BasicInfor(conn);
            try
            {
                // Same newest-config lookup as GetChudaPrintSInfo, but this reads the BillPrint
                // section instead of ChudaPrint.
                var posConfig = (from oo in BasicDataBase.PosConfig
                                 where (oo.packagename == "printconfig.pos" && !Convert.ToBoolean(oo.isdeleted))
                                 select oo).OrderByDescending(oo => oo.id).ToList().FirstOrDefault();

                try
                {
                    PosConfigS PosConfigInfoS = posConfig.config.JsonToObject<PosConfigS>();
                    BillPrints = PosConfigInfoS.BillPrint;
                }
                catch (Exception ex)
                {
                    // A missing config row or unreadable JSON gives null. A failed query instead
                    // returns the default BillPrintS built at the top.
                    BillPrints = null;
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("获取厨打打印方案过程中产生异常：", ex);
            }
            finally
            {
                BasicDataBase.Connection.Close();
                BasicDataBase.Dispose();
                conn.Dispose();
            }
            return BillPrints;
        }

        /// <summary>
        /// 通过PrintId获取当前打印机
        /// </summary>
        /// <param name="printType"></param>
        /// <param name="printId"></param>
        /// <returns></returns>
        public object GetCurrPrintInfo(int printType, string printId)
        {
            // The result has three possible shapes. If there is no config row, this bare object
            // comes back unchanged and is not null. If no printer matches, FirstOrDefault gives
            // null. Otherwise it is a matching printer entry that callers must cast by printType.
            object o = new object();
            ReadAllOpt.fileNameNew = string.Format("Data Source =\"{0}\";", SystemFilePath.DirBin + @"\Database\BasicInfor.db");
            WXLog.Debug("数据库文件位置：" + ReadAllOpt.fileNameNew);
            IDbConnection conn = ReadAllOpt.GetConnectionNew();
            BasicInfor BasicDataBase = new BasicInfor(conn);
            try
            {
                var posConfig = (from oo in BasicDataBase.PosConfig
                                 where (oo.packagename == "printconfig.pos" && !Convert.ToBoolean(oo.isdeleted))
                                 select oo).OrderByDescending(oo => oo.id).ToList().FirstOrDefault();

                try
                {
                    if (posConfig != null)
                    {
                        PosConfigS PosConfigInfoS = posConfig.config.JsonToObject<PosConfigS>();
                        // printType 0 looks in DriverPrint and matches on PrintID. 1 looks in
                        // ComPrint and matches on ID. Any other value, for example 2 or -1, looks
                        // in WebPrint and matches on ID.
                        if (printType == 0)
                        {
                            o = PosConfigInfoS.DriverPrint.FindAll(p => p.PrintID == printId).FirstOrDefault();
                        }
                        else if (printType == 1)
                        {
                            o = PosConfigInfoS.ComPrint.FindAll(p => p.ID == printId).FirstOrDefault();
                        }
                        else
                        {
                            o = PosConfigInfoS.WebPrint.FindAll(p => p.ID == printId).FirstOrDefault();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A JSON parse failure, or a printer list missing from the JSON, ends here,
                    // and the caller gets null.
                    o = null;
                    WXLog.Debug("获取当前打印机过程中发生异常:" + ex.ToString());
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("获取当前打印机过程中产生异常：", ex);
            }
            finally
            {
                BasicDataBase.Connection.Close();
                BasicDataBase.Dispose();
                conn.Dispose();
            }
            return o;
        }

        /// <summary>
        /// 筛选当前打印方案
        /// 查询销单是否属于特定打印方案（私有打印方案）
        /// </summary>
        /// <param name="posPrintPlan"></param>
        /// <returns></returns>
        public List<PosSaleDetail> CheckCurrGoodsIsExistInPlan(List<PosSaleDetail> posSaleDetails, PosPrintPlan posPrintPlan, PosSaleDetail posSaleDetail)
        {
            // Adds posSaleDetail to posSaleDetails when the item belongs to posPrintPlan and
            // returns the same list, so callers can build a plan's item list by calling this once
            // per sale line.
            ReadAllOpt.fileNameNew = string.Format("Data Source =\"{0}\";", SystemFilePath.DirBin + @"\Database\BasicInfor.db");
            WXLog.Debug("数据库文件位置：" + ReadAllOpt.fileNameNew);
            IDbConnection conn = ReadAllOpt.GetConnectionNew();
            BasicInfor BasicDataBase = new BasicInfor(conn);
            try
            {
                // Every plan-to-goods mapping is loaded. Only rows with idtype 1 are treated as
                // mappings of a goodsid to a plan.
                var posPrintPlanGoodSList = (from oo in BasicDataBase.PosPrintPlanGoodr
                                             select oo).ToList();
                if (posPrintPlanGoodSList != null)
                {
                    // The plan named "默认方案" acts as a catch-all. An item goes there only if no
                    // plan at all maps it. For example, goodsid 1001 with a mapping row chooseid
                    // 1001, idtype 1 is left out of the default plan's list.
                    if (posPrintPlan.planname == "默认方案")
                    {
                        var posPrintPlanGoodAll = posPrintPlanGoodSList.FindAll(p => p.chooseid == posSaleDetail.goodsid && p.idtype == 1);
                        if (posPrintPlanGoodAll.Count <= 0)
                        {
                            posSaleDetails.Add(posSaleDetail);
                        }
                    }
                    else
                    {
                        // Any other plan takes only items mapped to it through newplanid. For
                        // example, that same row with newplanid 5 adds goodsid 1001 when
                        // posPrintPlan.localid is 5 and not when it is 6.
                        var posPrintPlanGoodRes = posPrintPlanGoodSList.FindAll(p => p.chooseid == posSaleDetail.goodsid && p.idtype == 1 && p.newplanid == posPrintPlan.localid);
                        if (posPrintPlanGoodRes.Count > 0)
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
                // After an error the list is returned with posSaleDetail not added.
                WXLog.Error("获取厨打打印方案过程中产生异常：", ex);
            }
            finally
            {
                BasicDataBase.Connection.Close();
                BasicDataBase.Dispose();
            }
            return posSaleDetails;
        }

        /// <summary>
        /// Loads the Ftype "0" option rows and parses CHARPERLINE into a local PosOptStruc.
        /// </summary>
        public void ReadPosOptValue()
        {
            ReadAllOpt.fileNameNew = string.Format("Data Source =\"{0}\";", SystemFilePath.DirBin + @"\Database\BasicInfor.db");
            WXLog.Debug("数据库文件位置：" + ReadAllOpt.fileNameNew);
            IDbConnection conn = ReadAllOpt.GetConnectionNew();
            BasicInfor BasicDataBase = new BasicInfor(conn);

            PosOptStruc tPosOpt = new PosOptStruc();
            try
            {
                var posOptList = (from o in BasicDataBase.PosOpt
                                  where o.Ftype == "0"
                                  select o).ToList();

                try
                {
                    // A missing CHARPERLINE row yields the text "32" and so 32. A value such as
                    // "abc" makes Convert.ToInt32 throw, and the catch also sets 32.
                    tPosOpt.nCharPerLine = Convert.ToInt32(FindValue("CHARPERLINE", "32", posOptList));
                }
                catch (Exception ex)
                {
                    tPosOpt.nCharPerLine = 32;
                }                
            }
            catch (Exception ex)
            {
                
            }
            finally
            {
                BasicDataBase.Connection.Close();
                BasicDataBase.Dispose();
            }
        }

        /// <summary>
        /// Returns the OptValue of the first option whose name matches OptName, ignoring case, so
        /// "charperline" matches "CHARPERLINE". If nothing matches, including an empty list, it
        /// returns DefValue.
        /// </summary>
        public static string FindValue(string OptName, string DefValue, List<PosOpt> p)
        {
            PosOpt o = p.ToList().FindAll(pp => pp.OptName.ToUpper() == OptName.ToUpper()).ToList().FirstOrDefault();
            if (o != null)
            {
                try
                {
                    return o.OptValue;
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

        /// <summary>
        /// Stores json in the transferprint column of the current cashier's work record. This is
        /// the only method here that does not set ReadAllOpt.fileNameNew before calling
        /// GetConnectionNew.
        /// </summary>
        public void UpdateCashierLogoutInfo(string json)
        {
            IDbConnection conn = ReadAllOpt.GetConnectionNew();
            BasicInfor tBasicInfor = new BasicInfor(conn);
            // The connection is opened explicitly if it is closed, so the query and SubmitChanges
            // run on an open connection.
            if (tBasicInfor.Connection.State == ConnectionState.Closed)
            {
                tBasicInfor.Connection.Open();
            }

            try
            {
                string loginName = ServiceLocator.CurrentUser.LoginName;
                DateTime loginTime = ServiceLocator.CurrentUser.LoginTime;
                // The record must match both the login name and the exact login time of
                // ServiceLocator.CurrentUser. If no shift matches, nothing is written.
                PosCashierWork PosCashierWorkInfo = (from cw in tBasicInfor.PosCashierWork
                                where (cw.empcode == loginName && cw.loginat == loginTime)
                                select cw).ToList().FirstOrDefault();
                if (PosCashierWorkInfo != null)
                {
                    WXLog.Debug("找到收银员登录信息");

                    // An empty or null json leaves the stored transferprint untouched, but
                    // SubmitChanges below still runs.
                    if (!string.IsNullOrEmpty(json))
                    {
                        PosCashierWorkInfo.transferprint = json;
                    }
                    WXLog.Debug("准备更新收银员交班信息");
                    tBasicInfor.SubmitChanges();
                    WXLog.Debug("成功更新收银员交班信息");
                }
            }
            catch (Exception ex)
            {
                // Database errors are logged and not rethrown, so a failed update is silent to the
                // caller.
                WXLog.Error("更新收银员登录信息时数据库出现异常。", ex);
            }
            finally
            {
                tBasicInfor.Connection.Close();
                tBasicInfor.Dispose();
                conn.Dispose();
                conn.Dispose();
            }
        }
    }
}
