/*
 * Writes batches of downloaded master data into the local database inside a single transaction.
 * SyncEmployee walks the pending _syncInfos entries. For each entry it picks the entity type from
 * the runtime type of the first item. On a first sync it queues every item as a new row with a
 * fresh localid; otherwise it hands the items to per-type Do methods. After each entry it records
 * that entry's timestamp in PosDownload under its table name. All queued changes are submitted and
 * committed together at the end; _syncInfos is emptied only when that succeeds, and any exception
 * rolls the batch back and is logged rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.DAL;
using System.Data;
using belbebex.wpos.App.Common;
using System.Data.Common;
using belbebex.wpos.App.Util;
using System.Xml.Serialization;
using System.Linq.Expressions;
using Newtonsoft.Json;

namespace belbebex.wpos.App.Components.PosWeb
{
    using PosConfig = belbebex.wpos.App.DAL.CSPos.PosConfig;
    using PosMember = belbebex.wpos.App.DAL.CSPos.PosMember;
    public partial class PosWebBC
    {
        /// <summary>
        /// 同步对应表数据。
        /// </summary>
        public void SyncEmployee()
        {

            // The connection is opened only when its state is Closed, and this happens before the
            // try block, so a failure to open reaches the caller instead of being logged. Nothing
            // in this method closes it again.
            if (mybasicMsg.Connection.State == ConnectionState.Closed) mybasicMsg.Connection.Open();
            try
            {
                // A single transaction covers every entry in _syncInfos and all PosDownload
                // updates, so the batch is committed or rolled back as a unit. It is assigned to
                // the context's Transaction property so that the SubmitChanges call at the end
                // runs inside it.
                mybasicMsg.Transaction = mybasicMsg.Connection.BeginTransaction();
                // With no entries the loop is skipped, but SubmitChanges, Commit and the clearing
                // of _syncInfos still run on an empty transaction.
                if (_syncInfos.Count > 0)
                {

                    // Entries are processed in list order. That order matters for the package
                    // hierarchy lookups below, which can only find parents queued by earlier
                    // entries.
                    foreach (var sync in _syncInfos)
                    {
                        // _isFirst is a field, not a local, so after the call it keeps the flag of
                        // the last entry processed. For each entry it chooses between bulk
                        // insertion and per-item Do handling.
                        _isFirst = sync.isFirst;

                        // obj[0] is read here and by every type test below, so an entry with an
                        // empty obj list throws at this point. The catch then rolls back the whole
                        // batch and leaves _syncInfos as it was.
                        WXLog.Info("本次更新表名" + sync.obj[0].GetType().FullName);

                        // First-sync dispatch compares _entityNamespace plus a bare type name with
                        // the runtime full name of the first item. It matches only if
                        // _entityNamespace carries the trailing dot: with
                        // "belbebex.wpos.App.DAL.CSPos.", a Goods item gives
                        // "belbebex.wpos.App.DAL.CSPos.Goods". Every item is then cast to that
                        // type, so a list mixing types throws InvalidCastException and the batch
                        // rolls back. Received rows are inserted, not matched against existing
                        // rows; PosEmployeer is the only exception.
                        if (_isFirst)
                        {
                            #region 首次更新初始化表。

                            //员工信息
                            if ((_entityNamespace + "PosEmployee") == sync.obj[0].GetType().FullName)
                            {
                                // The list collects the same objects that arrived in sync.obj, so
                                // the localid set on tb is also visible to whoever holds the sync
                                // entry.
                                List<PosEmployee> t = new List<PosEmployee>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (PosEmployee)sync.obj[i];
                                    // Each localid is a new random Guid string and is not derived
                                    // from the server id. Running a first sync again gives the
                                    // same server rows different localids.
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add((PosEmployee)sync.obj[i]);
                                }
                                // InsertAllOnSubmit only queues the rows. Nothing reaches the
                                // database until SubmitChanges after the loop, inside the
                                // transaction opened above.
                                mybasicMsg.PosEmployee.InsertAllOnSubmit(t);
                            }
                            //商品
                            else if ((_entityNamespace + "Goods") == sync.obj[0].GetType().FullName)
                            {
                                // Goods follow the same cast, assign localid and queue pattern as
                                // employees.
                                List<Goods> t = new List<Goods>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (Goods)sync.obj[i];
                                    // The localid is assigned before the row is queued, so it is
                                    // part of the inserted values.
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add(tb);
                                }
                                // Queued goods are not visible to queries on mybasicMsg.Goods
                                // until submission, unlike the change-set lookup used for packages
                                // further down.
                                mybasicMsg.Goods.InsertAllOnSubmit(t);
                            }
                            //商品规格
                            else if ((_entityNamespace + "GoodsSpec") == sync.obj[0].GetType().FullName)
                            {
                                // Specifications are handled like goods: every item gets its own
                                // fresh localid.
                                List<GoodsSpec> t = new List<GoodsSpec>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (GoodsSpec)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add((GoodsSpec)sync.obj[i]);
                                }
                                // The specification rows are added to the same pending change set,
                                // which SubmitChanges writes once for all entries.
                                mybasicMsg.GoodsSpec.InsertAllOnSubmit(t);
                            }
                            //单位
                            else if ((_entityNamespace + "GoodsUnit") == sync.obj[0].GetType().FullName)
                            {
                                // Units follow the same pattern, with no link drawn to goods or
                                // specifications here.
                                List<GoodsUnit> t = new List<GoodsUnit>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (GoodsUnit)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add((GoodsUnit)sync.obj[i]);
                                }
                                // Units are queued independently of any goods queued in this
                                // batch.
                                mybasicMsg.GoodsUnit.InsertAllOnSubmit(t);
                            }
                            //商品的规格
                            else if ((_entityNamespace + "GoodsGoodsSpecr") == sync.obj[0].GetType().FullName)
                            {
                            }
                            //菜品类别
                            else if ((_entityNamespace + "Category") == sync.obj[0].GetType().FullName)
                            {
                                // Categories get a fresh localid each and are queued as received.
                                List<Category> t = new List<Category>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (Category)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add((Category)sync.obj[i]);
                                }
                                // Category rows join the shared change set and are written with
                                // everything else at the end.
                                mybasicMsg.Category.InsertAllOnSubmit(t);
                            }
                            //套餐
                            else if ((_entityNamespace + "Package") == sync.obj[0].GetType().FullName)
                            {
                                // Packages are the root of the package hierarchy that the group
                                // and group-goods branches link to through parentlocalid.
                                List<Package> t = new List<Package>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (Package)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    // A package points to itself: a package given localid L also
                                    // gets parentlocalid L. The group branch below copies that
                                    // localid into each group's parentlocalid.
                                    tb.parentlocalid = tb.localid;
                                    t.Add(tb);
                                }
                                // The queued packages can be found through GetChangeSet().Inserts
                                // by later entries in this same batch, before anything is
                                // submitted.
                                mybasicMsg.Package.InsertAllOnSubmit(t);
                            }

                            //套餐分组    
                            else if ((_entityNamespace + "PackageGroup") == sync.obj[0].GetType().FullName)
                            {
                                // Each group gets its own localid and inherits its parent's
                                // localid, not its parent's server id, as parentlocalid.
                                List<PackageGroup> t = new List<PackageGroup>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var pacakgeGroup = (PackageGroup)sync.obj[i];
                                    pacakgeGroup.localid = Guid.NewGuid().ToString();
                                    // The empty string is the value kept when no parent package
                                    // can be found. The group is still inserted in that case.
                                    string parentlocalid = "";
                                    // The parent is looked up by server id, first in the Package
                                    // table and then among packages queued for insert but not yet
                                    // submitted. The second lookup lets a Package entry earlier in
                                    // _syncInfos supply the parent. If a package is in neither
                                    // place, for example because its entry comes later in the
                                    // list, parentlocalid stays empty.
                                    var parentPackage = mybasicMsg.Package.Where((p) => p.id == pacakgeGroup.packageid).ToList().FirstOrDefault()
                                        ?? mybasicMsg.GetChangeSet().Inserts.OfType<Package>().FirstOrDefault((p) => p.id == pacakgeGroup.packageid);
                                    if (parentPackage != null)
                                    {
                                        parentlocalid = parentPackage.localid;
                                    }
                                    // Setting parentlocalid for every group, even to the empty
                                    // string, means no group is queued with an unset parent link.
                                    pacakgeGroup.parentlocalid = parentlocalid;
                                    t.Add(pacakgeGroup);
                                }
                                mybasicMsg.PackageGroup.InsertAllOnSubmit(t);
                            }
                            //套餐菜品                            
                            else if ((_entityNamespace + "PackageGroupGoods") == sync.obj[0].GetType().FullName)
                            {
                                // Group goods repeat the group pattern one level down, linking to
                                // a PackageGroup.
                                List<PackageGroupGoods> t = new List<PackageGroupGoods>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var pacakgeGroupgoods = (PackageGroupGoods)sync.obj[i];
                                    pacakgeGroupgoods.localid = Guid.NewGuid().ToString();
                                    string parentlocalid = "";
                                    // The parent group is matched by groupid, first in the table
                                    // and then in the pending inserts. The chain is fully linked
                                    // when entries arrive in the order Package, PackageGroup,
                                    // PackageGroupGoods. Each goods row then points to its group's
                                    // fresh localid, and that group points to its package's
                                    // localid.
                                    var parentGroup = mybasicMsg.PackageGroup.Where((p) => p.id == pacakgeGroupgoods.groupid).ToList().FirstOrDefault()
                                        ?? mybasicMsg.GetChangeSet().Inserts.OfType<PackageGroup>().FirstOrDefault((p) => p.id == pacakgeGroupgoods.groupid);
                                    if (parentGroup != null)
                                    {
                                        parentlocalid = parentGroup.localid;
                                    }
                                    // As with groups, a missing parent leaves parentlocalid as the
                                    // empty string rather than skipping the row.
                                    pacakgeGroupgoods.parentlocalid = parentlocalid;
                                    t.Add(pacakgeGroupgoods);
                                }
                                // The goods rows are queued after all their parent lookups are
                                // done, so no row in this list can serve as another row's parent.
                                mybasicMsg.PackageGroupGoods.InsertAllOnSubmit(t); ;
                            }
                            //方案
                            else if ((_entityNamespace + "PosPromotion") == sync.obj[0].GetType().FullName)
                            {
                                // Promotion headers get fresh localids like the other master
                                // tables.
                                List<PosPromotion> t = new List<PosPromotion>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (PosPromotion)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add(tb);
                                }
                                // Promotion rows are queued for the same single submission as the
                                // rest of the batch.
                                mybasicMsg.PosPromotion.InsertAllOnSubmit(t);
                            }
                            //方案辅助
                            else if ((_entityNamespace + "PosPromotionCatr") == sync.obj[0].GetType().FullName)
                            {
                                // PosPromotionCatr rows are queued exactly as received. No localid
                                // is assigned here.
                                List<PosPromotionCatr> t = new List<PosPromotionCatr>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    t.Add((PosPromotionCatr)sync.obj[i]);
                                }
                                // These rows reach the database with whatever localid value the
                                // received objects already carry.
                                mybasicMsg.PosPromotionCatr.InsertAllOnSubmit(t);

                            }
                            //方案商品
                            else if ((_entityNamespace + "PosPromotionGoods") == sync.obj[0].GetType().FullName)
                            {
                                // PosPromotionGoods rows are likewise queued unchanged, without a
                                // localid and without any parent lookup.
                                List<PosPromotionGoods> t = new List<PosPromotionGoods>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    t.Add((PosPromotionGoods)sync.obj[i]);
                                }
                                // No link to a queued PosPromotion is drawn in this branch.
                                mybasicMsg.PosPromotionGoods.InsertAllOnSubmit(t);
                            }
                            //配置信息
                            else if ((_entityNamespace + "PosConfig") == sync.obj[0].GetType().FullName)
                            {
                                // Configuration rows are inserted alongside whatever configuration
                                // rows already exist, as with every first-sync type except
                                // PosEmployeer.
                                List<PosConfig> t = new List<PosConfig>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    // The inserted row is the received item, given a fresh
                                    // localid.
                                    var tb = (PosConfig)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add(tb);
                                }
                                // All configuration rows join the shared change set.
                                mybasicMsg.PosConfig.InsertAllOnSubmit(t);
                            }
                            //员工权限
                            else if ((_entityNamespace + "PosEmployeer") == sync.obj[0].GetType().FullName)
                            {
                                // PosEmployeer is handled as a full replacement. Every existing
                                // row is loaded and queued for deletion, then the received rows
                                // are queued for insert. A single SubmitChanges applies both, so
                                // inside the transaction the table never ends up half replaced.
                                var c = mybasicMsg.PosEmployeer.Select(o => o).ToList();
                                // Deletion is queued only when the table has at least one row; an
                                // empty table goes straight to the inserts.
                                if (c.FirstOrDefault() != null)
                                {
                                    mybasicMsg.PosEmployeer.DeleteAllOnSubmit(c);
                                }

                                List<PosEmployeer> t = new List<PosEmployeer>();
                                // The foreach casts each element directly, so a non-PosEmployeer
                                // item in the list throws and rolls back the batch, including the
                                // queued deletes.
                                foreach (var posEmployeer in sync.obj)
                                {
                                    var tb = (PosEmployeer)posEmployeer;
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add(tb);
                                }
                                // The new rows get fresh localids, so existing localids for this
                                // table are not carried over by the replacement.
                                mybasicMsg.PosEmployeer.InsertAllOnSubmit(t);
                            }
                            //权限
                            else if ((_entityNamespace + "PosAuthority") == sync.obj[0].GetType().FullName)
                            {
                                // PosAuthority rows are queued unchanged, with no localid, and
                                // existing authority rows are not deleted first, unlike
                                // PosEmployeer.
                                List<PosAuthority> t = new List<PosAuthority>();
                                foreach (var posEmployeer in sync.obj)
                                {
                                    t.Add((PosAuthority)posEmployeer);
                                }
                                // The authority rows are written with the same SubmitChanges as
                                // the employee permission rows.
                                mybasicMsg.PosAuthority.InsertAllOnSubmit(t);
                            }

                            //促销买赠
                            else if ((_entityNamespace + "PosDietPromotionBuyGive") == sync.obj[0].GetType().FullName)
                            {
                                // Each of the five diet-promotion tables below is handled the same
                                // way: cast, give a new localid, queue.
                                List<PosDietPromotionBuyGive> t = new List<PosDietPromotionBuyGive>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (PosDietPromotionBuyGive)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add(tb);
                                }
                                // Buy-and-give rows join the pending change set.
                                mybasicMsg.PosDietPromotionBuyGive.InsertAllOnSubmit(t);
                            }
                            //促销特价
                            else if ((_entityNamespace + "PosDietPromotionDiscount") == sync.obj[0].GetType().FullName)
                            {
                                // Discount rows follow the same pattern, with no link drawn to
                                // promotion headers.
                                List<PosDietPromotionDiscount> t = new List<PosDietPromotionDiscount>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (PosDietPromotionDiscount)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add(tb);
                                }
                                // Discount rows are queued for the final submission.
                                mybasicMsg.PosDietPromotionDiscount.InsertAllOnSubmit(t);
                            }
                            //满减促销
                            else if ((_entityNamespace + "PosDietPromotionSatisfyReduce") == sync.obj[0].GetType().FullName)
                            {
                                // Satisfy-reduce rows get fresh localids like the others.
                                List<PosDietPromotionSatisfyReduce> t = new List<PosDietPromotionSatisfyReduce>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (PosDietPromotionSatisfyReduce)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add(tb);
                                }
                                // These rows are queued alongside the other promotion types.
                                mybasicMsg.PosDietPromotionSatisfyReduce.InsertAllOnSubmit(t);
                            }
                            //推荐促销
                            else if ((_entityNamespace + "PosDietPromotionSpecial") == sync.obj[0].GetType().FullName)
                            {
                                // Special-promotion rows get fresh localids.
                                List<PosDietPromotionSpecial> t = new List<PosDietPromotionSpecial>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (PosDietPromotionSpecial)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add(tb);
                                }
                                // Special-promotion rows join the shared change set.
                                mybasicMsg.PosDietPromotionSpecial.InsertAllOnSubmit(t);
                            }
                            //整单优惠
                            else if ((_entityNamespace + "PosDietPromotionTotalReduce") == sync.obj[0].GetType().FullName)
                            {
                                // Total-reduce rows get fresh localids.
                                List<PosDietPromotionTotalReduce> t = new List<PosDietPromotionTotalReduce>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (PosDietPromotionTotalReduce)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add(tb);
                                }
                                // The last promotion type is queued like the rest.
                                mybasicMsg.PosDietPromotionTotalReduce.InsertAllOnSubmit(t);
                            }
                            //支付方式
                            else if ((_entityNamespace + "PosPayment") == sync.obj[0].GetType().FullName)
                            {
                                // Payment methods get fresh localids and are queued as received.
                                List<PosPayment> t = new List<PosPayment>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (PosPayment)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add(tb);
                                }
                                mybasicMsg.PosPayment.InsertAllOnSubmit(t);
                            }
                            //分店
                            else if ((_entityNamespace + "Branch") == sync.obj[0].GetType().FullName)
                            {
                                // Branch rows are inserted without checking for existing branches.
                                List<Branch> t = new List<Branch>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (Branch)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add(tb);
                                }
                                mybasicMsg.Branch.InsertAllOnSubmit(t);
                            }
                            //会员
                            else if ((_entityNamespace + "PosMember") == sync.obj[0].GetType().FullName)
                            {
                                // Members get fresh localids; no lookup of existing members by id
                                // is made.
                                List<PosMember> t = new List<PosMember>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (PosMember)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add(tb);
                                }
                                mybasicMsg.PosMember.InsertAllOnSubmit(t);
                            }
                            //会员等级
                            else if ((_entityNamespace + "PosMemberGrade") == sync.obj[0].GetType().FullName)
                            {
                                // Member grades are queued without any link to the members queued
                                // above.
                                List<PosMemberGrade> t = new List<PosMemberGrade>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (PosMemberGrade)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add(tb);
                                }
                                mybasicMsg.PosMemberGrade.InsertAllOnSubmit(t);

                            }
                            //退菜原因
                            else if ((_entityNamespace + "GiveBackReason") == sync.obj[0].GetType().FullName)
                            {
                                // Give-back reasons follow the standard insert pattern.
                                List<GiveBackReason> t = new List<GiveBackReason>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (GiveBackReason)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add(tb);
                                }
                                mybasicMsg.GiveBackReason.InsertAllOnSubmit(t);
                            }
                            //厨打
                            //打印
                            else if ((_entityNamespace + "PosMenu") == sync.obj[0].GetType().FullName)
                            {
                                // PosMenu rows get fresh localids and are queued.
                                List<PosMenu> t = new List<PosMenu>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (PosMenu)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add(tb);
                                }
                                mybasicMsg.PosMenu.InsertAllOnSubmit(t);
                            }
                            else if ((_entityNamespace + "PosMenuGoods") == sync.obj[0].GetType().FullName)
                            {
                                // PosMenuGoods rows are queued without any link to the PosMenu
                                // rows queued in the same batch.
                                List<PosMenuGoods> t = new List<PosMenuGoods>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (PosMenuGoods)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add(tb);
                                }
                                mybasicMsg.PosMenuGoods.InsertAllOnSubmit(t);
                            }

                            //区域
                            else if ((_entityNamespace + "PosArea") == sync.obj[0].GetType().FullName)
                            {
                                // Areas get fresh localids.
                                List<PosArea> t = new List<PosArea>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (PosArea)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add(tb);
                                }
                                mybasicMsg.PosArea.InsertAllOnSubmit(t);
                            }
                            //餐台
                            else if ((_entityNamespace + "PosTable") == sync.obj[0].GetType().FullName)
                            {
                                // Tables get fresh localids and are queued with no link to the
                                // areas queued above. A type matching none of these names queues
                                // nothing, but its PosDownload timestamp is still updated below.
                                List<PosTable> t = new List<PosTable>();
                                for (int i = 0; i < sync.obj.Count; i++)
                                {
                                    var tb = (PosTable)sync.obj[i];
                                    tb.localid = Guid.NewGuid().ToString();
                                    t.Add(tb);
                                }
                                mybasicMsg.PosTable.InsertAllOnSubmit(t);
                            }

                            #endregion
                        }
                        else
                        {

                            // Incremental dispatch uses literal full names under
                            // belbebex.wpos.App.DAL.CSPos rather than _entityNamespace. A type
                            // from another namespace, or one not listed, matches no case, queues
                            // nothing and skips no error.
                            switch (sync.obj[0].GetType().FullName)
                            {
                                // Same full replacement as in first-sync mode: all existing rows
                                // are queued for deletion, then every received row is queued for
                                // insert with a new localid.
                                case "belbebex.wpos.App.DAL.CSPos.PosEmployeer":
                                    {
                                        var c = mybasicMsg.PosEmployeer.Select(o => o).ToList();
                                        if (c.FirstOrDefault() != null)
                                        {
                                            // Deletion is again skipped when the table is empty.
                                            mybasicMsg.PosEmployeer.DeleteAllOnSubmit(c);
                                        }

                                        List<PosEmployeer> t = new List<PosEmployeer>();
                                        foreach (var posEmployeer in sync.obj)
                                        {
                                            var tb = (PosEmployeer)posEmployeer;
                                            tb.localid = Guid.NewGuid().ToString();
                                            t.Add(tb);
                                        }
                                        // The delete and the insert take effect together at
                                        // SubmitChanges.
                                        mybasicMsg.PosEmployeer.InsertAllOnSubmit(t);
                                        break;
                                    }

                                // Each employee is handed to DoPosEmployee individually, in the
                                // order received.
                                case "belbebex.wpos.App.DAL.CSPos.PosEmployee":
                                    {
                                        List<PosEmployee> re = new List<PosEmployee>();
                                        foreach (object t in sync.obj)
                                        {
                                            // A failed cast or an exception from DoPosEmployee
                                            // ends the loop and rolls back the whole batch.
                                            DoPosEmployee((PosEmployee)t);
                                        }
                                        break;
                                    }
                                // Goods is the one type handed over as a whole list. The items are
                                // collected first and DoGoodses is called once.
                                case "belbebex.wpos.App.DAL.CSPos.Goods":
                                    {
                                        var start = DateTime.Now;

                                        List<Goods> re = new List<Goods>();
                                        foreach (object t in sync.obj)
                                        {
                                            re.Add((Goods)t);
                                        }
                                        // DoGoodses receives the same objects that arrived in
                                        // sync.obj, cast to Goods.
                                        DoGoodses(re);

                                        var end = DateTime.Now;
                                        var elapsed = end - start;
                                        var elapsedSeconds = elapsed.TotalSeconds;

                                        break;
                                    }
                                // Specifications go to DoGoodsSpec one at a time.
                                case "belbebex.wpos.App.DAL.CSPos.GoodsSpec":
                                    {
                                        List<GoodsSpec> re = new List<GoodsSpec>();
                                        foreach (object t in sync.obj)
                                        {
                                            DoGoodsSpec((GoodsSpec)t);
                                        }
                                        break;
                                    }
                                // Units go to DoGoodsUnit one at a time.
                                case "belbebex.wpos.App.DAL.CSPos.GoodsUnit":
                                    {

                                        List<GoodsUnit> re = new List<GoodsUnit>();
                                        foreach (object t in sync.obj)
                                        {
                                            DoGoodsUnit((GoodsUnit)t);
                                        }
                                        break;
                                    }
                                // GoodsGoodsSpecr items are processed here through
                                // DoGoodsGoodsSpecr, item by item.
                                case "belbebex.wpos.App.DAL.CSPos.GoodsGoodsSpecr":
                                    {
                                        List<GoodsGoodsSpecr> re = new List<GoodsGoodsSpecr>();
                                        foreach (object t in sync.obj)
                                        {
                                            DoGoodsGoodsSpecr((GoodsGoodsSpecr)t);
                                        }
                                        break;
                                    }
                                // Categories go to DoCategory one at a time.
                                case "belbebex.wpos.App.DAL.CSPos.Category":
                                    {
                                        List<Category> re = new List<Category>();
                                        foreach (object t in sync.obj)
                                        {
                                            DoCategory((Category)t);
                                        }
                                        break;
                                    }
                                // Packages go to DoPackage one at a time.
                                case "belbebex.wpos.App.DAL.CSPos.Package":
                                    {
                                        List<Package> re = new List<Package>();
                                        foreach (object t in sync.obj)
                                        {
                                            DoPackage((Package)t);
                                        }
                                        break;
                                    }
                                // Groups go to DoPackageGroup one at a time, after any Package
                                // entry that precedes them in _syncInfos has been processed.
                                case "belbebex.wpos.App.DAL.CSPos.PackageGroup":
                                    {
                                        List<PackageGroup> re = new List<PackageGroup>();
                                        foreach (object t in sync.obj)
                                        {
                                            DoPackageGroup((PackageGroup)t);
                                        }
                                        break;
                                    }
                                // Group goods go to DoPackageGroupGoods one at a time.
                                case "belbebex.wpos.App.DAL.CSPos.PackageGroupGoods":
                                    {
                                        List<PackageGroupGoods> re = new List<PackageGroupGoods>();
                                        foreach (object t in sync.obj)
                                        {
                                            DoPackageGroupGoods((PackageGroupGoods)t);
                                        }
                                        break;
                                    }
                                // Promotion headers go to DoPosPromotion item by item.
                                case "belbebex.wpos.App.DAL.CSPos.PosPromotion":
                                    {
                                        List<PosPromotion> re = new List<PosPromotion>();
                                        foreach (object t in sync.obj)
                                        {
                                            DoPosPromotion((PosPromotion)t);
                                        }
                                        break;
                                    }

                                // Unlike first-sync mode, PosPromotionCatr items here go through a
                                // Do method rather than a plain insert.
                                case "belbebex.wpos.App.DAL.CSPos.PosPromotionCatr":
                                    {
                                        List<PosPromotionCatr> re = new List<PosPromotionCatr>();
                                        foreach (object t in sync.obj)
                                        {
                                            DoPosPromotionCatr((PosPromotionCatr)t);
                                        }
                                        break;
                                    }
                                // PosPromotionGoods items likewise go through DoPosPromotionGoods.
                                case "belbebex.wpos.App.DAL.CSPos.PosPromotionGoods":
                                    {
                                        List<PosPromotionGoods> re = new List<PosPromotionGoods>();
                                        foreach (object t in sync.obj)
                                        {
                                            DoPosPromotionGoods((PosPromotionGoods)t);
                                        }
                                        break;
                                    }
                                // Configuration items go to DoPosConfig one at a time.
                                case "belbebex.wpos.App.DAL.CSPos.PosConfig":
                                    {
                                        List<PosConfig> re = new List<PosConfig>();
                                        foreach (object t in sync.obj)
                                        {
                                            DoPosConfig((PosConfig)t);
                                        }
                                        break;
                                    }
                                //权限
                                case "belbebex.wpos.App.DAL.CSPos.PosAuthority":
                                    {
                                        // Authority items go to DoPosAuthority, with no bulk
                                        // delete as is done for PosEmployeer.
                                        List<PosAuthority> t = new List<PosAuthority>();
                                        foreach (var posEmployeer in sync.obj)
                                        {
                                            DoPosAuthority((PosAuthority)posEmployeer);
                                        }
                                        break;
                                    }
                                //促销买赠
                                case "belbebex.wpos.App.DAL.CSPos.PosDietPromotionBuyGive":
                                    {
                                        // The five diet-promotion types each pass their items one
                                        // by one to their own Do method.
                                        List<PosDietPromotionBuyGive> t = new List<PosDietPromotionBuyGive>();
                                        foreach (object t2 in sync.obj)
                                        {
                                            DoPosDietPromotionBuyGive((PosDietPromotionBuyGive)t2);
                                        }
                                        break;
                                    }
                                //促销特价
                                case "belbebex.wpos.App.DAL.CSPos.PosDietPromotionDiscount":
                                    {
                                        List<PosDietPromotionDiscount> t = new List<PosDietPromotionDiscount>();
                                        foreach (object t2 in sync.obj)
                                        {
                                            DoPosDietPromotionDiscount((PosDietPromotionDiscount)t2);
                                        }
                                        break;
                                    }
                                //满减促销
                                case "belbebex.wpos.App.DAL.CSPos.PosDietPromotionSatisfyReduce":
                                    {
                                        List<PosDietPromotionSatisfyReduce> t = new List<PosDietPromotionSatisfyReduce>();

                                        foreach (object t2 in sync.obj)
                                        {
                                            DoPosDietPromotionSatisfyReduce((PosDietPromotionSatisfyReduce)t2);
                                        }
                                        break;
                                    }

                                //推荐促销
                                case "belbebex.wpos.App.DAL.CSPos.PosDietPromotionSpecial":
                                    {
                                        List<PosDietPromotionSpecial> t = new List<PosDietPromotionSpecial>();

                                        foreach (object t2 in sync.obj)
                                        {
                                            DoPosDietPromotionSpecial((PosDietPromotionSpecial)t2);
                                        }
                                        break;
                                    }
                                //整单优惠
                                case "belbebex.wpos.App.DAL.CSPos.PosDietPromotionTotalReduce":
                                    {
                                        List<PosDietPromotionTotalReduce> t = new List<PosDietPromotionTotalReduce>();

                                        foreach (object t2 in sync.obj)
                                        {
                                            DoPosDietPromotionTotalReduce((PosDietPromotionTotalReduce)t2);
                                        }
                                        break;
                                    }
                                //支付方式
                                case "belbebex.wpos.App.DAL.CSPos.PosPayment":
                                    {
                                        List<PosPayment> t = new List<PosPayment>();

                                        foreach (object t2 in sync.obj)
                                        {
                                            DoPosPayment((PosPayment)t2);
                                        }
                                        break;
                                    }
                                    
                                //分店
                                case "belbebex.wpos.App.DAL.CSPos.Branch":
                                    {
                                        // Branches, members, grades and reasons follow the same
                                        // one-by-one pattern.
                                        List<Branch> t = new List<Branch>();
                                        foreach (object posEmployeer in sync.obj)
                                        {
                                            DoBranch((Branch)posEmployeer);
                                        }
                                        break;
                                    }
                                //会员
                                case "belbebex.wpos.App.DAL.CSPos.PosMember":
                                    {
                                        List<PosMember> t = new List<PosMember>();
                                        foreach (object posEmployeer in sync.obj)
                                        {
                                            DoPosMember((PosMember)posEmployeer);
                                        }
                                        break;
                                    }
                                //会员等级
                                case "belbebex.wpos.App.DAL.CSPos.PosMemberGrade":
                                    {
                                        List<PosMemberGrade> t = new List<PosMemberGrade>();
                                        foreach (object posEmployeer in sync.obj)
                                        {
                                            DoPosMemberGrade((PosMemberGrade)posEmployeer);
                                        }
                                        break;
                                    }
                                //退菜原因
                                case "belbebex.wpos.App.DAL.CSPos.GiveBackReason":
                                    {

                                        List<GiveBackReason> t = new List<GiveBackReason>();
                                        foreach (object posEmployeer in sync.obj)
                                        {
                                            DoGiveBackReason((GiveBackReason)posEmployeer);
                                        }
                                        break;
                                    }
                                // Menu and menu-goods items go to their Do methods in list order.
                                case "belbebex.wpos.App.DAL.CSPos.PosMenu":
                                    {

                                        List<PosMenu> t = new List<PosMenu>();
                                        foreach (object posEmployeer in sync.obj)
                                        {
                                            DoPosMenu((PosMenu)posEmployeer);
                                        }
                                        break;
                                    }
                                case "belbebex.wpos.App.DAL.CSPos.PosMenuGoods":
                                    {

                                        List<PosMenuGoods> t = new List<PosMenuGoods>();
                                        foreach (object posEmployeer in sync.obj)
                                        {
                                            DoPosMenuGoods((PosMenuGoods)posEmployeer);
                                        }
                                        break;
                                    }


                                // Areas and tables close the list. Any other name falls out of the
                                // switch without a default case.
                                case "belbebex.wpos.App.DAL.CSPos.PosArea":
                                    {

                                        List<PosArea> t = new List<PosArea>();
                                        foreach (object posEmployeer in sync.obj)
                                        {
                                            DoPosArea((PosArea)posEmployeer);
                                        }
                                        break;
                                    }
                                case "belbebex.wpos.App.DAL.CSPos.PosTable":
                                    {
                                        List<PosTable> t = new List<PosTable>();
                                        foreach (object posEmployeer in sync.obj)
                                        {
                                            DoPosTable((PosTable)posEmployeer);
                                        }
                                        break;
                                    }
                            }
                        }

                        #region 更新PosDownload表
                        // Runs for every entry, including one that queued no rows, and keys the
                        // record by sync.tableName, which is separate from the entity type used
                        // for dispatch. The query reads the PosDownload table, so a row queued by
                        // an earlier entry with the same tableName in this batch is not found
                        // here.
                        var datas = mybasicMsg.PosDownload.Where((oo) => oo.tablename == sync.tableName).ToList();
                        // When rows exist, only the first one's synctime is overwritten; any
                        // further rows with the same tableName are left unchanged.
                        if (datas.Count > 0)
                        {
                            var data = datas.FirstOrDefault();
                            if (data != null)
                            {
                                data.synctime = sync.timestamp;
                            }
                        }
                        else
                        {
                            // With no existing row, a new one is queued that holds the table name
                            // and this entry's timestamp.
                            var data = new PosDownload();
                            data.tablename = sync.tableName;
                            data.synctime = sync.timestamp;

                            mybasicMsg.PosDownload.InsertOnSubmit(data);
                        }
                        #endregion

                    }
                }
                // SubmitChanges writes every queued insert and delete from all entries in one go,
                // inside the transaction. An error on any row surfaces here and goes to the catch.
                mybasicMsg.SubmitChanges();
                // Commit happens only after SubmitChanges succeeds, so a submission failure never
                // leaves part of the batch committed.
                mybasicMsg.Transaction.Commit();
                // _syncInfos is cleared only after a successful commit. After a failure the
                // entries remain, so a later call processes them again and first-sync items get
                // new localids.
                _syncInfos.Clear();
                WXLog.Info("同步时间提交结束");
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller cannot tell from this
                // method that the sync failed.
                mybasicMsg.Transaction.Rollback();
                WXLog.Error("写入同步失败错误原因。", ex);
            }
            finally
            {
                // The Transaction property is reset in every outcome, so later work on the context
                // does not run under a finished transaction. The connection opened at the top
                // stays open.
                mybasicMsg.Transaction = null;
            }
        }
    }
}
