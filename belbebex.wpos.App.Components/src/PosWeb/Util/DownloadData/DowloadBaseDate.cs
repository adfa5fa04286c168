/*
 * Downloads the POS base data tables from the server and turns each JSON row into a local entity
 * object for saving. DoCheckData sends the last sync time of every table. When the server reports
 * new data, it walks a chain of pages: SyncBaseDate(string) reads one page, and the four-argument
 * SyncBaseDate maps its rows by table name and passes them, with the server timestamp, to the
 * shared PosWebBC save. GetNewData requests one table at a time through a separate call and reuses
 * the same mapping. Goods and package images are fetched on their own threads after a page is
 * mapped, and each target path is checked against the picture folder before writing. The remaining
 * JsonTo methods convert single JSON objects for other callers, and JsonToBranch also updates
 * global login state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb.Util.CheckData;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosWeb.Util.DownloadData
{
    using PosMember = belbebex.wpos.App.DAL.CSPos.PosMember;
    /// <summary>
    /// All members are static, so the class keeps no per-call state apart from the posWebBc field
    /// and the global login objects that some of its methods write.
    /// </summary>
    public class DowloadBaseDate
    {
        /// <summary>
        /// Created once with the class and shared by every static method here that reads sync times
        /// or saves rows. The two image download methods never touch it.
        /// </summary>
        private static readonly PosWebBC posWebBc = new PosWebBC();
        /// <summary>
        /// 检查数据是否需要更新。调用PosApi里的接口实现
        /// </summary>
        public static void DoCheckData()
        {
            // GetCheckDataS is evaluated twice, once for the log and once for the request. Each
            // call reads every sync time again.
            WXLog.Info("请求查询数据" + PosApi.ObjectToJson(GetCheckDataS()));
            // The request body is the CheckDataS object serialised to JSON, carrying one stored
            // sync time per table name. Nothing in this method catches exceptions, so a failure in
            // the request or in parsing the reply reaches the caller.
            string jsonresult = PosApi.CheckData(PosApi.ObjectToJson(GetCheckDataS()));
            // The reply is logged as raw text before it is parsed, so it stays visible in the log
            // even when parsing then fails.
            WXLog.Info("返回查询数据结果" + jsonresult);
            JObject tmpObj = PosApi.JsonToJobject(jsonresult);
            // The literal sits on the left, so a reply without NewData gives a null string and
            // simply counts as no new data instead of throwing. Any value other than the exact
            // lower-case text true also skips the download.
            if ("true".Equals((string)tmpObj["NewData"]))//如果确定有最新数据，则开始下载数据
            {
                // An empty argument asks for the first page. Later pages are requested inside
                // SyncBaseDate.
                string downloadstr = PosApi.DownloadData("");
                // The whole first page is written to the log, including its data array, so a large
                // table produces a large log entry.
                WXLog.Info("得到第一个数据表" + downloadstr);
                // SyncBaseDate(string) catches and logs its own errors, so once the chain starts
                // this method returns normally even if a page fails part way. Pages saved before
                // the failure stay saved, and nothing tells the caller whether the chain finished.
                SyncBaseDate(downloadstr);
            }
        }

        /// <summary>
        /// 检查数据是否需要更新。调用PosApi里的接口实现
        /// </summary>
        public static void DoCheckData(PosRegister pos)
        {
            // The register is stored globally before the check, so the PosApi calls that follow
            // run with this register.
            TakenInfo.PosRegisterEd = pos;
            // From here on the steps match the parameterless DoCheckData line for line. A change
            // to the request, the reply check or the page handling has to be made in both
            // overloads.
            WXLog.Info("请求查询数据" + PosApi.ObjectToJson(GetCheckDataS()));
            string jsonresult = PosApi.CheckData(PosApi.ObjectToJson(GetCheckDataS()));
            WXLog.Info("返回查询数据结果" + jsonresult);
            // Parsing is not guarded here either. A malformed reply throws to the caller after the
            // global register has already been replaced by the argument.
            JObject tmpObj = PosApi.JsonToJobject(jsonresult);
            if ("true".Equals((string)tmpObj["NewData"]))//如果确定有最新数据，则开始下载数据
            {
                // An empty argument asks for the first page. SyncBaseDate then follows the page
                // chain.
                string downloadstr = PosApi.DownloadData("");
                WXLog.Info("得到第一个数据表" + downloadstr);
                // Errors in the page chain stop inside SyncBaseDate(string) and are not reported
                // back. The method returns nothing that would tell a full sync from a partial one.
                SyncBaseDate(downloadstr);
            }
        }

        /// <summary>
        /// 解析数据
        /// </summary>
        /// <param name="json"></param>
        public static void SyncBaseDate(string json)
        {
            // Handles one page of the download chain: parse it, save its rows, and, if the server
            // says more follows, request and handle the next page before returning. The whole body
            // sits in one try, so any failure on this page, including the rethrow from the row
            // mapping, is logged and ends the chain without reaching the caller.
            try
            {
                // The argument is the raw page text as returned by PosApi.DownloadData. It is
                // parsed before any check, so an unparsable page goes straight to the catch below.
                JObject tmpObj = PosApi.JsonToJobject(json);
                // NewData is read now but only acted on after the rows are saved, so the data of
                // the last page is written just like every earlier page.
                string newDat = (string)tmpObj["NewData"];
                string tableName = (string)tmpObj["TableName"];
                // A page without TableName ends the chain here. Its rows are not mapped, NewData
                // is not looked at and no further page is requested.
                if (string.IsNullOrEmpty(tableName))
                {
                    WXLog.Info("未获取到表名，当前数据：" + json);
                    return;
                }
                // These index strings are kept only to be echoed in the next request and are not
                // interpreted here. A missing one is sent on as an empty value, because
                // concatenating a null string adds nothing to the text.
                string endIndex = (string)tmpObj["EndIndex"];
                string beginIndex = (string)tmpObj["BeginIndex"];
                string timestamp = (string)tmpObj["Timestamp"];
                // A page without a Data array gives null here. Every mapping branch loops over
                // data.Count and then throws, and that exception is rethrown into the catch of
                // this method. A table name that matches no branch never touches data.
                JArray dataArray = (JArray)tmpObj["Data"];
                // isFirst is false here, so paged downloads always go through the incremental save
                // path.
                SyncBaseDate(tableName, dataArray, timestamp, false);

                // Each page that reports NewData "true" fetches the next page and recurses into
                // this method, so the call depth grows by one for every page. The current page is
                // already saved before the next request goes out. If NewData is missing, newDat is
                // null and Equals throws. The outer catch then logs the error and the chain stops,
                // keeping the pages saved so far.
                if (newDat.Equals("true"))
                {
                    // The logged text is built the same way as the request below, so the log shows
                    // the exact body that is sent for the next page.
                    WXLog.Info("开始下一次请求{\"LastTableName\": \"" + tableName + "\",\"BeginIndex\":\"" + beginIndex + "\",\"EndIndex\":\"" + endIndex + "\"}");
                    // The next request echoes back the table name and the index window from the
                    // page just received. The server uses these to pick the following page, so the
                    // three values must be passed on unchanged.
                    string downloadstr = PosApi.DownloadData("{\"LastTableName\": \"" + tableName + "\",\"BeginIndex\":\"" + beginIndex + "\",\"EndIndex\":\"" + endIndex + "\"}");
                    WXLog.Info("得到数据表" + downloadstr);
                    SyncBaseDate(downloadstr);
                }
                else if (newDat.Equals("false"))
                {
                    // Only the exact text false is logged as completion. Any other non-null
                    // NewData value ends the chain quietly, with neither a log line nor a further
                    // request.
                    WXLog.Info("同步完成" + tableName + "在" + timestamp);
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, without the stack, and nothing is rethrown. The
                // DoCheckData callers therefore cannot see that the chain stopped early.
                WXLog.Error("下载出错" + ex.Message);
            }
        }
        /// <summary>
        /// 同步下载的数据写入数据库
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="data"></param>
        public static List<Object> SyncBaseDate(string tableName, JArray data, string timestamp, bool isFirst)
        {
            // Maps one array of JSON rows into entity objects chosen by tableName, saves them
            // through posWebBc and returns the list. The int, decimal and bool casts used for most
            // fields throw when a field is missing or cannot convert, and that aborts the whole
            // batch. String casts yield null instead. Fields wrapped in their own try, or read
            // through PosConvert, carry their own local fallbacks.
            List<Object> posObjects = new List<object>();
            // The catch only rethrows, so an error during mapping reaches the caller before the
            // save is reached. Rows mapped so far are dropped with the local list.
            try
            {
                // Table names are compared case-sensitively. A name that matches no branch maps
                // nothing, so the method returns an empty list and saves nothing. A null table
                // name throws on this first comparison.
                if (tableName.Equals("Employee"))
                {
                    WXLog.Info("USRS循环取数据");
                    // Rows are mapped in array order and only collected here. Nothing is written
                    // until the whole batch has been mapped, so the save sees the page as one
                    // list.
                    for (int i = 0; i < data.Count; i++)
                    {
                        // Each array element must be a JSON object. Any other kind of element
                        // makes this cast throw and aborts the batch.
                        var tmpObj = (JObject)data[i];
                        var tmpPosEmployee = new PosEmployee();
                        // id, branchId and userId use int casts, so each must be present and
                        // numeric in every employee row.
                        tmpPosEmployee.id = (int)tmpObj["id"];
                        tmpPosEmployee.code = (string)tmpObj["code"];
                        tmpPosEmployee.name = (string)tmpObj["name"];
                        tmpPosEmployee.passwordforlocal = (string)tmpObj["passwordForLocal"];
                        tmpPosEmployee.branchid = (int)tmpObj["branchId"];
                        tmpPosEmployee.loginname = (string)tmpObj["loginName"];
                        tmpPosEmployee.userid = (int)tmpObj["userId"];
                        var tmpTestState = PosConvert.GetValueByObj(tmpObj, "state");
                        // Only state 2 maps to true, which the login refuses (loginController.crBack:
                        // a true state is "login staff error"). Every other value, including a
                        // missing one, maps to false, an employee who may log in.
                        if (tmpTestState == 2)
                        {
                            tmpPosEmployee.state = true;
                        }
                        else
                        {
                            tmpPosEmployee.state = false;
                        }
                        tmpPosEmployee.createby = (string)tmpObj["createBy"];
						// A missing or unparsable createAt falls back to the current time instead
						// of failing the whole page.
						try
						{
						    tmpPosEmployee.createat = Convert.ToDateTime((string) tmpObj["createAt"]);
						}
						catch (Exception ex)
						{
						    tmpPosEmployee.createat = CurrentDateTime.Now;
						}
                        // lastUpdateAt has no fallback. A bad value here throws and aborts the
                        // page.
                        tmpPosEmployee.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
                        // Every employee downloaded here gets OrgLoginType "0". No JSON field is
                        // read for it.
                        tmpPosEmployee.OrgLoginType = "0";
                        tmpPosEmployee.lastupdateby = (string)tmpObj["lastUpdateBy"];
                        // isDeleted is copied rather than used as a filter, so deleted employees
                        // still go to the save with the flag set. The other tables in this method
                        // handle isDeleted the same way.
                        tmpPosEmployee.isdeleted = (bool)tmpObj["isDeleted"];
                        // The two discount limits are decimal casts and must be present in every
                        // employee row.
                        tmpPosEmployee.discountamount = (decimal)tmpObj["discountAmount"];
                        tmpPosEmployee.discountrate = (decimal)tmpObj["discountRate"];
                        posObjects.Add(tmpPosEmployee);
                    }
                }
                else if (tableName.Equals("Goods"))
                {
                    WXLog.Info("goods循环取数");
                    // Filled alongside posObjects, but it holds only goods with a non-empty photo
                    // path. It is handed to the download thread once the loop ends.
                    List<Goods> photoGoodses = new List<Goods>();
                    for (int i = 0; i < data.Count; i++)
                    {
                        var tmpObj = (JObject)data[i];
                        var tmpGoods = new Goods();
                        tmpGoods.id = (int)tmpObj["id"];
                        // Category and Package test orderId for null first, but goods read it with
                        // a plain decimal cast, so a goods row without orderId aborts the page.
                        tmpGoods.neworderid = (decimal)(tmpObj["orderId"]);
                        tmpGoods.catid = (int)tmpObj["categoryId"];
                        tmpGoods.goodscode = (string)tmpObj["goodsCode"];
                        tmpGoods.goodsname = (string)tmpObj["goodsName"];
                        tmpGoods.barcode = (string)tmpObj["barCode"];
                        tmpGoods.mnemonic = (string)tmpObj["mnemonic"];
                        tmpGoods.saleprice = (decimal)tmpObj["salePrice"];
                        tmpGoods.memprice = (decimal)tmpObj["vipPrice"];
                        tmpGoods.memprice2 = (decimal)tmpObj["vipPrice2"];
                        // Nothing inside this try reads JSON. It covers only the comparisons and
                        // assignments of the price rule on the three values just read.
                        try
                        {
                            // Worked case: sale 10, vip 0, vip2 12. vip becomes 10. vip 10 is not
                            // above the sale price, so the else branch runs and vip2 raises sale
                            // to 12. The stored result is sale 12, vip 10, vip2 12. A zero member
                            // price takes the sale price as read, not the raised one.
                            if (tmpGoods.memprice == 0)
                            {
                                tmpGoods.memprice = tmpGoods.saleprice;
                            }
                            if (tmpGoods.memprice2 == 0)
                            {
                                tmpGoods.memprice2 = tmpGoods.saleprice;
                            }
                            // The sale price is raised to the highest of the three prices, and a
                            // member price of 0 first counts as the sale price. Example: sale 10,
                            // vip 12, vip2 11 gives sale 12. Sale 10, vip 0, vip2 8 keeps sale 10
                            // and sets vip to 10.
                            if (tmpGoods.memprice > tmpGoods.saleprice && tmpGoods.memprice2 > tmpGoods.saleprice)
                            {
                                // When both member prices are equal, the conditional picks vip2,
                                // which gives the same value either way.
                                tmpGoods.saleprice = tmpGoods.memprice > tmpGoods.memprice2 ? tmpGoods.memprice : tmpGoods.memprice2;
                            }
                            else
                            {
                                // Here at most one member price is above the original sale price,
                                // so at most one of the two raises fires. The second test compares
                                // against the possibly updated sale price, which keeps the result
                                // at the largest of the three.
                                if (tmpGoods.memprice > tmpGoods.saleprice)
                                {
                                    tmpGoods.saleprice = tmpGoods.memprice;
                                }
                                if (tmpGoods.memprice2 > tmpGoods.saleprice)
                                {
                                    tmpGoods.saleprice = tmpGoods.memprice2;
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                        }
                        tmpGoods.goodsunitid = (int)tmpObj["goodsUnitId"];
                        // takeoutPrice comes straight from the row and is not touched by the price
                        // rule, so a raised sale price can end up above the takeout price.
                        tmpGoods.takeoutprice = (decimal)tmpObj["takeoutPrice"];
                        // isWeigh is a required bool. It is stored as the integer flag 1 or 0.
                        var tmpIsWeigh = (bool)tmpObj["isWeigh"];
                        if (tmpIsWeigh)
                        {
                            tmpGoods.toweigh = 1;
                        }
                        else
                        {
                            tmpGoods.toweigh = 0;
                        }
                        tmpGoods.isforpoints = (bool)tmpObj["isForPoints"];
                        try
                        {
                            // pointsValue is read as an int first and then widened to decimal. A
                            // missing value, or one the int cast rejects, makes the catch store 0.
                            tmpGoods.pointsvalue = (decimal)((int)tmpObj["pointsValue"]);
                        }
                        catch
                        {
                            tmpGoods.pointsvalue = 0;
                        }
                        // The flags from isChangeprice down to isStore are bool casts, so each
                        // must be present in every goods row. isRecommended is stored in
                        // ishotgood.
                        tmpGoods.ischangeprice = (bool)tmpObj["isChangeprice"];
                        tmpGoods.isnewgood = (bool)tmpObj["isNewgood"];
                        tmpGoods.ishotgood = (bool)tmpObj["isRecommended"];
                        tmpGoods.istemp = (bool)tmpObj["isTemp"];
                        tmpGoods.istakeout = (bool)tmpObj["isTakeout"];
                        tmpGoods.isdsc = (bool)tmpObj["isDsc"];
                        tmpGoods.memo = (string)tmpObj["goodsDesc"];
                        tmpGoods.isstore = (bool)tmpObj["isStore"];
                        tmpGoods.goodsunitname = (string)tmpObj["goodsUnitName"];
                        tmpGoods.goodsstatus = (int)tmpObj["goodsStatus"];
                        // lastsyncat takes the local clock at mapping time, not the server
                        // timestamp of the page.
                        tmpGoods.lastsyncat = CurrentDateTime.Now;
                        // Rows built from server data start with isdirty false.
                        tmpGoods.isdirty = false;
                        tmpGoods.createby = (string)tmpObj["createBy"];
                        // Convert.ToDateTime returns DateTime.MinValue for a null string, so a
                        // missing createAt or lastUpdateAt is stored as that minimum date. Only
                        // text that cannot be parsed as a date throws and aborts the page.
                        tmpGoods.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
                        tmpGoods.lastupdateby = (string)tmpObj["lastUpdateBy"];
                        tmpGoods.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
                        tmpGoods.isdeleted = (bool)tmpObj["isDeleted"];
                        tmpGoods.ispricetag = (bool)tmpObj["isPricetag"];
                        // parentId is a required int here, so goods rows without it abort the
                        // page.
                        tmpGoods.parentid = (int)tmpObj["parentId"];
                        tmpGoods.standardname = (string)tmpObj["standardName"];
                        tmpGoods.weighplu = (string)tmpObj["weighPlu"];
                        try
                        {
                            // photo is a string cast, so a missing value gives null. The Equals
                            // call below then throws into the local catch.
                            var tmpPhoto = (string)tmpObj["photo"];
                            // A photo value of "0" means no image. A missing photo makes Equals
                            // throw, and the catch then clears only webimagename. Such an item is
                            // never queued for download.
                            if (tmpPhoto.Equals("0"))
                            {
                                tmpPhoto = "";
                            }
                            // webimagename keeps the server path with its slashes for the download
                            // address. imagename is the flat local file name derived from it.
                            tmpGoods.webimagename = tmpPhoto;
                            // Slashes are removed so that a nested web path maps to one flat file
                            // name in the picture folder. "img/a.png" becomes "imga.png". Goods
                            // keep the extension from the web name, while packages get ".jpg"
                            // appended.
                            tmpGoods.imagename = tmpPhoto.Replace("/", "");
                            // Only items with a non-empty web path go to the background download
                            // list.
                            if (tmpPhoto != null && tmpPhoto.Length> 0)
                            {
                                // The same Goods instance goes into both lists. The download
                                // thread later reads the id, name and image fields of the very
                                // object that is handed to the save.
                                photoGoodses.Add(tmpGoods);                                                                 
                            }                            
                        }
                        catch (Exception ex)
                        {
                            // Only webimagename is reset here. imagename is not touched and keeps
                            // whatever it held before the failing step.
                            tmpGoods.webimagename = "";                        
                        }
                        // Goods rows are saved whether or not their image step succeeded.
                        posObjects.Add(tmpGoods);
                    }
                    // The download thread starts only after the whole list is built, and it owns
                    // the list from then on. Sync goes on without waiting, so images can arrive
                    // after the rows are saved. A failed image is logged and skipped.
                    new Thread(()=> {
                        // A new Thread is a foreground thread by default, so the process stays
                        // alive until this download loop ends. One thread is started for each
                        // Goods page, even when its list is empty.
                        GetPhoto(photoGoodses);
                    }).Start();
                }
                else if (tableName.Equals("GoodsSpec"))
                {
                    WXLog.Info("GoodsSpec循环取数");
                    for (int i = 0; i < data.Count; i++)
                    {
                        var tmpObj = (JObject)data[i];
                        var tmpGoodsSpec = new GoodsSpec();//规格表
                        tmpGoodsSpec.id = (int)tmpObj["id"];
                        tmpGoodsSpec.isdeleted = (bool)tmpObj["isDeleted"];//是否删除
                        tmpGoodsSpec.goodsspectype = (string)tmpObj["property"];//名字
                        // price is read through PosConvert.GetValueByObjDec rather than a decimal
                        // cast, unlike most decimal fields in this method.
                        tmpGoodsSpec.price = PosConvert.GetValueByObjDec(tmpObj, "price");//价格
                        // parentId must be a present int. It only decides whether the row is kept
                        // and is not copied onto the spec object.
                        var tmpParentId = (int)tmpObj["parentId"];//父ID
                        // Only specs with a parentId above 0 are kept. Rows with 0 or a negative
                        // parent are read but never saved.
                        if (tmpParentId > 0)//大于0的传到下面的方法
                        {
                            posObjects.Add(tmpGoodsSpec);
                        }

                    }
                }
                else if (tableName.Equals("GoodsUnit") || tableName.Equals("Goods_Unit"))
                {
                    // Both spellings of the unit table land here, and tableName reaches the save
                    // unchanged. The save therefore receives whichever spelling the server sent,
                    // while GetCheckDataS asks for the sync time under GoodsUnit only.
                    WXLog.Info("GoodsUnit循环取数");
                    for (int i = 0; i < data.Count; i++)
                    {
                        var tmpObj = (JObject)data[i];
                        var tmpGoodsUnit = new GoodsUnit();
                        tmpGoodsUnit.id = (int)tmpObj["id"];
                        tmpGoodsUnit.goodsunitcode = (string)tmpObj["unitCode"];
                        tmpGoodsUnit.goodsunitname = (string)tmpObj["unitName"];
                        tmpGoodsUnit.createby = (string)tmpObj["createBy"];
                        tmpGoodsUnit.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
                        tmpGoodsUnit.lastupdateby = (string)tmpObj["lastUpdateBy"];
                        tmpGoodsUnit.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
                        tmpGoodsUnit.isdeleted = (bool)tmpObj["isDeleted"];
                        posObjects.Add(tmpGoodsUnit);
                    }
                }
                else
                {
                    // The remaining tables are tested inside this else. GoodsSpecR comes first and
                    // is the only branch that writes to the database itself instead of returning
                    // rows for the common save.
                    if (tableName.Equals("GoodsSpecR"))
                    {
                        #region 解析品项与口味关联数据

                        // This table does not go through the common save at the end of the method.
                        // It is written straight to the database here, and posObjects stays empty,
                        // so the shared save and timestamp step is skipped for it.
                        try
                        {
                            #region 获取数据库链接对象

                            // This branch works on a connection of its own, obtained here and
                            // disposed in the finally below.
                            var dbconn = ReadAllOpt.GetConnectionNew(0); //取一个新的数据库链接
                            var ddb = new BasicInfor(dbconn);

                            // The connection is opened only when it is closed, because the
                            // transaction started below needs an open connection.
                            if (ddb.Connection.State == System.Data.ConnectionState.Closed)
                            {
                                ddb.Connection.Open();
                            }

                            #endregion

                            try
                            {
                                WXLog.Info("GoodsSpecR循环取数,需处理总条数：" + data.Count);
                                // The delete and insert share one transaction. On any error the
                                // rollback in the catch keeps the old rows.
                                ddb.Transaction = ddb.Connection.BeginTransaction();
                                // The whole link list is built inside the transaction but before
                                // any change. A bad row therefore throws before the cache or the
                                // table is touched, and the catch rolls back a transaction that
                                // has done nothing yet.
                                var tmpGoodsGoodsSpecrList = new List<GoodsGoodsSpecr>();
                                for (int i = 0; i < data.Count; i++)
                                {
                                    var tmpObj = (JObject)data[i];
                                    GoodsGoodsSpecr tmpGoodsGoodsSpecr = new GoodsGoodsSpecr();

                                    // All three link fields are int casts and must be present in
                                    // every row.
                                    tmpGoodsGoodsSpecr.id = (int)tmpObj["id"];
                                    tmpGoodsGoodsSpecr.goodsid = (int)tmpObj["goodsId"];
                                    tmpGoodsGoodsSpecr.goodsspecid = (int)tmpObj["goodsSpecId"];

                                    tmpGoodsGoodsSpecrList.Add(tmpGoodsGoodsSpecr);
                                }

                                // The in-memory cache is replaced before the database write. If
                                // the write later rolls back, the cache still holds the new list.
                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsGoodsSpecrs = new List<GoodsGoodsSpecr>();
                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsGoodsSpecrs.AddRange(tmpGoodsGoodsSpecrList);

                                // This is a full replace: every existing link row is deleted and
                                // the downloaded set is inserted. A page therefore has to carry
                                // the complete set of links, or rows from earlier pages are lost.
                                if (ddb.GoodsGoodsSpecr.Select(o => o).FirstOrDefault() != null)
                                {
                                    ddb.GoodsGoodsSpecr.DeleteAllOnSubmit(
                                        ddb.GoodsGoodsSpecr.Select(o => o));
                                }

                                ddb.GoodsGoodsSpecr.InsertAllOnSubmit(tmpGoodsGoodsSpecrList);
                                // SubmitChanges sends the queued delete and insert inside the open
                                // transaction. Nothing is final until Commit on the next line.
                                ddb.SubmitChanges();
                                ddb.Transaction.Commit();
                                WXLog.Info("同步品项和口味关联数据提交结束");

                            }
                            catch (Exception ex)
                            {
                                // The rollback undoes the delete as well as the insert, and the
                                // error is only logged. The caller then gets an empty list, so no
                                // sync timestamp is saved for this table.
                                ddb.Transaction.Rollback();
                                WXLog.Error("写入同步失败错误原因。", ex);
                            }
                            finally
                            {
                                // Cleanup order matters here: the transaction is detached, then
                                // the connection is closed, then the context and the raw
                                // connection are disposed. This runs whether the commit succeeded
                                // or not.
                                ddb.Transaction = null; //将事务置为空
                                ddb.Connection.Close(); //关闭链接
                                ddb.Dispose();
                                dbconn.Dispose();
                            }

                        }
                        catch (Exception exp)
                        {
                            // This outer catch covers failures outside the inner try, such as
                            // getting or opening the connection, or an error raised while cleaning
                            // up. It logs them at debug level only, and the batch still returns an
                            // empty list.
                            WXLog.Debug("从json中获取品项口味关联数据过程中产生异常，异常信息：" + exp.ToString());
                        }

                        #endregion

                    }
                    else if (tableName.Equals("Category"))
                    {
                        // Category rows map one to one. Apart from orderId, the numeric and bool
                        // fields here are required casts.
                        WXLog.Info("Category循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            var tmpCategory = new Category();
                            tmpCategory.id = (int)tmpObj["id"];
                            // A missing orderId sorts as 0.
                            tmpCategory.neworderid = (tmpObj["orderId"]) == null ? 0 : (decimal)tmpObj["orderId"];
                            tmpCategory.catcode = (string)tmpObj["catCode"];
                            tmpCategory.catname = (string)tmpObj["catName"];
                            tmpCategory.mnemonics = (string)tmpObj["mnemonics"];
                            tmpCategory.parentid = (int)tmpObj["parentId"];
                            tmpCategory.createby = (string)tmpObj["createBy"];
                            tmpCategory.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
                            tmpCategory.lastupdateby = (string)tmpObj["lastUpdateBy"];
                            tmpCategory.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
                            tmpCategory.isdeleted = (bool)tmpObj["isDeleted"];
                            // Every downloaded category gets local order 999.
                            tmpCategory.localorder = 999;
                            posObjects.Add(tmpCategory);
                        }
                    }
                    else if (tableName.Equals("Package"))
                    {
                        WXLog.Info("Package循环取数");
                        // Collects the packages that have a non-empty photo path, for the image
                        // thread started after the loop.
                        List<Package> photoPackages = new List<Package>();
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            var tmpPackage = new Package();
                            tmpPackage.id = (int)tmpObj["id"];
                            tmpPackage.neworderid = (tmpObj["orderId"]) == null ? 0 : (decimal)tmpObj["orderId"];
                            tmpPackage.packagecode = (string)tmpObj["packageCode"];
                            tmpPackage.packagename = (string)tmpObj["packageName"];
                            tmpPackage.mnemonic = (string)tmpObj["mnemonic"];
                            // totalprice, saleprice and takeoutprice all start from salePrice, but
                            // only saleprice is raised by the price rule below. With salePrice 30,
                            // vip 0 and vip2 35, totalprice and takeoutprice stay 30 while
                            // saleprice becomes 35.
                            tmpPackage.totalprice = (decimal)tmpObj["salePrice"];
                            tmpPackage.saleprice = (decimal)tmpObj["salePrice"];
                            tmpPackage.takeoutprice = (decimal)tmpObj["salePrice"];
                            // The package status comes from the field status, whereas goods use
                            // goodsStatus.
                            tmpPackage.packagestatus = (int)tmpObj["status"];
                            tmpPackage.lastsyncat = CurrentDateTime.Now;
                            tmpPackage.isdirty = false;
                            tmpPackage.createby = (string)tmpObj["createBy"];
                            tmpPackage.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
                            tmpPackage.lastupdateby = (string)tmpObj["lastUpdateBy"];
                            tmpPackage.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
                            tmpPackage.isdeleted = (bool)tmpObj["isDeleted"];
                            // Package flags are stored as the strings "1" and "0", not as bools.
                            tmpPackage.isDsc = (bool)tmpObj["isDsc"] ? "1" : "0";
                            tmpPackage.isHere = (bool)tmpObj["isHere"] ? "1" : "0";
                            tmpPackage.isOrder = (bool)tmpObj["isOrder"] ? "1" : "0";
                            tmpPackage.isScore = (bool)tmpObj["isScore"] ? "1" : "0";
                            tmpPackage.isTake = (bool)tmpObj["isTake"] ? "1" : "0";
                            tmpPackage.isTakeout = (bool)tmpObj["isTakeout"] ? "1" : "0";
                            // Both member prices are required decimal casts for packages.
                            tmpPackage.vipprice = (decimal)tmpObj["vipPrice"];
                            tmpPackage.vipPrice2 = (decimal)tmpObj["vipPrice2"];
                            try
                            {
                                if (tmpPackage.vipprice == 0)
                                {
                                    tmpPackage.vipprice = tmpPackage.saleprice;
                                }
                                if (tmpPackage.vipPrice2 == 0)
                                {
                                    tmpPackage.vipPrice2 = tmpPackage.saleprice;
                                }
                                // Same rule as for goods: the package sale price ends up as the
                                // largest of sale, vip and vip2, and a zero member price is first
                                // replaced by the sale price. Sale 30, vip 0, vip2 35 gives vip 30
                                // and sale 35.
                                if (tmpPackage.vipprice > tmpPackage.saleprice && tmpPackage.vipPrice2 > tmpPackage.saleprice)
                                {
                                    tmpPackage.saleprice = Convert.ToDecimal(tmpPackage.vipprice > tmpPackage.vipPrice2 ? tmpPackage.vipprice : tmpPackage.vipPrice2);
                                }
                                else
                                {
                                    if (tmpPackage.vipprice > tmpPackage.saleprice)
                                    {
                                        tmpPackage.saleprice = Convert.ToDecimal(tmpPackage.vipprice);
                                    }
                                    if (tmpPackage.vipPrice2 > tmpPackage.saleprice)
                                    {
                                        tmpPackage.saleprice = Convert.ToDecimal(tmpPackage.vipPrice2);
                                    }
                                }
                            }
                            catch (Exception exception)
                            {
                            }
                            // A missing barCode is stored as an empty string.
                            tmpPackage.barCode = ((tmpObj["barCode"]) ?? "").ToString();

                            try
                            {
                                var tmpPhoto = (string)tmpObj["photo"];
                                if (tmpPhoto.Equals("0"))
                                {
                                    tmpPhoto = "";
                                }
                                tmpPackage.webimagename = tmpPhoto;
                                // With the suffix, a photo pkg/p1 is stored locally as pkgp1.jpg.
                                // An empty photo still gets the name .jpg, but such a package is
                                // never queued for download.
                                tmpPackage.imagename = tmpPhoto.Replace("/", "") + ".jpg";
                                if (tmpPhoto != null && tmpPhoto.Length > 0)
                                {
                                    photoPackages.Add(tmpPackage);
                                }
                            }
                            catch (Exception ex)
                            {
                                // As with goods, only webimagename is cleared on failure, and the
                                // package row is still added below.
                                tmpPackage.webimagename = "";
                            }
                            posObjects.Add(tmpPackage);
                        }
                        // Package images are fetched on their own thread, after the list is fully
                        // built, so the rows are saved without waiting for the downloads.
                        new Thread(()=> {
                            // As with goods, one foreground thread is started for each Package
                            // page, even when no package in it has a photo.
                            GetPacPhoto(photoPackages);
                        }).Start();
                    }
                    else if (tableName.Equals("GroupGoods") || tableName.Equals("Pack_Goods"))
                    {
                        // Both names for package group goods share this mapping. The name passed
                        // to the save is the one the server sent.
                        WXLog.Info("套餐商品循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            var tmpPackagegroupgoods = new PackageGroupGoods();
                            // id, groupId and goodsId are required ints. Only quantity and
                            // addPrice have fallbacks below.
                            tmpPackagegroupgoods.id = (int)tmpObj["id"];
                            tmpPackagegroupgoods.groupid = (int)tmpObj["groupId"];
                            tmpPackagegroupgoods.goodsid = (int)tmpObj["goodsId"];
                            // A missing or non-integer quantity means 1 per package item.
                            try
                            {
                                tmpPackagegroupgoods.quantity = (int)tmpObj["quantity"];
                            }
                            catch (Exception ex)
                            {
                                tmpPackagegroupgoods.quantity = 1;
                            }
                            // A missing addPrice means no surcharge.
                            try
                            {
                                tmpPackagegroupgoods.addprice = (decimal)tmpObj["addPrice"];
                            }
                            catch (Exception ex)
                            {
                                tmpPackagegroupgoods.addprice = 0;
                            }
                            tmpPackagegroupgoods.isdeleted = (bool)tmpObj["isDeleted"];
                            posObjects.Add(tmpPackagegroupgoods);
                        }
                    }
                    else if (tableName.Equals("PackageGroup"))
                    {
                        WXLog.Info("PackageGroup循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            var tmpPackagegroups = new PackageGroup();
                            tmpPackagegroups.id = (int)tmpObj["id"];
                            // packageId links each group to its package row. groupName may be
                            // null, while isMain and isDeleted are required bools.
                            tmpPackagegroups.packageid = (int)tmpObj["packageId"];
                            tmpPackagegroups.groupname = (string)tmpObj["groupName"];
                            tmpPackagegroups.ismain = (bool)tmpObj["isMain"];
                            tmpPackagegroups.isdeleted = (bool)tmpObj["isDeleted"];
                            // A missing total gives a required quantity of 0.
                            try
                            {
                                tmpPackagegroups.quantityrequired = (int)tmpObj["total"];
                            }
                            catch (Exception ex)
                            {
                                tmpPackagegroups.quantityrequired = 0;
                            }

                            posObjects.Add(tmpPackagegroups);
                        }
                    }
                    else if (tableName.Equals("DietPromotion"))
                    {
                        WXLog.Info("DietPromotion循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            var tmpPosPromotion = new PosPromotion();
                            tmpPosPromotion.id = (int)tmpObj["id"];
                            tmpPosPromotion.promotioncode = (string)tmpObj["promotionCode"];
                            tmpPosPromotion.promotionname = (string)tmpObj["promotionName"];
                            tmpPosPromotion.promotiontype = (int)tmpObj["promotionType"];
                            // Start and end dates are stored as the text that was sent, without
                            // any parsing.
                            tmpPosPromotion.startdate = (string)tmpObj["startDate"];
                            tmpPosPromotion.enddate = (string)tmpObj["endDate"];
                            var tmpeffectiveInterval = (string)tmpObj["effectiveInterval"];
                            // effectiveInterval is expected as "start-end", for example
                            // "08:00-10:30", which gives start "08:00" and end "10:30". A value
                            // with no dash falls back to 00:00 for both. A null value throws
                            // before this check is reached.
                            var intervalParts = tmpeffectiveInterval.Split('-').ToList();
                            // intervalParts is never null after Split and ToList, so the count
                            // decides. An empty interval string splits into one empty part and
                            // also falls back to 00:00. A value with more than one dash keeps only
                            // its first two parts.
                            if (intervalParts != null && intervalParts.Count > 1)
                            {
                                tmpPosPromotion.starttime = intervalParts[0];
                                tmpPosPromotion.endtime = intervalParts[1];
                            }
                            else
                            {
                                tmpPosPromotion.starttime = "00:00";
                                tmpPosPromotion.endtime = "00:00";
                            }
                            // Any non-zero day flag counts as applicable. Only 0 turns a weekday
                            // off.
                            tmpPosPromotion.applytomon = (int)tmpObj["applyToMon"] == 0 ? false : true;
                            tmpPosPromotion.applytotue = (int)tmpObj["applyToTue"] == 0 ? false : true;
                            tmpPosPromotion.applytowed = (int)tmpObj["applyToWed"] == 0 ? false : true;
                            tmpPosPromotion.applytothu = (int)tmpObj["applyToThu"] == 0 ? false : true;
                            tmpPosPromotion.applytofri = (int)tmpObj["applyToFri"] == 0 ? false : true;
                            tmpPosPromotion.applytosat = (int)tmpObj["applyToSat"] == 0 ? false : true;
                            tmpPosPromotion.applytosun = (int)tmpObj["applyToSun"] == 0 ? false : true;
                            // The JSON field scope is stored as forscopetype. promotionStatus,
                            // three lines down, is a required int as well.
                            tmpPosPromotion.forscopetype = (int)tmpObj["scope"];
                            tmpPosPromotion.forcustomertype = (int)tmpObj["forCustomerType"];
                            tmpPosPromotion.memgradeid = PosConvert.GetValueByObj(tmpObj, "memGradeId");
                            tmpPosPromotion.memo = (string)tmpObj["memo"];
                            tmpPosPromotion.promotionstatus = (int)tmpObj["promotionStatus"];
                            tmpPosPromotion.createby = (string)tmpObj["createBy"];
                            tmpPosPromotion.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
                            tmpPosPromotion.lastupdateby = (string)tmpObj["lastUpdateBy"];
                            tmpPosPromotion.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
                            tmpPosPromotion.auditeby = (string)tmpObj["auditeBy"];
                            tmpPosPromotion.isdeleted = (bool)tmpObj["isDeleted"];
                            // isSuperposition and isUse are required bools, so a promotion row
                            // without them aborts the page.
                            tmpPosPromotion.issuperposition = (bool)tmpObj["isSuperposition"];
                            tmpPosPromotion.isuse = (bool)tmpObj["isUse"];
                            posObjects.Add(tmpPosPromotion);
                        }
                    }
                    else if (tableName.Equals("PromotionCatR"))
                    {
                        WXLog.Info("PromotionCatR循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            var tmpPosPromotioncatr = new PosPromotionCatr();
                            // These link rows carry no id. Category, promotion, rate and deletion
                            // flag are all required casts.
                            tmpPosPromotioncatr.catid = (int)tmpObj["catId"];
                            tmpPosPromotioncatr.promotionid = (int)tmpObj["promotionId"];
                            tmpPosPromotioncatr.discountrate = (decimal)tmpObj["discountRate"];
                            tmpPosPromotioncatr.isdeleted = (bool)tmpObj["isDeleted"];
                            posObjects.Add(tmpPosPromotioncatr);
                        }
                    }
                    else if (tableName.Equals("PromotionGoodsR"))
                    {
                        WXLog.Info("PromotionGoodsR循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            var tmpPosPromotiongoods = new PosPromotionGoods();
                            tmpPosPromotiongoods.promotionid = (int)tmpObj["promotionId"];
                            tmpPosPromotiongoods.goodsid = (int)tmpObj["goodsId"];
                            tmpPosPromotiongoods.specialprice = (decimal)tmpObj["specialPrice"];
                            tmpPosPromotiongoods.discountrate = (decimal)tmpObj["discountRate"];
                            // The three quantity fields go through an int cast before they are
                            // widened to decimal, so any stored quantity is a whole number. The
                            // money fields are cast straight to decimal. Like the category links,
                            // these rows set no id.
                            tmpPosPromotiongoods.buyquantity = (decimal)(int)tmpObj["buyQuantity"];
                            tmpPosPromotiongoods.givegoodsid = (int)tmpObj["giveGoodsId"];
                            tmpPosPromotiongoods.givegoodsquantity = (decimal)(int)tmpObj["giveGoodsQuantity"];
                            tmpPosPromotiongoods.muchbuyminimalquantity = (decimal)(int)tmpObj["muchBuyMinimalQuantity"];
                            tmpPosPromotiongoods.muchbuydiscount = (decimal)tmpObj["muchBuyDiscount"];
                            tmpPosPromotiongoods.addmoneybuyamount = (decimal)tmpObj["addMoneyBuyAmount"];
                            tmpPosPromotiongoods.addmoneybuygoodsid = (int)tmpObj["addMoneyBuyGoodsId"];
                            tmpPosPromotiongoods.isdeleted = (bool)tmpObj["isDeleted"];
                            posObjects.Add(tmpPosPromotiongoods);
                        }
                    }
                    else if (tableName.Equals("DietPromotionBuyGive"))
                    {
                        WXLog.Info("DietPromotionBuyGive循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            var tmpPosDietPromotionBuyGive = new PosDietPromotionBuyGive();
                            tmpPosDietPromotionBuyGive.id = (int)tmpObj["id"];
                            tmpPosDietPromotionBuyGive.goodsid = (int)tmpObj["goodsId"];
                            tmpPosDietPromotionBuyGive.dietpromotionid = (int)tmpObj["dietPromotionId"];
                            // A missing packageId becomes whatever GetValueByObj returns for
                            // absent fields. The cast-based fields next to it throw instead.
                            tmpPosDietPromotionBuyGive.packageid = PosConvert.GetValueByObj(tmpObj, "packageId");//可为空
                            // buyNum and giveNum are decimal casts, so fractional quantities pass
                            // through unchanged, unlike the int-cast quantities of
                            // PromotionGoodsR.
                            tmpPosDietPromotionBuyGive.buynum = (decimal)tmpObj["buyNum"];
                            tmpPosDietPromotionBuyGive.givegoodsid = (int)tmpObj["giveGoodsId"];
                            tmpPosDietPromotionBuyGive.givepackageid = PosConvert.GetValueByObj(tmpObj, "givePackageId");//可为空
                            tmpPosDietPromotionBuyGive.givenum = (decimal)tmpObj["giveNum"];
                            tmpPosDietPromotionBuyGive.createby = (string)tmpObj["createBy"];
                            tmpPosDietPromotionBuyGive.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
                            tmpPosDietPromotionBuyGive.lastupdateby = (string)tmpObj["lastUpdateBy"];
                            tmpPosDietPromotionBuyGive.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
                            tmpPosDietPromotionBuyGive.isdeleted = (bool)tmpObj["isDeleted"];
                            posObjects.Add(tmpPosDietPromotionBuyGive);
                        }
                    }
                    else if (tableName.Equals("DietPromotionDiscount"))
                    {
                        WXLog.Info("DietPromotionDiscount循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            var tmpPosDietPromotionDiscount = new PosDietPromotionDiscount();
                            // Here even id is read through PosConvert.GetValueByObj rather than an
                            // int cast. discount and quantity remain required decimal casts.
                            tmpPosDietPromotionDiscount.id = PosConvert.GetValueByObj(tmpObj, "id");//可为空
                            tmpPosDietPromotionDiscount.goodsid = PosConvert.GetValueByObj(tmpObj, "goodsId");//可为空
                            tmpPosDietPromotionDiscount.dietpromotionid = PosConvert.GetValueByObj(tmpObj, "dietPromotionId");//可为空
                            tmpPosDietPromotionDiscount.packageid = PosConvert.GetValueByObj(tmpObj, "packageId");//可为空
                            tmpPosDietPromotionDiscount.discount = (decimal)tmpObj["discount"];
                            tmpPosDietPromotionDiscount.quantity = (decimal)tmpObj["quantity"];
                            tmpPosDietPromotionDiscount.createby = (string)tmpObj["createBy"];
                            tmpPosDietPromotionDiscount.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
                            tmpPosDietPromotionDiscount.lastupdateby = (string)tmpObj["lastUpdateBy"];
                            tmpPosDietPromotionDiscount.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
                            tmpPosDietPromotionDiscount.isdeleted = (bool)tmpObj["isDeleted"];
                            posObjects.Add(tmpPosDietPromotionDiscount);
                        }
                    }
                    else if (tableName.Equals("DietPromotionSatisfyReduce"))
                    {
                        WXLog.Info("DietPromotionSatisfyReduce循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            var tmpPosDietPromotionSatisfyReduce = new PosDietPromotionSatisfyReduce();
                            tmpPosDietPromotionSatisfyReduce.id = PosConvert.GetValueByObj(tmpObj, "id");//可为空
                            tmpPosDietPromotionSatisfyReduce.goodsid = PosConvert.GetValueByObj(tmpObj, "goodsId");//可为空
                            tmpPosDietPromotionSatisfyReduce.dietpromotionid = PosConvert.GetValueByObj(tmpObj, "dietPromotionId");//可为空
                            tmpPosDietPromotionSatisfyReduce.packageid = PosConvert.GetValueByObj(tmpObj, "packageId");//可为空
                            // reduction and satisfy are required decimal casts. The id fields
                            // above them use PosConvert reads.
                            tmpPosDietPromotionSatisfyReduce.reduction = (decimal)tmpObj["reduction"];
                            tmpPosDietPromotionSatisfyReduce.satisfy = (decimal)tmpObj["satisfy"];
                            tmpPosDietPromotionSatisfyReduce.createby = (string)tmpObj["createBy"];
                            tmpPosDietPromotionSatisfyReduce.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
                            tmpPosDietPromotionSatisfyReduce.lastupdateby = (string)tmpObj["lastUpdateBy"];
                            tmpPosDietPromotionSatisfyReduce.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
                            tmpPosDietPromotionSatisfyReduce.isdeleted = (bool)tmpObj["isDeleted"];
                            posObjects.Add(tmpPosDietPromotionSatisfyReduce);
                        }
                    }
                    else if (tableName.Equals("DietPromotionSpecial"))
                    {
                        WXLog.Info("DietPromotionSpecial循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            var tmpPosDietPromotionSpecial = new PosDietPromotionSpecial();
                            tmpPosDietPromotionSpecial.id = PosConvert.GetValueByObj(tmpObj, "id");//可为空
                            tmpPosDietPromotionSpecial.goodsid = PosConvert.GetValueByObj(tmpObj, "goodsId");//可为空
                            tmpPosDietPromotionSpecial.dietpromotionid = PosConvert.GetValueByObj(tmpObj, "dietPromotionId");//可为空
                            // The special price and the percent are both required decimal casts.
                            // This table has no package field.
                            tmpPosDietPromotionSpecial.promotionprice = (decimal)tmpObj["promotionPrice"];
                            tmpPosDietPromotionSpecial.promotionpercent = (decimal)tmpObj["promotionPercent"];
                            tmpPosDietPromotionSpecial.createby = (string)tmpObj["createBy"];
                            tmpPosDietPromotionSpecial.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
                            tmpPosDietPromotionSpecial.lastupdateby = (string)tmpObj["lastUpdateBy"];
                            tmpPosDietPromotionSpecial.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
                            tmpPosDietPromotionSpecial.isdeleted = (bool)tmpObj["isDeleted"];
                            posObjects.Add(tmpPosDietPromotionSpecial);
                        }
                    }
                    else if (tableName.Equals("DietPromotionTotalReduce"))
                    {
                        WXLog.Info("DietPromotionTotalReduce循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            var tmpPosDietPromotionTotalReduce = new PosDietPromotionTotalReduce();
                            tmpPosDietPromotionTotalReduce.id = PosConvert.GetValueByObj(tmpObj, "id");//可为空
                            tmpPosDietPromotionTotalReduce.dietpromotionid = PosConvert.GetValueByObj(tmpObj, "dietPromotionId");//可为空
                            tmpPosDietPromotionTotalReduce.createby = (string)tmpObj["createBy"];
                            tmpPosDietPromotionTotalReduce.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
                            tmpPosDietPromotionTotalReduce.satisfy = (decimal)tmpObj["satisfy"];
                            // reduceType is read through PosConvert, while satisfy, reduction and
                            // discount are all required decimal casts. Every row must carry all
                            // three, whatever its reduce type.
                            tmpPosDietPromotionTotalReduce.reducetype = PosConvert.GetValueByObj(tmpObj, "reduceType");//可为空
                            tmpPosDietPromotionTotalReduce.reduction = (decimal)tmpObj["reduction"];
                            tmpPosDietPromotionTotalReduce.discount = (decimal)tmpObj["discount"];
                            tmpPosDietPromotionTotalReduce.lastupdateby = (string)tmpObj["lastUpdateBy"];
                            tmpPosDietPromotionTotalReduce.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
                            tmpPosDietPromotionTotalReduce.isdeleted = (bool)tmpObj["isDeleted"];
                            posObjects.Add(tmpPosDietPromotionTotalReduce);
                        }
                    }
                    else if (tableName.Equals("PosConfig"))
                    {
                        WXLog.Info("PosConfig循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            // The entity is written with the DAL.CSPos prefix because a namespace
                            // named PosConfig is also in scope here.
                            var tmpPosconfig = new DAL.CSPos.PosConfig();
                            tmpPosconfig.id = (int)tmpObj["id"];
                            tmpPosconfig.packagename = (string)tmpObj["packageName"];
                            tmpPosconfig.posconfgversion = (string)tmpObj["posConfgVersion"];
                            // config is taken as its JSON text, so nested objects are stored as
                            // strings.
                            tmpPosconfig.config = Convert.ToString(tmpObj["config"]);

                            tmpPosconfig.createby = (string)tmpObj["createBy"];
                            tmpPosconfig.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
                            tmpPosconfig.lastupdateby = (string)tmpObj["lastUpdateBy"];
                            tmpPosconfig.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
                            // A missing isDeleted defaults to not deleted.
                            try
                            {
                                tmpPosconfig.isdeleted = (bool)tmpObj["isDeleted"];
                            }
                            catch (Exception ex)
                            {
                                tmpPosconfig.isdeleted = false;
                            }
                            posObjects.Add(tmpPosconfig);

                        }
                    }
                    else if (tableName.Equals("Res")|| tableName.Equals("Employee_Pos_R"))
                    {
                        WXLog.Info("EmployeePosR循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            // Each row is one object whose first property name is an employee id
                            // and whose value is an array of authority codes. {"12":["A01","A02"]}
                            // yields two rows for employee 12. A non-numeric name makes
                            // Convert.ToInt32 throw.
                            var tmpPros = tmpObj.Properties().FirstOrDefault();
                            if (tmpPros != null)
                            {
                                // Only the first property of each row is used. Further properties
                                // in the same object are ignored.
                                var k = tmpPros.Name;
                                // The property value must be a JSON array. Any other kind makes
                                // this cast throw and aborts the page.
                                var v = (JArray)tmpObj[k];
                                foreach (JToken item in v)
                                {
                                    var tmpEmployeeR = new PosEmployeer();
                                    tmpEmployeeR.employeeid = Convert.ToInt32(k);
                                    // Each authority code becomes a row of its own, so an employee
                                    // with three codes adds three objects to the batch, and an
                                    // empty array adds none.
                                    tmpEmployeeR.posauthority = (string)item;
                                    posObjects.Add(tmpEmployeeR);
                                }
                            }
                        }
                    }
                    else if (tableName.Equals("PosAuthority"))
                    {
                        WXLog.Info("PosAuthority循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            var tmpPosAuthority = new PosAuthority();
                            tmpPosAuthority.id = (int)tmpObj["id"];
                            tmpPosAuthority.code = (string)tmpObj["code"];
                            // The key parentcode is all lower case here, unlike the camel-case
                            // keys around it. tenantId and orderKey below are required ints.
                            tmpPosAuthority.parentcode = (string)tmpObj["parentcode"];
                            tmpPosAuthority.name = (string)tmpObj["name"];
                            tmpPosAuthority.memo = (string)tmpObj["memo"];
                            tmpPosAuthority.branchid = (int)tmpObj["branchId"];
                            tmpPosAuthority.orderkey = (int)tmpObj["orderKey"];
                            tmpPosAuthority.tenantid = (int)tmpObj["tenantId"];
                            tmpPosAuthority.createby = (string)tmpObj["createBy"];
                            tmpPosAuthority.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
                            tmpPosAuthority.lastupdateby = (string)tmpObj["lastUpdateBy"];
                            tmpPosAuthority.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
                            tmpPosAuthority.isdeleted = (bool)tmpObj["isDeleted"];
                            posObjects.Add(tmpPosAuthority);
                        }
                    }
                    else if (tableName.Equals("Payment"))
                    {
                        WXLog.Info("Payment循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            var tmpPosPayment = new PosPayment();
                            tmpPosPayment.id = (int)tmpObj["id"];
                            tmpPosPayment.paymentcode = (string)tmpObj["paymentCode"];
                            tmpPosPayment.paymentname = (string)tmpObj["paymentName"];
                            tmpPosPayment.tochange = false;
                            // Only the payment code "CSH" allows change to be given.
                            if ("CSH".Equals(tmpPosPayment.paymentcode)) //当是现金的时候需要置成找零
                            {
                                tmpPosPayment.tochange = true;
                            }
                            // Every downloaded payment starts with toopencashbox and iseditable
                            // false. The separate isOpenCashbox field below carries the server
                            // value.
                            tmpPosPayment.toopencashbox = false;
                            tmpPosPayment.iseditable = false;
                            tmpPosPayment.paymentstatus = (int)tmpObj["paymentStatus"];
                            tmpPosPayment.currencyid = (int)tmpObj["currencyId"];
                            // An empty or missing isOpenCashbox means 0. Otherwise the value must
                            // cast to int.
                            tmpPosPayment.isOpenCashbox = (string.IsNullOrEmpty((string)tmpObj["isOpenCashbox"])) ? 0 : (int)tmpObj["isOpenCashbox"];

                            try
                            {
                                tmpPosPayment.isStore = 1;
                                // isStore defaults to 1 when it is empty, missing or not an
                                // integer.
                                tmpPosPayment.isStore = string.IsNullOrEmpty((string)tmpObj["isStore"]) ? 1 : (int)tmpObj["isStore"];
                            }
                            catch
                            {
                                tmpPosPayment.isStore = 1;
                            }
                            // ChangCode is cleared, and every payment gets the same fixed default
                            // currency code and name, whatever the row says.
                            tmpPosPayment.ChangCode = "";
                            tmpPosPayment.currencycode = "DEFAULT";
                            tmpPosPayment.currencyname = "默认货币";
                            // The fixed default currency gets rate 100 on every payment.
                            tmpPosPayment.currencyrate = 100;
                            tmpPosPayment.isdeleted = (bool)tmpObj["isDeleted"];
                            // isVoucher is read through PosConvert, and only the value 1 counts as
                            // a voucher in the check below.
                            tmpPosPayment.isvoucher = PosConvert.GetValueByObj(tmpObj, "isVoucher");
                            // fixValue and fixNum are read only for voucher payments (isVoucher
                            // 1). For other payments they keep the default of the type.
                            if (tmpPosPayment.isvoucher == 1)
                            {
                                tmpPosPayment.fixvalue = PosConvert.GetValueByObjDec(tmpObj, "fixValue");
                                tmpPosPayment.fixnum = PosConvert.GetValueByObjDec(tmpObj, "fixNum");
                            }
                            // isScore is a bool cast here, while JsonToPayment reads the same
                            // field as an integer and treats only 1 as true.
                            tmpPosPayment.isscore = (bool)tmpObj["isScore"];
                            try
                            {
                                var tmpOrderNumber = (string)tmpObj["orderNumber"];
                                // An empty or missing orderNumber sorts as 0.
                                if (string.IsNullOrEmpty(tmpOrderNumber))
                                {
                                    tmpPosPayment.ordernumber = 0;
                                }
                                else
                                {
                                    // A non-numeric orderNumber falls back to 0 through the catch.
                                    tmpPosPayment.ordernumber = Convert.ToInt32(tmpOrderNumber);
                                }
                            }
                            catch (Exception exception)
                            {
                                tmpPosPayment.ordernumber = 0;
                            }
                            posObjects.Add(tmpPosPayment);
                        }
                    }
                    else if (tableName.Equals("Branch"))
                    {
                        WXLog.Info("Branch循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            // JsonToBranch also writes global state for each row. It saves the
                            // tenant id, sets it on CurrUserLogin and may change the business
                            // value. With several branches on one page, the tenant id of the last
                            // row is the one kept.
                            var tmpBranch = JsonToBranch(tmpObj);
                            posObjects.Add(tmpBranch);
                        }
                    }
                    else if (tableName.Equals("GiveBackReason"))
                    {
                        WXLog.Info("GiveBackReason循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            // JsonToGiveBackReason requires isDeleted, and the two dates go
                            // through Convert.ToDateTime with no fallback for unparsable text.
                            var tmpGiveBackReason = JsonToGiveBackReason(tmpObj);
                            posObjects.Add(tmpGiveBackReason);
                        }
                    }
                    else if (tableName.Equals("Menu"))
                    {
                        WXLog.Info("菜牌表循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            // JsonToPosMenu requires isActive and isDeleted, and it parses the
                            // schedule times cronStartAt and cronEndAt as full dates.
                            var tmpPosMenu = JsonToPosMenu(tmpObj);
                            posObjects.Add(tmpPosMenu);
                        }
                    }
                    else if (tableName.Equals("MenuGoods"))
                    {
                        WXLog.Info("菜牌商品关联循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            // JsonToPosMenuGoods applies the same highest-price rule to each menu
                            // item, so the saved sale price can be above the one sent.
                            var tmpPosMenuGoods = JsonToPosMenuGoods(tmpObj);
                            posObjects.Add(tmpPosMenuGoods);
                        }
                    }
                    else if (tableName.Equals("Vip"))
                    {
                        WXLog.Info("Vip循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            // The small converter is used here, so only codes, name, phone,
                            // birthday, grade, status, audit fields and the two stored-value
                            // amounts reach the save. Sex, email, points and consumption totals
                            // are not set.
                            var tmpPosMember = JsonToPosMemberSmall(tmpObj);
                            posObjects.Add(tmpPosMember);
                        }
                        WXLog.Info("Vip循环结束");
                    }
                    else if (tableName.Equals("VipType"))
                    {
                        WXLog.Info("VipType循环取数");
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            var tmpPosMember = new PosMemberGrade();
                            // This is the same mapping as JsonToType, except that pointsfactor,
                            // scoreusage and isonlinedefault are not set. pointsFactor fills
                            // scorerate only.
                            tmpPosMember.id = (int)tmpObj["id"];
                            tmpPosMember.gradecode = (string)tmpObj["typeCode"];
                            tmpPosMember.gradename = (string)tmpObj["typeName"];
                            tmpPosMember.preferentialpolicy = PosConvert.GetValueByObj(tmpObj, "preferentialPolicy");
                            tmpPosMember.scorerate = PosConvert.GetValueByObjDec(tmpObj, "pointsFactor");
                            tmpPosMember.usevipprice = PosConvert.GetValueByObj(tmpObj, "memPriceUsed");
                            tmpPosMember.discountrate = PosConvert.GetValueByObjDec(tmpObj, "discountRate");
                            tmpPosMember.tosavepoints = PosConvert.GetValueByObj(tmpObj, "toSavePoints");
                            tmpPosMember.ispackagedisc = PosConvert.GetValueByObj(tmpObj, "isPackageDisc");
                            tmpPosMember.ispromotiondisc = PosConvert.GetValueByObj(tmpObj, "isPromotionDisc");
                            tmpPosMember.createby = (string)tmpObj["createBy"];
                            tmpPosMember.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
                            tmpPosMember.lastupdateby = (string)tmpObj["lastUpdateBy"];
                            tmpPosMember.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
                            tmpPosMember.isdeleted = (bool)tmpObj["isDeleted"];
                            posObjects.Add(tmpPosMember);
                        }
                    }
                    else if (tableName.Equals("BranchArea"))
                    {
                        // Area rows are filled entirely by PosApi.CopyToT from the JSON object
                        // into a new PosArea. This branch sets no field of its own on them and
                        // writes no start log line.
                        for (int i = 0; i < data.Count; i++)
                        {
                            var tmpObj = (JObject)data[i];
                            // The fields are copied by CopyToT. Only areaid is then set by hand,
                            // because its JSON name branchAreaId differs from the field name.
                            var tmpToArea = PosApi.CopyToT<PosArea>(tmpObj, new PosArea());
                            posObjects.Add(tmpToArea);
                        }
                    }
                    else if (tableName.Equals("BranchTable"))
                    {
                        for (int i = 0; i < data.Count; i++)
                        {
                            // Tables are copied the same way as areas. JsonToPosTable is a
                            // separate conversion that also sets tablestatus, which this branch
                            // does not set.
                            var tmpObj = (JObject)data[i];
                            var tmpToTable = PosApi.CopyToT<PosTable>(tmpObj, new PosTable());
                            // areaid comes from branchAreaId, which CopyToT does not map by name.
                            tmpToTable.areaid = PosConvert.GetValueByObj(tmpObj, "branchAreaId");
                            posObjects.Add(tmpToTable);
                        }
                    }
                }
                // An empty batch is not saved, so the table's sync timestamp is not advanced.
                if (posObjects.Count > 0)
                {
                    // The same save routine is used for every table. It is given the table name
                    // and the server timestamp, and isFirst is passed through as given.
                    posWebBc.SyncEmployee(posObjects, timestamp, tableName, isFirst);
                    // This timestamp line is logged only when a save actually ran.
                    WXLog.Info("本地下载数据时间戳......" + tableName + "在" + timestamp);
                }
                // The mapped list is returned after the save, so GetNewData callers receive the
                // objects that were saved. SyncBaseDate(string) ignores the result.
                return posObjects;
            }
            catch (Exception ex)
            {
                // Every error, including one raised by the save, goes back to the caller. Both
                // callers in this class catch and log it.
                throw ex;
            }
        }

        /// <summary>
        /// 获取商品图片
        /// </summary>
        /// <param name="goodses"></param>
        private static void GetPhoto(List<Goods> goodses)
        {
            // The shared picture folder is created on demand before any goods image is written.
            if (!Directory.Exists(SystemFilePath.GoodsPictures))
            {
                // Folder creation runs before the try, so an error here is not caught by this
                // method and ends the download thread before any image is fetched.
                Directory.CreateDirectory(SystemFilePath.GoodsPictures);
            }
            // The outer try covers the loop as a whole. Per-image errors are handled one level
            // down and do not stop the loop.
            try
            {
                // Images are downloaded one after another on this single thread, in the order the
                // goods appeared in the page.
                foreach (var goods in goodses)
                {
                    // A new WebClient is created for each image, so one failed download does not
                    // affect the next.
                    var myWebClient = new WebClient();
                    // Both paths start empty and are filled inside the try. The error log below
                    // shows an empty value for any path that was not built yet.
                    string pathWeb = string.Empty;
                    string pathLc = string.Empty;
                    try
                    {
                        // The web path is the configured picture home plus the server-side image
                        // name.
                        pathWeb = PosServiceConfig.PosPicHome + goods.webimagename;
                        // Path.Combine returns the second part alone when that part is rooted, so
                        // an absolute image name would replace the picture folder entirely. The
                        // check on the next line rejects such a result as well as names with
                        // parent segments.
                        pathLc = Path.Combine(SystemFilePath.GoodsPictures, goods.imagename);
                        // The target path is checked before any bytes are written. A path outside
                        // the folder throws into the per-item catch.
                        EnsureInPictureFolder(pathLc);
                        // DownloadFile blocks until the file is written and replaces an existing
                        // file of the same name, so a later sync refreshes an image in place.
                        myWebClient.DownloadFile(pathWeb, pathLc);
                        WXLog.Info("下载完成商品ID：" + goods.id + "商品名称：" + goods.goodsname + "的图片");
                    }
                    catch (Exception ex)
                    {
                        // The log carries the web address, the local path and the goods identity,
                        // so a failed image can be traced to its source and its row.
                        WXLog.Error("下载地址：" + pathWeb + "   下载到：" + pathLc + "  商品ID：" + goods.id + "商品名称：" + goods.goodsname + "的图片下载出错", ex);
                    }
                }
            }
            catch (Exception exception)
            {
                // Reached only for errors outside the per-image try, and logged at debug level.
                WXLog.Debug("下载商品图片过程中产生异常，异常信息：" + exception.ToString());
            }
            // Forces a full collection after the batch.
            GC.GetTotalMemory(true);
        }

        /// <summary>
        /// 获取套餐图片
        /// </summary>
        /// <param name="packages"></param>
        private static void GetPacPhoto(List<Package> packages)
        {
            // The shared picture folder is created on demand before any package image is written.
            if (!Directory.Exists(SystemFilePath.GoodsPictures))
            {
                // Packages use the same folder as goods, so flattened goods and package file names
                // share one set of names.
                Directory.CreateDirectory(SystemFilePath.GoodsPictures);
            }
            try
            {
                foreach (var package in packages)
                {
                    // Mirrors the goods download loop step by step. Only the item type and the log
                    // text differ, so a change to one loop needs the same change in the other.
                    var myWebClient = new WebClient();
                    string pathWeb = string.Empty;
                    string pathLc = string.Empty;
                    try
                    {
                        // package.imagename already carries the .jpg suffix, but webimagename does
                        // not, so the web path and the local name can differ in extension.
                        pathWeb = PosServiceConfig.PosPicHome + package.webimagename;
                        pathLc = Path.Combine(SystemFilePath.GoodsPictures, package.imagename);
                        EnsureInPictureFolder(pathLc);
                        myWebClient.DownloadFile(pathWeb, pathLc);
                        WXLog.Info("下载完成套餐ID：" + package.id + "套餐名称：" + package.packagename + "的图片");
                    }
                    catch (Exception ex)
                    {
                        WXLog.Error("下载地址：" + pathWeb + "   下载到：" + pathLc + "  套餐ID：" + package.id + "商品名称：" + package.packagename + "的图片下载出错", ex);
                    }
                }
            }
            catch (Exception exception)
            {
                WXLog.Debug("下载套餐图片过程中产生异常，异常信息：" + exception.ToString());
            }
            // Forces a full collection after the batch.
            GC.GetTotalMemory(true);
        }

        /// <summary>
        /// 确认图片保存路径位于图片目录内
        /// </summary>
        /// <param name="path"></param>
        private static void EnsureInPictureFolder(string path)
        {
            // The base folder is normalised to one trailing separator, so a sibling folder that
            // only shares the prefix cannot pass. With a base of C:\Pos\Pictures the base becomes
            // C:\Pos\Pictures\, and C:\Pos\Pictures2\a.jpg fails the test. An empty configured
            // folder falls back to the current directory.
            var baseDir = Path.GetFullPath(string.IsNullOrEmpty(SystemFilePath.GoodsPictures) ? "." : SystemFilePath.GoodsPictures)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Both sides are run through GetFullPath, so ".." segments in the image name are
            // resolved before the compare. The compare ignores case because Windows paths are
            // case-insensitive. Any path that resolves outside the picture folder throws, and the
            // per-item catch in the callers only logs it.
            if (!Path.GetFullPath(path).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                // An IOException is thrown so that the per-item catch in the caller logs it with
                // both paths and the loop moves on to the next image.
                throw new IOException("图片路径不在图片目录内：" + path);
            }
        }

        /// <summary>
        /// 构造输入数据对象
        /// </summary>
        /// <returns></returns>
        public static CheckDataS GetCheckDataS()
        {
            // Each property carries the last sync time of one local table. Promotion is read from
            // the "DietPromotion" record, so the names used here must match the ones saved by
            // SyncBaseDate.
            CheckDataS obj = new CheckDataS()
            {
                GoodsSpec = posWebBc.GetPosDownload("GoodsSpec").synctime,
                PosConfig = posWebBc.GetPosDownload("PosConfig").synctime,
                GroupGoods = posWebBc.GetPosDownload("GroupGoods").synctime,
                Promotion = posWebBc.GetPosDownload("DietPromotion").synctime,
                GoodsSpecR = posWebBc.GetPosDownload("GoodsSpecR").synctime,
                GoodsUnit = posWebBc.GetPosDownload("GoodsUnit").synctime,
                PromotionCatR = posWebBc.GetPosDownload("PromotionCatR").synctime,
                Employee = posWebBc.GetPosDownload("Employee").synctime,
                Category = posWebBc.GetPosDownload("Category").synctime,
                PromotionGoodsR = posWebBc.GetPosDownload("PromotionGoodsR").synctime,
                PosAuthority = posWebBc.GetPosDownload("PosAuthority").synctime,
                Res = posWebBc.GetPosDownload("Res").synctime,
                Package = posWebBc.GetPosDownload("Package").synctime,
                Goods = posWebBc.GetPosDownload("Goods").synctime,
                PackageGroup = posWebBc.GetPosDownload("PackageGroup").synctime,
                DietPromotionBuyGive = posWebBc.GetPosDownload("DietPromotionBuyGive").synctime,
                DietPromotionDiscount = posWebBc.GetPosDownload("DietPromotionDiscount").synctime,
                DietPromotionSatisfyReduce = posWebBc.GetPosDownload("DietPromotionSatisfyReduce").synctime,
                DietPromotionSpecial = posWebBc.GetPosDownload("DietPromotionSpecial").synctime,
                DietPromotionTotalReduce = posWebBc.GetPosDownload("DietPromotionTotalReduce").synctime,
                Payment = posWebBc.GetPosDownload("Payment").synctime,
                Branch = posWebBc.GetPosDownload("Branch").synctime,
                Vip = posWebBc.GetPosDownload("Vip").synctime,
                VipType = posWebBc.GetPosDownload("VipType").synctime,
                GiveBackReason = posWebBc.GetPosDownload("GiveBackReason").synctime
            };
            // Each call runs one GetPosDownload lookup per property. Menu, MenuGoods, BranchArea
            // and BranchTable, which SyncBaseDate can also map, have no entry in this object.
            return obj;
        }

        #region 去除POS车云端交互
        /// <summary>
        /// 启动时获取新数据
        /// </summary>
        public static List<Object> GetNewData(string tablename, bool isFirst = false)
        {
            // Starts as an empty list, which is also what the caller gets when the server reports
            // nothing new or sends no table name.
            var posObjects = new List<object>();
            try
            {
                string time = "";
                if (isFirst)
                {
                    // A first load ignores the stored sync time and asks from 1900-01-01, so the
                    // server returns the whole table.
                    time = "1900-01-01 00:00:00";
                }
                else
                {
                    // Without isFirst, the request carries the stored sync time of that one table.
                    time = posWebBc.GetPosDownload(tablename).synctime;
                }
                // Built by concatenation, so for table Goods the body is {"Goods":"<time>"} with
                // the chosen time inserted as is. Neither the table name nor the time is escaped.
                string checkDataStr = "{\"" + tablename + "\":\"" + time + "\"}";
                // Only one response is read here. This method does not follow NewData to further
                // pages the way SyncBaseDate(string) does.
                string jsonresult = PosApi.SimuDownloadData(checkDataStr);
                // Every null in the raw response text is turned into 0 before parsing, so the int
                // and decimal casts below get a number instead of null.
                JObject tmpObj = PosApi.JsonToJobject(jsonresult.Replace("null","0"));
                // Both conditions must hold. A successful reply with NewData anything but true
                // returns the empty list.
                if ("SUCCESS".Equals((string)tmpObj["Result"]) && "true".Equals((string)tmpObj["NewData"]))//如果确定有最新数据，则开始下载数据
                {
                    string tableName = (string)tmpObj["TableName"];
                    if (string.IsNullOrEmpty(tableName))
                    {
                        WXLog.Info("未获取到表名，当前数据：" + checkDataStr);
                        return posObjects;
                    }
                    // The server timestamp is passed to SyncBaseDate together with isFirst, and
                    // both are forwarded unchanged to the save.
                    var timestamp = (string)tmpObj["Timestamp"];
                    JArray dataArray = (JArray)tmpObj["Data"];
                    // The whole data array of this table is written to the log.
                    WXLog.Info(tablename+"表：" + dataArray);
                    // Errors from the mapping or the save are caught below. posObjects is assigned
                    // only on a successful return, so after an error the caller still gets the
                    // empty list.
                    posObjects = SyncBaseDate(tableName, dataArray,timestamp,isFirst);
                }
                // A FAILURE result returns null rather than an empty list. Callers can use this to
                // tell a server failure apart from "nothing new". An exception still returns the
                // list as it was at that point.
                if ("FAILURE".Equals((string)tmpObj["Result"])) {
                    posObjects = null;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the table name and never rethrown.
                WXLog.Error("获取" + tablename + "数据时发生异常", ex);
            }
            return posObjects;
        }

        #region 数据转换
        /// <summary>
        /// 将返回数据物理门店转换
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <returns></returns>

        public static Branch JsonToBranch(JObject tmpObj)
        {
            // Converts one branch row. As a side effect, it may change the business value held in
            // CurrUserLogin, and it saves and sets the tenant id, so each call has effects beyond
            // the returned object.
            var tmpBranch = new Branch();
            tmpBranch.id = (int)tmpObj["id"];
            // The JSON fields code and name map to branchcode and branchname.
            tmpBranch.branchcode = (string)tmpObj["code"];
            tmpBranch.branchname = (string)tmpObj["name"];
            tmpBranch.contacts = (string)tmpObj["contacts"];
            tmpBranch.phone = (string)tmpObj["phone"];
            tmpBranch.address = (string)tmpObj["address"];
            tmpBranch.geolocation = (string)tmpObj["geolocation"];
            tmpBranch.memo = (string)tmpObj["memo"];
            // takeoutStatus is a required int, while the parentId read below has a fallback.
            tmpBranch.takeoutstatus = (int)tmpObj["takeoutStatus"];
            try
            {
                // branchstatus is filled from parentId. A missing or non-integer value gives 0.
                tmpBranch.branchstatus = (int)tmpObj["parentId"];
            }
            catch
            {
                tmpBranch.branchstatus = 0;
            }

            tmpBranch.createby = (string)tmpObj["createBy"];
            tmpBranch.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
            tmpBranch.lastupdateby = (string)tmpObj["lastUpdateBy"];
            tmpBranch.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
            tmpBranch.isdeleted = (bool)tmpObj["isDeleted"];
            // Every branch built here gets organtype "0". No JSON field is read for it.
            tmpBranch.organtype = "0";
            tmpBranch.meituantoken = (string)tmpObj["meituanToken"];
            tmpBranch.meituanbusiness = (string)tmpObj["meituanBusiness"];
            try
            {
                // A missing or non-bool isManageGoods means the branch does not manage goods.
                tmpBranch.isManageGoods = (bool)tmpObj["isManageGoods"];
            }
            catch
            {
                tmpBranch.isManageGoods = false;
            }
            try
            {
                tmpBranch.business = (string)tmpObj["business"];
                // The business value is only taken over while the current one is "6". An empty
                // branch value falls back to "1", and so does any exception here.
                if (CurrUserLogin.Bussiness == "6")
                {
                    CurrUserLogin.Bussiness = tmpBranch.business;
                    if (string.IsNullOrEmpty(CurrUserLogin.Bussiness))
                    {
                        CurrUserLogin.Bussiness = "1";
                    }
                }
            }
            catch
            {
                CurrUserLogin.Bussiness = "1";
            }

            //给租户ID全局变量赋值
            var tmpTenantId = Convert.ToString(PosConvert.GetValueByObj(tmpObj, "tenantId"));
            var posConfigBc = new PosConfigBC();
            posConfigBc.SavePosTenantId(tmpTenantId);
            CurrUserLogin.PosTenantId = tmpTenantId;

            return tmpBranch;
        }

        /// <summary>
        /// Builds the reason with an object initializer. id and type go through PosConvert,
        /// isDeleted is a required bool, and a missing date becomes DateTime.MinValue through
        /// Convert.ToDateTime.
        /// </summary>
        private static GiveBackReason JsonToGiveBackReason(JObject tmpObj)
        {
            var gbr = new GiveBackReason()
            {
                id = PosConvert.GetValueByObj(tmpObj, "id"),
                memo = (string)tmpObj["memo"],
                type = PosConvert.GetValueByObj(tmpObj, "type"),
                reason = (string)tmpObj["reason"],
                createby = (string)tmpObj["createBy"],
                createat = Convert.ToDateTime((string)tmpObj["createAt"]),
                lastupdateby = (string)tmpObj["lastUpdateBy"],
                lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]),
                isdeleted = (bool)tmpObj["isDeleted"]
            };

            return gbr;
        }
        /// <summary>
        /// Vip转换
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <returns></returns>
        public static PosMember JsonToPosMember(JObject tmpObj)
        {
            // The fuller member conversion. Each numeric total has its own try with a 0 fallback,
            // so a row with missing balances still converts. id, regDate and the two audit dates
            // have no fallback.
            var tmpPosMember = new PosMember();
            tmpPosMember.id = (int)tmpObj["id"];
            tmpPosMember.vipcode = (string)tmpObj["vipCode"];
            tmpPosMember.vipname = (string)tmpObj["vipName"];
            tmpPosMember.sex = PosConvert.GetValueByObj(tmpObj, "sex");
            // birthday is kept as the text that was sent, without parsing.
            tmpPosMember.birthday = (string)tmpObj["birthday"];
            tmpPosMember.phone1 = (string)tmpObj["phone"];
            tmpPosMember.email = (string)tmpObj["email"];
            try
            {
                tmpPosMember.gradeid = (int)tmpObj["typeId"];
            }
            catch
            {
                tmpPosMember.gradeid = 0;
            }


            // regDate has no fallback. Text that cannot be parsed throws to the caller, and a
            // missing value becomes DateTime.MinValue.
            tmpPosMember.regDate = Convert.ToDateTime((string)tmpObj["regDate"]);
            try
            {
                tmpPosMember.buytimes = (int)tmpObj["buyTimes"];
            }
            catch
            {
                tmpPosMember.buytimes = 0;
            }
            try
            {
                tmpPosMember.sumconsume = (decimal)tmpObj["sumConsume"];
            }
            catch
            {
                tmpPosMember.sumconsume = 0m;
            }
            try
            {
                tmpPosMember.sumscore = (decimal)tmpObj["sumScore"];
            }
            catch
            {
                tmpPosMember.sumscore = 0m;
            }
            try
            {
                tmpPosMember.remainingscore = (decimal)tmpObj["remainingScore"];
            }
            catch
            {
                tmpPosMember.remainingscore = 0m;
            }
            try
            {
                tmpPosMember.vipstore = (decimal)tmpObj["vipStore"];
            }
            catch
            {
                tmpPosMember.vipstore = 0m;
            }
            try
            {
                tmpPosMember.vipstoretotal = (decimal)tmpObj["vipStoreTotal"];
            }
            catch
            {
                tmpPosMember.vipstoretotal = 0m;
            }
            try
            {
                tmpPosMember.sumfeed = (decimal)tmpObj["sumFeed"];
            }
            catch
            {
                tmpPosMember.sumfeed = 0m;
            }


            try
            {
                tmpPosMember.status = (int)tmpObj["status"];
            }
            catch
            {
                tmpPosMember.status = 0;
            }
            tmpPosMember.memo = (string)tmpObj["memo"];
            tmpPosMember.createby = (string)tmpObj["createBy"];
            tmpPosMember.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
            tmpPosMember.lastupdateby = (string)tmpObj["lastUpdateBy"];
            tmpPosMember.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
            try
            {
                tmpPosMember.isdeleted = (bool)tmpObj["isDeleted"];
            }
            catch
            {
                // The catch reads isDeleted again and treats a missing value as false.
                tmpPosMember.isdeleted = tmpObj["isDeleted"] == null ? false : (bool)tmpObj["isDeleted"];
            }
            // An empty or missing cardCode is stored as "0".
            tmpPosMember.idcode = ((tmpObj["cardCode"]) + "") == "" ? "0" : (string)tmpObj["cardCode"];

            return tmpPosMember;
        }
        /// <summary>
        /// Vip转换小
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <returns></returns>
        public static PosMember JsonToPosMemberSmall(JObject tmpObj)
        {
            // The reduced member conversion used by the Vip table sync. It sets only identity,
            // contact, grade, status, audit fields and the two stored-value amounts. Points and
            // consumption totals keep the default of the type.
            var tmpPosMember = new PosMember();
            tmpPosMember.id = (int)tmpObj["id"];
            tmpPosMember.vipcode = (string)tmpObj["vipCode"];
            tmpPosMember.vipname = (string)tmpObj["vipName"];
            tmpPosMember.phone1 = (string)tmpObj["phone"];
            tmpPosMember.createby = (string)tmpObj["createBy"];
            tmpPosMember.birthday = (string)tmpObj["birthday"];
            try
            {
                tmpPosMember.gradeid = (int)tmpObj["typeId"];
            }
            catch
            {
                tmpPosMember.gradeid = 0;
            }

            try
            {
                tmpPosMember.status = (int)tmpObj["status"];
            }
            catch
            {
                tmpPosMember.status = 0;
            }
            try
            {
                // createAt has its own fallback here, while lastUpdateAt below does not, so a bad
                // lastUpdateAt still aborts the row.
                tmpPosMember.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
            }
            catch (Exception ex)
            {
                // A bad createAt falls back to the local clock.
                tmpPosMember.createat = DateTime.Now;
            }

            tmpPosMember.lastupdateby = (string)tmpObj["lastUpdateBy"];
            tmpPosMember.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
            // isDeleted is a required bool, so a member row without it throws.
            tmpPosMember.isdeleted = (bool)tmpObj["isDeleted"];
            // Stored value and total are read through GetValueByObjDec, which handles fields that
            // may be missing.
            tmpPosMember.vipstore = PosConvert.GetValueByObjDec(tmpObj, "vipStore");
            tmpPosMember.vipstoretotal = PosConvert.GetValueByObjDec(tmpObj, "vipStoreTotal");
            return tmpPosMember;
        }

        /// <summary>
        /// Converts a menu row. id, menuType and status go through PosConvert, while isActive,
        /// isDeleted and the four date fields use casts and Convert.ToDateTime without fallbacks.
        /// </summary>
        private static PosMenu JsonToPosMenu(JObject tmpObj)
        {
            var tmpPosMenu = new PosMenu();
            tmpPosMenu.id = PosConvert.GetValueByObj(tmpObj, "id");
            tmpPosMenu.menucode = (string)tmpObj["menuCode"];
            tmpPosMenu.menuname = (string)tmpObj["menuName"];
            tmpPosMenu.menutype = PosConvert.GetValueByObj(tmpObj, "menuType");
            tmpPosMenu.memo = (string)tmpObj["memo"];
            tmpPosMenu.isactive = (bool)tmpObj["isActive"];
            // The schedule bounds are parsed as full dates, so a missing one becomes
            // DateTime.MinValue instead of throwing.
            tmpPosMenu.cronstartat = Convert.ToDateTime((string)tmpObj["cronStartAt"]);
            tmpPosMenu.cronendat = Convert.ToDateTime((string)tmpObj["cronEndAt"]);
            tmpPosMenu.status = PosConvert.GetValueByObj(tmpObj, "status");
            tmpPosMenu.createby = (string)tmpObj["createBy"];
            tmpPosMenu.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
            tmpPosMenu.lastupdateby = (string)tmpObj["lastUpdateBy"];
            tmpPosMenu.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
            tmpPosMenu.isdeleted = (bool)tmpObj["isDeleted"];
            return tmpPosMenu;

        }

        /// <summary>
        /// Converts a menu item and applies the same highest-price rule as goods, so the returned
        /// sale price can be higher than the one sent.
        /// </summary>
        private static PosMenuGoods JsonToPosMenuGoods(JObject tmpObj)
        {
            var tmpPosMenuGoods = new PosMenuGoods();
            tmpPosMenuGoods.id = PosConvert.GetValueByObj(tmpObj, "id");
            tmpPosMenuGoods.goodscode = (string)tmpObj["goodsCode"];
            // The key here is goodsname in lower case, unlike goodsName in the goods table.
            tmpPosMenuGoods.goodsname = (string)tmpObj["goodsname"];
            tmpPosMenuGoods.goodsid = PosConvert.GetValueByObj(tmpObj, "goodsId");//可能为空
            tmpPosMenuGoods.saleprice = PosConvert.GetValueByObjDec(tmpObj, "salePrice");//可能为空
            tmpPosMenuGoods.vipprice = PosConvert.GetValueByObjDec(tmpObj, "vipPrice");//可能为空
            tmpPosMenuGoods.vipprice2 = PosConvert.GetValueByObjDec(tmpObj, "vipPrice2");//可能为空
            tmpPosMenuGoods.menuid = PosConvert.GetValueByObj(tmpObj, "menuId");//可能为空
            tmpPosMenuGoods.createby = (string)tmpObj["createBy"];
            tmpPosMenuGoods.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
            tmpPosMenuGoods.lastupdateby = (string)tmpObj["lastUpdateBy"];
            tmpPosMenuGoods.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
            tmpPosMenuGoods.isdeleted = (bool)tmpObj["isDeleted"];
            // A missing isPackage means a plain goods item.
            try
            {
                tmpPosMenuGoods.ispackage = (bool)tmpObj["isPackage"];
            }
            catch (Exception ex)
            {
                tmpPosMenuGoods.ispackage = false;
            }
            // Worked case: sale 8, vip 9, vip2 0. vip2 becomes 8, so only vip is above the sale
            // price, and the else branch raises sale to 9. The result is sale 9, vip 9, vip2 8.
            try
            {
                if (tmpPosMenuGoods.vipprice == 0)
                {
                    tmpPosMenuGoods.vipprice = tmpPosMenuGoods.saleprice;
                }

                if (tmpPosMenuGoods.vipprice2 == 0)
                {
                    tmpPosMenuGoods.vipprice2 = tmpPosMenuGoods.saleprice;
                }
                // Same highest-price rule as for goods and packages. Missing prices come back as 0
                // from GetValueByObjDec, so they are replaced by the sale price before the
                // compare.
                if (tmpPosMenuGoods.vipprice > tmpPosMenuGoods.saleprice && tmpPosMenuGoods.vipprice2 > tmpPosMenuGoods.saleprice)
                {
                    tmpPosMenuGoods.saleprice = tmpPosMenuGoods.vipprice > tmpPosMenuGoods.vipprice2 ? tmpPosMenuGoods.vipprice : tmpPosMenuGoods.vipprice2;
                }
                else
                {
                    if (tmpPosMenuGoods.vipprice > tmpPosMenuGoods.saleprice)
                    {
                        tmpPosMenuGoods.saleprice = tmpPosMenuGoods.vipprice;
                    }
                    if (tmpPosMenuGoods.vipprice2 > tmpPosMenuGoods.saleprice)
                    {
                        tmpPosMenuGoods.saleprice = tmpPosMenuGoods.vipprice2;
                    }
                }
            }
            catch (Exception exception)
            {
            }

            return tmpPosMenuGoods;
        }

        /// <summary>
        /// 保存
        /// </summary>
        public static void CommitData()
        {
            // Saves through the business layer without table-specific arguments.
            posWebBc.SyncEmployee();
        }
        /// <summary>
        /// 转换会员类型
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <returns></returns>
        public static PosMemberGrade JsonToType(JObject tmpObj)
        {
            // A member-grade conversion that writes pointsFactor into both scorerate and
            // pointsfactor. isOnlineDefault and isDeleted are required bools here, while
            // JsonToMemberType defaults both to false.
            var tmpPosMember = new PosMemberGrade();
            tmpPosMember.id = (int)tmpObj["id"];
            tmpPosMember.gradecode = (string)tmpObj["typeCode"];
            tmpPosMember.gradename = (string)tmpObj["typeName"];
            tmpPosMember.preferentialpolicy = PosConvert.GetValueByObj(tmpObj, "preferentialPolicy");
            tmpPosMember.scorerate = PosConvert.GetValueByObjDec(tmpObj, "pointsFactor");
            tmpPosMember.usevipprice = PosConvert.GetValueByObj(tmpObj, "memPriceUsed");
            tmpPosMember.discountrate = PosConvert.GetValueByObjDec(tmpObj, "discountRate");
            tmpPosMember.tosavepoints = PosConvert.GetValueByObj(tmpObj, "toSavePoints");
            tmpPosMember.ispackagedisc = PosConvert.GetValueByObj(tmpObj, "isPackageDisc");
            tmpPosMember.ispromotiondisc = PosConvert.GetValueByObj(tmpObj, "isPromotionDisc");
            tmpPosMember.pointsfactor = PosConvert.GetValueByObjDec(tmpObj, "pointsFactor");
            tmpPosMember.scoreusage = PosConvert.GetValueByObj(tmpObj, "scoreUsage");
            tmpPosMember.isonlinedefault = (bool)tmpObj["isOnlineDefault"];
            tmpPosMember.createby = (string)tmpObj["createBy"];
            tmpPosMember.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
            tmpPosMember.lastupdateby = (string)tmpObj["lastUpdateBy"];
            tmpPosMember.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
            tmpPosMember.isdeleted = (bool)tmpObj["isDeleted"];
            return tmpPosMember;
        }
        /// <summary>
        /// 会员类型
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <returns></returns>
        public static PosMemberGrade JsonToMemberType(JObject tmpObj)
        {
            // Same fields as JsonToType. The two bool fields have try-based fallbacks to false, so
            // rows missing them still convert.
            var tmpPosMember = new PosMemberGrade();
            tmpPosMember.id = (int)tmpObj["id"];
            tmpPosMember.gradecode = (string)tmpObj["typeCode"];
            tmpPosMember.gradename = (string)tmpObj["typeName"];
            tmpPosMember.preferentialpolicy = PosConvert.GetValueByObj(tmpObj, "preferentialPolicy");
            tmpPosMember.scorerate = PosConvert.GetValueByObjDec(tmpObj, "pointsFactor");
            tmpPosMember.usevipprice = PosConvert.GetValueByObj(tmpObj, "memPriceUsed");
            tmpPosMember.discountrate = PosConvert.GetValueByObjDec(tmpObj, "discountRate");
            tmpPosMember.tosavepoints = PosConvert.GetValueByObj(tmpObj, "toSavePoints");
            tmpPosMember.ispackagedisc = PosConvert.GetValueByObj(tmpObj, "isPackageDisc");
            tmpPosMember.ispromotiondisc = PosConvert.GetValueByObj(tmpObj, "isPromotionDisc");
            tmpPosMember.pointsfactor = PosConvert.GetValueByObjDec(tmpObj, "pointsFactor");
            tmpPosMember.scoreusage = PosConvert.GetValueByObj(tmpObj, "scoreUsage");
            try
            {
                tmpPosMember.isonlinedefault = (bool)tmpObj["isOnlineDefault"];
            }
            catch
            {
                tmpPosMember.isonlinedefault = false;
            }

            tmpPosMember.createby = (string)tmpObj["createBy"];
            tmpPosMember.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
            tmpPosMember.lastupdateby = (string)tmpObj["lastUpdateBy"];
            tmpPosMember.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
            try
            {
                tmpPosMember.isdeleted = (bool)tmpObj["isDeleted"];
            }
            catch
            {
                tmpPosMember.isdeleted = false;
            }
            return tmpPosMember;
        }
        /// <summary>
        /// 同步类型
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <returns></returns>
        public static Category JsonToCategory(JObject tmpObj)
        {
            // Same fields as the Category table branch except orderId, which is not read here, so
            // neworderid keeps the default of the type.
            var tmpCategory = new Category();
            tmpCategory.id = (int)tmpObj["id"];
            tmpCategory.catcode = (string)tmpObj["catCode"];
            tmpCategory.catname = (string)tmpObj["catName"];
            tmpCategory.mnemonics = (string)tmpObj["mnemonics"];
            tmpCategory.parentid = (int)tmpObj["parentId"];
            tmpCategory.createby = (string)tmpObj["createBy"];
            tmpCategory.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
            tmpCategory.lastupdateby = (string)tmpObj["lastUpdateBy"];
            tmpCategory.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
            tmpCategory.isdeleted = (bool)tmpObj["isDeleted"];
            // Every category gets local order 999, the same as in the table sync.
            tmpCategory.localorder = 999;
            return tmpCategory;
        }
        /// <summary>
        /// 同步包厢
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <returns></returns>
        public static PosArea JsonToArea(JObject tmpObj)
        {
            // Builds an area from id, code, name and memo only. id is a required int.
            var tmpArea = new PosArea();
            tmpArea.id = (int)tmpObj["id"];
            tmpArea.code = (string)tmpObj["code"];
            tmpArea.name = (string)tmpObj["name"];
            tmpArea.memo = (string)tmpObj["memo"];
            return tmpArea;
        }
        /// <summary>
        /// 食物口味关系
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <returns></returns>
        public static GoodsSpec JsonToGoodsSpec(JObject tmpObj)
        {
            // property fills both the spec type and its description, and orderKey is a required
            // int. Price and deletion state are not set here.
            var tmpGoodsSpec = new GoodsSpec();
            tmpGoodsSpec.id = (int)tmpObj["id"];
            tmpGoodsSpec.goodsspectype = (string)tmpObj["property"];
            tmpGoodsSpec.goodsspecdescription = (string)tmpObj["property"];
            tmpGoodsSpec.orderkey = (int)tmpObj["orderKey"];
            return tmpGoodsSpec;
        }
        /// <summary>
        /// 商品转换
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <returns></returns>
        public static Goods JsonToGoods(JObject tmpObj)
        {
            // A lighter goods conversion with no price rule, no image names and no order.
            // takeoutprice comes from purchasingPrice here, not from takeoutPrice as in the Goods
            // table branch.
            var tmpGoods = new Goods();
            tmpGoods.id = (int)tmpObj["id"];
            tmpGoods.catid = (int)tmpObj["categoryId"];
            tmpGoods.goodscode = (string)tmpObj["goodsCode"];
            tmpGoods.goodsname = (string)tmpObj["goodsName"];
            tmpGoods.barcode = (string)tmpObj["barCode"];
            tmpGoods.mnemonic = (string)tmpObj["mnemonic"];
            tmpGoods.saleprice = (decimal)tmpObj["salePrice"];
            tmpGoods.memprice = (decimal)tmpObj["vipPrice"];
            tmpGoods.memprice2 = (decimal)tmpObj["vipPrice2"];
            // goodsUnitId is read through PosConvert here, whereas the Goods table branch uses a
            // required int cast.
            tmpGoods.goodsunitid = PosConvert.GetValueByObj(tmpObj, "goodsUnitId");
            tmpGoods.takeoutprice = (decimal)tmpObj["purchasingPrice"];
            var tmpIsWeigh = (bool)tmpObj["isWeigh"];
            if (tmpIsWeigh)
            {
                tmpGoods.toweigh = 1;
            }
            else
            {
                tmpGoods.toweigh = 0;
            }

            tmpGoods.isdsc = (bool)tmpObj["isDsc"];
            tmpGoods.isstore = (bool)tmpObj["isStore"];
            tmpGoods.goodsunitname = (string)tmpObj["goodsUnitName"];
            tmpGoods.goodsstatus = (int)tmpObj["goodsStatus"];
            // As in the table sync, lastsyncat is the local clock at conversion time.
            tmpGoods.lastsyncat = CurrentDateTime.Now;
            tmpGoods.isdirty = false;
            tmpGoods.createby = (string)tmpObj["createBy"];
            tmpGoods.createat = Convert.ToDateTime((string)tmpObj["createAt"]);
            tmpGoods.lastupdateby = (string)tmpObj["lastUpdateBy"];
            tmpGoods.lastupdateat = Convert.ToDateTime((string)tmpObj["lastUpdateAt"]);
            tmpGoods.isdeleted = (bool)tmpObj["isDeleted"];
            tmpGoods.isforpoints = (bool)tmpObj["isForPoints"];
            tmpGoods.toweigh = tmpIsWeigh ? 1 : 0;
            tmpGoods.ispricetag = (bool)tmpObj["isPricetag"];
            tmpGoods.ischangeprice = (bool)tmpObj["isChangeprice"];
            return tmpGoods;
        }
        /// <summary>
        /// 转换桌台
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <returns></returns>
        public static PosTable JsonToPosTable(JObject tmpObj)
        {
            // id, branchAreaId, num, status and type are all required int casts.
            var tmpPosTable = new PosTable();
            tmpPosTable.id = (int)tmpObj["id"];
            tmpPosTable.areaid = (int)tmpObj["branchAreaId"];
            tmpPosTable.code = (string)tmpObj["code"];
            tmpPosTable.memo = (string)tmpObj["memo"];
            tmpPosTable.name = (string)tmpObj["name"];
            tmpPosTable.num = (int)tmpObj["num"];
            tmpPosTable.status = (int)tmpObj["status"];
            tmpPosTable.type = (int)tmpObj["type"];
            tmpPosTable.isdeleted = false;
            // A table created from JSON always starts as idle (status 1) and not deleted.
            tmpPosTable.tablestatus = 1; //空闲
            return tmpPosTable;
        }
        /// <summary>
        /// 同步支付转换方式
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <returns></returns>
        public static PosPayment JsonToPayment(JObject tmpObj)
        {
            // A payment conversion for other callers. Unlike the Payment table branch, it reads
            // isScore as an integer, requires isVoucher, fixNum and fixValue for every row, and
            // sets no cash-box, store or order fields.
            var tmpPosPayment = new PosPayment();
            tmpPosPayment.id = (int)tmpObj["id"];
            tmpPosPayment.paymentcode = (string)tmpObj["paymentCode"];
            tmpPosPayment.paymentname = (string)tmpObj["paymentName"];
            tmpPosPayment.tochange = false;
            // Only the payment code "CSH" allows change to be given.
            if ("CSH".Equals(tmpPosPayment.paymentcode)) //当是现金的时候需要置成找零
            {
                tmpPosPayment.tochange = true;
            }
            tmpPosPayment.toopencashbox = false;
            tmpPosPayment.iseditable = false;
            tmpPosPayment.paymentstatus = (int)tmpObj["paymentStatus"];
            int tmpIsScore = PosConvert.GetValueByObj(tmpObj, "isScore");
            // Only isScore 1 enables points. Anything else, including a missing value, disables
            // them.
            if (tmpIsScore == 1)
            {
                tmpPosPayment.isscore = true;
            }
            else
            {
                tmpPosPayment.isscore = false;
            }
            tmpPosPayment.currencyid = (int)tmpObj["currencyId"];
            tmpPosPayment.ChangCode = "";
            tmpPosPayment.currencycode = "DEFAULT";
            tmpPosPayment.currencyname = "默认货币";
            // The same fixed rate of 100 as the Payment table branch.
            tmpPosPayment.currencyrate = 100;
            tmpPosPayment.isvoucher = (int)tmpObj["isVoucher"];
            tmpPosPayment.fixnum = (decimal)tmpObj["fixNum"];
            tmpPosPayment.fixvalue = (decimal)tmpObj["fixValue"];
            tmpPosPayment.isdeleted = (bool)tmpObj["isDeleted"];
            return tmpPosPayment;
        }

        /// <summary>
        /// 转换员工
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <returns></returns>
        public static PosEmployee JsonToEmployee(JObject tmpObj)
        {
            // A reduced employee conversion. It sets only identity, login name, user id, state,
            // login type and the two discount limits. Password, branch, audit and deletion fields
            // keep the default of the type.
            var tmpPosEmployee = new PosEmployee();
            tmpPosEmployee.id = (int)tmpObj["id"];
            tmpPosEmployee.code = (string)tmpObj["code"];
            tmpPosEmployee.name = (string)tmpObj["name"];
            tmpPosEmployee.loginname = (string)tmpObj["loginName"];
            tmpPosEmployee.userid = (int)tmpObj["userId"];
            var tmpTestState = PosConvert.GetValueByObj(tmpObj, "state");
            // Only state 2 sets state to true, the same mapping as the Employee table branch.
            if (tmpTestState == 2)
            {
                tmpPosEmployee.state = true;
            }
            else
            {
                tmpPosEmployee.state = false;
            }
            tmpPosEmployee.OrgLoginType = "0";
            tmpPosEmployee.discountamount = (decimal)tmpObj["discountAmount"];
            tmpPosEmployee.discountrate = (decimal)tmpObj["discountRate"];
            return tmpPosEmployee;
        }
        /// <summary>
        /// 套餐本身转换
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <param name="package"></param>

        public static void JsonToPackageInfo(JObject tmpObj, ref Package package, ref List<PackageGroup> packagegroups, ref List<PackageGroupGoods> packagegroupgoods)
        {
            // The package header is read from the nested "packageGoods" object, and its groups
            // from "groups".
            var g = (JObject)tmpObj["packageGoods"];
            package.id = (int)g["id"];
            package.packagecode = (string)g["goodsCode"];
            package.packagename = (string)g["goodsName"];
            package.mnemonic = (string)g["mnemonic"];
            package.totalprice = (decimal)g["salePrice"];
            package.saleprice = (decimal)g["salePrice"];
            package.takeoutprice = (decimal)g["takeoutPrice"];
            package.packagestatus = (int)g["goodsStatus"];
            package.lastsyncat = CurrentDateTime.Now;
            package.isdirty = false;
            package.createby = (string)g["createBy"];
            package.createat = Convert.ToDateTime((string)g["createAt"]);
            package.lastupdateby = (string)g["lastUpdateBy"];
            package.lastupdateat = Convert.ToDateTime((string)g["lastUpdateAt"]);
            package.isdeleted = (bool)g["isDeleted"];
            package.isDsc = (bool)g["isDsc"] ? "1" : "0";
            package.isHere = (bool)g["isHere"] ? "1" : "0";
            package.isOrder = (bool)g["isOrder"] ? "1" : "0";
            package.isScore = (bool)g["isScore"] ? "1" : "0";
            package.isTake = (bool)g["isTake"] ? "1" : "0";
            package.isTakeout = (bool)g["isTakeout"] ? "1" : "0";
            package.vipprice = (decimal)g["vipPrice"];
            package.vipPrice2 = (decimal)g["vipPrice2"];
            // The method fills its three ref arguments in place and returns nothing. package must
            // already be created, and both lists must exist, because rows are appended with Add.
            // groups must be an array, and each entry needs a group object and a groupGoods array.
            // A missing groupGoods makes the inner loop throw.
            var groups = (JArray)tmpObj["groups"];
            foreach (var itmme in groups)
            {
                // Each group entry is indexed as a JSON object. A null or non-object group makes
                // the reads below throw.
                var groupObj = (JObject)itmme["group"];
                var groupGoodsItems = (JArray)itmme["groupGoods"];
                var tmpPackagegroups = new PackageGroup();
                tmpPackagegroups.id = (int)groupObj["id"];
                tmpPackagegroups.packageid = (int)groupObj["packageId"];
                tmpPackagegroups.groupname = (string)groupObj["groupName"];
                tmpPackagegroups.ismain = (bool)groupObj["isMain"];
                tmpPackagegroups.isdeleted = (bool)groupObj["isDeleted"];
                try
                {
                    // A missing total gives a required quantity of 0.
                    tmpPackagegroups.quantityrequired = (int)groupObj["total"];
                }
                catch (Exception ex)
                {
                    tmpPackagegroups.quantityrequired = 0;
                }
                // The group is appended before its items are read. A failure inside the item loop
                // therefore leaves the group in the list without its remaining items.
                packagegroups.Add(tmpPackagegroups);
                // Child items take the group id from the group object just built, not from their
                // own JSON.
                var groupId = tmpPackagegroups.id;
                foreach (var itmem in groupGoodsItems)
                {
                    var groupGoodsItem = (JObject)itmem;
                    var tmpPackagegroupgoods = new PackageGroupGoods();
                    tmpPackagegroupgoods.id = (int)groupGoodsItem["id"];
                    tmpPackagegroupgoods.groupid = groupId;
                    // goodsid is filled from the item's id field, the same source as id.
                    tmpPackagegroupgoods.goodsid = (int)groupGoodsItem["id"];
                    try
                    {
                        // A missing quantity means 1.
                        tmpPackagegroupgoods.quantity = (int)groupGoodsItem["quantity"];
                    }
                    catch (Exception ex)
                    {
                        tmpPackagegroupgoods.quantity = 1;
                    }
                    try
                    {
                        tmpPackagegroupgoods.addprice = (decimal)groupGoodsItem["addPrice"];
                    }
                    catch (Exception ex)
                    {
                        tmpPackagegroupgoods.addprice = 0;
                    }
                    // Items built here are never marked deleted.
                    tmpPackagegroupgoods.isdeleted = false;
                    // Items are appended in JSON order, directly after their own group.
                    packagegroupgoods.Add(tmpPackagegroupgoods);

                }
            }
        }

        #endregion

        #region 对外接口
        /// <summary>
        /// 提交数据
        /// </summary>
        /// <param name="obj">要保存的数据对象</param>
        public static void SaveObject(Object obj)
        {
            // Saves one object through the business layer's per-object path.
            posWebBc.SyncTableData(obj);
        }

        /// <summary>
        /// 修改最新数据
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="timestamp"></param>
        public static bool GetPosDownLoad(string tableName = "", string timestamp = null)
        {
            // Returns true only when the given timestamp is later than the stored sync time of
            // tableName, and in that case stores the new timestamp. An equal or earlier timestamp
            // leaves the store as it is and returns false.
            var isRefrash = false;
            try
            {
                if (string.IsNullOrEmpty(timestamp))
                {
                    // When no timestamp is given, the default base time is compared, so the store
                    // changes only if its current sync time is earlier still.
                    timestamp = "1900-01-01 00:00:00";
                }
                //只有当返回的时间大于当前数据库中的数据才刷新页面
                if (Convert.ToDateTime(timestamp) > Convert.ToDateTime(posWebBc.GetPosDownload(tableName).synctime))
                {
                    // The flag is set before the save, so the method returns true even if the save
                    // then throws.
                    isRefrash = true;
                    posWebBc.SavePosDownLoad(tableName, timestamp);
                }
                timestamp = CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch (Exception ex)
            {
            }

            // Any exception, such as a timestamp that cannot be parsed, is swallowed here. If it
            // happens before the flag is set, the result is false.
            return isRefrash;
        }
        #endregion
        #endregion 去除POS车云端交互
    }
}
