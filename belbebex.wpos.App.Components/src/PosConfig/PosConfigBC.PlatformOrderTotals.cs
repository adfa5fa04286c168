/*
 * Keeps running per-platform order totals for ordermode 6 and 7 orders. Each total is an amount
 * and a count stored as text in named PosOpt rows (MEITUANAMOUNT/MEITUANNUM and
 * ELEMEAMOUNT/ELEMENUM), and the same values are copied onto the current cashier's PosCashierWork
 * row. The first order of a kind creates the option rows. Later orders add to them. Any exception
 * is logged and swallowed, so callers are never told that saving failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Profile;
using belbebex.wpos.App.Components.PosTrade;
using static belbebex.wpos.App.Components.ShareInfo.Data;
using Newtonsoft.Json.Linq;

namespace belbebex.wpos.App.Components.PosConfig
{
    public partial class PosConfigBC
    {
        /// <summary>
        /// Looks up the option rows by name, adds this order's receivedamount and one to the count,
        /// commits, then mirrors the new values onto the cashier row. Other ordermode values change
        /// nothing.
        /// </summary>
        public void savemeituaninfo(ORDER orinfo)
        {
            // Gets its own connection and data context, and disposes both in the finally block, so
            // nothing is shared with callers.
            IDbConnection iDbConnection = ReadAllOpt.GetConnectionNew(0);
            BasicInfor db = new BasicInfor(iDbConnection);
            if (db.Connection.State == ConnectionState.Closed)
            {
                db.Connection.Open();
            }
            try
            {
                // Both branches follow the same steps. Only the option names and the cashier
                // fields they write differ.
                if (orinfo.orderinfo.ordermode == 6 && orinfo.orderinfo.ordermode != null)
                {

                    //说明添加的是美团账单
                    List<PosOpt> listopt = db.PosOpt.Where(p => p.OptName == "MEITUANAMOUNT").ToList();
                    if (listopt.Count > 0)
                    {
                        //更新
                        var meituanamount = listopt.FirstOrDefault();
                        // The stored text is parsed with Convert.ToDecimal, which uses the current
                        // culture. Example: a stored "120.50" plus a receivedamount of 30 is
                        // written back as "150.50".
                        var subval = Convert.ToDecimal(listopt.FirstOrDefault().OptValue);
                        //将旧的和新加的账单数据相加
                        meituanamount.OptValue = (subval + orinfo.orderinfo.receivedamount).ToString();
                        // The count row is fetched separately. If it is absent, the amount is
                        // still updated and the count is left alone.
                        List<PosOpt> optlistnum = db.PosOpt.Where(p => p.OptName == "MEITUANNUM").ToList();
                        if (optlistnum.Count > 0)
                        {
                            var optnum = optlistnum.FirstOrDefault();
                            // The count is kept as text. A stored "4" is parsed, incremented and
                            // saved as "5".
                            int val = Convert.ToInt32(optlistnum.FirstOrDefault().OptValue) + 1;
                            optnum.OptValue = val.ToString();
                        }
                        // The totals are committed before the cashier row is touched. A later
                        // failure in the cashier update leaves the new totals saved.
                        db.SubmitChanges();
                        //将美团数据添加到收银员账单里
                        var obj = new { name = ServiceLocator.CurrentUser.LoginName, time = ServiceLocator.CurrentUser.LoginTime };

                        // The cashier row is matched on both the current user's LoginName and
                        // LoginTime, which picks out the current login session. When several rows
                        // match, only the first is updated. When none match, only the option rows
                        // change.
                        List<PosCashierWork> poslogmeituan = db.PosCashierWork.Where(cw => cw.empcode == obj.name && cw.loginat == obj.time).ToList();
                        if (poslogmeituan != null && poslogmeituan.Count > 0)
                        {
                            // Copies the totals just saved rather than adding this order on its
                            // own, so the cashier row shows the same cumulative value as the
                            // option rows.
                            poslogmeituan.FirstOrDefault().meituannum = optlistnum.FirstOrDefault().OptValue;
                            poslogmeituan.FirstOrDefault().meituanamount = listopt.FirstOrDefault().OptValue;
                            db.SubmitChanges();
                        }

                    }
                    else
                    {
                        //添加
                        PosOpt amountOpt = new PosOpt();
                        // First order of this kind: the amount starts at this order's
                        // receivedamount and the count at "1". Ftype is set to "0" on both new
                        // rows.
                        amountOpt.OptName = "MEITUANAMOUNT";
                        amountOpt.OptValue = orinfo.orderinfo.receivedamount.ToString();
                        amountOpt.Ftype = "0";
                        db.PosOpt.InsertOnSubmit(amountOpt);

                        PosOpt countOpt = new PosOpt();
                        countOpt.OptName = "MEITUANNUM";
                        countOpt.OptValue = "1";
                        countOpt.Ftype = "0";
                        db.PosOpt.InsertOnSubmit(countOpt);
                        //将美团账单数据添加到收银员账单
                        var meituanobj = new { name = ServiceLocator.CurrentUser.LoginName, time = ServiceLocator.CurrentUser.LoginTime };

                        List<PosCashierWork> poslogmeituan = db.PosCashierWork.Where(cw => cw.empcode == meituanobj.name && cw.loginat == meituanobj.time).ToList();
                        if (poslogmeituan != null && poslogmeituan.Count > 0)
                        {
                            // Here the cashier row is set straight to this single order's values.
                            poslogmeituan.FirstOrDefault().meituannum = "1";
                            poslogmeituan.FirstOrDefault().meituanamount = orinfo.orderinfo.receivedamount.ToString();
                            db.SubmitChanges();

                        }
                        // Commits the two inserts when no cashier row matched. When one did match,
                        // the earlier SubmitChanges has already saved everything, and this call
                        // has nothing left to write.
                        db.SubmitChanges();
                    }
                }
                else if (orinfo.orderinfo.ordermode == 7 && orinfo.orderinfo.ordermode != null)
                {

                    //说明添加的是饿了么账单
                    List<PosOpt> listopt = db.PosOpt.Where(p => p.OptName == "ELEMEAMOUNT").ToList();
                    if (listopt.Count > 0)
                    {
                        //更新
                        var eleamount = listopt.FirstOrDefault();
                        // Same parsing and adding as the ordermode 6 branch, applied to the
                        // ELEMEAMOUNT value.
                        var subval = Convert.ToDecimal(listopt.FirstOrDefault().OptValue);
                        //将旧的和新加的账单数据相加
                        eleamount.OptValue = (subval + orinfo.orderinfo.receivedamount).ToString();
                        List<PosOpt> optlistnum = db.PosOpt.Where(p => p.OptName == "ELEMENUM").ToList();
                        if (optlistnum.Count > 0)
                        {
                            var optnum = optlistnum.FirstOrDefault();
                            int val = Convert.ToInt32(optlistnum.FirstOrDefault().OptValue) + 1;
                            optnum.OptValue = val.ToString();
                        }

                        db.SubmitChanges();

                        //将饿了么账单数据添加到收银员账单里
                        var obj = new { name = ServiceLocator.CurrentUser.LoginName, time = ServiceLocator.CurrentUser.LoginTime };

                        List<PosCashierWork> poslogmeituan = db.PosCashierWork.Where(cw => cw.empcode == obj.name && cw.loginat == obj.time).ToList();
                        if (poslogmeituan != null && poslogmeituan.Count > 0)
                        {
                            // Writes the cumulative ELEME values into the elemenum and elemeamount
                            // fields of the matched cashier row.
                            poslogmeituan.FirstOrDefault().elemenum = optlistnum.FirstOrDefault().OptValue;
                            poslogmeituan.FirstOrDefault().elemeamount = listopt.FirstOrDefault().OptValue;
                            db.SubmitChanges();
                        }

                    }
                    else
                    {
                        //添加
                        PosOpt amountOpt = new PosOpt();
                        amountOpt.OptName = "ELEMEAMOUNT";
                        amountOpt.OptValue = orinfo.orderinfo.receivedamount.ToString();
                        amountOpt.Ftype = "0";
                        db.PosOpt.InsertOnSubmit(amountOpt);

                        PosOpt countOpt = new PosOpt();
                        countOpt.OptName = "ELEMENUM";
                        countOpt.OptValue = "1";
                        countOpt.Ftype = "0";
                        db.PosOpt.InsertOnSubmit(countOpt);

                        //将饿了么账单数据添加到收银员账单
                        var meituanobj = new { name = ServiceLocator.CurrentUser.LoginName, time = ServiceLocator.CurrentUser.LoginTime };

                        List<PosCashierWork> poslogmeituan = db.PosCashierWork.Where(cw => cw.empcode == meituanobj.name && cw.loginat == meituanobj.time).ToList();
                        if (poslogmeituan != null && poslogmeituan.Count > 0)
                        {
                            poslogmeituan.FirstOrDefault().elemenum = "1";
                            poslogmeituan.FirstOrDefault().elemeamount = orinfo.orderinfo.receivedamount.ToString();
                            db.SubmitChanges();

                        }
                        // Ensures the inserted ELEME option rows are saved even when no cashier
                        // row matched.
                        db.SubmitChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text is written to the debug log.
                WXLog.Debug("保存美团,饿了么数据账单数据出错：" + ex.ToString());
            }
            finally
            {
                // Runs whether or not an exception occurred. It closes the connection, then
                // disposes the context and the connection it wraps.
                db.Connection.Close();
                db.Dispose();
                iDbConnection.Dispose();
            }

        }
    }
}
