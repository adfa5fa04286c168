/*
 * Deletes stored transaction records in four separate groups. Each method is one self-contained
 * unit of work: it opens its own connection from ReadAllOpt.GetConnectionNew(0), wraps it in a
 * BasicInfor context and starts a transaction. It then queues row deletions and applies them with
 * SubmitChanges before Commit. The methods share no state, so any one can be called alone and in
 * any order. A failure inside the deletion block is rolled back, logged, shown in a modal
 * FrmConfirmDialog and reported as false; true means the commit went through.
 */
using System;
using System.Linq;
using belbebex.wpos.App.DAL.CSPos;
using DbLinq.Data.Linq;
using belbebex.wpos.App.Common;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade.View;
using System.Data;



namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 清除交易流水
    /// </summary>
    public class ResetBC
    {
        public ResetBC()
        {

        }

        /// <summary>
        /// 清除挂账流水
        /// </summary>
        /// <returns>成功/失败</returns>
        public bool ResetRemindLs()
        {
            // A fresh connection per call, closed and disposed in the outer finally, so nothing
            // stays open between calls.
            var connection = ReadAllOpt.GetConnectionNew(0);
            var _db = new BasicInfor(connection);
            try
            {
                // The check lets the method work with a connection that comes back either closed
                // or already open.
                if (_db.Connection.State == System.Data.ConnectionState.Closed)
                {
                    _db.Connection.Open();
                }
                // The context's Transaction takes the DbTransaction BeginTransaction returns. Once it is set,
                // SubmitChanges runs its deletes inside this transaction.
                _db.Transaction = _db.Connection.BeginTransaction();
                // Only exceptions from here on become a false return; a failure in Open or
                // BeginTransaction above escapes to the caller, after the outer finally has closed
                // the connection.
                try
                {
                    //清汇总
                    var sumRecords = _db.RSum.Select(oo => oo).ToList();
                    // Both deletions are only queued here; nothing reaches the database until
                    // SubmitChanges, so the summary and detail tables are cleared together or,
                    // after a rollback, not at all.
                    _db.RSum.DeleteAllOnSubmit(sumRecords);
                    //清明细
                    var detailRecords = _db.RDetail.Select(oo => oo).ToList();
                    _db.RDetail.DeleteAllOnSubmit(detailRecords);

                    // Commit follows SubmitChanges so that the queued deletes are part of what is
                    // committed.
                    _db.SubmitChanges();
                    _db.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    // Undoes whatever SubmitChanges had already written, so the tables are left as
                    // they were before the call.
                    _db.Transaction.Rollback();
                    WXLog.Error("清除挂账流水失败", ex);
                    string strError = "清除挂账流水失败,原因：" + ex.Message;
                    // ShowDialog blocks until the user closes the dialog, so the false result
                    // reaches the caller only afterwards.
                    belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frm = new belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog();
                    frm.SetInit(strError, false);
                    frm.ShowDialog();
                    return false;
                }
                finally
                {
                    // Clears the context's reference to the finished transaction, whether it was
                    // committed or rolled back, before the context is disposed.
                    _db.Transaction = null;
                }
                // Reached only when the inner try has finished, that is, after Commit.
                return true;
            }
            finally
            {
                // Runs on every path, including the false return and exceptions from Open or
                // BeginTransaction; the context and the connection passed to it are each disposed.
                _db.Connection.Close();
                _db.Dispose();

                connection.Dispose();
            }
        }

        /// <summary>
        /// 清除订货流水
        /// </summary>
        /// <returns>成功/失败</returns>
        public bool ResetOrderLs()
        {
            var connection = ReadAllOpt.GetConnectionNew(0);
            var _db = new BasicInfor(connection);
            try
            {
                if (_db.Connection.State == System.Data.ConnectionState.Closed)
                {
                    _db.Connection.Open();
                }
                _db.Transaction = _db.Connection.BeginTransaction();
                try
                {
                    //订货订单
                    var orderLsIds = _db.HistLsOrder.Select(o => o.LsID).ToList();
                    var orderRecords = _db.HistLsOrder.Select(oo => oo).ToList();
                    _db.HistLsOrder.DeleteAllOnSubmit(orderRecords);
                    //订货流水
                    var allSums = _db.HistLsSum.Select(o => o);
                    // Each table is loaded in full and filtered in memory: a summary row matches
                    // on its ID, detail and payment rows on their LsID. With order LsIDs [5, 9]
                    // and summary IDs 3, 5 and 9, rows 5 and 9 are deleted and 3 is kept.
                    // List.Contains scans the list for every row, so the cost grows with rows
                    // times orders.
                    var sumRecords = allSums.ToList().FindAll(p => orderLsIds.Contains(p.ID));
                    _db.HistLsSum.DeleteAllOnSubmit(sumRecords);
                    //订货明细
                    var allDetails = _db.HistLsDetail.Select(o => o);
                    var detailRecords = allDetails.ToList().FindAll(p => orderLsIds.Contains(p.LsID));
                    _db.HistLsDetail.DeleteAllOnSubmit(detailRecords);
                    //订货付款明细
                    var allPayDetails = _db.HistLsPayDetail.Select(o => o);
                    var payRecords = allPayDetails.ToList().FindAll(p => orderLsIds.Contains(p.LsID));
                    _db.HistLsPayDetail.DeleteAllOnSubmit(payRecords);

                    _db.SubmitChanges();
                    _db.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    _db.Transaction.Rollback();
                    WXLog.Error("清除订货流水失败", ex);
                    string strError = "清除订货流水失败,原因：" + ex.Message;
                    belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frm = new belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog();
                    frm.SetInit(strError, false);
                    frm.ShowDialog();
                    return false;
                }
                finally
                {
                    _db.Transaction = null;
                }
                return true;
            }
            finally
            {
                _db.Connection.Close();
                _db.Dispose();

                connection.Dispose();
            }
        }



        /// <summary>
        /// 清除非交易流水
        /// </summary>
        /// <returns>成功/失败</returns>
        public bool ResetOtherLs()
        {
            var connection = ReadAllOpt.GetConnectionNew(0);
            var _db = new BasicInfor(connection);
            try
            {
                if (_db.Connection.State == System.Data.ConnectionState.Closed)
                {
                    _db.Connection.Open();
                }
                _db.Transaction = _db.Connection.BeginTransaction();
                try
                {
                    // The query goes to DeleteAllOnSubmit without ToList or a filter, so every
                    // HistOtherLs row is enumerated there and queued.
                    var records = _db.HistOtherLs.Select(o => o);
                    _db.HistOtherLs.DeleteAllOnSubmit(records);
                    _db.SubmitChanges();
                    _db.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    _db.Transaction.Rollback();
                    WXLog.Error("清除挂账流水失败", ex);
                    string strError = "清除非交易流水失败,原因：" + ex.Message;
                    belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frm = new belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog();
                    frm.SetInit(strError, false);
                    frm.ShowDialog();
                    return false;
                }
                finally
                {
                    _db.Transaction = null;
                }
                return true;
            }
            finally
            {
                _db.Connection.Close();
                _db.Dispose();

                connection.Dispose();
            }
        }

        /// <summary>
        /// 清除非订货流水
        /// </summary>
        ///  <returns>成功/失败</returns>
        public bool RestNoOrderLs()
        {
            var connection = ReadAllOpt.GetConnectionNew(0);
            var _db = new BasicInfor(connection);
            try
            {
                if (_db.Connection.State == System.Data.ConnectionState.Closed)
                {
                    _db.Connection.Open();
                }
                _db.Transaction = _db.Connection.BeginTransaction();
                try
                {
                    // HistLsOrder rows are not deleted here; their LsIDs only spare the linked
                    // rows.
                    var orderLsIds = _db.HistLsOrder.Select(o => o.LsID).ToList();
                    //非订货流水
                    var allSums = _db.HistLsSum.Select(o => o);
                    // The complement of ResetOrderLs: rows whose key is not in the list are
                    // deleted. With order LsIDs [5, 9] and summary IDs 3, 5 and 9, only 3 goes. If
                    // HistLsOrder is empty, every summary, detail and payment row is deleted.
                    var sumRecords = allSums.ToList().FindAll(p => !orderLsIds.Contains(p.ID));
                    _db.HistLsSum.DeleteAllOnSubmit(sumRecords);
                    //非订货明细
                    var allDetails = _db.HistLsDetail.Select(o => o);
                    var detailRecords = allDetails.ToList().FindAll(p => !orderLsIds.Contains(p.LsID));
                    _db.HistLsDetail.DeleteAllOnSubmit(detailRecords);
                    //非订货付款明细
                    var allPayDetails = _db.HistLsPayDetail.Select(o => o);
                    var payRecords = allPayDetails.ToList().FindAll(p => !orderLsIds.Contains(p.LsID));
                    _db.HistLsPayDetail.DeleteAllOnSubmit(payRecords);

                    _db.SubmitChanges();
                    _db.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    _db.Transaction.Rollback();
                    WXLog.Error("清除非订货流水失败", ex);
                    string strError = "清除非订货流水,原因：" + ex.Message;
                    belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog frm = new belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog();
                    frm.SetInit(strError, false);
                    frm.ShowDialog();
                    return false;
                }
                finally
                {
                    _db.Transaction = null;
                }
                return true;
            }
            finally
            {
                _db.Connection.Close();
                _db.Dispose();

                connection.Dispose();
            }
        }

    }
}
