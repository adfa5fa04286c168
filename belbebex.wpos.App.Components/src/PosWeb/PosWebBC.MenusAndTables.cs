/*
 * Stages rows for several synced entity types (promotion discounts, give-back reasons, menus, menu
 * goods, tables and areas) into the shared LINQ to SQL context mybasicMsg, and records a per-table
 * sync time. The _isFirst flag picks the path: when set, rows are inserted without looking them
 * up; otherwise each row is matched by id and either replaced or updated in place. The Do methods
 * only queue changes and never call SubmitChanges, so nothing reaches the database until
 * SavePosDownLoad submits all pending changes in the context and commits them in one transaction.
 * The Do methods must therefore run on the same context before SavePosDownLoad.
 */
using belbebex.wpos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components;
using System.Data.Linq;
using Newtonsoft.Json.Linq;
using System.Collections.Concurrent;
using belbebex.wpos.App.DAL.CSPos;
using Newtonsoft.Json;
using System.Data.OracleClient;
using System.Security.Cryptography;
using System.Security.Policy;

namespace belbebex.wpos.App.Components.PosWeb
{
    public partial class PosWebBC
    {
        #region PosDietPromotionTotalReduce(后台同步过来的)

        /// <summary>
        /// Reports whether a total-reduce promotion with the same dietpromotionid and isdeleted
        /// pair is already known. When _isFirst is set, the in-memory tRlist acts as the duplicate
        /// filter. If tRlist is empty, the row is added and the code falls through to the database
        /// query below. If tRlist is not empty, the method answers from the list alone and returns
        /// without querying.
        /// </summary>
        private bool IsExistPromotionTotalReduce(PosDietPromotionTotalReduce posnew)
        {
            // The context's connection is opened here if it is closed, because the query below and
            // the later SubmitChanges run on that connection.
            if (mybasicMsg.Connection.State == ConnectionState.Closed) mybasicMsg.Connection.Open();
            Boolean result = false;
            if (_isFirst)
            {
                if (tRlist.Count == 0)
                {
                    tRlist.Add(posnew);
                }
                else
                {
                    // A row counts as a duplicate only if both fields match. Id 7 with isdeleted
                    // false and id 7 with isdeleted true are treated as different rows, so the
                    // second one is added and false is returned.
                    if (tRlist.FindAll(p =>p.dietpromotionid == posnew.dietpromotionid && p.isdeleted==posnew.isdeleted).Count > 0)
                    {
                        return true;
                    }
                    tRlist.Add(posnew);
                    return false;
                }
            }

            // This database query is reached when _isFirst is false, or on the first _isFirst call
            // while tRlist was empty. The same id-and-isdeleted pair decides the result.
            var list = from oo in mybasicMsg.PosDietPromotionTotalReduce where oo.dietpromotionid == posnew.dietpromotionid && oo.isdeleted == posnew.isdeleted select oo;
            if (list.ToList().Count > 0)
            {
                result = true;
            }
            return result;
        }
        #endregion

        #region DietPromotionDiscount(后台同步过来的)

