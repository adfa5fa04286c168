/*
 * Builds a sales-ranking list for a time window by reading sale lines with their sale headers,
 * then aggregating per goods item and per package. Ordinary goods lines (not package, not free of
 * charge) and package lines are gathered in two separate passes. Each pass looks up name and code
 * data one id at a time before summing quantity and received amount. Both passes feed one
 * ChangXiao list, which is sorted with CompareByTotalDescending before return. The connection is
 * opened here if closed and is closed and disposed in a finally block, so every query must run
 * inside the try.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using belbebex.wpos.App.Components.PosTrade;
using DbLinq.Data.Linq;

namespace belbebex.wpos.App.Components.PosReport
{
    /// <summary>
    /// 畅销商品
    /// </summary>
    public partial class PosReportBC
    {
        /// <summary>
        /// Both bounds are inclusive on the sale's createat, and the result holds one entry per
        /// goods id or package id that has a matching catalog row.
        /// </summary>
        public List<ChangXiao> GetGoodsesByTime(DateTime start, DateTime end)
        {
            IDbConnection connection = ReadAllOpt.GetConnectionNew();
            BasicInfor dataContext = new BasicInfor(connection);
            // Opens only a closed connection; one already open is used as is, but is still closed
            // in the finally.
            if (dataContext.Connection.State == ConnectionState.Closed)
            {
                dataContext.Connection.Open();
            }
            try
            {
                List<ChangXiao> data = new List<ChangXiao>();

                var saleLineQuery = from sd in dataContext.PosSaleDetail
                         join ps in dataContext.PosSale on sd.saleid equals ps.id
                         where ps.createat >= start && ps.createat <= end
                         && !Convert.ToBoolean(sd.ispackage) && !Convert.ToBoolean(sd.isfreeofcharge)
                         select new { sd, ps.iscancel, ps.isrefund };

                // Materialised once, so the per-goods loop below filters in memory instead of
                // querying again for each item.
                var saleLines = saleLineQuery.ToList();
                // Anonymous types compare by value, so Distinct removes repeated goods ids. An
                // item with only cancelled sales still appears here and yields an entry with zero
                // totals.
                var goodsids = saleLines.Select(aa => new { aa.sd.goodsid }).ToList().Distinct();
                
                foreach (var p in goodsids)
                {
                    var find = from go in dataContext.Goods
                               join ca in dataContext.Category on go.catid equals ca.id
                               where go.id == p.goodsid
                               select new
                               {
                                   goodsname = go.goodsname,
                                   catname = ca.catname,
                                   saleprice = go.saleprice,
                                   goodscode = go.goodscode,
                                   standardname = go.standardname,
                                   ischangeprice = go.ischangeprice,
                               };
                    // If the goods row or its category row is absent, nothing is added for that
                    // id.
                    var f = find.ToList().FirstOrDefault();
                    if (f != null)
                    {
                        ChangXiao cx = new ChangXiao();
                        cx.id = f.goodscode;
                        cx.goodscat = f.catname;
                        cx.goodsname = f.goodsname;
                        cx.standername = f.standardname;
                        // Cancelled sales are left out, and refund sales are taken off what was sold.
                        var rows = saleLines.FindAll(poss => poss.sd.goodsid == p.goodsid && !Convert.ToBoolean(poss.iscancel));
                        var sold = rows.FindAll(poss => !Convert.ToBoolean(poss.isrefund));
                        var refunded = rows.FindAll(poss => Convert.ToBoolean(poss.isrefund));
                        // Example: sold lines of quantity 3 and 2 with one refund line of 1 give
                        // mount 4, and received amounts 30, 20 and 10 give total 40.
                        cx.mount = sold.Sum(poss => poss.sd.quantity) - refunded.Sum(poss => poss.sd.quantity);
                        cx.total = Convert.ToDecimal(sold.Sum(poss => poss.sd.receivedamount) - refunded.Sum(poss => poss.sd.receivedamount));
                        data.Add(cx);
                    }
                }

                /*================套餐=============================*/
                var all = from ps in dataContext.PosSale
                          join sd in dataContext.PosSaleDetail on ps.id equals sd.saleid
                          where ps.createat >= start && ps.createat <= end
                          && Convert.ToBoolean(sd.ispackage)
                          select new { ps.id, sd.packageid, sd.receivedamount, sd.quantity, sd.goodsid, ps.isrefund, ps.iscancel };

                // Running the query here selects packageid from every package line, and Distinct
                // leaves one value per package.
                var pack = all.Select(t => t.packageid).ToList().Distinct();
                foreach (var packageid in pack)
                {
                    var package = (from tc in dataContext.Package
                                   where tc.id == packageid
                                   select tc).ToList().FirstOrDefault();
                    if (package != null)
                    {
                        ChangXiao cx = new ChangXiao();
                        cx.id = package.packagecode;
                        // Packages take a fixed category label and leave standername unset.
                        cx.goodscat = "套餐";
                        cx.goodsname = package.packagename;
                        // all is still a deferred query, so each pass of this loop runs it against
                        // the database again before filtering by package and dropping cancelled
                        // sales.
                        var rows = all.ToList().FindAll(t => t.packageid == package.id && !Convert.ToBoolean(t.iscancel));
                        var sold = rows.FindAll(t => !Convert.ToBoolean(t.isrefund));
                        var refunded = rows.FindAll(t => Convert.ToBoolean(t.isrefund));
                        cx.mount = sold.Sum(t => t.quantity) - refunded.Sum(t => t.quantity);
                        cx.total = Convert.ToDecimal(sold.Sum(t => t.receivedamount) - refunded.Sum(t => t.receivedamount));
                        data.Add(cx);
                    }
                }
                // Sorted in place with CompareByTotalDescending, so goods and package entries
                // share one combined order.
                data.Sort(CompareByTotalDescending);
                return data;
            }
            finally
            {
                // Runs on success and on any exception, releasing both the data context and the
                // raw connection it was built on.
                dataContext.Connection.Close();
                dataContext.Dispose();
                connection.Dispose();
            }
        }

    }
}
