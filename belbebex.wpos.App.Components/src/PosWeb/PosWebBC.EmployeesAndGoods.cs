/*
 * Keeps a local store in step with records delivered from a server: per-table sync times in
 * PosDownload, plus employee, goods, goods spec and goods unit rows. GetPosDownload reads a
 * table's last sync time, creating and immediately submitting a row when none exists;
 * GetPosDownloadNotSubmit later records a new time without submitting. The Do* methods queue
 * inserts and in-place changes on the shared mybasicMsg context, matched by the incoming server
 * id, unless the _isFirst flag makes them insert without any lookup. Only GetPosDownload submits,
 * so a caller must call SubmitChanges to persist the queued sync time and record changes together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common;
using System.Data.SqlClient;
using System.Data;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.DAL;

namespace belbebex.wpos.App.Components.PosWeb
{
    public partial class PosWebBC
    {
        /// <summary>
        /// 获取POS下载信息
        /// </summary>
        /// <param name="tablename">表名</param>
        /// <returns>返回一个POSDownload对象,表示POS一次同步的时间</returns>
        public PosDownload GetPosDownload(string tablename)
        {
            List<PosDownload> posdownlist;
            PosDownload posdownload;

            var ack = new { tablename = tablename };

            // The connection is opened only when its state is Closed; each method here repeats
            // this check before using the context.
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }

            // ToList runs the query at once; if several rows share this table name only the first
            // is returned.
            posdownlist = (from oo in mybasicMsg.PosDownload where oo.tablename == ack.tablename select oo).ToList();

            if (posdownlist.Count > 0)
            {
                posdownload = posdownlist.ToList().FirstOrDefault();
            }
            else
            {
                posdownload = new PosDownload();
                posdownload.tablename = ack.tablename;
                // A table seen for the first time gets a sync time of 1900-01-01 00:00:00, earlier
                // than any real timestamp, and that new row is what the caller receives.
                posdownload.synctime = "1900-01-01 00:00:00";
                mybasicMsg.PosDownload.InsertOnSubmit(posdownload);
                // This is the only submit in the file, and it also writes any inserts or updates
                // already queued on the same context by the Do* methods.
                mybasicMsg.SubmitChanges();
                posdownload = posdownload;
            }
            return posdownload;
        }

        /// <summary>
        /// 修改一次同步的结束时间
        /// </summary>
        /// <param name="tablename">表名</param>
        /// <param name="timestamp">时间戳</param>
        public void GetPosDownloadNotSubmit(string tablename, string timestamp)
        {
            IQueryable<PosDownload> posdownlist;
            PosDownload posdownload;

            var ack = new { tablename = tablename };

            if (mybasicMsg.Connection.State == ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            // posdownlist is a deferred query, so each ToList below executes it against the
            // database again.
            posdownlist = from oo in mybasicMsg.PosDownload where oo.tablename == ack.tablename select oo;

            // When a row exists its synctime is overwritten in memory only; the context tracks the
            // change but it reaches the database with a later SubmitChanges.
            if (posdownlist.ToList().Count > 0)
            {
                posdownload = posdownlist.ToList().FirstOrDefault();
                if (posdownload != null)
                {
                    posdownload.synctime = timestamp;
                }
            }
            else
            {
                posdownload = new PosDownload();
                posdownload.tablename = ack.tablename;
                posdownload.synctime = timestamp;
                // The new row is only queued, so the database holds no row for this table until
                // SubmitChanges runs.
                mybasicMsg.PosDownload.InsertOnSubmit(posdownload);
            }
        }

        /// <summary>
        /// 根据传回来的josn串的不同对表中信息进行修改，插入和删除操作
        /// </summary>
        /// <param name="posnew">josn串转换的对象</param>
        private void DoPosEmployee(PosEmployee posnew)
        {
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }

            try
            {
                // With _isFirst set the incoming employee is inserted without searching for its
                // id, so an id already present locally is not detected.
                if (_isFirst)
                {
                    // localid is a fresh Guid string, so every inserted row gets a new local key
                    // independent of the server id.
                    posnew.localid = Guid.NewGuid().ToString();
                    mybasicMsg.PosEmployee.InsertOnSubmit(posnew);
                    return;
                }
                // Matching is by the server id, and only the first match is changed.
                List<PosEmployee> posnewlist = (from oo in mybasicMsg.PosEmployee where oo.id == posnew.id select oo).ToList();

                // Every copied field, isdeleted included, is assigned onto the tracked entity, so
                // a server-side delete becomes a flag change on the local row rather than a
                // removal.
                if (posnewlist != null && posnewlist.FirstOrDefault() != null)
                {
                    posnewlist.FirstOrDefault().loginname = posnew.loginname;
                    posnewlist.FirstOrDefault().name = posnew.name;
                    posnewlist.FirstOrDefault().passwordforlocal = posnew.passwordforlocal;
                    posnewlist.FirstOrDefault().roleid = posnew.roleid;
                    posnewlist.FirstOrDefault().rolename = posnew.rolename;
                    posnewlist.FirstOrDefault().sex = posnew.sex;
                    posnewlist.FirstOrDefault().state = posnew.state;
                    posnewlist.FirstOrDefault().userid = posnew.userid;
                    posnewlist.FirstOrDefault().birthday = posnew.birthday;
                    posnewlist.FirstOrDefault().branchid = posnew.branchid;
                    posnewlist.FirstOrDefault().code = posnew.code;
                    posnewlist.FirstOrDefault().createat = posnew.createat;
                    posnewlist.FirstOrDefault().createby = posnew.createby;
                    posnewlist.FirstOrDefault().state = posnew.state;
                    posnewlist.FirstOrDefault().discountamount = posnew.discountamount;
                    posnewlist.FirstOrDefault().discountrate = posnew.discountrate;
                    posnewlist.FirstOrDefault().isdeleted = posnew.isdeleted;
                }
                else if (posnewlist.FirstOrDefault() == null && posnew.isdeleted == false)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    mybasicMsg.PosEmployee.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so the caller carries on with the next
                // record and the failed one is simply absent from the batch.
                WXLog.Debug("DoPosEmployee方法中产生异常,异常信息：" + ex.ToString());
            }
        }

        /// <summary>
        /// 根据传回来的josn串的不同对表中信息进行修改，插入和删除操作
        /// </summary>
        /// <param name="posnew">josn串转换的对象</param>
        private void DoGoods(Goods posnew)
        {
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }

            try
            {
                // Same three paths as DoPosEmployee: insert without lookup on a first load,
                // in-place update of a matching id, or insert of an unknown id that is not flagged
                // deleted.
                if (_isFirst)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    mybasicMsg.Goods.InsertOnSubmit(posnew);
                    return;
                }
                List<Goods> goodslist = (from oo in mybasicMsg.Goods where oo.id == posnew.id select oo).ToList();


                if (goodslist.FirstOrDefault() != null)
                {
                    // The row was found by this id, so assigning it changes nothing; the remaining
                    // lines overwrite each listed column with the server value, prices and image
                    // names included.
                    goodslist.FirstOrDefault().id = posnew.id;
                    goodslist.FirstOrDefault().neworderid = posnew.neworderid;
                    goodslist.FirstOrDefault().barcode = posnew.barcode;
                    goodslist.FirstOrDefault().catid = posnew.catid;
                    goodslist.FirstOrDefault().createat = posnew.createat;
                    goodslist.FirstOrDefault().createby = posnew.createby;
                    goodslist.FirstOrDefault().goodscode = posnew.goodscode;
                    goodslist.FirstOrDefault().goodsname = posnew.goodsname;
                    goodslist.FirstOrDefault().goodsstatus = posnew.goodsstatus;
                    goodslist.FirstOrDefault().goodsunitid = posnew.goodsunitid;
                    goodslist.FirstOrDefault().goodsunitname = posnew.goodsunitname;
                    goodslist.FirstOrDefault().imagename = posnew.imagename;
                    goodslist.FirstOrDefault().ischangeprice = posnew.ischangeprice;
                    goodslist.FirstOrDefault().isdeleted = posnew.isdeleted;
                    goodslist.FirstOrDefault().isdirty = posnew.isdirty;
                    goodslist.FirstOrDefault().isdsc = posnew.isdsc;
                    goodslist.FirstOrDefault().isforpoints = posnew.isforpoints;
                    goodslist.FirstOrDefault().ishotgood = posnew.ishotgood;
                    goodslist.FirstOrDefault().isnewgood = posnew.isnewgood;
                    goodslist.FirstOrDefault().ispricetag = posnew.ispricetag;
                    goodslist.FirstOrDefault().isstore = posnew.isstore;
                    goodslist.FirstOrDefault().istakeout = posnew.istakeout;
                    goodslist.FirstOrDefault().istemp = posnew.istemp;
                    goodslist.FirstOrDefault().lastsyncat = posnew.lastsyncat;
                    goodslist.FirstOrDefault().lastupdateat = posnew.lastupdateat;
                    goodslist.FirstOrDefault().lastupdateby = posnew.lastupdateby;
                    goodslist.FirstOrDefault().memo = posnew.memo;
                    goodslist.FirstOrDefault().memprice = posnew.memprice;
                    goodslist.FirstOrDefault().memprice2 = posnew.memprice2;
                    goodslist.FirstOrDefault().mnemonic = posnew.mnemonic;
                    goodslist.FirstOrDefault().pointsvalue = posnew.pointsvalue;
                    goodslist.FirstOrDefault().saleprice = posnew.saleprice;
                    goodslist.FirstOrDefault().takeoutprice = posnew.takeoutprice;
                    goodslist.FirstOrDefault().toweigh = posnew.toweigh;
                    goodslist.FirstOrDefault().standardname = posnew.standardname;
					goodslist.FirstOrDefault().webimagename = posnew.webimagename;
					goodslist.FirstOrDefault().weighplu = posnew.weighplu;
                }
                else if (goodslist.FirstOrDefault() == null && posnew.isdeleted == false)
                {
                    // The incoming object itself becomes the new tracked row, with a fresh
                    // localid.
                    posnew.localid = Guid.NewGuid().ToString();
                    mybasicMsg.Goods.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed here too, leaving the rest of the batch to
                // continue.
                WXLog.Debug("DoGoods方法中产生异常，异常信息:" + ex.ToString());
            }
        }

        /// <summary>
        /// 根据传回来的josn串的不同对表中信息进行修改，插入和删除操作
        /// </summary>
        /// <param name="posnew">josn串转换的对象</param>
        private void DoGoodsSpec(GoodsSpec posnew)
        {
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }

            try
            {
                // First-load path inserts the spec directly with a new localid and returns before
                // any lookup.
                if (_isFirst)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    mybasicMsg.GoodsSpec.InsertOnSubmit(posnew);
                    return;
                }
                List<GoodsSpec> goodsspeclist = (from oo in mybasicMsg.GoodsSpec where oo.id == posnew.id select oo).ToList();


                // Only description, type, id, isdeleted, orderkey and price are refreshed; any
                // other GoodsSpec columns keep their local values.
                if (goodsspeclist.FirstOrDefault() != null)
                {
                    goodsspeclist.FirstOrDefault().goodsspecdescription = posnew.goodsspecdescription;
                    goodsspeclist.FirstOrDefault().goodsspectype = posnew.goodsspectype;
                    goodsspeclist.FirstOrDefault().id = posnew.id;
                    goodsspeclist.FirstOrDefault().isdeleted = posnew.isdeleted;
                    goodsspeclist.FirstOrDefault().orderkey = posnew.orderkey;
                    goodsspeclist.FirstOrDefault().price = posnew.price;
                }
                else if (goodsspeclist.FirstOrDefault() == null && posnew.isdeleted == false)
                {
                    // A spec missing locally is added only when isdeleted is false; a deleted one
                    // that was never stored is ignored.
                    posnew.localid = Guid.NewGuid().ToString();
                    mybasicMsg.GoodsSpec.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                WXLog.Debug("DoGoodsSpec方法中产生异常，异常信息：" + ex.ToString());
            }
        }

        /// <summary>
        /// 根据传回来的josn串的不同对表中信息进行修改，插入和删除操作
        /// </summary>
        /// <param name="posnew">josn串转换的对象</param>
        private void DoGoodsUnit(GoodsUnit posnew)
        {
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            try
            {
                // Unlike the other handlers, a unit is replaced rather than updated in place: on a
                // first load it only gets a localid, and the insert below still runs.
                if (_isFirst)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                }
                else
                {
                    List<GoodsUnit> GoodsUnit = (from oo in mybasicMsg.GoodsUnit where oo.id == posnew.id select oo).ToList();
                    if (GoodsUnit.FirstOrDefault() != null)
                    {
                        // The existing row with this id is queued for deletion, and the incoming
                        // object is then inserted in its place.
                        mybasicMsg.GoodsUnit.DeleteOnSubmit(GoodsUnit.FirstOrDefault());
                        posnew.localid = Guid.NewGuid().ToString();
                    }
                    else
                    {
                        // Every branch leads to the insert below, so a unit is written whether or
                        // not a local row existed, with no check of a deleted flag.
                        posnew.localid = Guid.NewGuid().ToString();
                    }
                }
                // Delete and insert are queued together, so once submitted the unit's localid
                // changes on each sync that carries it.
                mybasicMsg.GoodsUnit.InsertOnSubmit(posnew);

            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed unit leaves the queued changes for
                // other records untouched.
                WXLog.Debug("DoGoodsUnit方法过程中产生异常，异常信息：" + ex.ToString());
            }

        }


    }
}