        /// <summary>
        /// Queues an insert or a replacement for a promotion discount row keyed by id. Exceptions
        /// are logged at Debug level and swallowed, so the caller is not told that a row was
        /// skipped.
        /// </summary>
        private void DoPosDietPromotionDiscount(PosDietPromotionDiscount posnew)
        {
            if (mybasicMsg.Connection.State == ConnectionState.Closed) mybasicMsg.Connection.Open();
            try
            {
                // On a first sync the table is not searched, and every incoming row gets a fresh
                // localid and is queued for insert.
                if (_isFirst)
                {
                    //insert
                    posnew.localid = Guid.NewGuid().ToString();
                    mybasicMsg.PosDietPromotionDiscount.InsertOnSubmit(posnew);
                }
                else
                {
                    List<PosDietPromotionDiscount> list = (from oo in mybasicMsg.PosDietPromotionDiscount where oo.id == posnew.id select oo).ToList();
                    // An existing row is replaced by deleting it and inserting the new object.
                    // Copying the old localid first keeps the local key the same across the
                    // update.
                    if (list.FirstOrDefault() != null)
                    {
                        posnew.localid = list.FirstOrDefault().localid;
                        //updata
                        mybasicMsg.PosDietPromotionDiscount.DeleteOnSubmit(list.FirstOrDefault());
                    }
                    else
                    {
                        //insert
                        posnew.localid = Guid.NewGuid().ToString();
                    }
                    // This runs for both branches: after the delete when the row existed, or as a
                    // plain insert with a new Guid when it did not.
                    mybasicMsg.PosDietPromotionDiscount.InsertOnSubmit(posnew);
                }
            }
            catch (Exception e)
            {
                WXLog.Debug("DoPosDietPromotionDiscount方法过程中产生异常，异常信息：" + e.ToString());
            }
        }        
        #endregion

        #region GiveBackReason(后台同步过来的)

        /// <summary>
        /// Uses the same delete-and-insert pattern as the discount method, keyed by id and keeping
        /// the existing localid, for give-back reasons. Errors are logged and swallowed.
        /// </summary>
        private void DoGiveBackReason(GiveBackReason posnew)
        {
            if (mybasicMsg.Connection.State == ConnectionState.Closed) mybasicMsg.Connection.Open();
            try
            {
                if (_isFirst)
                {
                    //insert
                    posnew.localid = Guid.NewGuid().ToString();
                    mybasicMsg.GiveBackReason.InsertOnSubmit(posnew);
                }
                else
                {
                    List<GiveBackReason> list = (from oo in mybasicMsg.GiveBackReason where oo.id == posnew.id select oo).ToList();
                    if (list.FirstOrDefault() != null)
                    {
                        posnew.localid = list.FirstOrDefault().localid;
                        //updata
                        mybasicMsg.GiveBackReason.DeleteOnSubmit(list.FirstOrDefault());
                    }
                    else
                    {
                        //insert
                        posnew.localid = Guid.NewGuid().ToString();
                    }
                    mybasicMsg.GiveBackReason.InsertOnSubmit(posnew);
                }
            }
            catch (Exception e)
            {
                WXLog.Debug("DoGiveBackReason方法过程中产生异常，异常信息：" + e.ToString());
            }
        }
        #endregion

        #region PosMenuGoods(后台同步过来的)

        /// <summary>
        /// Applies the same id-keyed delete-and-insert pattern to menu goods. The localid is kept
        /// when the row already exists and a new Guid is generated when it does not.
        /// </summary>
        private void DoPosMenuGoods(PosMenuGoods posnew)
        {
            if (mybasicMsg.Connection.State == ConnectionState.Closed) mybasicMsg.Connection.Open();
            try
            {
                if (_isFirst)
                {
                    //insert
                    posnew.localid = Guid.NewGuid().ToString();
                    mybasicMsg.PosMenuGoods.InsertOnSubmit(posnew);
                }
                else
                {
                    List<PosMenuGoods> list = (from oo in mybasicMsg.PosMenuGoods where oo.id == posnew.id select oo).ToList();
                    if (list.FirstOrDefault() != null)
                    {
                        posnew.localid = list.FirstOrDefault().localid;
                        //updata
                        mybasicMsg.PosMenuGoods.DeleteOnSubmit(list.FirstOrDefault());
                    }
                    else
                    {
                        //insert
                        posnew.localid = Guid.NewGuid().ToString();
                    }
                    mybasicMsg.PosMenuGoods.InsertOnSubmit(posnew);
                }
            }
            catch (Exception e)
            {
                WXLog.Debug("DoPosMenuGoods方法过程中产生异常，异常信息：" + e.ToString());
            }
        }        
        #endregion
        #region PosMenu(后台同步过来的)

