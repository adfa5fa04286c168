/*
 * Saves the current sale cart as a held order, then lists, reads back and deletes held orders in a
 * local database. It also looks up an employee and the goods specs attached to a held line. Each
 * public method opens its own connection from ReadAllOpt.GetConnectionNew(0), wraps it in a
 * BasicInfor context, and closes and disposes both in a finally block. RemainProdWrite first gets
 * the next RNo from MaxRSumRNo on a separate connection and builds the order number with Lsno. It
 * then inserts one RSum header, its RDetail lines and their RDDetailGoodsSpecsr rows in a single
 * transaction. All child rows carry the header's ID in RNoID, which is the key DelRemainProd uses
 * to remove a whole held order, and the sale data is read from the static CurrUserLogin session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Data.Linq;
using DbLinq.Data.Linq;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosTrade.Info;
namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// pos机商品补偿
    /// </summary>
    public class RemainProdBC
    {
        /// <summary>
        /// 挂账记录
        /// </summary>
        /// <returns></returns>
        public bool RemainProdWrite(RetailListProdView rpv, out string message,out string orderno)
        {
            // The connection is opened only when its state is 0 (ConnectionState.Closed), so an
            // already-open connection is reused as is.
            IDbConnection retailSave = ReadAllOpt.GetConnectionNew(0);
            BasicInfor passDal = new BasicInfor(retailSave);
            if (passDal.Connection.State == 0) passDal.Connection.Open();
            try  {
                int Rno = 0;

                decimal Total = 0, CurrSaleTotal = 0, DscTotal = 0;

                // GetCurrTotal fills the three totals by reference; the header stores
                // CurrSaleTotal as its Total and DscTotal as its discount.
                rpv.GetCurrTotal(ref Total, ref CurrSaleTotal, ref DscTotal);

                // MaxRSumRNo returns the highest stored RNo plus one, or -1 with message set when
                // the read fails.
                Rno = MaxRSumRNo(out  message);

                // The order number is built before Rno is checked, so on the -1 path orderno still
                // holds whatever Lsno produced from -1.
                orderno = Lsno(Rno);

                if (Rno != -1)
                {
                    // The transaction starts only once a valid number exists; every insert below
                    // is queued and sent together at SubmitChanges.
                    passDal.Transaction = passDal.Connection.BeginTransaction();

                    #region 读取Rsum
                    try
                    {
                        RSum rs = new RSum();
                        // A fresh GUID is the header key; every detail and spec row points back to
                        // it through RNoID.
                        rs.ID = Guid.NewGuid().ToString();
                        rs.RNo = Rno;
                        rs.OrderNo = orderno;
                        rs.sDateTime = CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        // A session step equal to this literal marks the held order as a sale
                        // ("T"); any other step stores it as a return ("R").
                        if (CurrUserLogin.Mstep == "交易")
                            rs.TradeFlag = "T";
                        else
                            rs.TradeFlag = "R";

                        rs.CashierID = CurrUserLogin.CurrentUserRight.CashierID;

                        rs.DscTotal = DscTotal;
                        rs.Total = CurrSaleTotal;

                        rs.CustType = CurrUserLogin.CurrSaleTradeInfo.CustType;
                        // CustType "0" means no member, so VipID is null and VipName and VipCode
                        // stay unset; any other value copies all three from the session.
                        if (CurrUserLogin.CurrSaleTradeInfo.CustType == "0")
                            rs.VipID = null;
                        else
                        {
                            rs.VipID = CurrUserLogin.CurrSaleTradeInfo.VipID;

                            rs.VipName = CurrUserLogin.CurrSaleTradeInfo.VipName;

                            rs.VipCode = CurrUserLogin.CurrSaleTradeInfo.VipCode;
                        }

                        // A guide is recorded only when one is selected and its id is positive;
                        // each detail line copies rs.guideId, so header and lines agree.
                        if (CurrUserLogin.CurrReadAllOpt.CurrGuide != null && CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                        {

                            rs.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                        }

                        rs.TradeMemo = "";

                        passDal.RSum.InsertOnSubmit(rs);

                        #region 读取Rdetail

                        // One RDetail is written per cart entry, including lines flagged as
                        // deleted, which keep IsDel "1" so the cart can be rebuilt exactly.
                        foreach (RetailProdInfo p in CurrUserLogin.CurrRetailProdInfo)
                        {
                            RDetail rd = new RDetail();

                            rd.ID = Guid.NewGuid().ToString();
                            rd.RNoID = rs.ID;
                            rd.RecOrder = p.RecOrder;
                            rd.ProdCode = p.GoodsCode;
                            rd.ProdID = p.GoodsId;
                            rd.BarCode = p.BarCode;
                            rd.ProdName = p.GoodsName;
                            rd.DscTotal = p.DscTotal;
                            rd.VipPrice = p.Vip1Price;
                            rd.VipPrice2 = p.Vip2Price;
                            rd.Total = p.Total;
                            rd.Amount = p.Quantity;
                            rd.guideId = rs.guideId;
                            rd.DesKNo = CurrUserLogin.CurrSaleTradeInfo.DeskNo;   //,餐台号

                            // Boolean cart flags are stored as the strings "1" and "0" throughout
                            // this mapping.
                            if (p.IsChange)  //, 是否变价(只能设一次)
                                rd.IsChange = "1";
                            else
                                rd.IsChange = "0";

                            if (p.IsDel)   //, 是否删除
                                rd.IsDel = "1";
                            else
                                rd.IsDel = "0";

                            if (p.IsDsc)   //, 是否整单打折
                                rd.IsDsc = "1";
                            else
                                rd.IsDsc = "0";

                            if (p.IsAdjust)  //, 是否调价   
                                rd.IsAdjust = "1";
                            else
                                rd.IsAdjust = "0";

                            rd.CatID = p.ClsID;  //, 商品大类ID

                            rd.TradeFlag = p.TradeFlag;  //, 交易、退货、废单（T,R,F，X）

                            rd.PrimeSalePrice = p.PrimeSalePrice; //, 真实原价

                            rd.VipPrice3 = p.SalePrice; //, 商品原价

                            rd.Price = p.SalePriceActual; //, 2009-5-12实际成交价

                            rd.DscFlag = p.DscFlag; //, 当前交易类型 commit1

                            rd.PControl = p.PControl; //, 价格控制(2t_01-0t_09-1t_17)

                            rd.IsPackage = p.IsPackage;   //,套餐标志(临时)

                            rd.Taste = p.Taste;  //, 口味

                            if (p.IsFree)
                                rd.IsLargess = "1";
                            else
                                rd.IsLargess = "0"; // 赠品

                            rd.DefSCore = p.DefSCore; //, 应该积分

                            rd.DefSCoreRate = p.DefSCoreRate;  //, 积分点数

                            rd.HandDscTotal = p.HandDscTotal; //, 手工折扣金额

                            rd.HandUserID = p.HandUserId; //, 手工折扣操作员ID号

                            rd.IsBarCodeProd = p.IsBarCodeProd; //, 条码电子秤

                            if (p.IsIntCount)   //, 个数取整否(int,0:不为整数，1：整数)
                                rd.IsIntCount = "1";
                            else
                                rd.IsIntCount = "0";

                            rd.Description = p.Description;   //, 备注

                            rd.SpecNotice = p.SpecNotice;  //, 个性化

                            rd.PackageNotice = p.PackageNotice;  // , 套餐备注

                            rd.IsCanDel = p.IsCanDel; //, 商品删除控制(0：不删除，1：全控制2：服务员单品删除控制，3：主管账号单删除控制)

                            rd.IsDscOpen = p.IsDscOpen;  //, 是否开放折扣(临时变量，并不存储于表中)
                            rd.IsPriceOpen = p.IsPriceOpen;  //, 是否开放改价(临时变量，并不存储于表中)
                            rd.IsQtyOpen = p.IsQtyOpen; //, 是否开放数量编辑(临时变量，并不存储于表中)

                            rd.DscRate = p.DscRate;  //, 商品折让比例

                            rd.mljTotal = p.MljTotal;  //,毛利扣点总额



                            rd.flavorprice = p.flavor_price;  // 口味价格

                            rd.ispricetag = p.IsPricetag ? "1" : "0";    // 是否已唱牌

                            rd.IsPackageRetail = p.IsPackageRetail;

                            rd.freeGoodsId = p.FreeGoodsId;

                            rd.RetailLocalId = p.RetailLocalId;

                            rd.ParentRetailLocalId = p.ParentRetailLocalId;

                            rd.PosPromotionId = p.PosPromotionId;

                            rd.PromotionType = p.PromotionType;

                            // With no promotion object the id is 0; otherwise PromotionType must
                            // have a value, because .Value throws and the catch below rolls back
                            // the whole save.
                            rd.dietPromotionId = (p.Promotion == null ? 0 : checkPromotion(rd.PromotionType.Value, p.Promotion));

                            rd.VipDscPrice = p.VipDscPrice;

                            #region 添加商品规格

                            // Each selected spec gets its own link row, keyed to both the detail
                            // ID and the header ID so DelRemainProd can find it by header alone.
                            if (p.GoodsSpecs != null && p.GoodsSpecs.Any())
                            {
                                foreach (var gs in p.GoodsSpecs)
                                {
                                    var rdSpec = new RDDetailGoodsSpecsr();

                                    rdSpec.RdDetailid = rd.ID;
                                    rdSpec.GoodsSpecid = gs.id;
                                    rdSpec.RNoID = rs.ID;
                                    rdSpec.Localid = Guid.NewGuid().ToString();

                                    passDal.RDDetailGoodsSpecsr.InsertOnSubmit(rdSpec);
                                }
                            }
                            #endregion


                            // For a package component, the parent cart line is found by
                            // ParentRetailLocalId and its GoodTemps entry by this line's
                            // RetailLocalId. That entry's SalePrice, Memprice and Memprice2 then
                            // overwrite VipPrice3, VipPrice and VipPrice2 set above. If either
                            // lookup finds nothing, the null dereference aborts and rolls back the
                            // save.
                            if (p.IsPackageRetail)
                            {
                                var rppi = CurrUserLogin.CurrRetailProdInfo.FindAll(v => v.RetailLocalId == p.ParentRetailLocalId).FirstOrDefault();

                                var gt = rppi.GoodTemps.FindAll(v => v.RetailLocalId == p.RetailLocalId).FirstOrDefault();

                                rd.VipPrice3 = gt.SalePrice;

                                rd.VipPrice = gt.Memprice;

                                rd.VipPrice2 = gt.Memprice2;
                            }

                            passDal.RDetail.InsertOnSubmit(rd);
                        }

                        #endregion

                        // SubmitChanges sends the header, lines and spec rows inside the open
                        // transaction; nothing is permanent until the Commit that follows.
                        passDal.SubmitChanges();

                        passDal.Transaction.Commit();

                        message = "";
                        // With auto-weighing enabled, the last scale weight is stored in GuadanDic
                        // under the new header ID and then reset to 0. Dictionary.Add throws on a
                        // duplicate key; the empty catch keeps the already-committed save reported
                        // as a success.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                        {
                            try
                            {
                                CurrUserLogin.CurrReadAllOpt.GuadanDic.Add(rs.ID, CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight);
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = 0;
                            }
                            catch (Exception)
                            { }
                            
                        }
                        return true;

                    }
                    catch (Exception MyExp)
                    {
                        // Any failure while building or submitting rows, including a bad cast in
                        // checkPromotion, lands here and undoes the submitted inserts.
                        passDal.Transaction.Rollback();
                        message = "操作异常:" + MyExp.Message;
                        return false;
                    }
                    finally
                    {
                        // Runs after both the success and failure returns: it clears the
                        // transaction, then closes and disposes the context and connection.
                        passDal.Transaction = null;
                        passDal.Connection.Close();
                        passDal.Dispose();
                        retailSave.Dispose();
                    }

                    #endregion

                }
                else
                {
                    // Replaces the message set by MaxRSumRNo.
                    message = "读取挂账号错误";
                    return false;
                }
            }
            catch (Exception MyExp)
            {
                // Catches failures before the transaction exists, such as in GetCurrTotal or Lsno,
                // and blanks orderno.
                message = "操作异常:" + MyExp.Message;
                orderno = "";
                return false;
            }
        }


        /// <summary>
        /// Maps a promotion type code to its concrete class and returns that promotion's id: 7
        /// satisfy-reduce, 4 buy-give list, 6 discount, 11 special. Any other code returns 0. An
        /// object of the wrong class throws InvalidCastException, and a null nullable id throws on
        /// .Value; both are caught by RemainProdWrite.
        /// </summary>
        private int checkPromotion(int type, object Promotion)
        {
            int id = 0;
            if (7 == type)
            {
                PosDietPromotionSatisfyReduce v = (PosDietPromotionSatisfyReduce)Promotion;

                id = v.id.Value;
            }
            else if (4 == type)
            {
                List<PosDietPromotionBuyGive> v = (List<PosDietPromotionBuyGive>)Promotion;

                // Only the first buy-give entry is recorded: ids [12, 15] give 12, an empty list
                // gives 0.
                id = v.Count == 0 ? 0 : v[0].id.Value;
            }
            else if (6 == type)
            {
                PosDietPromotionDiscount v = (PosDietPromotionDiscount)Promotion;

                id = v.id.Value;
            }
            else if (11 == type)   //special
            {
                PosDietPromotionSpecial v = (PosDietPromotionSpecial)Promotion;

                id = v.id;
            }
            
            return id;
        }

        /// <summary>
        /// 剩余商品条数
        /// </summary>
        /// <returns></returns>
        public int RemainProdCount()
        {
            // Counts every held header; there is no catch, so query errors reach the caller, while
            // finally still closes the connection.
            IDbConnection rSthe = ReadAllOpt.GetConnectionNew(0);
            BasicInfor myBasicMsg = new BasicInfor(rSthe);

            if (myBasicMsg.Connection.State == 0) myBasicMsg.Connection.Open();
            try
            {
                //获取挂账总数
                var rsquery1 = (from p in myBasicMsg.RSum
                                select p.RNo).Count();
                // The count goes through a string round trip, which yields the same integer.
                return System.Convert.ToInt32(rsquery1.ToString());
            }
            finally
            {
                myBasicMsg.Connection.Close();
                myBasicMsg.Dispose();
                rSthe.Dispose();
            }
        }

        /// <summary>
        /// 获取当前挂账单最大号
        /// </summary>
        /// <returns></returns>
        private int MaxRSumRNo(out string message)
        {
            // Used only by RemainProdWrite; it runs on its own connection, outside the write
            // transaction.
            IDbConnection rSthe = ReadAllOpt.GetConnectionNew(0);
            BasicInfor myBasicMsg = new BasicInfor(rSthe);

            if (myBasicMsg.Connection.State == 0) myBasicMsg.Connection.Open();
            try
            {
                int MyComID = 0;
                //获取挂账总数
                var rsquery1 = from p in myBasicMsg.RSum select new { RNo = p.RNo };

                // Every RNo is loaded into memory and Max is taken on int?, which returns null for
                // an empty table. Stored numbers 3 and 7 give 7, so the method returns 8; an empty
                // table gives null, then 0, then 1.
                Int32? Maxbillno = rsquery1.ToList().Select(p => p.RNo).Max();

                MyComID = Maxbillno == null ? 0 : System.Convert.ToInt32(Maxbillno.Value);
                MyComID = MyComID + 1;
                message = "";
                return MyComID;

            }
            catch (Exception MyExp)
            {
                // Returning -1 is the failure signal that RemainProdWrite checks.
                message = "读取挂账数据错误" + MyExp.Message;
                return -1;
            }
            finally
            {
                myBasicMsg.Connection.Close();
                myBasicMsg.Dispose();
                rSthe.Dispose();
            }
        }

        /// <summary>
        /// 挂账号
        /// </summary>
        /// <returns></returns>
        private string Lsno(int RNo)
        {
            // Takes the last three characters of PosCode, so "POS001" gives "001"; a PosCode
            // shorter than three characters makes Substring throw.
            string CurrPosCode = CurrUserLogin.PosCode.Substring(CurrUserLogin.PosCode.Length - 3, 3);
            // RNo is formatted by PosPub.StrByRightFormat to width 4 with "0" as the fill
            // character.
            string RandomD = PosPub.StrByRightFormat(System.Convert.ToString(RNo), 4, "0");
            // The format "yyyyMMdd" with its first two characters dropped leaves a six-digit
            // yyMMdd part, so the result is three POS characters, six date digits and the
            // formatted RNo.
            return CurrPosCode + CurrentDateTime.Now.ToString("yyyyMMdd").Substring(2) + RandomD;
        }

        /// <summary>
        /// 读取Rsum
        /// </summary>
        /// <param name="message"></param>
        public List<RSum> RemainProdReadRSum(out string message)
        {
            IDbConnection rStr = ReadAllOpt.GetConnectionNew(0);
            BasicInfor passDal = new BasicInfor(rStr);

            if (passDal.Connection.State == 0) passDal.Connection.Open();
            try
            {
                // Returns every held header in ascending RNo order, or null with message set on
                // failure.
                var info = from k in passDal.RSum
                           orderby k.RNo
                           select k;
                message = "";
                return info.ToList();
            }
            catch (Exception MyExp)
            {
                message = "操作异常:" + MyExp.Message;
                return null;
            }
            finally
            {
                passDal.Connection.Close();
                passDal.Dispose();
                rStr.Dispose();
            }
        }
        
        /// <summary>
        /// 读取Rdetail
        /// </summary>
        /// <param name="message"></param>
        public List<RDetail> RemainProdReadRDetail(string Rnoid, out string message)
        {
            IDbConnection rStr = ReadAllOpt.GetConnectionNew(0);
            BasicInfor passDal = new BasicInfor(rStr);

            if (passDal.Connection.State == 0) passDal.Connection.Open();
            try
            {
                // Returns the lines of one held order. Sorting on the filtered key leaves every
                // row with the same RNoID, so this query does not fix their relative order; null
                // is returned on failure.
                var info = from k in passDal.RDetail
                           where k.RNoID == Rnoid
                           orderby k.RNoID descending
                           select k;
                message = "";
                return info.ToList();
            }
            catch (Exception MyExp)
            {
                message = "操作异常:" + MyExp.Message;
                return null;
            }
            finally
            {
                passDal.Connection.Close();
                passDal.Dispose();
                rStr.Dispose();
            }
        }

        /// <summary>
        /// 删除指定挂账信息
        /// </summary>
        /// <param name="Rnoid"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool DelRemainProd(string RnoID, out string message)
        {
            IDbConnection rStr = ReadAllOpt.GetConnectionNew(0);
            BasicInfor passDal = new BasicInfor(rStr);

            if (passDal.Connection.State == 0) passDal.Connection.Open();

            // The transaction begins before the try, so the catch can always roll it back.
            passDal.Transaction = passDal.Connection.BeginTransaction();
            try
            {
                #region 读取RSum
                // The header is matched by its ID; lines and spec rows are then matched by RNoID
                // against that same value.
                var item = (from c in passDal.RSum where c.ID == RnoID select c).FirstOrDefault();
                passDal.RSum.DeleteOnSubmit(item);
                #endregion
                #region 删除RDetail
                var itemRDetail = (from c in passDal.RDetail where c.RNoID == RnoID select c).ToList();
                passDal.RDetail.DeleteAllOnSubmit(itemRDetail);
                #endregion
                #region 删除商品规格
                var specs = (from c in passDal.RDDetailGoodsSpecsr where c.RNoID == RnoID select c).ToList();
                passDal.RDDetailGoodsSpecsr.DeleteAllOnSubmit(specs);
                #endregion
                // All deletions are sent in one submit, so header, lines and specs are removed
                // together or the whole delete rolls back.
                passDal.SubmitChanges();
                passDal.Transaction.Commit();
                message = "";
                return true;
            }
            catch (Exception MyExp)
            {
                passDal.Transaction.Rollback();
                message = "操作异常:" + MyExp.Message;
                return false;
            }
            finally
            {
                passDal.Transaction = null;
                passDal.Connection.Close();
                passDal.Dispose();
                rStr.Dispose();
            }
        }


        public DAL.CSPos.PosEmployee GetMilatraUser(int UserID)
        {
            IDbConnection rSthe = ReadAllOpt.GetConnectionNew(0);
            BasicInfor myBasicMsg = new BasicInfor(rSthe);

            if (myBasicMsg.Connection.State == 0) myBasicMsg.Connection.Open();
            try
            {
                // Matching employees are loaded into memory and the first is returned, or null
                // when none has that id; exceptions are not caught here.
                return myBasicMsg.PosEmployee.Where(o => o.id == UserID).ToList().FirstOrDefault();
            }
            finally
            {
                myBasicMsg.Connection.Close();
                myBasicMsg.Dispose();
                rSthe.Dispose();
            }
        }


        /// <summary>
        /// 获取商品规格
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<DAL.CSPos.GoodsSpec> GetGoodsSpecs(string id)
        {
            IDbConnection rSthe = ReadAllOpt.GetConnectionNew(0);
            BasicInfor myBasicMsg = new BasicInfor(rSthe);

            if (myBasicMsg.Connection.State == 0) myBasicMsg.Connection.Open();
            try
            {
                // Finds the spec link rows for one detail line by its ID.
                var specsr = from o in myBasicMsg.RDDetailGoodsSpecsr where o.RdDetailid == id select o;

                var list = new List<DAL.CSPos.GoodsSpec>();

                if (specsr.Any())
                {
                    // Each link is resolved with its own GoodsSpec query, run before finally
                    // closes the connection; a link whose spec no longer exists adds a null entry.
                    list.AddRange(specsr.ToList().Select(p => { return myBasicMsg.GoodsSpec.Where(o => o.id == p.GoodsSpecid).ToList().FirstOrDefault(); }));
                    
                }

                // A line with no spec links yields an empty list, not null.
                return list;
            }
            finally
            {
                myBasicMsg.Connection.Close();
                myBasicMsg.Dispose();
                rSthe.Dispose();
            }
        }
    }
}
