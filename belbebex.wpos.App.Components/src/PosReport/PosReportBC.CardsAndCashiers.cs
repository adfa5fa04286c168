/*
 * Runs report queries for cancelled cards, sale goods specs, cashier sales totals, cashier shifts
 * and cashier names. Each method gets a connection from ReadAllOpt.GetConnectionNew(0), wraps it
 * in a BasicInfor context and opens it if it is closed. In a finally block it closes the
 * connection and disposes both the context and the connection. Results are turned into lists with
 * ToList before that cleanup runs, so callers get in-memory results. The methods share no state
 * and can be called in any order.
 */
using System;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.DAL.CSPos;
using System.Data.OracleClient;
using System.Collections.Generic;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using System.Web.Script.Serialization;
using System.Linq;
using DbLinq.Data.Linq;
namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC
    {
        /// <summary>
        /// Returns logout card history rows whose createat lies within start and end, with both
        /// bounds included. A null or empty cardNo drops the card filter and returns every card in
        /// the range.
        /// </summary>
        public List<LogoutCardHistory> GetCancelCardRecordsByTime(string cardNo,DateTime start,DateTime end)
        {
            List<LogoutCardHistory> list = null;
            var conn = ReadAllOpt.GetConnectionNew(0);
            var db = new belbebex.wpos.App.DAL.CSPos.BasicInfor(conn);
            // The connection is opened only when it is closed, because opening a connection that
            // is already open throws.
            if (db.Connection.State == System.Data.ConnectionState.Closed)
            {
                db.Connection.Open();
            }
            try
            {
                if (string.IsNullOrEmpty(cardNo))
                {
                    var qu = from o in db.LogoutCardHistory
                             where o.createat >= start && o.createat<=end
                             select o;
                    list = qu.ToList();
                }else{
                    var qu = from o in db.LogoutCardHistory
                             where o.cardno == cardNo && o.createat >= start && o.createat <= end
                             select o;
                    list = qu.ToList();
                }
                    
               
            }
            finally
            {
                // Cleanup runs even when the query throws: the connection is closed, then the
                // context is disposed, then the connection is disposed.
                db.Connection.Close();
                db.Dispose();
                conn.Dispose();
            }

            return list;
        }


        /// <summary>
        /// 获得PosSaleGoodsSpec 详细
        /// </summary>
        /// <returns></returns>
        public List<PosSaleGoodsSpec> GetPosSaleGoodsSpec(List<PosSaleDetail> posList)
        {
            var conn = ReadAllOpt.GetConnectionNew(0);
            var db = new belbebex.wpos.App.DAL.CSPos.BasicInfor(conn);
            if (db.Connection.State == System.Data.ConnectionState.Closed)
            {
                db.Connection.Open();
            }

            try
            {
                List<PosSaleGoodsSpec> list = new List<PosSaleGoodsSpec>();
                // One query runs per sale detail, matching specs on the detail's localid. An empty
                // posList gives an empty list.
                foreach (var saledetail in posList)
                {
                    var q = from o in db.PosSaleGoodsSpec
                            where o.saledetaillocalid == saledetail.localid
                            select o;
                    if (q != null)
                    {
                        var posGoodsSpec = q.ToList();
                        foreach (var p in posGoodsSpec)
                        {
                            // Each spec's saledetailid is overwritten with the detail's id, so the
                            // returned specs point at the detail's id as well as its local id.
                            p.saledetailid = saledetail.id;
                            list.Add(p);
                        }
                    }
                }
                return list;
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Builds one report row per distinct cashier with sales created in the range. The row's
        /// id, bar and goodsname fields hold the cashier id, employee code and employee name. For
        /// example, with orders of status 3 for 100, status 4 for 50 and status 2 for 30,
        /// recivedtotal is 150, refundtotal is 30 and total is 120.
        /// </summary>
        public List<Xiaoshoubaobiao> GetCashierByTime(DateTime start, DateTime end)
        {
            var conn = ReadAllOpt.GetConnectionNew(0);
            var db = new belbebex.wpos.App.DAL.CSPos.BasicInfor(conn);
            if (db.Connection.State == System.Data.ConnectionState.Closed)
            {
                db.Connection.Open();
            }
            try
            {
                List<Xiaoshoubaobiao> xsbb = new List<Xiaoshoubaobiao>();
                var qu = from ps in db.PosSale
                         where ps.createat >= start && ps.createat <= end
                         select ps;

                // qu.ToList runs the range query and brings every matching sale into memory before
                // the cashier ids are projected.
                var saleCashiers = from aa in qu.ToList()
                        select new
                        {
                            cashierId = aa.cashier
                        };

                // Distinct on an anonymous type compares by value, so each cashier id gets
                // exactly one report row.
                var cashiers = saleCashiers.Distinct();
                foreach (var p in cashiers)
                {
                    var employeeQuery = from go in db.PosEmployee
                             where go.id == p.cashierId
                             select new
                             {
                                 code = go.code,
                                 name = go.name
                             };
                    // When no employee matches the cashier id, the code and name are left as empty
                    // strings instead of null.
                    var employee = employeeQuery.ToList().FirstOrDefault();
                    Xiaoshoubaobiao row = new Xiaoshoubaobiao();
                    row.id = Convert.ToString(p.cashierId);
                    row.bar = employee != null ? employee.code : "";
                    row.goodsname = employee != null ? employee.name : "";
                    // Each qu.ToList call here runs the range query again, and the sums are then
                    // taken in memory for this cashier only.
                    row.recivedtotal = Convert.ToDecimal(qu.ToList().FindAll(poss => poss.cashier == p.cashierId && (poss.orderstatus ==4 || poss.orderstatus ==3)).Sum(poss => poss.totalamount));
                    // The discount total adds discountamount, giveamount and truncamount over the
                    // same status 3 and 4 orders used for recivedtotal.
                    row.dsctotal = Convert.ToDecimal(qu.ToList().FindAll(poss => poss.cashier == p.cashierId && (poss.orderstatus ==4 || poss.orderstatus ==3)).Sum(poss => poss.discountamount + poss.giveamount + poss.truncamount));
                    row.refundtotal = Convert.ToDecimal(qu.ToList().FindAll(poss => poss.cashier == p.cashierId && poss.orderstatus == 2).Sum(poss => poss.totalamount));
                    row.total = row.recivedtotal - row.refundtotal;
                    xsbb.Add(row);
                }

                return xsbb;
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Returns only shifts that lie entirely within the window: login at or after start and
        /// logout at or before end. A shift that crosses either bound is left out.
        /// </summary>
        public List<PosCashierWork> GetCashierWorkByTime(DateTime start, DateTime end)
        {
            var conn = ReadAllOpt.GetConnectionNew(0);
            var db = new belbebex.wpos.App.DAL.CSPos.BasicInfor(conn);
            if (db.Connection.State == System.Data.ConnectionState.Closed)
            {
                db.Connection.Open();
            }

            try
            {
                var qu = from pcw in db.PosCashierWork
                         where pcw.loginat >= start && pcw.logoutat <= end
                         select pcw;

                return qu.ToList();
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Finds the name by employee code, ignoring deleted employees. If several employees match,
        /// the first row returned is used; if none match, an empty string is returned.
        /// </summary>
        public string GetCashierName(string cashiercode)
        {
            // Both branches assign name, so it is always set by the time it is returned.
            string name;
            var conn = ReadAllOpt.GetConnectionNew(0);
            var db = new belbebex.wpos.App.DAL.CSPos.BasicInfor(conn);
            if (db.Connection.State == System.Data.ConnectionState.Closed)
            {
                db.Connection.Open();
            }

            try
            {
                var pe = (from o in db.PosEmployee
                          where o.code == cashiercode && o.isdeleted == false
                          select o).ToList().FirstOrDefault();
                if (pe != null)
                {
                    name = pe.name;
                }
                else
                {
                    name = "";
                }
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
                conn.Dispose();
            }
            return name;
        }
    }
}