        /// <summary>
        /// Applies the same id-keyed delete-and-insert pattern to menus. Nothing is submitted here;
        /// the queued changes wait for SavePosDownLoad.
        /// </summary>
        private void DoPosMenu(PosMenu posnew)
        {
            if (mybasicMsg.Connection.State == ConnectionState.Closed) mybasicMsg.Connection.Open();
            try
            {
                if (_isFirst)
                {
                    //insert
                    posnew.localid = Guid.NewGuid().ToString();
                    mybasicMsg.PosMenu.InsertOnSubmit(posnew);
                }
                else
                {
                    List<PosMenu> list = (from oo in mybasicMsg.PosMenu where oo.id == posnew.id select oo).ToList(); 
                    if (list.FirstOrDefault() != null)
                    {
                        posnew.localid = list.FirstOrDefault().localid;
                        //updata
                        mybasicMsg.PosMenu.DeleteOnSubmit(list.FirstOrDefault());
                    }
                    else
                    {
                        //insert
                        posnew.localid = Guid.NewGuid().ToString();
                    }
                    mybasicMsg.PosMenu.InsertOnSubmit(posnew);
                }
            }
            catch (Exception e)
            {
                WXLog.Debug("DoPosMenu方法过程中产生异常，异常信息：" + e.ToString());
            }
        }        
        #endregion
        #region PosTable(后台同步过来的)

