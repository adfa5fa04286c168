/*
 * Collects gifted sale lines (rows flagged isfreeofcharge) whose sale falls in a time range and is
 * not cancelled, as a list of ZengSong records. It makes two passes over sale detail rows joined
 * to their sales, first for ordinary goods and then for packages. Each row then gets its own
 * lookups for goods and category or package details and for the cashier's name. All queries share
 * one BasicInfor over one connection, which is closed and disposed in the finally block.
 */
using belbebex.wpos.App.Components.PosReport.ReportModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC
    {
        #region 赠送
        /// <summary>
        ///  赠送/查询时间段
        /// </summary>
        /// <param name="start">查询开始时间</param>
        /// <param name="end">查询结束时间</param>
        /// <returns></returns>
        public List<ZengSong> GetZengSongByTime(DateTime start, DateTime end)
        {
            //打开
            IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            // The connection is opened only when it is closed, so an already open connection is
            // reused as is.
            BasicInfor basicInfor = new BasicInfor(connection);
            if (basicInfor.Connection.State == ConnectionState.Closed)
            {
                basicInfor.Connection.Open();
            }

            // The finally block closes and disposes the connection even when a query or conversion
            // throws.
            try
            {
                // Goods rows are added first and package rows after them. Both queries include the
                // start and end times themselves and skip cancelled sales.
                var data = new List<ZengSong>();

                //商品
                var psd = from psale in basicInfor.PosSaleDetail
                          join sale in basicInfor.PosSale on psale.saleid equals sale.id
                          where sale.createat >= start && sale.createat <= end
                                && !Convert.ToBoolean(psale.ispackage)
                                && Convert.ToBoolean(psale.isfreeofcharge)
                                && !sale.iscancel
                          select new
                          {
                              goodsid = psale.goodsid,
                              cashier = sale.cashier,
                              createat = sale.createat,
                              freereason = psale.freereason,
                          };
                // Each matching row runs two more queries, so the number of queries grows with the
                // number of rows. The inner join to Category makes goodsinfos null when the goods
                // row or its category is missing.
                foreach (var sale in psd)
                {
                    var goodsinfos = (from go in basicInfor.Goods
                                      join cat in basicInfor.Category on go.catid equals cat.id
                                      where go.id == sale.goodsid
                                      select new
                                      {
                                          catname = cat.catname,
                                          goodsname = go.goodsname,
                                          standardname = go.standardname
                                      }).ToList().FirstOrDefault();
                    // charier stays null when no employee id matches the sale's cashier.
                    var charier = (from pe in basicInfor.PosEmployee
                                   where pe.id == sale.cashier
                                   select pe.name).ToList().FirstOrDefault();
                    ZengSong model = new ZengSong();
                    model.charier = charier;
                    // When no goods row matches, category, name and standard name keep their
                    // defaults, but the row is still added.
                    if (goodsinfos != null)
                    {
                        model.goodscat = goodsinfos.catname;
                        model.goodsname = goodsinfos.goodsname;
                        model.standername = goodsinfos.standardname;
                    }
                    // id holds the goods id, not the sale id.
                    model.id = Convert.ToInt32(sale.goodsid);
                    model.freeTimeReason = sale.freereason;
                    // HH gives 24-hour time, so a sale at 9:05:07 PM is shown as 21:05:07.
                    model.freeTime = Convert.ToDateTime(sale.createat).ToString("yyyy-MM-dd HH:mm:ss");
                    data.Add(model);
                }

                //套餐
                var psdpackage = from psale in basicInfor.PosSaleDetail
                                 join sale in basicInfor.PosSale on psale.saleid equals sale.id
                                 where sale.createat >= start && sale.createat <= end
                                       && Convert.ToBoolean(psale.ispackage)
                                       && Convert.ToBoolean(psale.isfreeofcharge)
                                       && !sale.iscancel
                                       && psale.goodsid == 0
                                 select new
                                 {
                                     packageid = psale.packageid,
                                     cashier = sale.cashier,
                                     createat = sale.createat,
                                     freereason = psale.freereason,
                                 };
                // packageid is declared outside the loop but set again on every pass, so no value
                // carries over between rows.
                int packageid = 0;
                foreach (var sale in psdpackage)
                {
                    // A null packageid becomes 0, and the lookup then searches for a package with
                    // id 0.
                    packageid = sale.packageid.HasValue ? Convert.ToInt32(sale.packageid) : 0;
                    var packageinfos = basicInfor.Package.Where(p => p.id == packageid).ToList().FirstOrDefault();
                    var charier = basicInfor.PosEmployee.Where(pe => pe.id == sale.cashier).Select(pe => pe.name).ToList().FirstOrDefault();
                    ZengSong model = new ZengSong();
                    model.charier = charier;
                    if (packageinfos != null)
                    {
                        // Packages get a fixed category label and an empty standard name, in place
                        // of real category data.
                        model.goodscat = "套餐";
                        model.goodsname = packageinfos.packagename;
                        model.standername = "";
                    }
                    // A null packageid also converts to 0 here, which matches the value used for
                    // the lookup.
                    model.id = Convert.ToInt32(sale.packageid);
                    model.freeTimeReason = sale.freereason;
                    model.freeTime = Convert.ToDateTime(sale.createat).ToString("yyyy-MM-dd HH:mm:ss");
                    data.Add(model);
                }
                return data;
            }
            finally
            {
                // The wrapper is closed and disposed before the raw connection it was built on.
                basicInfor.Connection.Close();
                basicInfor.Dispose();
                connection.Dispose();
            }
        }
        #endregion
    }
}
