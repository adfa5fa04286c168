/*
 * Queries payment and member-trade rows for the current user's shift. Each method opens its own
 * connection from PosTrade.ReadAllOpt.GetConnectionNew(0) and wraps it in a BasicInfor context. It
 * then runs one LINQ query over a time window that starts at the user's login time and ends now,
 * and turns the rows into a list before a finally block closes and disposes everything. The
 * methods share no state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common.Locator;
using System.Data;


namespace belbebex.wpos.App.Components.PosMain
{
    public class MainChooseBC
    {
        #region 交接班我的销售
        /// <summary>
        /// Returns the payments of non-cancelled sales whose createat falls inside the window, with
        /// both ends included. Only when IsRibanciOrJiaoban is set does the window come from the
        /// two string arguments; otherwise they are ignored. In that case callers must pass text
        /// that Convert.ToDateTime can parse, because the empty defaults throw FormatException.
        /// </summary>
        public List<PosSalePayment> PosSalePayments(string startdate = "", string enddate = "")
        {
            IDbConnection conn = null;
            conn = PosTrade.ReadAllOpt.GetConnectionNew(0);
            BasicInfor db = new BasicInfor(conn);
            // The connection is opened only when it is closed, so a connection that is already
            // open is used as it is.
            if (db.Connection.State == System.Data.ConnectionState.Closed)
                db.Connection.Open();
            try
            {
                var starTime = ServiceLocator.CurrentUser.LoginTime;
                var endTime = Common.CurrentDateTime.Now;

                if (PosTrade.CurrUserLogin.CurrReadAllOpt.IsRibanciOrJiaoban)
                {
                    starTime = Convert.ToDateTime(startdate);
                    endTime = Convert.ToDateTime(enddate);
                }

                // The join on possaleid drops any payment whose sale row is missing.
                var possalepayments = from p in db.PosSalePayment
                                      join ps in db.PosSale
                                      on p.possaleid equals ps.id
                                      where ps.iscancel == false && ps.createat >= starTime && ps.createat <= endTime
                                      select p;
                // ToList runs the query here, while the connection is still open; returning the
                // query itself would run it only after finally has closed the connection.
                return possalepayments.ToList();

            }
            finally
            {
                // This runs on return and on exception alike, releasing the context and then the
                // underlying connection.
                db.Connection.Close();
                db.Dispose();
                conn.Dispose();
            }

        }
        #endregion
        #region 退款金额数据
        /// <summary>
        /// Returns the payment rows of sales cancelled during the current login session, whatever
        /// the handover flag says.
        /// </summary>
        public List<PosSalePayment> PosSalePaymentsTuikuan()
        {
            IDbConnection conn = null;
            conn = PosTrade.ReadAllOpt.GetConnectionNew(0);
            BasicInfor db = new BasicInfor(conn);
            if (db.Connection.State == System.Data.ConnectionState.Closed)
                db.Connection.Open();
            try
            {
                var starTime = ServiceLocator.CurrentUser.LoginTime;
                var endTime = Common.CurrentDateTime.Now;
                // This join matches on salecode, not possaleid, and the window is always login
                // time to now, whatever the handover flag says. The refunded sales are the cancelled
                // ones that are not themselves refund copies (isrefund != true also keeps null).
                var possalepayments = from p in db.PosSalePayment
                                      join ps in db.PosSale
                                      on p.salecode equals ps.salecode
                                      where ps.createat >= starTime && ps.createat <= endTime && ps.iscancel == true && ps.isrefund != true
                                      select p;
                return possalepayments.ToList();
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
                conn.Dispose();
            }

        }
        /// <summary>
        /// Joins on possaleid and keeps only negative payment amounts on sales that are not
        /// cancelled, where a null iscancel also counts as not cancelled. The two where clauses
        /// must both hold, so an amount of -20 is kept and an amount of 0 is dropped.
        /// </summary>
        public List<PosSalePayment> PosSalePaymentsTuikuan_new() { 
            IDbConnection conn = null;
            conn = PosTrade.ReadAllOpt.GetConnectionNew(0);
            BasicInfor db = new BasicInfor(conn);
            if (db.Connection.State == System.Data.ConnectionState.Closed)
                db.Connection.Open();
            try
            {
                var starTime = ServiceLocator.CurrentUser.LoginTime;
                var endTime = Common.CurrentDateTime.Now;
                var possalepayments = from p in db.PosSalePayment
                                      join ps in db.PosSale
                                      on p.possaleid equals ps.id
                                      where ps.createat >= starTime && ps.createat <= endTime && ps.iscancel != true
                                      where p.amount<0
                                      select p;
                return possalepayments.ToList();
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
                conn.Dispose();
            }
        }
        #endregion
        #region 退卡
        /// <summary>
        /// Reads VipTradeHistory alone, with no join to sales. It keeps trades dated from login to
        /// now whose storetype is the string "2", with both ends of the window included.
        /// </summary>
        public List<VipTradeHistory> Get_VipTradeHistory_list()
        {
            IDbConnection conn = null;
            conn = PosTrade.ReadAllOpt.GetConnectionNew(0);
            BasicInfor db = new BasicInfor(conn);
            if (db.Connection.State == System.Data.ConnectionState.Closed)
                db.Connection.Open();
            try
            {
                var starTime = ServiceLocator.CurrentUser.LoginTime;
                var endTime = Common.CurrentDateTime.Now;
                var vipTradeHistorys = from p in db.VipTradeHistory
                                       where p.tradedate >= starTime && p.tradedate <= endTime && p.storetype == "2"
                                       select p;
                // ToList materializes the rows before the finally block closes the connection.
                return vipTradeHistorys.ToList();
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
                conn.Dispose();
            }

        }
        #endregion

    }
}
