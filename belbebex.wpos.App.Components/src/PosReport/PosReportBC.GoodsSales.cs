/*
 * Builds a per-goods sales summary for a time window from sale detail rows joined to their sale
 * headers. The single method opens its own connection and first collects the distinct goods ids on
 * non-package detail lines whose sale falls in the window. For each id it then looks up the goods
 * fields and re-queries the joined rows to sum quantity, amounts, discounts, refunds, received
 * amounts and packing fees. The connection is closed and disposed in a finally block even if a
 * query throws.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using belbebex.wpos.App.Components.PosTrade;
using DbLinq.Data.Linq;
using belbebex.wpos.App.Components;

namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC
    {
        /// <summary>
        /// Both bounds are inclusive. A goods id with no matching Goods row is left out of the
        /// result rather than reported empty.
        /// </summary>
        public List<Xiaoshoubaobiao> GetGoodsByTime(DateTime start, DateTime end)
        {

            IDbConnection connection = ReadAllOpt.GetConnectionNew();
            BasicInfor dc = new BasicInfor(connection);

            // The connection is opened only if it is currently closed.
            if (dc.Connection.State == ConnectionState.Closed)
                dc.Connection.Open();
            try
            {
                List<Xiaoshoubaobiao> XSBBlist = new List<Xiaoshoubaobiao>();
                // Each goods id appears once, so the loop below makes one report row per goods.
                var lms = (dc.PosSaleDetail.Join(dc.PosSale, sd => sd.saleid, ps => ps.id, (sd, ps) => new { sd = sd, ps = ps }).Where(p => (p.ps.createat >= start && p.ps.createat <= end) && (!Convert.ToBoolean(p.sd.ispackage))).Select(p => p.sd)).Select(aa => new { goodsid = aa.goodsid }).Distinct().ToList();

                foreach (var l in lms)
                {
                    var gos = dc.Goods.Where(go => go.id == l.goodsid);
                    var goss = gos.Select(go => new { goodsname = go.goodsname, saleprice = go.saleprice, barcode = go.barcode, standardname = go.standardname });
                    // When no Goods row matches, this is null and the id is skipped.
                    var goods = goss.ToList().FirstOrDefault();
                    if (goods != null)
                    {
                        Xiaoshoubaobiao XSBB = new Xiaoshoubaobiao();
                        XSBB.id = Convert.ToString(l.goodsid);
                        XSBB.goodsname = goods.goodsname;
                        XSBB.standardname = goods.standardname;
                        XSBB.bar = goods.barcode;
                        // Each aggregate repeats the join and loads every detail row in the
                        // window, then filters by goods id in memory.
                        XSBB.mount = (dc.PosSaleDetail.Join(dc.PosSale, sd => sd.saleid, ps => ps.id, (sd, ps) => new { sd = sd, ps = ps }).Where(p => (p.ps.createat >= start && p.ps.createat <= end) && (!Convert.ToBoolean(p.sd.ispackage))).Select(p => p.sd)).ToList().FindAll(poss => poss.goodsid == l.goodsid).Sum(poss => poss.quantity);
                        XSBB.total = Convert.ToDecimal((dc.PosSaleDetail.Join(dc.PosSale, sd => sd.saleid, ps => ps.id, (sd, ps) => new { sd = sd, ps = ps }).Where(p => (p.ps.createat >= start && p.ps.createat <= end) && (!Convert.ToBoolean(p.sd.ispackage))).Select(p => p.sd)).ToList().FindAll(poss => poss.goodsid == l.goodsid).Sum(poss => poss.saleprice * poss.quantity));
                        // Computed before the packing fee is added, so it excludes fees: a total
                        // of 100 with discounts of 15 gives 85.
                        XSBB.dsctotal = XSBB.total - Convert.ToDecimal((dc.PosSaleDetail.Join(dc.PosSale, sd => sd.saleid, ps => ps.id, (sd, ps) => new { sd = sd, ps = ps }).Where(p => (p.ps.createat >= start && p.ps.createat <= end) && (!Convert.ToBoolean(p.sd.ispackage))).Select(p => p.sd)).ToList().FindAll(poss => poss.goodsid == l.goodsid).Sum(poss => poss.discountamount));
                        XSBB.refundtotal = Convert.ToDecimal((dc.PosSaleDetail.Join(dc.PosSale, sd => sd.saleid, ps => ps.id, (sd, ps) => new { sd = sd, ps = ps }).Where(p => (p.ps.createat >= start && p.ps.createat <= end) && (!Convert.ToBoolean(p.sd.ispackage))).Select(p => p.sd)).ToList().FindAll(poss => poss.goodsid == l.goodsid).Sum(poss => poss.refundamout));
                        XSBB.recivedtotal = Convert.ToDecimal((dc.PosSaleDetail.Join(dc.PosSale, sd => sd.saleid, ps => ps.id, (sd, ps) => new { sd = sd, ps = ps }).Where(p => (p.ps.createat >= start && p.ps.createat <= end) && (!Convert.ToBoolean(p.sd.ispackage))).Select(p => p.sd)).ToList().FindAll(poss => poss.goodsid == l.goodsid).Sum(poss => poss.receivedamount));
                        // This sum has no package filter, so fees on package lines with this goods
                        // id also count. Continuing the example, fees of 5 make the total 105
                        // while dsctotal stays 85.
                        XSBB.total += Convert.ToDecimal((dc.PosSaleDetail.Join(dc.PosSale, sd => sd.saleid, ps => ps.id, (sd, ps) => new { sd = sd, ps = ps }).Where(p => (p.ps.createat >= start && p.ps.createat <= end)).Select(p => p.sd)).ToList().FindAll(poss => poss.goodsid == l.goodsid).Sum(poss => poss.pck_fee));

                        XSBBlist.Add(XSBB);
                    }
                }
                return XSBBlist;
            }
            finally
            {
                dc.Connection.Close();
                dc.Dispose();
                connection.Dispose();
            }
        }
    }
}
