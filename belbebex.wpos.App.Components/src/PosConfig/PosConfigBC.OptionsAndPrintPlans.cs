/*
 * Persists POS option values and receipt print plans, each call through its own short-lived data
 * context. The option setters look up a PosOpt row by OptName. They either change its OptValue or
 * insert a new row with Ftype "0", so each name acts as a single key/value entry; the
 * order-program variant does the same through the context on connection index 1. The print plan
 * methods insert, update or delete PosPrintPlan and PosPrintPlanGoodr rows, and the two list-based
 * deletes use the cached link list under CurrUserLogin.CurrReadAllOpt.PrintPlan to decide which
 * database rows to remove. Every method closes and disposes its connection and context before
 * returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosConfig
{
    /// <summary>
    /// POS配置业务控制
    /// </summary>
    public partial class PosConfigBC
    {
        /// <summary>
        /// 保存信息显示条数
        /// </summary>
        public void SaveNumShow(int i)
        {
            // Each call gets a fresh connection from ReadAllOpt.GetConnectionNew with index 0 and
            // wraps it in a BasicInfor context, so the context's change tracking lasts only for
            // this save.
            global::System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor work = new BasicInfor(conn);

            // The connection is opened only when closed, so the context runs on a connection this
            // method owns and closes in finally.
            if (work.Connection.State == global::System.Data.ConnectionState.Closed)
                work.Connection.Open();
            try
            {
                // ToList loads every row with this OptName and FirstOrDefault takes the first; if
                // duplicates exist, only that one is updated and the others keep their old values.
                PosOpt SaveOpt = (from oo in work.PosOpt where oo.OptName == "NumShow" select oo).ToList().FirstOrDefault();
                if (SaveOpt != null)
                {
                    // Changing the tracked entity is enough, because SubmitChanges below writes it
                    // as an UPDATE; Ftype is left as stored, unlike in SaveOpt. Example: i = 20
                    // stores "20".
                    SaveOpt.OptValue = i.ToString();
                }
                else
                {
                    PosOpt InsertOpt= new PosOpt()
                    {
                        Ftype = "0",
                        OptName = "NumShow",
                        OptValue = i.ToString()
                    };
                    // With no row yet, a new one is queued, so the first save of this setting
                    // creates it.
                    work.PosOpt.InsertOnSubmit(InsertOpt);
                }
                work.SubmitChanges();
            }
            finally
            {
                // Closing and disposing run even when the query or SubmitChanges throws; the
                // exception still reaches the caller.
                work.Connection.Close();
                work.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 保存图片显示时间
        /// </summary>
        public void SaveIamgeShow(int i)
        {
            global::System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor work = new BasicInfor(conn);
            if (work.Connection.State == global::System.Data.ConnectionState.Closed)
                work.Connection.Open();
            try
            {
                // Same upsert as SaveNumShow, keyed on "IamgeShow" exactly as written; matching is
                // by this literal, so a different spelling would miss the stored row and insert a
                // second one.
                PosOpt SaveOpt = (from oo in work.PosOpt where oo.OptName == "IamgeShow" select oo).ToList().FirstOrDefault();
                if (SaveOpt != null)
                {
                    SaveOpt.OptValue = i.ToString();
                }
                else
                {
                    PosOpt InsertOpt = new PosOpt()
                    {
                        Ftype = "0",
                        OptName = "IamgeShow",
                        OptValue = i.ToString()
                    };
                    work.PosOpt.InsertOnSubmit(InsertOpt);
                }
                work.SubmitChanges();
            }
            finally
            {
                work.Connection.Close();
                work.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 保存APP点单通知方式
        /// </summary>
        public void SaveAppOrder(int i)
        {
            global::System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor work = new BasicInfor(conn);
            if (work.Connection.State == global::System.Data.ConnectionState.Closed)
                work.Connection.Open();
            try
            {
                // Upsert keyed on "ReceiveAppOrder"; the integer choice is stored as its decimal
                // string.
                PosOpt SaveOpt = (from oo in work.PosOpt where oo.OptName == "ReceiveAppOrder" select oo).ToList().FirstOrDefault();
                if (SaveOpt != null)
                {
                    SaveOpt.OptValue = i.ToString();
                }
                else
                {
                    PosOpt InsertOpt = new PosOpt()
                    {
                        Ftype = "0",
                        OptName = "ReceiveAppOrder",
                        OptValue = i.ToString()
                    };
                    work.PosOpt.InsertOnSubmit(InsertOpt);
                }
                work.SubmitChanges();
            }
            finally
            {
                work.Connection.Close();
                work.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 保存默认opt信息
        /// </summary>
        public void SaveOpt(string name, string value)
        {
            global::System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor work = new BasicInfor(conn);
            if (work.Connection.State == global::System.Data.ConnectionState.Closed)
                work.Connection.Open();
            try
            {
                // Upsert for any option name: an unknown name finds no row and leads to an insert
                // under that name.
                PosOpt SaveOpt = (from oo in work.PosOpt where oo.OptName == name select oo).ToList().FirstOrDefault();
                if (SaveOpt != null)
                {
                    SaveOpt.OptValue = value;
                    // Unlike the fixed-name setters, an update here also resets Ftype to "0", so
                    // an existing row ends with the same Ftype an insert would give it.
                    SaveOpt.Ftype = "0";
                }
                else
                {
                    PosOpt InsertOpt = new PosOpt()
                    {
                        Ftype = "0",
                        OptName = name,
                        OptValue = value
                    };
                    work.PosOpt.InsertOnSubmit(InsertOpt);
                }
                work.SubmitChanges();
            }
            finally
            {
                work.Connection.Close();
                work.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 保存默认OrderPrograme方式表
        /// </summary>
        public void SaveOptOrderProgram(string name, string value)
        {
            // Uses connection index 1 and the OrderDal context types instead of index 0 and
            // BasicInfor, so the option goes to that context's PosOpt table, not the one SaveOpt
            // writes.
            global::System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(1);
            OrderDal.BasicInfor work = new OrderDal.BasicInfor(conn);
            if (work.Connection.State == global::System.Data.ConnectionState.Closed)
                work.Connection.Open();
            try
            {
                OrderDal.PosOpt SaveOpt = (from oo in work.PosOpt where oo.OptName == name select oo).ToList().FirstOrDefault();
                if (SaveOpt != null)
                {
                    SaveOpt.OptValue = value;
                    SaveOpt.Ftype = "0";
                }
                else
                {
                    OrderDal.PosOpt InsertOpt = new OrderDal.PosOpt()
                    {
                        Ftype = "0",
                        OptName = name,
                        OptValue = value
                    };
                    work.PosOpt.InsertOnSubmit(InsertOpt);
                }
                work.SubmitChanges();
            }
            finally
            {
                work.Connection.Close();
                work.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Inserts the plan exactly as passed, without looking for an existing row;
        /// UpdatePosPrintPlan handles both the existing and the new case.
        /// </summary>
        public void InsertPosPrintPlan(PosPrintPlan posPrintPlan)
        {
            global::System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor work = new BasicInfor(conn);
            if (work.Connection.State == global::System.Data.ConnectionState.Closed)
                work.Connection.Open();
            try
            {
                work.PosPrintPlan.InsertOnSubmit(posPrintPlan);
                work.SubmitChanges();
            }
            finally
            {
                work.Connection.Close();
                work.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 插入小票打印關聯商品
        /// </summary>
        /// <param name="posPrintPlanGoodr"></param>
        public void InsertPosPrintPlanGoodsR(PosPrintPlanGoodr posPrintPlanGoodr)
        {
            global::System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor work = new BasicInfor(conn);
            if (work.Connection.State == global::System.Data.ConnectionState.Closed)
                work.Connection.Open();
            try
            {
                // Single insert with its own SubmitChanges and no explicit transaction, so each
                // call is saved on its own.
                work.PosPrintPlanGoodr.InsertOnSubmit(posPrintPlanGoodr);
                work.SubmitChanges();
            }
            finally
            {
                work.Connection.Close();
                work.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 删除由小票打印方案关联的商品的数据 主要用于，新增和修改打印方案成功后调用，修改打印方案的时候，删除原有打印方案关联的商品的数据 这里需要小票打印方案为最新的删除
        /// </summary>
        /// <param name="posPrintPlanGoodr"></param>
        /// <param name="_posPrintPlan"></param>
        public void DeletePosPrintPlanGoodsR(List<PosPrintPlanGoodr> posPrintPlanGoodr, PosPrintPlan _posPrintPlan)
        {
           
           global::System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
           BasicInfor work = new BasicInfor(conn);
           if (work.Connection.State == global::System.Data.ConnectionState.Closed)
               work.Connection.Open();
           // Remembers which items receive a key in this call, so a failure resets only those.
           var added = new List<PosPrintPlanGoodr>();
           try
            {
                // All deletes and inserts of this call share one transaction, so a failure leaves
                // the plan's stored links as they were.
                work.Transaction = work.Connection.BeginTransaction();
                // Only items with a null or empty localid are treated as new; items that already
                // have a localid are skipped entirely.
                foreach (var p in posPrintPlanGoodr)
                {
                    //新添加的
                    if (string.IsNullOrEmpty(p.localid))
                    {

                        p.localid = System.Guid.NewGuid().ToString();
                        // Binds the link to the plan passed in, which must already carry its final
                        // localid, since that value is both stored and used to match old links.
                        p.newplanid = _posPrintPlan.localid;
                        added.Add(p);

                        // Old links are looked up in the cached
                        // CurrUserLogin.CurrReadAllOpt.PrintPlan list, not in the database, by
                        // chooseid, idtype and this plan. Example: adding chooseid X with idtype 1
                        // while the cache holds an X/1 link under this plan deletes that row and
                        // inserts the new one, so the pair stays single; a cached link with no
                        // database row just deletes nothing.
                        var oldLinks = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(g =>
                                                                                                      g.chooseid ==
                                                                                                      p.chooseid &&
                                                                                                      g.idtype ==
                                                                                                      p.idtype &&
                                                                                                      g.newplanid ==
                                                                                                      _posPrintPlan.
                                                                                                        localid);
                        if (oldLinks.Count > 0)
                        {
                            var delids = oldLinks.Select(g => g.localid).ToList();
                            // The rows are reloaded through this context by localid, so
                            // DeleteAllOnSubmit gets entities this context tracks rather than the
                            // cached objects.
                            work.PosPrintPlanGoodr.DeleteAllOnSubmit(work.PosPrintPlanGoodr.Where(g => delids.Contains(g.localid)).ToList());
                        }
                        work.PosPrintPlanGoodr.InsertOnSubmit(p);
                    }
                }
                // One SubmitChanges sends all queued deletes and inserts inside the transaction,
                // and only then is it committed.
                work.SubmitChanges();
                work.Transaction.Commit();
            }
            catch (Exception)
            {
                // Any failure rolls the whole batch back and is passed on to the caller; the items
                // given a localid above lose it again, so the next save inserts them.
                work.Transaction.Rollback();
                added.ForEach(p => p.localid = null);
                throw;
            }
            finally
            {
                work.Connection.Close();
                work.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 删除由小票打印方案关联的商品的数据 主要用于,取消修改打印方案的时候，删除新增加的打印方案关联的商品的数据 这里需要小票打印方案是最新的删除
        /// </summary>
        /// <param name="posPrintPlanGoodr"></param>
        /// <param name="_posPrintPlanGoodrs"></param>
        public void DeletePosPrintPlanGoodsR(List<PosPrintPlanGoodr> posPrintPlanGoodr, List<PosPrintPlanGoodr> _posPrintPlanGoodrs)
        {
           
            global::System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor work = new BasicInfor(conn);
            if (work.Connection.State == global::System.Data.ConnectionState.Closed)
                work.Connection.Open();
            try
            {
                work.Transaction = work.Connection.BeginTransaction();
                // Removes links for every item in the first list that is missing from the second,
                // matched through the cache; nothing is inserted.
                foreach (var p in posPrintPlanGoodr)
                {
                    // An item is kept when any entry in _posPrintPlanGoodrs has the same localid.
                    // Example: first list A, B, C and second list A, C means only the links
                    // matched for B are deleted.
                    var keptItem = _posPrintPlanGoodrs.FindAll(g => g.localid == p.localid).FirstOrDefault();
                    if (keptItem == null)
                    {

                        // Matches on the item's own newplanid, so links are removed under
                        // whichever plan that item was bound to, including any other cached rows
                        // sharing its chooseid and idtype.
                        var linksToDelete = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(g =>
                                                                                                        g.chooseid ==
                                                                                                        p.chooseid &&
                                                                                                        g.idtype ==
                                                                                                        p.idtype &&
                                                                                                        g.newplanid ==
                                                                                                        p.newplanid);
                        if (linksToDelete.Count > 0)
                        {
                            var delids = linksToDelete.Select(g => g.localid).ToList();
                            // Deletes are queued by localid through this context so it can track
                            // the rows it removes.
                            work.PosPrintPlanGoodr.DeleteAllOnSubmit(work.PosPrintPlanGoodr.Where(g => delids.Contains(g.localid)).ToList());
                        }
                    }
                }

                // Submitted and committed together, so either all chosen links are removed or none
                // are.
                work.SubmitChanges();
                work.Transaction.Commit();
            }
            catch(Exception)
            {
                // Errors are rolled back and passed on to the caller, so nothing is deleted.
                work.Transaction.Rollback();
                throw;
            }
            finally
            {
                work.Connection.Close();
                work.Dispose();
                conn.Dispose();
            }

        }

        /// <summary>
        /// 删除单个
        /// </summary>
        /// <param name="posPrintPlanGoodr"></param>
        public void DeletePosPrintPlanGoodsR(PosPrintPlanGoodr posPrintPlanGoodr)
        {
            global::System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor work = new BasicInfor(conn);
            if (work.Connection.State == global::System.Data.ConnectionState.Closed)
                work.Connection.Open();
            try
            {
                // Deletes the link row with the given object's key; the object may come from the
                // cached print plan list, so the row is loaded through this context.
                work.PosPrintPlanGoodr.DeleteAllOnSubmit(work.PosPrintPlanGoodr.Where(g => g.localid == posPrintPlanGoodr.localid).ToList());
                // If no row has that localid, the list is empty and SubmitChanges writes nothing,
                // so a missing link does not raise an error here.
                work.SubmitChanges();
            }
            finally
            {
                work.Connection.Close();
                work.Dispose();
                conn.Dispose();
            }

        }

        /// <summary>
        /// 修改小票打印方案
        /// </summary>
        /// <param name="posPrintPlan"></param>
        public void UpdatePosPrintPlan(PosPrintPlan posPrintPlan)
        {
           
            global::System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor work = new BasicInfor(conn);
            if (work.Connection.State == global::System.Data.ConnectionState.Closed)
                work.Connection.Open();
            try
            {
                // Finds the stored plan by localid; when found, the settings below are copied onto
                // the tracked row, otherwise the passed object is inserted, so this method saves
                // or creates.
                PosPrintPlan _posPrintPlan = (from oo in work.PosPrintPlan where oo.localid == posPrintPlan.localid select oo).ToList().FirstOrDefault();
                if (_posPrintPlan != null)
                {
                    _posPrintPlan.bottomblank = posPrintPlan.bottomblank;
                    _posPrintPlan.leftmargin =posPrintPlan.leftmargin;
                    _posPrintPlan.papertype = posPrintPlan.papertype;
                    _posPrintPlan.plantype = posPrintPlan.plantype;
                    _posPrintPlan.printtype = posPrintPlan.printtype;
                    _posPrintPlan.planname = posPrintPlan.planname;
                    _posPrintPlan.posprintid = posPrintPlan.posprintid;
                    _posPrintPlan.iscancle = posPrintPlan.iscancle;
                    // A null label width or height is stored as 0; the other fields are copied as
                    // given.
                    _posPrintPlan.lableWidth = posPrintPlan.lableWidth == null? 0 : posPrintPlan.lableWidth;
                    _posPrintPlan.lableHeight = posPrintPlan.lableHeight == null ? 0 : posPrintPlan.lableHeight;
                    _posPrintPlan.IsPrintOtherOrder = posPrintPlan.IsPrintOtherOrder;
                    _posPrintPlan.columnCount = posPrintPlan.columnCount;
                    _posPrintPlan.columnDiatance = posPrintPlan.columnDiatance;
                    _posPrintPlan.isPrintDelivery = posPrintPlan.isPrintDelivery;
                    _posPrintPlan.isPrintBill = posPrintPlan.isPrintBill;
                    _posPrintPlan.isAutoAddPaint = posPrintPlan.isAutoAddPaint;
                }
                else
                {
                    // With no matching row, the caller's own object is inserted, including its
                    // localid.
                    work.PosPrintPlan.InsertOnSubmit(posPrintPlan);
                }
                work.SubmitChanges();
            }
            finally
            {
                work.Connection.Close();
                work.Dispose();
                conn.Dispose();
            }
        }
    }
}