        /// <summary>
        /// Tables are handled differently from the replace-style methods above. An existing row is
        /// updated field by field on the tracked entity, so its localid and any columns not copied
        /// here keep their local values.
        /// </summary>
        private void DoPosTable(PosTable posnew)
        {
            if (mybasicMsg.Connection.State == ConnectionState.Closed) mybasicMsg.Connection.Open();
            try
            {
                if (_isFirst)
                {
                    //insert
                    posnew.localid = Guid.NewGuid().ToString();
                    mybasicMsg.PosTable.InsertOnSubmit(posnew);
                }
                else
                {
                    List<PosTable> list = (from oo in mybasicMsg.PosTable where oo.id == posnew.id select oo).ToList();
                    if (list.FirstOrDefault() != null)
                    {
                        // Assigning to the tracked entity queues an update for the next
                        // SubmitChanges, so no InsertOnSubmit or DeleteOnSubmit call is needed on
                        // this path.
                        list.FirstOrDefault().areaid = posnew.areaid;
                        list.FirstOrDefault().code = posnew.code;
                        list.FirstOrDefault().createat = posnew.createat;
                        list.FirstOrDefault().createby = posnew.createby;
                        list.FirstOrDefault().id = posnew.id;
                        list.FirstOrDefault().isdeleted = posnew.isdeleted;
                        list.FirstOrDefault().lastupdateat = posnew.lastupdateat;
                        list.FirstOrDefault().lastupdateby = posnew.lastupdateby;
                        list.FirstOrDefault().memo = posnew.memo;
                        list.FirstOrDefault().name = posnew.name;
                        list.FirstOrDefault().num = posnew.num;
                        list.FirstOrDefault().status = posnew.status;
                        // Every sync update resets tablestatus to 0, whatever value the incoming
                        // row carries.
                        list.FirstOrDefault().tablestatus = 0;
                    }
                    else if (list.FirstOrDefault() == null)
                    {
                        // On a non-first sync, a table that is unknown locally is inserted only if
                        // it is not deleted. A deleted row with no local match is ignored. On the
                        // first-sync path, by contrast, rows are inserted whatever their isdeleted
                        // value.
                        if (posnew.isdeleted == false)
                        {
                            posnew.localid = Guid.NewGuid().ToString();
                            mybasicMsg.PosTable.InsertOnSubmit(posnew);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                WXLog.Debug("DoPosTable方法过程中产生异常，异常信息：" + e.ToString());
            }
        }

        /// <summary>
        /// Areas follow the same in-place update pattern as tables but have no status column to
        /// reset. Unknown deleted areas are skipped on later syncs.
        /// </summary>
        private void DoPosArea(PosArea posnew)
        {
            if (mybasicMsg.Connection.State == ConnectionState.Closed) mybasicMsg.Connection.Open();
            try
            {
                if (_isFirst)
                {
                    //insert
                    posnew.localid = Guid.NewGuid().ToString();
                    mybasicMsg.PosArea.InsertOnSubmit(posnew);
                }
                else
                {
                    List<PosArea> list = (from oo in mybasicMsg.PosArea where oo.id == posnew.id select oo).ToList();
                    if (list.FirstOrDefault() != null)
                    {
                        list.FirstOrDefault().code = posnew.code;
                        list.FirstOrDefault().createat = posnew.createat;
                        list.FirstOrDefault().createby = posnew.createby;
                        list.FirstOrDefault().id = posnew.id;
                        list.FirstOrDefault().isdeleted = posnew.isdeleted;
                        list.FirstOrDefault().lastupdateat = posnew.lastupdateat;
                        list.FirstOrDefault().lastupdateby = posnew.lastupdateby;
                        list.FirstOrDefault().memo = posnew.memo;
                        list.FirstOrDefault().name = posnew.name;
                    }
                    else if (list.FirstOrDefault() == null)
                    {
                        if (posnew.isdeleted == false)
                        {
                            posnew.localid = Guid.NewGuid().ToString();
                            mybasicMsg.PosArea.InsertOnSubmit(posnew);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                WXLog.Debug("DoPosArea方法过程中产生异常，异常信息：" + e.ToString());
            }
        }
        #endregion
        #region SavePosDownLoad

        /// <summary>
        /// 插入下载时间
        /// </summary>
        public void SavePosDownLoad(String tableName, String timestamp = null)
        {
            // The connection must be open before BeginTransaction is called on it below.
            if (mybasicMsg.Connection.State == ConnectionState.Closed) mybasicMsg.Connection.Open();
            try
            {
                if (string.IsNullOrEmpty(timestamp))
                {
                    // A missing timestamp is stored as this fixed early date string, so the table
                    // still gets a row with a non-empty synctime.
                    timestamp = "1900-01-01 00:00:00";
                }
                // The transaction is assigned to the context so that the SubmitChanges below runs
                // inside it.
                mybasicMsg.Transaction = mybasicMsg.Connection.BeginTransaction();
                // Each tablename is expected to have one PosDownload row. When it exists, the
                // first match has its synctime overwritten; when none exists, a new row is queued.
                var list = (from oo in mybasicMsg.PosDownload where oo.tablename == (tableName) select oo).ToList(); ;
                if (list.Count > 0)
                {
                    PosDownload pd = list.FirstOrDefault();
                    if (pd != null)
                    {
                        pd.synctime = timestamp;
                    }
                }
                else
                {
                    PosDownload posDownload = new PosDownload();
                    posDownload.tablename = tableName;
                    posDownload.synctime = timestamp;
                    mybasicMsg.PosDownload.InsertOnSubmit(posDownload);
                }
                // SubmitChanges flushes every change pending in mybasicMsg, including the inserts,
                // deletes and updates queued earlier by the Do methods. Those changes and the sync
                // time therefore commit or roll back together.
                mybasicMsg.SubmitChanges();
                mybasicMsg.Transaction.Commit();
                // _syncInfos is cleared only after a successful commit. On failure the catch block
                // leaves it untouched.
                _syncInfos.Clear();
                WXLog.Info("同步时间提交结束");
            }
            catch (Exception e)
            {
                // If any step fails, including the submission of the Do methods' queued changes,
                // the whole transaction is rolled back and the error is logged. The exception is
                // not rethrown to the caller.
                mybasicMsg.Transaction.Rollback();
                WXLog.Error("写入同步失败错误原因。", e);
            }
        }

        #endregion
    }
}
