/*
 * Stages PosWebBC's local copies of employees, goods specs, areas, categories and package data on
 * the mybasicMsg data context. Each method opens the context's connection if it is closed, then
 * only queues deletes, inserts or field changes; with LINQ to SQL these reach the database when
 * the context's changes are submitted. The _isFirst flag picks the path: when set, every incoming
 * row is inserted with a fresh localid; otherwise rows are matched by server id and updated, or
 * inserted if new and not deleted. Packages, their groups and group goods are linked through
 * parentlocalid: a group takes its package's localid and a group item takes its group's localid.
 * Those parents are found by querying stored rows, so they must already be in the database for the
 * link to be filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosWeb
{
    /// <summary>
    /// Pos终端和C#端的数据交互
    /// </summary>
    public partial class PosWebBC
    {
        #region 删除

        #region DeleteAllperData
        /// <summary>
        /// 删除CSPosEmployeer表中的所有的数据 
        /// </summary>
        private void DeleteAllperData()
        {
            //打开数据库连接
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            // The query is deferred; DeleteAllOnSubmit enumerates it, loading every PosEmployeer
            // row and marking each one for deletion.
            var d = from oo in mybasicMsg.PosEmployeer
                    select oo;
            mybasicMsg.PosEmployeer.DeleteAllOnSubmit(d);
        }
        #endregion

        #region DeleteAllggsData
        /// <summary>
        /// 删除CSPosGoodsGoodsSpecr表中的所有的数据 
        /// </summary>
        private void DeleteAllggsData()
        {
            //打开数据库连接
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            // Passing the table itself marks every stored row for deletion; an empty table queues
            // nothing.
            mybasicMsg.GoodsGoodsSpecr.DeleteAllOnSubmit(mybasicMsg.GoodsGoodsSpecr);
        }
        #endregion

        #region DeleteAllAreaData
        /// <summary>
        /// 删除CSPosArea表中的所有的数据 
        /// </summary>
        private void DeleteAllAreaData()
        {
            //打开数据库连接
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            // Same pattern as above: all PosArea rows are marked and removed on the next submit.
            mybasicMsg.PosArea.DeleteAllOnSubmit(mybasicMsg.PosArea);
        }
        #endregion
        #endregion



        #region 单条插入方法

        /// <summary>
        /// DoGoodsGoodsSpecr
        /// </summary>
        /// <param name="posnew"></param>
        private void DoGoodsGoodsSpecr(GoodsGoodsSpecr posnew)
        {
            //打开数据库连接
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            // Unlike the methods below, there is no _isFirst check and no try/catch, so the row is
            // always queued as a new insert and any exception reaches the caller.
            mybasicMsg.GoodsGoodsSpecr.InsertOnSubmit(posnew);
        }

        /// <summary>
        /// DoCategory
        /// </summary>
        /// <param name="posnew"></param>
        private void DoCategory(Category posnew)
        {
            //打开数据库连接
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            try
            {
                // On a first load the table is treated as fresh: no lookup by id is made, and even
                // rows flagged isdeleted are inserted.
                if (_isFirst)
                {
                    // localid is a new GUID string made on this terminal, separate from the server
                    // id.
                    posnew.localid = Guid.NewGuid().ToString();
                    mybasicMsg.Category.InsertOnSubmit(posnew);
                }
                else
                {
                    // ToList runs the query now; the first row with a matching server id is the
                    // one that gets updated.
                    List<Category> mylist = (from oo in mybasicMsg.Category where oo.id == posnew.id select oo).ToList();
                    if (mylist.FirstOrDefault() != null)
                    {
                        // The fields are written onto the entity the context is tracking, so the
                        // submit issues an UPDATE for it; its localid is left unchanged.
                        mylist.FirstOrDefault().catcode = posnew.catcode;
                        mylist.FirstOrDefault().catname = posnew.catname;
                        mylist.FirstOrDefault().createat = posnew.createat;
                        mylist.FirstOrDefault().createby = posnew.createby;
                        mylist.FirstOrDefault().id = posnew.id;
                        mylist.FirstOrDefault().neworderid = posnew.neworderid;
                        mylist.FirstOrDefault().isdeleted = posnew.isdeleted;
                        mylist.FirstOrDefault().lastupdateat = posnew.lastupdateat;
                        mylist.FirstOrDefault().lastupdateby = posnew.lastupdateby;
                        mylist.FirstOrDefault().localorder = posnew.localorder;
                        mylist.FirstOrDefault().mnemonics = posnew.mnemonics;
                        mylist.FirstOrDefault().parentid = posnew.parentid;
                    }
                    else if (mylist.FirstOrDefault() == null && posnew.isdeleted == false)
                    {
                        // Only reached when no stored row has this id and the incoming row is not
                        // deleted; a deleted row never stored locally is dropped.
                        posnew.localid = Guid.NewGuid().ToString();
                        mybasicMsg.Category.InsertOnSubmit(posnew);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so this row is skipped and the caller
                // carries on with the next one.
                WXLog.Debug("DoCategory方法过程中产生异常，异常信息" + ex.ToString());
            }
        }

        /// <summary>
        /// DoPackage
        /// </summary>
        /// <param name="posnew"></param>
        private void DoPackage(Package posnew)
        {
            //打开数据库连接
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            try
            {
                if (_isFirst)
                {
                    // A package has no parent, so its parentlocalid points to itself; for example,
                    // localid g gives parentlocalid g.
                    posnew.localid = Guid.NewGuid().ToString();
                    posnew.parentlocalid = posnew.localid;
                    mybasicMsg.Package.InsertOnSubmit(posnew);
                }
                else
                {
                    // Same lookup as in DoCategory: a package is matched on its server id.
                    List<Package> mylist = (from oo in mybasicMsg.Package where oo.id == posnew.id select oo).ToList();
                    if (mylist.FirstOrDefault() != null)
                    {
                        mylist.FirstOrDefault().createat = posnew.createat;
                        mylist.FirstOrDefault().neworderid = posnew.neworderid;
                        mylist.FirstOrDefault().createby = posnew.createby;
                        mylist.FirstOrDefault().id = posnew.id;
                        mylist.FirstOrDefault().imagename = posnew.imagename;
                        mylist.FirstOrDefault().isdeleted = posnew.isdeleted;
                        mylist.FirstOrDefault().isdirty = posnew.isdirty;
                        mylist.FirstOrDefault().isDsc = posnew.isDsc;
                        mylist.FirstOrDefault().isHere = posnew.isHere;
                        mylist.FirstOrDefault().isOrder = posnew.isOrder;
                        mylist.FirstOrDefault().isScore = posnew.isScore;
                        mylist.FirstOrDefault().isTake = posnew.isTake;
                        mylist.FirstOrDefault().isTakeout = posnew.isTakeout;
                        mylist.FirstOrDefault().lastsyncat = posnew.lastsyncat;
                        mylist.FirstOrDefault().lastupdateat = posnew.lastupdateat;
                        mylist.FirstOrDefault().lastupdateby = posnew.lastupdateby;
                        mylist.FirstOrDefault().mnemonic = posnew.mnemonic;
                        mylist.FirstOrDefault().packagecode = posnew.packagecode;
                        mylist.FirstOrDefault().packagename = posnew.packagename;
                        mylist.FirstOrDefault().packagestatus = posnew.packagestatus;
                        // parentlocalid is reset from the stored row's own localid, not taken from
                        // the incoming object, which keeps the self-link intact.
                        mylist.FirstOrDefault().parentlocalid = mylist.FirstOrDefault().localid;
                        mylist.FirstOrDefault().saleprice = posnew.saleprice;
                        mylist.FirstOrDefault().takeoutprice = posnew.takeoutprice;
                        mylist.FirstOrDefault().totalprice = posnew.totalprice;
                        mylist.FirstOrDefault().vipprice = posnew.vipprice;
                        mylist.FirstOrDefault().vipPrice2 = posnew.vipPrice2;
                        mylist.FirstOrDefault().barCode = posnew.barCode;
                    }
                    else if (mylist.FirstOrDefault() == null && posnew.isdeleted == false)
                    {
                        // A new package gets the same self-link as on a first load: a fresh GUID
                        // used as both localid and parentlocalid.
                        posnew.localid = Guid.NewGuid().ToString();
                        posnew.parentlocalid = posnew.localid;
                        mybasicMsg.Package.InsertOnSubmit(posnew);
                    }
                }
            }
            catch (Exception ex)
            {
                WXLog.Debug("DoPackage方法过程中产生异常，异常信息：" + ex.ToString());
            }
        }

        /// <summary>
        /// DoPackageGroup
        /// </summary>
        /// <param name="posnew"></param>
        private void DoPackageGroup(PackageGroup posnew)
        {
            // Same connection guard as the methods above.
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            try
            {
                if (_isFirst)
                {
                    // The group gets its own fresh localid first; its parent link comes from the
                    // package found next.
                    posnew.localid = Guid.NewGuid().ToString();
                    var parentlocalid = "";
                    // The parent package is the first stored Package whose server id equals
                    // packageid; a package only queued on the context is not returned by this
                    // query.
                    var mylist = (from p in mybasicMsg.Package where p.id == posnew.packageid select p).ToList().FirstOrDefault();
                    if (mylist != null)
                    {
                        parentlocalid = mylist.localid;
                    }
                    // Without a matching package the link is an empty string, never null.
                    posnew.parentlocalid = parentlocalid;
                    mybasicMsg.PackageGroup.InsertOnSubmit(posnew);
                }
                else
                {
                    // Existing groups are matched on their server id.
                    List<PackageGroup> mylist = (from oo in mybasicMsg.PackageGroup where oo.id == posnew.id select oo).ToList();
                    if (mylist.FirstOrDefault() != null)
                    {                        
                        // The parent is looked up again on each update, so a group whose packageid
                        // changed is linked to the new package's localid.
                        var parentPackage = (from p in mybasicMsg.Package where p.id == posnew.packageid select p).ToList().FirstOrDefault();
                        var parentlocalid = "";
                        if (parentPackage != null)
                        {
                            parentlocalid = parentPackage.localid;
                        }
                        mylist.FirstOrDefault().created = posnew.created;
                        mylist.FirstOrDefault().groupname = posnew.groupname;
                        mylist.FirstOrDefault().id = posnew.id;
                        mylist.FirstOrDefault().isdeleted = posnew.isdeleted;
                        mylist.FirstOrDefault().ismain = posnew.ismain;
                        mylist.FirstOrDefault().packageid = posnew.packageid;
                        // For example, if package 5 is stored with localid g and the group's
                        // packageid is 5, parentlocalid becomes g; if package 5 is absent it
                        // becomes an empty string.
                        mylist.FirstOrDefault().parentlocalid = parentlocalid;
                        mylist.FirstOrDefault().quantityrequired = posnew.quantityrequired;
                        mylist.FirstOrDefault().total = posnew.total;
                    }
                    else if (mylist.FirstOrDefault() == null && posnew.isdeleted == false)
                    {
                        // A new, non-deleted group is inserted with the same parent lookup used on
                        // a first load.
                        posnew.localid = Guid.NewGuid().ToString();
                        var parentlocalid = "";
                        var parentPackage = (from p in mybasicMsg.Package where p.id == posnew.packageid select p).ToList().FirstOrDefault();
                        if (parentPackage != null)
                        {
                            parentlocalid = parentPackage.localid;
                        }
                        posnew.parentlocalid = parentlocalid;
                        // Deleted groups with no stored match fall through both branches and are
                        // ignored.
                        mybasicMsg.PackageGroup.InsertOnSubmit(posnew);
                    }
                }
            }
            catch (Exception ex)
            {
                WXLog.Debug("DoPackageGroup方法过程中产生异常，异常信息：" + ex.ToString());
            }
        }

        /// <summary>
        /// DoPackageGroupGoods
        /// </summary>
        /// <param name="posnew"></param>
        private void DoPackageGroupGoods(PackageGroupGoods posnew)
        {
            // Same connection guard as the methods above.
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            try
            {
                if (_isFirst)
                {
                    // Group items follow the same pattern one level down: their parent is the
                    // PackageGroup whose server id equals groupid.
                    posnew.localid = Guid.NewGuid().ToString();
                    var parentlocalid = "";
                    // The lookup reads stored groups, so a group must already be in the database
                    // for its items to get a non-empty parentlocalid.
                    var plist = (from p in mybasicMsg.PackageGroup where p.id == posnew.groupid select p).ToList().FirstOrDefault();
                    if (plist != null)
                    {
                        parentlocalid = plist.localid;
                    }
                    // Without a matching group the link is an empty string.
                    posnew.parentlocalid = parentlocalid;
                    mybasicMsg.PackageGroupGoods.InsertOnSubmit(posnew);
                }
                else
                {
                    // Existing items are matched on their server id.
                    List<PackageGroupGoods> mylist = (from oo in mybasicMsg.PackageGroupGoods where oo.id == posnew.id select oo).ToList();
                    if (mylist.FirstOrDefault() != null)
                    {
                        var parentGroup = (from p in mybasicMsg.PackageGroup where p.id == posnew.groupid select p).ToList().FirstOrDefault();
                        var pgouplocalid = "";
                        if (parentGroup != null)
                        {
                            pgouplocalid = parentGroup.localid;
                        }
                        // Only these six fields are copied, so the stored localid and
                        // parentlocalid of an existing item stay as they were.
                        mylist.FirstOrDefault().addprice = posnew.addprice;
                        mylist.FirstOrDefault().goodsid = posnew.goodsid;
                        mylist.FirstOrDefault().groupid = posnew.groupid;
                        mylist.FirstOrDefault().id = posnew.id;
                        mylist.FirstOrDefault().isdeleted = posnew.isdeleted;
                        mylist.FirstOrDefault().quantity = posnew.quantity;
                    }
                    else if (mylist.FirstOrDefault() == null && posnew.isdeleted == false)
                    {
                        // A new, non-deleted item gets a fresh GUID and its group's localid;
                        // deleted items with no stored match are ignored.
                        posnew.localid = Guid.NewGuid().ToString();
                        var parentlocalid = "";
                        var plist = (from p in mybasicMsg.PackageGroup where p.id == posnew.groupid select p).ToList().FirstOrDefault();
                        if (plist != null)
                        {
                            parentlocalid = plist.localid;
                        }
                        posnew.parentlocalid = parentlocalid;
                        // The item is queued for insert only; it is written when the context's
                        // changes are submitted.
                        mybasicMsg.PackageGroupGoods.InsertOnSubmit(posnew);
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the other Do methods, the exception is logged and the item is skipped
                // without rethrowing.
                WXLog.Debug("DoPackageGroupGoods方法过程中产生异常，异常信息:" + ex.ToString());
            }
        }
        #endregion
    }
}
