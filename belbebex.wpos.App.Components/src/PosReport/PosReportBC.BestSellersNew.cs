/*
 * Builds a best-seller report for the sales created between start and end, both ends inclusive, as
 * one list of ChangXiao rows. Ordinary goods come from sale detail rows, each looked up in the
 * goods and category tables and merged with earlier rows that share code, category, price and
 * name. Refunded rows subtract from the entry and other rows add to it. Package sales are then
 * added with one row per package id, rows with a zero total are dropped and the list is sorted. A
 * single connection serves every query and is closed and disposed in the finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DbLinq.Data.Linq;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosReport
{
    /// <summary>
    /// 报表使用到的方法
    /// </summary>
    public partial class PosReportBC
    {
        /// <summary>
        /// 按时间段计算销售畅销排行
        /// </summary>
        public List<ChangXiao> GetGoodsesByTimeNew(DateTime start, DateTime end)
        {
            // The connection comes from ReadAllOpt and is wrapped in the BasicInfor data context,
            // which runs every query below.
            var connection = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor DbBase = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection);
            // The connection is opened only when it is closed, so one that is already open is
            // reused as it is.
            if (DbBase.Connection.State == System.Data.ConnectionState.Closed)
            {
                DbBase.Connection.Open();
            }
            // The try/finally closes and disposes the context and the connection even when a query
            // or conversion throws.
            try
            {
                List<ChangXiao> changXiaoList = new List<ChangXiao>();

                // Detail rows are joined to their sale header and filtered on the header's
                // createat. Package rows, rows belonging to a package (parentpackagid set) and
                // free-of-charge rows are excluded.
                var QryDetail = from sd in DbBase.PosSaleDetail
                                join ps in DbBase.PosSale on sd.saleid equals ps.id
                                where ps.createat >= start && ps.createat <= end && (Convert.ToBoolean(sd.ispackage)==false)  && sd.parentpackagid == null && (Convert.ToBoolean(sd.isfreeofcharge) == false)
                                select new { sd, ps.iscancel, ps.isrefund };

                // The query result is turned into a list first, so the goods lookups inside the
                // loop run against the connection only after this reader is finished.
                foreach (var p in QryDetail.ToList())
                {
                    ChangXiao change = null;
                    // Each detail row needs its own goods and category query, and a row whose
                    // goods id has no match is skipped.
                    var QryGoodInfo = from go in DbBase.Goods
                                      join ca in DbBase.Category
                                      on go.catid equals ca.id
                                      where go.id == p.sd.goodsid
                                      select new { go.goodsname, ca.catname,go.saleprice,go.goodscode,go.standardname,go.ischangeprice };

                    var goods = QryGoodInfo.ToList().FirstOrDefault();

                    if (goods != null)
                    {
                        change = new ChangXiao();
                        change.id = goods.goodscode;
                        change.goodscat = goods.catname;
                        if (p.sd.flavorprice != null)
                            change.Tastesprice = Convert.ToDecimal(p.sd.flavorprice);

                        // Items with ischangeprice get a name suffix only under business code 5 or
                        // 1, and each code has its own suffix. Since the name is part of the merge
                        // key, this keeps them apart from fixed-price entries with the same code.
                        if (goods.ischangeprice == true && PosTrade.CurrUserLogin.Bussiness == "5")
                        {
                            change.goodsname = goods.goodsname + "(不定价)";
                        }
                        else if (goods.ischangeprice == true && PosTrade.CurrUserLogin.Bussiness == "1")
                        {
                            change.goodsname = goods.goodsname + "(时价)";
                        }
                        else
                        {
                            change.goodsname = goods.goodsname;
                        }

                        if (p.sd.discountamount != null)
                            change.discountamount = Convert.ToDecimal(p.sd.discountamount);

                        // Under business code 5 or 1, a changeable-price item takes this row's
                        // received plus discount amount as its price. For example, received 18 and
                        // discount 2 give 20. Other items use the catalog saleprice rounded by the
                        // "0.##" format, so 9.999 becomes 10.
                        if (goods.ischangeprice == true && (PosTrade.CurrUserLogin.Bussiness == "5" || PosTrade.CurrUserLogin.Bussiness == "1"))
                        {
                            change.goodsprice = Convert.ToDecimal(p.sd.receivedamount) + Convert.ToDecimal(p.sd.discountamount);
                        }
                        else
                        {
                            change.goodsprice = Convert.ToDecimal(goods.saleprice.ToString("0.##"));
                        }

                        change.mount = p.sd.quantity;
                        change.total = Convert.ToDecimal(p.sd.receivedamount);
                        // An existing entry is matched on code, category, price and name together,
                        // so the same goods sold at two different prices stay as two entries.
                        var model = changXiaoList.Where(u => u.id == change.id && u.goodscat == change.goodscat && u.goodsprice == change.goodsprice && u.goodsname == change.goodsname).FirstOrDefault();

                        // A null row-level isrefund counts as a sale, so only rows flagged true
                        // take the refund branch.
                        if (p.sd.isrefund==false || p.sd.isrefund==null)
                        {
                            if (model == null)
                            {
                                changXiaoList.Add(change);
                            }
                            else
                            {
                                model.mount = Convert.ToDecimal(model.mount) + Convert.ToDecimal(change.mount);
                                model.total += change.total;
                                model.discountamount += change.discountamount;
                                if (goods.ischangeprice == true)
                                {
                                    if (PosTrade.CurrUserLogin.Bussiness == "5" || PosTrade.CurrUserLogin.Bussiness == "1")
                                    {
                                        // Once merged, a changeable-price entry's price is its
                                        // average, (total + discount) / quantity, rounded by
                                        // "0.##". For example, total 30, discount 6 and quantity 3
                                        // give 12. A zero quantity gives 0 and avoids dividing by
                                        // zero.
                                        model.goodsprice = Convert.ToDecimal(model.mount) != 0 ? Convert.ToDecimal(((model.total + model.discountamount) / Convert.ToDecimal(model.mount)).ToString("0.##")) : 0;
                                    }
                                }
                                model.Tastesprice += change.Tastesprice;
                            }
                        }
                        else
                        {
                            if (model == null)
                            {
                                // When a refund is the first row seen for a key, its quantity,
                                // total, discount and taste price are negated so the entry starts
                                // negative.
                                change.mount = -1 * Convert.ToDecimal(change.mount);
                                change.total = -1 * Convert.ToDecimal(change.total);
                                change.discountamount = -1 * Convert.ToDecimal(change.discountamount);
                                change.Tastesprice = Convert.ToDecimal(change.Tastesprice) * -1;
                                changXiaoList.Add(change);
                            }
                            else
                            {
                                // A refund reduces the matched entry's quantity, total and
                                // discount instead of adding a separate row.
                                model.mount = Convert.ToDecimal(model.mount) - Convert.ToDecimal(change.mount);
                                model.total -= Convert.ToDecimal(change.total);
                                model.discountamount -= Convert.ToDecimal(change.discountamount);
                                if (goods.ischangeprice == true)
                                {
                                    if (PosTrade.CurrUserLogin.Bussiness == "5" || PosTrade.CurrUserLogin.Bussiness == "1")
                                    {
                                        if (Convert.ToDecimal(model.mount) != 0)
                                        {
                                            model.goodsprice = Convert.ToDecimal(((model.total + model.discountamount) / Convert.ToDecimal(model.mount)).ToString("0.##"));
                                        }
                                        else
                                        {
                                            model.goodsprice = 0;
                                        }
                                    }
                                }
                                model.Tastesprice -= change.Tastesprice;
                            }
                        }


                    }
                }
                // Entries whose net total is zero are dropped here, before package processing
                // starts. This includes goods whose sales were fully cancelled out by refunds.
                changXiaoList.RemoveAll(u => u.total == 0);
                // Package header rows are those flagged as packages with goodsid 0. They carry the
                // package id and the amounts for each package sold, together with the sale's
                // cancel flag.
                var QryDetailpack = from sd in DbBase.PosSale
                                    join ps in DbBase.PosSaleDetail on sd.id equals ps.saleid
                                    where sd.createat >= start && sd.createat <= end && Convert.ToBoolean(ps.ispackage) == true && ps.goodsid == 0
                                    select new { sd.id, ps.packageid, ps.receivedamount, ps.quantity, ps.goodsid, ps.isrefund, sd.iscancel, check = ps.isrefund, discountamount = ps.discountamount, flavorprice = ps.flavorprice, ps.saleprice };
                var cancelList = QryDetailpack.ToList();
                // Packages are aggregated once per distinct package id over all their header rows
                // (goodsid 0) in the range; their component rows are left out.
                List<int?> dist = cancelList.Select(t => t.packageid).Distinct().ToList();
                foreach (var packageid in dist)
                {
                    ChangXiao change = null;

                    // The package record supplies the code and name, and a package id with no
                    // record adds nothing.
                    Package package = DbBase.Package.Where(tc => tc.id == packageid).ToList().FirstOrDefault();
                    if (package != null)
                    {
                        change = new ChangXiao();
                        change.id = package.packagecode;
                        change.goodscat = "套餐";
                        // Taste price is summed over every header row of the package, refunded or
                        // not, and a null flavorprice counts as 0.
                        change.Tastesprice = cancelList.FindAll(p => p.packageid == packageid).Sum(p => p.flavorprice == null ? 0 : p.flavorprice.Value);
                        change.goodsname = package.packagename;
                        var cancelListpackage = cancelList.FindAll(p => p.packageid == packageid);
                        // Net quantity of a package is non-refunded rows minus refunded rows; for
                        // example rows of 3 sold and 1 refunded give 3-1 = 2.
                        var netQuantity = cancelListpackage.FindAll(p => p.isrefund != true).Sum(p => p.quantity) - cancelListpackage.FindAll(p => p.isrefund == true).Sum(p => p.quantity);
                        var isrefundpacklist = cancelList.FindAll(p => p.packageid == packageid);
                        // cancelamount is the signed sale value: saleprice × quantity is added for
                        // sold rows and subtracted for refunded ones. For example, 3 sold at 20
                        // and 1 refunded at 20 give 60 − 20 = 40.
                        decimal cancelamount = 0;
                        if (isrefundpacklist != null && isrefundpacklist.Count > 0)
                        {
                            foreach (var refund in isrefundpacklist)
                            {
                                // A null isrefund flag counts as not refunded, as in the goods
                                // loop above.
                                if (refund.isrefund == true)
                                {
                                    cancelamount -= refund.saleprice * refund.quantity;
                                }
                                else
                                {
                                    cancelamount += refund.saleprice * refund.quantity;
                                }
                            }
                        }
                        // The unit price is cancelamount divided by net quantity, rounded by
                        // "0.##". For example, 40 / 2 = 20. A zero net quantity gives a price of 0
                        // instead of a division by zero.
                        if (netQuantity != 0)
                        {
                            var goodsprice = cancelamount / netQuantity;
                            change.goodsprice = Convert.ToDecimal(goodsprice.ToString("0.##"));
                        }
                        else
                        {
                            change.goodsprice = 0;
                        }
                        change.mount = netQuantity;

                        var actenceprice = cancelList.FindAll(p => p.packageid == packageid);
                        // Total and discount count only rows whose sale is not cancelled, unlike
                        // the quantity and price above, which use every row.
                        var receivedamountpac = actenceprice.FindAll(p => p.iscancel == false);
                        // The refunded rows' received amounts are subtracted from the sum over all
                        // non-cancelled rows. For example, a sold row of 60 and a refunded row of
                        // 20 give 80 − 20 = 60.
                        change.total = Convert.ToDecimal(receivedamountpac.Sum(t => t.receivedamount) - receivedamountpac.FindAll(p => p.isrefund == true).Sum(t => t.receivedamount));
                        var discountactenceprice = cancelList.FindAll(p => p.packageid == packageid);
                        var discountamountpac = discountactenceprice.FindAll(p => p.iscancel == false);
                        change.discountamount = Convert.ToDecimal(discountamountpac.Sum(t => t.discountamount) - discountamountpac.FindAll(p => p.isrefund == true).Sum(t => t.discountamount));
                        changXiaoList.Add(change);
                    }
                }
                // A second pass drops package entries whose computed total is zero.
                changXiaoList.RemoveAll(u => u.total == 0);
                // The list is ordered by CompareByTotalDescending.
                changXiaoList.Sort(CompareByTotalDescending);
                return changXiaoList;
            }
            finally
            {
                // Close runs before the context and the raw connection are disposed, so nothing
                // from this method stays open after it returns or throws.
                DbBase.Connection.Close();
                DbBase.Dispose();
                connection.Dispose();
            }
        }
    }
}
