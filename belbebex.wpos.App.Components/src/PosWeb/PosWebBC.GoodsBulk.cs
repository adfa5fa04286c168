/*
 * Merges a batch of goods records from sync into the local Goods table of the mybasicMsg data
 * context. On the first sync, flagged by _isFirst, every incoming record gets a fresh localid and
 * is queued for insert. On later syncs each record is matched by id against an in-memory snapshot
 * of the table: a match has its fields overwritten, and an unmatched record is queued as a new
 * row. Inserts and field changes are only queued on the context and reach the database on its next
 * SubmitChanges. SyncInfo just carries a table name, timestamp, row list and first-sync flag.
 */
using DbLinq.Data.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace belbebex.wpos.App.Components.PosWeb
{
    public partial class PosWebBC
    {
        private static string _entityNamespace = "belbebex.wpos.App.DAL.CSPos.";
        /// <summary>
        /// Each item is handled in its own try block, so a failing record is logged and the rest of
        /// the batch still runs.
        /// </summary>
        private void DoGoodses(List<Goods> goodses)
        {
            // Only a Closed connection is opened here; any other state is left as it is.
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            // The whole Goods table is loaded once, before the loop, and matches are looked up in
            // this list. Rows queued earlier in the same batch are not in it, so a second incoming
            // item with the same id is inserted again rather than updated.
            var lstlocal = (from oo in mybasicMsg.Goods select oo).ToList();
            foreach (var posnew in goodses)
            {
                try
                {
                    // The first sync inserts every item without looking at local rows or at
                    // isdeleted.
                    if (_isFirst)
                    {
                        posnew.localid = Guid.NewGuid().ToString();
                        mybasicMsg.Goods.InsertOnSubmit(posnew);
                        continue;
                    }
                    else
                    {
                        // Matching is by id only; if several local rows share that id, only the
                        // first receives the new values.
                        var saleslocalsale = lstlocal.Where(oo => oo.id == posnew.id).ToList();
                        if (saleslocalsale.FirstOrDefault() != null)
                        {
                            // Every listed column is copied over except localid, so an updated row
                            // keeps the localid it got when it was first inserted.
                            saleslocalsale.FirstOrDefault().id = posnew.id;
                            saleslocalsale.FirstOrDefault().neworderid =
                                posnew.neworderid;
                            saleslocalsale.FirstOrDefault().barcode = posnew.barcode;
                            saleslocalsale.FirstOrDefault().catid = posnew.catid;
                            saleslocalsale.FirstOrDefault().createat = posnew.createat;
                            saleslocalsale.FirstOrDefault().createby = posnew.createby;
                            saleslocalsale.FirstOrDefault().goodscode =
                                posnew.goodscode;
                            saleslocalsale.FirstOrDefault().goodsname =
                                posnew.goodsname;
                            saleslocalsale.FirstOrDefault().goodsstatus =
                                posnew.goodsstatus;
                            saleslocalsale.FirstOrDefault().goodsunitid =
                                posnew.goodsunitid;
                            saleslocalsale.FirstOrDefault().goodsunitname =
                                posnew.goodsunitname;
                            saleslocalsale.FirstOrDefault().imagename =
                                posnew.imagename;
                            saleslocalsale.FirstOrDefault().ischangeprice =
                                posnew.ischangeprice;
                            saleslocalsale.FirstOrDefault().isdeleted =
                                posnew.isdeleted;
                            saleslocalsale.FirstOrDefault().isdirty =
                                posnew.isdirty;
                            saleslocalsale.FirstOrDefault().isdsc = posnew.isdsc;
                            saleslocalsale.FirstOrDefault().isforpoints =
                                posnew.isforpoints;
                            saleslocalsale.FirstOrDefault().ishotgood =
                                posnew.ishotgood;
                            saleslocalsale.FirstOrDefault().isnewgood =
                                posnew.isnewgood;
                            saleslocalsale.FirstOrDefault().ispricetag =
                                posnew.ispricetag;
                            saleslocalsale.FirstOrDefault().isstore =
                                posnew.isstore;
                            saleslocalsale.FirstOrDefault().istakeout =
                                posnew.istakeout;
                            saleslocalsale.FirstOrDefault().istemp = posnew.istemp;
                            saleslocalsale.FirstOrDefault().lastsyncat =
                                posnew.lastsyncat;
                            saleslocalsale.FirstOrDefault().lastupdateat =
                                posnew.lastupdateat;
                            saleslocalsale.FirstOrDefault().lastupdateby =
                                posnew.lastupdateby;
                            saleslocalsale.FirstOrDefault().memo = posnew.memo;
                            saleslocalsale.FirstOrDefault().memprice =
                                posnew.memprice;
                            saleslocalsale.FirstOrDefault().memprice2 =
                                posnew.memprice2;
                            saleslocalsale.FirstOrDefault().mnemonic =
                                posnew.mnemonic;
                            saleslocalsale.FirstOrDefault().pointsvalue =
                                posnew.pointsvalue;
                            saleslocalsale.FirstOrDefault().saleprice =
                                posnew.saleprice;
                            saleslocalsale.FirstOrDefault().takeoutprice =
                                posnew.takeoutprice;
                            saleslocalsale.FirstOrDefault().toweigh =
                                posnew.toweigh;
                            saleslocalsale.FirstOrDefault().standardname =
                                posnew.standardname;
                            saleslocalsale.FirstOrDefault().webimagename =
                                posnew.webimagename;
                            saleslocalsale.FirstOrDefault().weighplu =
                                posnew.weighplu;
                        }
                        else if (saleslocalsale.FirstOrDefault() == null)
                        {
                            //不存在的数据需要新增

                            if (posnew.isdeleted == false)
                            {
                                // Only new, non-deleted items are inserted, and a deleted item
                                // with no local row is dropped. Each inserted row gets a new GUID
                                // string as its localid.
                                posnew.localid = Guid.NewGuid().ToString();

                                mybasicMsg.Goods.InsertOnSubmit(posnew);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged at debug level and swallowed, so the caller gets no
                    // sign that an item was skipped.
                    WXLog.Debug("DoGoods方法中产生异常，异常信息:" + ex.ToString());
                }
            }
        }
    }
}

// 用来控制是不是第一次同步数据
class SyncInfo
{
    public List<object> obj { set; get; }

    public string timestamp { set; get; }

    public string tableName { set; get; }

    public bool isFirst { set; get; }
}
