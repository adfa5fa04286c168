/*
 * Builds a per-item summary of sales made between two times, by default from the current user's
 * login time until now. It reads the sale lines of non-cancelled sales once, then groups them in
 * memory, first by standalone goods and then by package. For each group it can add a sold row
 * (non-negative quantities) and a refund row (negative quantities), each carrying the name, summed
 * quantity, summed received amount and average actual price. The database connection is opened on
 * entry and closed and disposed in the finally block, even if a query or date conversion throws.
 */
using DbLinq.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Util.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    internal partial class LocalPrintApi
    {
        /// <summary>
        /// 获取下载的本地打印列表
        /// </summary>
        /// <returns></returns>
        private List<PosSaleDetail> GetPosSaleDetail(string startdate = "", string enddate = "")
        {
            // The context only works on an open connection, so the connection is opened here only
            // if it is still closed.
            var conn = ReadAllOpt.GetConnectionNew(0);
            var st = new BasicInfor(conn);
            if (st.Connection.State == ConnectionState.Closed)
            {
                st.Connection.Open();
            }
            try
            {
                List<PosSaleDetail> list = new List<PosSaleDetail>();
                DateTime? starTime = ServiceLocator.CurrentUser.LoginTime;
                DateTime? endTime = CurrentDateTime.Now;
                // Both dates must be given to override the default window; if only one is
                // non-empty, both are ignored. A non-empty string that cannot be parsed makes
                // Convert.ToDateTime throw.
                if (!string.IsNullOrEmpty(startdate) && !string.IsNullOrEmpty(enddate))
                {
                    starTime = Convert.ToDateTime(startdate);
                    endTime = Convert.ToDateTime(enddate);
                }
                //菜品数据
                var nList = from p in st.PosSaleDetail
                            join o in st.PosSale
                            on p.saleid equals o.id
                            where o.createat >= starTime
                                && o.createat <= endTime
                                && o.iscancel == false
                            select p;
                // Materialised once so the grouping below filters this in-memory list instead of
                // querying the database again.
                var pnList = nList.ToList();
                // Standalone goods are lines that are not package lines and have packageid 0.
                // Distinct on the anonymous type compares by goodsid, so each goods item gives at
                // most one pair of rows.
                var pList = (from aa in pnList where !Convert.ToBoolean(aa.ispackage) && (aa.packageid == 0 && aa.packageid != null) select new { aa.goodsid })
                    .ToList().Distinct();
                foreach (var p in pList)
                {
                    var gList = from go in st.Goods
                                where go.id == p.goodsid
                                select new { go.goodsname, go.saleprice, go.standardname,go.catid };
                    // If the goods record no longer exists, its sale lines are left out of the
                    // summary.
                    var data = gList.ToList().FirstOrDefault();
                    if (data != null)
                    {
                        var goodsLines = pnList.FindAll(poss => poss.goodsid == p.goodsid && !Convert.ToBoolean(poss.ispackage) && poss.packageid == 0);
                        var model = new PosSaleDetail();
                        // A standardname that is empty or "0" means no specification, so only the
                        // goods name is shown; otherwise it is appended, e.g. "Tea(Large)".
                        model.datailname = string.IsNullOrEmpty(data.standardname) || (!string.IsNullOrEmpty(data.standardname) && data.standardname.Equals("0")) ? data.goodsname : data.goodsname + "(" + data.standardname + ")";
                        model.flavorprice = goodsLines.FindAll(poss => poss.flavorprice != null && poss.quantity >= 0).ToList().Sum(poss => poss.flavorprice);
                        model.quantity = goodsLines.FindAll(poss => poss.quantity >= 0).ToList().Sum(poss => poss.quantity);
                        // A goods item that has only refunds gets no sold row, and this check also
                        // keeps the division below from dividing by zero.
                        if (model.quantity != 0)
                        {
                            model.totalamount = Convert.ToDecimal(goodsLines.FindAll(poss => poss.quantity >= 0).ToList().Sum(poss => poss.receivedamount));
                            var totalamount = model.totalamount;
                            model.saleprice = data.saleprice;
                            // Average actual price per unit: for example, lines of 2 and 1 units
                            // received at 20 and 7 give 27 / 3 = 9.
                            model.salepriceactual = totalamount / model.quantity;
                            // On a goods sold row, packageid carries the goods category id rather
                            // than a package id.
                            model.packageid = data.catid;
                            list.Add(model);
                        }
                        // The reversal row holds the goods' refunded lines (negative quantity and
                        // amount). It is added right after the sold row, so the two rows stay adjacent.
                        var refundModel = new PosSaleDetail();
                        refundModel.datailname = string.IsNullOrEmpty(data.standardname) || (!string.IsNullOrEmpty(data.standardname) && data.standardname.Equals("0")) ? data.goodsname : data.goodsname + "(" + data.standardname + ")";
                        refundModel.flavorprice = goodsLines.FindAll(poss => poss.flavorprice != null && poss.quantity < 0).ToList().Sum(poss => poss.flavorprice);
                        refundModel.quantity = goodsLines.FindAll(poss => poss.quantity < 0).ToList().Sum(poss => poss.quantity);
                        if (refundModel.quantity != 0)
                        {
                            refundModel.totalamount = Convert.ToDecimal(goodsLines.FindAll(poss => poss.quantity < 0).ToList().Sum(poss => poss.receivedamount));
                            refundModel.saleprice = data.saleprice;
                            // Both sums are negative, so the average is positive: -18 / -2 = 9.
                            refundModel.salepriceactual = refundModel.totalamount / refundModel.quantity;
                            list.Add(refundModel);
                        }
                    }
                }
                //套餐数据
                var pListpse = (from aa in pnList where Convert.ToBoolean(aa.ispackage) && (aa.packageid > 0 && aa.packageid != null) select new { aa.packageid })
                    .ToList().Distinct();
                // Each distinct packageid from package lines with an id above 0 is summarised
                // once.
                foreach (var dpackage in pListpse)
                {
                    var gList = from go in st.Package
                                where go.id == dpackage.packageid
                                select new { go.packagename, go.saleprice };
                    var data = gList.ToList().FirstOrDefault();
                    if (data != null)
                    {
                        // Only lines with goodsid 0 are counted, which are the package's own lines
                        // rather than the goods inside it.
                        var packageLines = pnList.FindAll(poss => poss.packageid == dpackage.packageid && poss.goodsid == 0);
                        //增加表示进入套餐明细
                        var model = new PosSaleDetail();
                        // Setting packageid to 1 marks this sold row as a package row; the refund
                        // row below keeps the default packageid.
                        model.packageid = 1;
                        model.datailname = data.packagename;
                        model.flavorprice = packageLines.FindAll(poss => poss.flavorprice != null).ToList().Sum(poss => poss.flavorprice);
                        model.quantity = packageLines.FindAll(poss => poss.quantity >= 0).ToList().Sum(poss => poss.quantity);
                        if (model.quantity != 0)
                        {
                            // Here the amount is selected by non-negative received amount, while
                            // the quantity above is selected by non-negative quantity.
                            model.totalamount = Convert.ToDecimal(packageLines.FindAll(poss => poss.receivedamount >= 0).ToList().Sum(poss => poss.receivedamount));
                            var totalamount = model.totalamount;
                            model.saleprice = data.saleprice;
                            model.salepriceactual = totalamount / model.quantity;
                            list.Add(model);
                        }
                        var dmodel = new PosSaleDetail();
                        dmodel.datailname = data.packagename;
                        dmodel.flavorprice = packageLines.FindAll(poss => poss.flavorprice != null && poss.quantity < 0).ToList().Sum(poss => poss.flavorprice);
                        dmodel.quantity = packageLines.FindAll(poss => poss.quantity < 0).ToList().Sum(poss => poss.quantity);
                        if (dmodel.quantity != 0)
                        {
                            dmodel.totalamount = Convert.ToDecimal(packageLines.FindAll(poss => poss.quantity < 0).ToList().Sum(poss => poss.receivedamount));
                            dmodel.saleprice = data.saleprice;
                            dmodel.salepriceactual = dmodel.totalamount / dmodel.quantity;
                            list.Add(dmodel);
                        }
                    }
                }
                // Rows come out with all goods first and then all packages, each in the order its
                // id first appears in the sale lines.
                return list;
            }
            finally
            {
                // Runs on every exit path; the connection is closed before the context and the
                // connection are disposed.
                st.Connection.Close();
                st.Dispose();
                conn.Dispose();
            }
        }

    }
}
