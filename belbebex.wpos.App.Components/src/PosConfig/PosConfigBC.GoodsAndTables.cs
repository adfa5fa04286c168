/*
 * Saves and deletes goods, goods-to-spec rules, areas, tables, employees and packages through the
 * BasicInfor data context, on a connection from ReadAllOpt.GetConnectionNew. Each public method
 * opens its own connection, queues changes, calls SubmitChanges, and closes and disposes
 * everything in a finally block. The save methods are upserts. A private Get helper, on yet
 * another connection, looks the row up by id. If it finds one, the row loaded by the saving
 * context is overwritten through PosApi.CopyToT and keeps its stored localid; if not, the incoming
 * object gets a new GUID localid and is inserted. SaveGoodsGoodsSpecR also mirrors its database
 * changes into the cached list under CurrUserLogin.CurrReadAllOpt.GoodsInfo.
 */
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosConfig
{
    public partial class PosConfigBC
    {
        /// <summary>
        /// 保存商品
        /// </summary>
        public void SaveGoods(Goods goods)
        {
            // Every call builds a fresh connection and context, so no tracked entity or pending
            // change carries over from one call to the next.
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var basic = new BasicInfor(conn))
            {
                // The connection is opened only if it is closed, so the lookup and SubmitChanges
                // below run on this one open connection.
                if (basic.Connection.State == System.Data.ConnectionState.Closed)
                    basic.Connection.Open();
                try
                {
                    // GetGoods uses its own separate context, so posOld is only used to choose
                    // between update and insert and to read the stored localid.
                    Goods posOld = GetGoods(goods.id);
                    if (posOld != null)
                    {
                        // The row is fetched again through this method's context, so the object
                        // CopyToT writes into belongs to the context that SubmitChanges will
                        // flush.
                        var tracked = basic.Goods.Where(oo => oo.id == posOld.id).ToList().FirstOrDefault();
                        // The stored localid is read before copying and written back afterwards,
                        // so whatever CopyToT puts into localid is replaced. For example, a stored
                        // "abc" stays "abc" even if the incoming goods carries null.
                        string localid = posOld.localid;
                        tracked = PosApi.CopyToT(goods, tracked);
                        tracked.localid = localid;
                    }
                    else
                    {
                        // A goods item with no stored row is inserted only if it is not flagged
                        // deleted; otherwise nothing is queued and SubmitChanges has nothing to
                        // write.
                        if (posOld == null && !goods.isdeleted)
                        {
                            // New rows get a fresh GUID string as their localid before insertion.
                            goods.localid = System.Guid.NewGuid().ToString();
                            basic.Goods.InsertOnSubmit(goods);
                        }
                    }
                    // A single SubmitChanges writes whichever change was queued, either the copied
                    // update or the insert.
                    basic.SubmitChanges();
                }
                finally
                {
                    // The finally block runs even when the lookup or the submit throws, so the
                    // connection is closed and the exception still reaches the caller.
                    basic.Connection.Close();
                    basic.Dispose();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the goods row with the given id, or null when none exists. The query is run once
        /// to count the matches and again to take the first one.
        /// </summary>
        private Goods GetGoods(int id)
        {
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var basic = new BasicInfor(conn))
            {
                if (basic.Connection.State == System.Data.ConnectionState.Closed)
                    basic.Connection.Open();
                try
                {
                    var query = basic.Goods.Where(oo => oo.id == id);
                    if (query.ToList().Count > 0)
                    {
                        return query.ToList().FirstOrDefault();
                    }
                    return null;
                }
                finally
                {
                    basic.Connection.Close();
                    basic.Dispose();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// 删除商品
        /// </summary>
        public void DeleteGoods(Goods goods)
        {
            // The passed entity is handed directly to this new context for deletion, without first
            // checking that the row exists.
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var basic = new BasicInfor(conn))
            {
                if (basic.Connection.State == System.Data.ConnectionState.Closed)
                    basic.Connection.Open();
                try
                {
                    basic.Goods.DeleteOnSubmit(goods);
                    basic.SubmitChanges();
                }
                finally
                {
                    basic.Connection.Close();
                    basic.Dispose();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// 商品规则修改
        /// </summary>
        public void SaveGoodsGoodsSpecR(int goodsId, string sSpecs)
        {
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var basic = new BasicInfor(conn))
            {
                if (basic.Connection.State == System.Data.ConnectionState.Closed)
                    basic.Connection.Open();
                try
                {
                    // Quote marks are stripped before splitting, so the string "3","7" yields the
                    // ids 3 and 7. Empty entries are dropped, so an empty sSpecs yields no ids and
                    // clears every rule; Convert.ToInt32 throws on any non-numeric entry before any
                    // rule is written.
                    sSpecs = sSpecs.Replace("\"", "");
                    List<string> listSpecs = sSpecs.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries).ToList();
                    // Every existing rule for this goods id is loaded so it can be replaced by the
                    // list parsed above.
                    var listGGspecR = basic.GoodsGoodsSpecr.Where(sp => sp.goodsid == goodsId).ToList();
                    if (listGGspecR != null && listGGspecR.Count > 0)
                    {
                        // Each old rule is deleted and committed on its own, then removed from the
                        // cached GoodsGoodsSpecrs list so the cache follows the database.
                        for (int ii = 0; ii < listGGspecR.Count; ii++)
                        {
                            basic.GoodsGoodsSpecr.DeleteOnSubmit(listGGspecR[ii]);
                            basic.SubmitChanges();
                            CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsGoodsSpecrs.Remove(listGGspecR[ii]);
                        }
                    }

                    // One rule is inserted per parsed id, in order, and each is committed before
                    // the next. With goodsId 5 and "3,7", the rows (5,3) and (5,7) are written and
                    // appended to the cache. A duplicate such as "3,3" yields two identical rules.
                    // Because the deletions above are already committed, a non-numeric second
                    // entry leaves the old rules removed and only the first new rule written.
                    for (int jj = 0; jj < listSpecs.Count; jj++)
                    {
                        var rule = new GoodsGoodsSpecr();
                        rule.goodsid = goodsId;
                        rule.goodsspecid = System.Convert.ToInt32(listSpecs[jj]);
                        basic.GoodsGoodsSpecr.InsertOnSubmit(rule);
                        basic.SubmitChanges();
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsGoodsSpecrs.Add(rule);
                    }
                }
                finally
                {
                    basic.Connection.Close();
                    basic.Dispose();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// 保存区域
        /// </summary>
        public void SaveArea(PosArea area)
        {
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var basic = new BasicInfor(conn))
            {
                if (basic.Connection.State == System.Data.ConnectionState.Closed)
                    basic.Connection.Open();
                try
                {
                    // area.id passes through Convert.ToInt32 before the lookup, which follows the
                    // same upsert steps as SaveGoods.
                    PosArea posOld = GetPosArea(System.Convert.ToInt32(area.id));
                    if (posOld != null)
                    {
                        // The row is reloaded through this context, and its stored localid is
                        // restored after CopyToT overwrites the fields.
                        var tracked = basic.PosArea.Where(oo => oo.id == posOld.id).ToList().FirstOrDefault();
                        string localid = posOld.localid;
                        tracked = PosApi.CopyToT(area, tracked);
                        tracked.localid = localid;
                    }
                    else
                    {
                        // Unlike goods and employees, a new area is inserted whether or not it is
                        // flagged deleted.
                        if (posOld == null)
                        {
                            area.localid = System.Guid.NewGuid().ToString();
                            basic.PosArea.InsertOnSubmit(area);
                        }
                    }
                    basic.SubmitChanges();
                }
                finally
                {
                    basic.Connection.Close();
                    basic.Dispose();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the area with the given id, or null. It uses its own connection, separate from
        /// the caller's.
        /// </summary>
        private PosArea GetPosArea(int id)
        {
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var basic = new BasicInfor(conn))
            {
                if (basic.Connection.State == System.Data.ConnectionState.Closed)
                    basic.Connection.Open();
                try
                {
                    var query = basic.PosArea.Where(oo => oo.id == id);
                    if (query.ToList().Count > 0)
                    {
                        return query.ToList().FirstOrDefault();
                    }
                    return null;
                }
                finally
                {
                    basic.Connection.Close();
                    basic.Dispose();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// 删除区域
        /// </summary>
        public void DeletePosArea(PosArea area)
        {
            // The passed area is deleted without an existence check; SubmitChanges commits it at
            // once.
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var basic = new BasicInfor(conn))
            {
                if (basic.Connection.State == System.Data.ConnectionState.Closed)
                    basic.Connection.Open();
                try
                {
                    basic.PosArea.DeleteOnSubmit(area);
                    basic.SubmitChanges();
                }
                finally
                {
                    basic.Connection.Close();
                    basic.Dispose();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// 保存桌台
        /// </summary>
        public void SavePosTable(PosTable table)
        {
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var basic = new BasicInfor(conn))
            {
                if (basic.Connection.State == System.Data.ConnectionState.Closed)
                    basic.Connection.Open();
                try
                {
                    // The table id is converted with Convert.ToInt32 and looked up on a separate
                    // connection to decide between update and insert.
                    PosTable posOld = GetPosTable(System.Convert.ToInt32(table.id));
                    if (posOld != null)
                    {
                        // The update goes into the row tracked by this context, and the stored
                        // localid is kept.
                        var tracked = basic.PosTable.Where(oo => oo.id == posOld.id).ToList().FirstOrDefault();
                        string localid = posOld.localid;
                        tracked = PosApi.CopyToT(table, tracked);
                        tracked.localid = localid;
                    }
                    else
                    {
                        // A new table is inserted regardless of its isdeleted flag, with a fresh
                        // GUID localid.
                        if (posOld == null)
                        {
                            table.localid = System.Guid.NewGuid().ToString();
                            basic.PosTable.InsertOnSubmit(table);
                        }
                    }
                    basic.SubmitChanges();
                }
                finally
                {
                    basic.Connection.Close();
                    basic.Dispose();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the table with the given id, or null when there is none.
        /// </summary>
        private PosTable GetPosTable(int id)
        {
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var basic = new BasicInfor(conn))
            {
                if (basic.Connection.State == System.Data.ConnectionState.Closed)
                    basic.Connection.Open();
                try
                {
                    var query = basic.PosTable.Where(oo => oo.id == id);
                    if (query.ToList().Count > 0)
                    {
                        return query.ToList().FirstOrDefault();
                    }
                    return null;
                }
                finally
                {
                    basic.Connection.Close();
                    basic.Dispose();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds view controls for tables. An areaid of 0 returns every non-deleted table; any
        /// other value keeps only the controls whose AreaId matches.
        /// </summary>
        public List<PosTableControl> GetPosTables(int areaid)
        {
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var basic = new BasicInfor(conn))
            {
                if (basic.Connection.State == System.Data.ConnectionState.Closed)
                    basic.Connection.Open();
                try
                {
                    List<PosTableControl> tableControls = new List<PosTableControl>();
                    // Only the deleted flag is filtered in the database, ordered by code. The area
                    // filter is applied later in memory, so all non-deleted tables are loaded even
                    // when one area is requested.
                    var tables = basic.PosTable.Where(oo => oo.isdeleted == false).OrderBy(oo => oo.code).ToList();
                    foreach (var pt in tables)
                    {
                        var ptc = new PosTableControl();
                        // Each table's fields are copied into a new PosTableControl via CopyToT,
                        // and the result is added to the list.
                        tableControls.Add(PosApi.CopyToT(pt, ptc));
                    }
                    // FindAll keeps the code order. With areaid 2, only the controls whose AreaId
                    // is 2 remain.
                    if (areaid != 0)
                    {
                        tableControls = tableControls.FindAll(p => p.AreaId == areaid).ToList();
                    }
                    return tableControls;
                }
                finally
                {
                    basic.Connection.Close();
                    basic.Dispose();
                    conn.Dispose();
                }
            }
        }
        /// <summary>
        /// 删除桌台
        /// </summary>
        public void DeletePosTable(PosTable table)
        {
            // The passed table is deleted as given and committed immediately.
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var basic = new BasicInfor(conn))
            {
                if (basic.Connection.State == System.Data.ConnectionState.Closed)
                    basic.Connection.Open();
                try
                {
                    basic.PosTable.DeleteOnSubmit(table);
                    basic.SubmitChanges();
                }
                finally
                {
                    basic.Connection.Close();
                    basic.Dispose();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// 保存员工
        /// </summary>
        public void SavePosEmployee(PosEmployee posnew)
        {
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var basic = new BasicInfor(conn))
            {
                if (basic.Connection.State == System.Data.ConnectionState.Closed)
                    basic.Connection.Open();
                try
                {
                    // The employee lookup runs on its own connection; a non-null result means the
                    // existing row is updated.
                    var posOld = GetEmployee(posnew.id);
                    if (posOld != null)
                    {                        
                        // The row is reloaded through this context and overwritten by CopyToT, and
                        // its stored localid is written back.
                        var tracked = basic.PosEmployee.Where(oo => oo.id == posOld.id).ToList().FirstOrDefault();
                        string localid = posOld.localid;
                        tracked = PosApi.CopyToT(posnew, tracked);
                        tracked.localid = localid;
                        
                        // On the update path, SubmitChanges is called here and again after the
                        // branch.
                        basic.SubmitChanges();
                    }
                    else
                    {
                        // An employee with no stored row is inserted only if it is not flagged
                        // deleted, and gets a new GUID localid.
                        if (posOld == null && posnew.isdeleted == false)
                        {
                            posnew.localid = System.Guid.NewGuid().ToString();
                            basic.PosEmployee.InsertOnSubmit(posnew);
                        }
                    }

                    basic.SubmitChanges();
                }
                finally
                {
                    basic.Connection.Close();
                    basic.Dispose();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the employee with the given id, or null.
        /// </summary>
        private PosEmployee GetEmployee(int id)
        {
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var basic = new BasicInfor(conn))
            {
                if (basic.Connection.State == System.Data.ConnectionState.Closed)
                    basic.Connection.Open();
                try
                {
                    var query = basic.PosEmployee.Where(oo => oo.id == id);
                    if (query.ToList().Count > 0)
                    {
                        return query.ToList().FirstOrDefault();
                    }
                    return null;
                }
                finally
                {
                    basic.Connection.Close();
                    basic.Dispose();
                    conn.Dispose();
                }
            }
        }

        public void SavePackage(Package posnew) {
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var basic = new BasicInfor(conn)) {
                if (basic.Connection.State == System.Data.ConnectionState.Closed)
                    basic.Connection.Open();
                try {
                    // A stored package with the same id means an update; otherwise the package is
                    // inserted.
                    var posOld = GetPackage(posnew.id);
                    if (posOld != null) {                        
                        // Only localid is restored after copying; parentlocalid on an update takes
                        // whatever CopyToT leaves in it.
                        var tracked = basic.Package.Where(oo => oo.id == posOld.id).ToList().FirstOrDefault();
                        string localid = posOld.localid;
                        tracked = PosApi.CopyToT(posnew, tracked);
                        tracked.localid = localid;
                    } else {
                        // A new package gets a fresh GUID localid, and parentlocalid is set to the
                        // same value, so a newly inserted package points to itself as its parent.
                        posnew.localid = System.Guid.NewGuid().ToString();
                        posnew.parentlocalid = posnew.localid;
                        basic.Package.InsertOnSubmit(posnew);
                    }
                    // One SubmitChanges writes either the update or the insert.
                    basic.SubmitChanges();
                }
                finally {
                    basic.Connection.Close();
                    basic.Dispose();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// Deletes the passed package as given and commits at once, with no existence check.
        /// </summary>
        public void DelPackage(Package package){
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var basic = new BasicInfor(conn)) {
                if (basic.Connection.State == System.Data.ConnectionState.Closed)
                    basic.Connection.Open();
                try {
                    basic.Package.DeleteOnSubmit(package);
                    basic.SubmitChanges();
                }
                finally {
                    basic.Connection.Close();
                    basic.Dispose();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the package with the given id, or null; the query runs twice when a row exists.
        /// </summary>
        private Package GetPackage(int id){
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var basic = new BasicInfor(conn)) {
                if (basic.Connection.State == System.Data.ConnectionState.Closed)
                    basic.Connection.Open();
                try {
                    var query = basic.Package.Where(oo => oo.id == id);
                    if (query.ToList().Count > 0) {
                        return query.ToList().FirstOrDefault();
                    }
                    return null;
                }
                finally {
                    basic.Connection.Close();
                    basic.Dispose();
                    conn.Dispose();
                }
            }
        }
    }
}
