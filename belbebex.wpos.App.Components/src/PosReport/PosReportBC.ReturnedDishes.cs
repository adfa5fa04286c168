/*
 * Builds a list of TuiCai rows for refunded sale lines whose sale creation time lies between start
 * and end, both ends included. Non-package lines come first and are sorted newest first; package
 * lines follow, in query order, unsorted. Each row is filled in by further queries for goods,
 * category, package and cashier name. When the IsLaunchTable option is on, lines flagged refunded
 * inside sales that were not refunded as a whole are added to both parts. One connection serves
 * every query, and the finally block closes and disposes it.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using belbebex.wpos.App.DAL;
using System.Data.Common;
using belbebex.wpos.App.DTO;
using belbebex.wpos.App.Components.PosReport.ReportModel;

#endregion

namespace belbebex.wpos.App.Components.PosReport
{
    #region Class

    /// <summary>
    /// @Action {Public} POSReport 
    /// </summary>
    public partial class PosReportBC
    {
        /// <summary>
        /// Returns every matching row; an empty range gives an empty list, never null.
        /// </summary>
        public List<TuiCai> GetTuiCaiByTime(DateTime start, DateTime end)
        {
            IDbConnection dbConnection = PosTrade.ReadAllOpt.GetConnectionNew(0);
            DAL.CSPos.BasicInfor dalBasic = new DAL.CSPos.BasicInfor(dbConnection);

            // The connection is opened only if it is closed, but the finally block closes it in
            // every case.
            if (dalBasic.Connection.State == ConnectionState.Closed)
                dalBasic.Connection.Open();

            try
            {
                List<TuiCai> tuicai = new List<TuiCai>();
                // Takes non-package lines of sales refunded as a whole; later sections use the
                // same start and end bounds.
                var loadDatas = from psd in dalBasic.PosSaleDetail
                                join ps in dalBasic.PosSale on psd.saleid equals ps.id
                                where ps.isrefund == true && ps.createat >= start && ps.createat <= end && Convert.ToBoolean(psd.ispackage) == false
                                select new
                                {
                                    goodsid = psd.goodsid,
                                    cashier = ps.cashier,
                                    createat = ps.createat,
                                    retreatreason=ps.retreatreason
                                };
                // Materialised so the optional second list can be appended; both queries project
                // the same member names and types in the same order, so C# gives them one
                // anonymous type and AddRange compiles.
                var loadDataList = loadDatas.ToList();

                // The two queries need opposite values of ps.isrefund, so no sale line is picked
                // up by both.
                if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    var loadDatas_launch = from psd in dalBasic.PosSaleDetail
                                           join ps in dalBasic.PosSale on psd.saleid equals ps.id
                                           where ps.isrefund == false
                                              && ps.createat >= start && ps.createat <= end
                                              && Convert.ToBoolean(psd.isrefund) == true
                                              && Convert.ToBoolean(psd.ispackage) == false
                                           select new
                                           {
                                               goodsid = psd.goodsid,
                                               cashier = ps.cashier,
                                               createat = ps.createat,
                                               retreatreason = ps.retreatreason
                                           };
                    var loadDataList_launch = loadDatas_launch.ToList();

                    loadDataList.AddRange(loadDataList_launch);
                }

                //按时间降序排序
                var orderList = from p in loadDataList orderby p.createat descending select p;
                // Each sorted row costs two extra queries, one for goods and category and one for
                // the cashier name.
                foreach (var sale in orderList)
                {
                    // This is an inner join with Category, so goods without a matching category
                    // give no result, and its fields are left unset below.
                    var load =
                        (from go in dalBasic.Goods
                         join cat in dalBasic.Category on go.catid equals cat.id
                         where go.id == sale.goodsid
                         select new
                         {
                             catname = cat.catname,
                             goodsname = go.goodsname,
                             standardname = go.standardname
                         }).ToList();

                    var gooddata = load.FirstOrDefault();
                    // charier stays null when no employee id matches sale.cashier; the row is
                    // still added.
                    string charier = (from pe in dalBasic.PosEmployee
                                      where pe.id == sale.cashier
                                      select pe.name).ToList().FirstOrDefault();
                    TuiCai tuicaiDataByTime = new TuiCai();
                    tuicaiDataByTime.charier = charier;

                    if (gooddata != null)
                    {
                        tuicaiDataByTime.goodscat = gooddata.catname;
                        tuicaiDataByTime.goodsname = gooddata.goodsname;
                        tuicaiDataByTime.standername = gooddata.standardname;
                    }

                    // For dish rows, id holds the goods id; package rows below store the package
                    // id in the same field instead.
                    tuicaiDataByTime.id = Convert.ToInt32(sale.goodsid);
                    tuicaiDataByTime.refundReason = sale.retreatreason;
                    // Formats with a 24-hour clock and seconds, so the text sorts in the same
                    // order as the time.
                    tuicaiDataByTime.refundTime = Convert.ToDateTime(sale.createat).ToString("yyyy-MM-dd HH:mm:ss");

                    tuicai.Add(tuicaiDataByTime);

                }

                //套餐退菜
                int packageid = 0;
                // Same period and whole-sale refund rule as the first query, but this one takes
                // only package lines and also projects the sale id and total amount.
                var loadPackageDatas = from ps in dalBasic.PosSale
                                       join psd in dalBasic.PosSaleDetail on ps.id equals psd.saleid
                                       where ps.isrefund == true && ps.createat >= start && ps.createat <= end && Convert.ToBoolean(psd.ispackage) == true
                                       select new
                                       {
                                           id = ps.id,
                                           packageid = psd.packageid,
                                           totalamount = ps.totalamount,
                                           cashier = ps.cashier,
                                           createat = ps.createat,
                                           retreatreason = ps.retreatreason
                                       };
                // Distinct compares every projected member, so repeated lines with the same sale
                // and package give one row. Only this first package query goes through Distinct;
                // the IsLaunchTable rows appended below do not.
                var loadPackageDataList = loadPackageDatas.Distinct().ToList();

                if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    var loadPackageDatas_launch = from ps in dalBasic.PosSale
                                                  join psd in dalBasic.PosSaleDetail on ps.id equals psd.saleid
                                                  where ps.isrefund == false
                                                      && ps.createat >= start && ps.createat <= end
                                                      && Convert.ToBoolean(psd.isrefund) == true
                                                      && Convert.ToBoolean(psd.ispackage) == true
                                                  select new
                                                  {
                                                      id = ps.id,
                                                      packageid = psd.packageid,
                                                      totalamount = ps.totalamount,
                                                      cashier = ps.cashier,
                                                      createat = ps.createat,
                                                      retreatreason = ps.retreatreason
                                                  };
                    var loadPackageDataList_launch = loadPackageDatas_launch.ToList();

                    loadPackageDataList.AddRange(loadPackageDataList_launch);
                }

                // These rows are appended after the sorted dish rows and are not sorted
                // themselves.
                foreach (var t in loadPackageDataList)
                {
                    //查询套餐N
                    packageid = t.packageid == null ? 0 : Convert.ToInt32(t.packageid);
                    // When no Package row matches, the category and name stay unset, but the row
                    // is still added.
                    var loadPackageN = (from p in dalBasic.Package
                                        where p.id == packageid
                                        select p).ToList().FirstOrDefault();
                    string charier = (from pe in dalBasic.PosEmployee
                                      where pe.id == t.cashier
                                      select pe.name).ToList().FirstOrDefault();

                    TuiCai tuicaiDataByTime = new TuiCai();
                    tuicaiDataByTime.charier = charier;
                    if (loadPackageN != null)
                    {
                        // Every package row gets this fixed category label, and standername is
                        // never set for package rows.
                        tuicaiDataByTime.goodscat = "套餐";
                        tuicaiDataByTime.goodsname = loadPackageN.packagename;
                    }
                    tuicaiDataByTime.id = packageid;
                    tuicaiDataByTime.refundReason = t.retreatreason;
                    tuicaiDataByTime.refundTime = Convert.ToDateTime(t.createat).ToString("yyyy-MM-dd HH:mm:ss");

                    tuicai.Add(tuicaiDataByTime);
                }

                return tuicai;
            }
            finally
            {
                // Runs on return and on an exception: it closes the connection, then disposes the
                // data object and the connection.
                dalBasic.Connection.Close();
                dalBasic.Dispose();
                dbConnection.Dispose();
            }


        }
    }
    #endregion
}
