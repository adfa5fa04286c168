/*
 * Builds point-of-sale reports from the local database: per-payment-type takings for a time range,
 * stored-value trade history, sale lists, sale counts and sales not yet synced. Each method opens
 * its own connection from ReadAllOpt.GetConnectionNew(0), wraps it in a BasicInfor context, opens
 * it if closed, queries, and disposes both in a finally block. The payment summary nets refunds
 * per configured payment type from CurrUserLogin.CurrReadAllOpt.PayInfoList and appends a grand
 * total row. The sale methods log failures and return null, 0 or an empty list, while the first
 * two let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common;
namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC
    {
        /// <summary>
        /// 支付方式总数统计。
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public List<ZhiFu> GetZhiFusByTime(DateTime start, DateTime end)
        {
            // The context is disposed in the finally block, so every result is materialized with
            // ToList before returning; a deferred query would run against a closed connection.
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            BasicInfor db = new BasicInfor(connection);
            if (db.Connection.State == System.Data.ConnectionState.Closed)
            {
                db.Connection.Open();
            }
            try
            {
                List<ZhiFu> zhiFus = new List<ZhiFu>();
                // Joining each payment to its sale lets the filter use the sale's create time and
                // cancel flag and carries the sale's refund flag; the result is loaded once and
                // the later FindAll calls run in memory.
                var payments = db.PosSalePayment
                            .Join(db.PosSale,
                                  psp => psp.possaleid,
                                  ps => ps.id,
                                  (psp, ps) => new { psp = psp, ps = ps })
                                  .Where(psps => psps.ps.createat >= start && psps.ps.createat <= end && psps.ps.iscancel == false)
                                  .Select(d => new { paymentcode = d.psp.paymentcode, amount = d.psp.amount, isrefund = d.ps.isrefund })
                                  .ToList();
                // Produces one row per configured payment type, in the order of the configured
                // list.
                foreach (var payInfo in CurrUserLogin.CurrReadAllOpt.PayInfoList)
                {
                    // Net takings are non-refund amounts minus the absolute refund sum, so refunds
                    // reduce the total whether stored positive or negative; for example sales of
                    // 100 and 50 with a refund of -30 give 150 - 30 = 120.
                    decimal pmt = payments.FindAll(g => (!Convert.ToBoolean(g.isrefund)) && g.paymentcode == payInfo.paymentcode).Sum(g => g.amount)
                        - Math.Abs(payments.FindAll(g => Convert.ToBoolean(g.isrefund) && g.paymentcode == payInfo.paymentcode).Sum(g => g.amount));
                    ZhiFu zhifu = new ZhiFu();
                    zhifu.name = payInfo.paymentname;
                    zhifu.total = pmt;
                    // The "CSH" row also absorbs non-refund amounts recorded under payment code
                    // "0"; refunds under that code are not subtracted.
                    if (payInfo.paymentcode.Equals("CSH"))
                    {
                        decimal zlpmt = payments.FindAll(g => (!Convert.ToBoolean(g.isrefund)) && g.paymentcode == "0").Sum(g => g.amount);
                        zhifu.total += zlpmt;
                    }
                    zhiFus.Add(zhifu);
                }
                // When "CKZF" is not a configured payment type, a separate row is added so its
                // payments still appear; when configured it was already covered by the loop above.
                PosPayment CKZF = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(v => v.paymentcode == "CKZF").FirstOrDefault();
                if (CKZF == null)
                {
                    decimal CKZFPMT = payments.FindAll(g => (!Convert.ToBoolean(g.isrefund)) && g.paymentcode == "CKZF").Sum(g => g.amount) - Math.Abs(payments.FindAll(g => Convert.ToBoolean(g.isrefund) && g.paymentcode == "CKZF").Sum(g => g.amount));
                    ZhiFu zhifuCKZF = new ZhiFu();
                    zhifuCKZF.name = "次卡支付";
                    zhifuCKZF.total = CKZFPMT;
                    zhiFus.Add(zhifuCKZF);
                }
                //获取总数
                ZhiFu zhifuAll = new ZhiFu();
                zhifuAll.name = "总计";
                // The grand total adds every row built so far, including the extra "CSH" amount
                // and the "CKZF" row, and is appended last so it is the final element.
                foreach (var zitem in zhiFus)
                {
                    zhifuAll.total += zitem.total;
                }
                zhiFus.Add(zhifuAll);
                return zhiFus;
            }
            finally
            {
                // Runs even when the query throws, so the connection is released before the
                // exception propagates.
                db.Connection.Close();
                db.Dispose();
                connection.Dispose();
            }

        }
        /// <summary>
        /// 获取储值记录
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public List<VipTradeHistory> GetChuzhiByCodeTime(string sCode, DateTime start, DateTime end)
        {
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            BasicInfor db = new BasicInfor(connection);
            if (db.Connection.State == System.Data.ConnectionState.Closed)
            {
                db.Connection.Open();
            }
            try
            {
                // A null or empty code returns all trade records in the range; otherwise a record
                // matches when either its card number or its vip code equals the code.
                if (string.IsNullOrEmpty(sCode))
                {
                    return db.VipTradeHistory.Where(o => o.createat >= start && o.createat <= end).ToList();
                }
                //满足条件：（会员卡号or标签码）and时间
                var chuzhi = db.VipTradeHistory
                    .Where(o => o.cardno == sCode || o.vipcode == sCode)//满足卡码、标签码的要求
                    .Where(o => o.createat >= start && o.createat <= end);//时间满足要求
                // Both time bounds are inclusive.
                return chuzhi.ToList();
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
                connection.Dispose();
            }

        }

        /// <summary>
        /// Comparison delegate: null entries sort before non-null ones and non-null entries sort by
        /// total from largest to smallest.
        /// </summary>
        private int CompareByTotalDescending(ChangXiao a, ChangXiao b)
        {
            if (a == null && b == null)
            {
                return 0;
            } 
            else if (a != null && b == null) 
            {
                return 1;
            }
            else if (a == null) 
            {
                return -1;
            }
            else 
            {
                // Negating CompareTo reverses ascending order; totals 5 and 9 give 5.CompareTo(9)
                // = -1, negated to 1, so 9 sorts first.
                return -1*(a.total.CompareTo(b.total));
            }
        }

        /// <summary>
        /// 获取账单数据
        /// </summary>
        /// <param name="startdatestr">起始日期（为空时返回全部内容）</param>
        /// <param name="enddatestr">结束日期</param>
        /// <returns></returns>
        public List<PosSale> GetPosSale(string startdatestr = "", string enddatestr = "")
        {
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            BasicInfor db = new BasicInfor(connection);
            try
            {
                if (db.Connection.State == System.Data.ConnectionState.Closed)
                {
                    db.Connection.Open();
                }
                DateTime now = CurrentDateTime.Now;
                // An empty start returns every sale newest first and ignores the end argument.
                if (string.IsNullOrEmpty(startdatestr))
                {
                    return db.PosSale.OrderByDescending(ps => ps.createat).ToList();
                }
                else
                {
                    // Convert.ToDateTime parses with the current culture; an unparseable string
                    // throws, which the catch below turns into a null result.
                    DateTime start = Convert.ToDateTime(startdatestr);
                    DateTime end = Convert.ToDateTime(enddatestr);
                    return db.PosSale.OrderByDescending(ps => ps.createat).Where(ps => ps.createat >= start && ps.createat <= end).ToList();
                }
            }
            catch (Exception ex)
            {
                // On any failure callers receive null rather than an empty list, so they must
                // check for it.
                WXLog.Error("获取账单数据过程中产生错误;问题原因：" + ex.ToString());
                return null;
            }
            finally
            {
                // The transaction is cleared before disposing the context, in the same order as
                // the other sale methods.
                db.Transaction = null;
                db.Dispose();
                connection.Dispose();
            }
        }
        /// <summary>
        /// 获取记录数
        /// </summary>
        /// <param name="startdatestr">起始日期（为空时返回全部内容）</param>
        /// <param name="enddatestr">结束日期</param>
        /// <returns></returns>
        public int GetPosSaleAllCount(string startdatestr = "", string enddatestr = "")
        {
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            BasicInfor db = new BasicInfor(connection);
            try
            {
                if (db.Connection.State == System.Data.ConnectionState.Closed)
                {
                    db.Connection.Open();
                }
                // As with GetPosSale, an empty start counts every row and ignores the end
                // argument.
                if (string.IsNullOrEmpty(startdatestr))
                {
                    // The count is the value the select statement returns.
                    return db.ExecuteQuery<int>(" select count(id) from Pos_Sale ").First();
                }
                else
                {
                    // The {0} and {1} placeholders are filled by ExecuteQuery with the date
                    // strings, compared against create_at.
                    string sql = " select count(id) from Pos_Sale where create_at>={0} and create_at<={1} ";
                    // A count query yields exactly one row, so First always has a value to return.
                    return db.ExecuteQuery<int>(sql, startdatestr, enddatestr).First();
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("获取账单数据过程中产生错误;问题原因：" + ex.ToString());
                // An error returns 0, which callers cannot tell apart from an empty table.
                return 0;
            }
            finally
            {
                db.Transaction = null;
                db.Dispose();
                connection.Dispose();
            }
        }
        /// <summary>
        /// 获取没上传的
        /// </summary>
        /// <returns></returns>
        public List<PosSale> GetPosSaleAllNotUp()
        {
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            BasicInfor db = new BasicInfor(connection);
            // Initialised before the try so both the success path and the catch path return a
            // list, never null.
            List<PosSale> items = new List<PosSale>();
            try
            {
                if (db.Connection.State == System.Data.ConnectionState.Closed)
                {
                    db.Connection.Open();
                }
                // Sales whose last_sync_at is null are the ones selected as not yet uploaded.
                var itemlist = db.ExecuteQuery<PosSale>(@"select * from Pos_Sale where last_sync_at is null", "");
                if (itemlist != null)
                    items = itemlist.ToList();
                return items;
            }
            catch (Exception ex)
            {
                WXLog.Error("获取账单数据过程中产生错误;问题原因：" + ex.ToString());
                // The failure is logged and an empty list is returned, so an error looks the same
                // as having nothing to upload.
                return items;
            }
            finally
            {
                db.Transaction = null;
                db.Dispose();
                connection.Dispose();
            }
        }
    }
}
