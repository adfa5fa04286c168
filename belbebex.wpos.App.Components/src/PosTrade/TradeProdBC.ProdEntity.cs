/*
 * Turns a typed code or a weigh code into one sale line for the POS trade. The cached goods and
 * package lists are matched against the code and narrowed by the POS menu, and the result is
 * settled either directly or through a pick dialog. myProdEntity then fills a RetailProdInfo from
 * the chosen GoodTemp, starting from the defaults in InitRetailProdEntity and taking a member
 * price from GetGoodsVipSalePrice when the trade has a member code. Category names are read from
 * the database through a connection opened and closed within each call. The lookups and prices
 * read shared state on CurrUserLogin (cached goods, packages and menu goods, and the current
 * trade's member code and type), so that state must be loaded before these methods run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.DAL.CSPos;
using System.ComponentModel;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Common;
using System.Data;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 商品交易的规则实现类
    /// </summary>
    public partial class TradeProdBC
    {
        /// <summary>
        /// 获得单品分类名
        /// </summary>
        /// <param name="c_cat_id">分类ID</param>
        /// <returns>分类</returns>
        private List<belbebex.wpos.App.DAL.CSPos.Category> ReadCatName(int c_cat_id)
        {
            // Each call gets its own connection and disposes of it in the finally block below, so
            // nothing stays open between lookups.
            var dbConn = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor db = new belbebex.wpos.App.DAL.CSPos.BasicInfor(dbConn);
            // State 0 is ConnectionState.Closed; a connection that is already open is used as it
            // is rather than opened again.
            if (db.Connection.State == 0)
            {
                db.Connection.Open();
            }
            try
            {
                var query = from o in db.Category
                            where o.id == c_cat_id
                            select o;
                // ToList runs the query now, while the connection is still open; a deferred query
                // returned from here would only run after the finally block had closed and
                // disposed the connection.
                return query.ToList<belbebex.wpos.App.DAL.CSPos.Category>();
            }
            finally
            {
                // The connection is closed and the context and raw connection disposed even when
                // the query throws, so a failed read does not leave the connection open.
                db.Connection.Close();
                db.Dispose();
                dbConn.Dispose();
            }
        }

        /// <summary>
        /// 获得单品分类名
        /// </summary>
        /// <param name="c_cat_id">分类ID</param>
        /// <returns>分类</returns>
        public string catName(int c_cat_id)
        {
            // Only the first matching category is used. An id with no match gives an empty string
            // rather than null, so callers can show the result without a null check.
            string name = null;
            List<belbebex.wpos.App.DAL.CSPos.Category> cat_li = ReadCatName(c_cat_id);
            if (cat_li.Count > 0)
            {
                name = cat_li[0].catname;
            }
            else
            {
                name = "";
            }
            return name;
        }

        /// <summary>
        /// 初始化Entity
        /// </summary>
        public void InitRetailProdEntity(RetailProdInfo retailProdEntity)
        {
            // Sets the starting state of a sale line: one unit at zero price, no cashier, colour,
            // size or hand user yet (the invalid marker), trade flag "T", scoring on and no
            // discount. myProdEntity calls this before copying item data over it.
            retailProdEntity.Quantity = 1;
            retailProdEntity.BarCode = "";
            retailProdEntity.CashierID = Common.Define.INVALID_VALUE;
            retailProdEntity.ColorID = Common.Define.INVALID_VALUE;
            retailProdEntity.ColorName = "";
            retailProdEntity.SizeID = Common.Define.INVALID_VALUE;
            retailProdEntity.SizeName = "";
            retailProdEntity.Total = 0;
            retailProdEntity.TradeFlag = "T";
            retailProdEntity.Vip1Price = 0;
            retailProdEntity.Vip2Price = 0;
            retailProdEntity.DefSCore = 0;
            retailProdEntity.DefSCoreRate = 100;

            retailProdEntity.DscFlag = "";
            retailProdEntity.DscTotal = 0;
            retailProdEntity.IsAdjust = false;
            retailProdEntity.IsDel = false;
            retailProdEntity.IsIntCount = false;
            retailProdEntity.IsFree = false;
            retailProdEntity.IsScore = true;
            retailProdEntity.SalePrice = 0;
            retailProdEntity.PrimeSalePrice = 0;
            retailProdEntity.GoodsCode = "";
            retailProdEntity.GoodsId = 0;
            retailProdEntity.GoodsName = "";
            retailProdEntity.RecOrder = 0;
            retailProdEntity.IsDsc = false;
            retailProdEntity.IsDscOpen = false;
            retailProdEntity.PControl = "0000000000";
            retailProdEntity.HandUserId = Common.Define.INVALID_VALUE;
            retailProdEntity.HandDscTotal = 0;
            retailProdEntity.IsPackage = false;
            retailProdEntity.AutoDsc = 0;
            retailProdEntity.DscTran = 0;
            retailProdEntity.MljTotal = 0;
            retailProdEntity.ColorSize = "0";
            retailProdEntity.ColorGrpID = Common.Define.INVALID_VALUE;
            retailProdEntity.SizeGrpID = Common.Define.INVALID_VALUE;
            retailProdEntity.IsBarCodeProd = "0";
            // A rate of 100 leaves the line undiscounted, because myProdEntity only runs its
            // discount arithmetic when DscRate differs from 100.
            retailProdEntity.DscRate = 100;
            // An empty list instead of null, so package component lists can be read without a null
            // check.
            retailProdEntity.GoodTemps = new List<GoodTemp>();
        }


        /// <summary>
        /// 弹出单品选择界面
        /// </summary>
        /// <param name="pp">商品临时表</param>
        /// <param name="ProdID">返回选择的ID</param>
        /// <returns>true 确定</returns>
        private bool GetProdID(List<GoodTemp> pp, ref int ProdID)
        {
            // Reset first, so a dialog closed without a choice leaves the invalid marker in the
            // ref parameter and the method returns false.
            ProdID = Common.Define.INVALID_VALUE;
            FrmProdInfo frmProdInfo = null;
            try
            {
                frmProdInfo = new FrmProdInfo(pp);
                // Modal, so the call blocks until the user picks or closes; the choice is then
                // read from the form's ProdID.
                frmProdInfo.ShowDialog();

                if (frmProdInfo.ProdID != Common.Define.INVALID_VALUE)
                {
                    ProdID = frmProdInfo.ProdID;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                // The form is disposed whether the dialog returned normally or an exception left
                // the try block.
                if (null != frmProdInfo)
                {
                    frmProdInfo.Dispose();
                    frmProdInfo = null;
                }
            }
        }


        /// <summary>
        /// 通过商品编码或者条码获取商品
        /// </summary>
        /// <param name="midf">是否称重条码</param>
        /// <param name="prodCode">编码或者条码值</param>
        /// <param name="ProdID">商品ID</param>
        /// <param name="msg">信息</param>
        /// <returns>是否创建成功</returns>
        public bool GetProdID(bool midf, string prodCode, ref int ProdID, ref   string msg, ref GoodTemp goodTempinfo)
        {
            //检查促销品更新
            ReadAllOpt.RepeatCheckPromotion();
            // Reset so that a lookup that finds nothing leaves the invalid marker in ProdID.
            ProdID = belbebex.wpos.App.Common.Define.INVALID_VALUE;
            //默认创建单品
            List<GoodTemp> PList = new List<GoodTemp>();//总的
            List<GoodTemp> list = new List<GoodTemp>();//备用
            List<Goods> goodsList = new List<Goods>();
            List<Package> PackageList = new List<Package>();
            // A weigh code must equal weighplu exactly, and packages are not searched at all. A
            // typed code instead does a substring match on code and barcode and a case-insensitive
            // substring match on name and mnemonic: typing ab matches a mnemonic XABY because both
            // sides are upper-cased.
            if (midf)
            {
                goodsList = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                             where a.weighplu == prodCode
                             select a).ToList();
            }
            else
            {
                goodsList = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                             where a.goodscode.Contains(prodCode) || a.barcode.Contains(prodCode) || a.goodsname.ToUpper().Contains(prodCode.ToUpper()) || a.mnemonic.ToUpper().Contains(prodCode.ToUpper())
                             select a).ToList();
                // && binds tighter than ||, so the null check guards only the barcode test;
                // packagecode, mnemonic and packagename are still compared when barCode is null.
                PackageList = (from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages
                               where a.barCode!=null && a.barCode.Contains(prodCode) || a.packagecode.Contains(prodCode) || a.mnemonic.ToUpper().Contains(prodCode.ToUpper()) || a.packagename.ToUpper().Contains(prodCode.ToUpper())
                               select a).ToList();
            }
            if (goodsList.Count > 0)
            {
                // A Menu_Id of zero or less keeps every match; otherwise only items that pass
                // CheckMenu enter PList.
                foreach (var item in goodsList)
                {
                    //pos 菜单是否存在该商品 true存在
                    if (CurrUserLogin.CurrReadAllOpt.Menu_Id <= 0 || CheckMenu(item))
                    {
                        GoodTemp goodTemp = new GoodTemp(item);
                        // Goods go through CheckPromotion before they are offered; the packages
                        // added below do not.
                        CheckPromotion(goodTemp);
                        goodTemp.UnitName = item.goodsunitname;
                        PList.Add(goodTemp);
                    }
                }
            }
            if (PackageList.Count > 0)
            {
                foreach (var item in PackageList)
                {
                    if (CurrUserLogin.CurrReadAllOpt.Menu_Id <= 0 || CheckMenu(item))
                    {
                        GoodTemp goodTemp = new GoodTemp(item);
                        // Packages get a fixed unit name here rather than one read from the
                        // package row.
                        goodTemp.UnitName = "份";
                        PList.Add(goodTemp);
                    }
                }
            }

            // No match leaves ProdID at the invalid marker and hands the user message back through
            // msg.
            if (PList.ToList().Count == 0)
            {
                msg = "输入的商品编码或者条码不存在，请重新输入！";
                return false;
            }

            if (PList.ToList().Count > 1)
            {
                List<GoodTemp> limList = new List<GoodTemp>();
                // Goods come first in PList and packages after, and at most the first 10 entries
                // are offered, sorted by code. With 14 matches, GetRange(0, 10) keeps entries 0 to
                // 9 and sorts only those, so entries 10 to 13 never appear in the dialog. With
                // exactly 10 the second branch runs and gives the same ten.
                limList = PList.ToList().Count < 10 ? PList.ToList().OrderBy(p => p.GoodScode).ToList() : PList.ToList().GetRange(0, 10).OrderBy(p => p.GoodScode).ToList();
                // The bool result is not read. If the dialog is closed without a choice, ProdID
                // stays the invalid marker, nothing in PList matches it and goodTempinfo becomes
                // null, yet the method still returns true, so callers have to check ProdID or
                // goodTempinfo.
                GetProdID(limList, ref ProdID);
                // Copied into a local because C# does not let a lambda capture a ref parameter.
                int value = ProdID;
                var picked = PList.FindAll(v => v.Id == value).FirstOrDefault();
                if (picked == null)
                {
                    picked = list.FindAll(v => v.Id == value).FirstOrDefault();
                }
                goodTempinfo = picked;
            }
            else
            {
                // A single match is taken without showing the dialog.
                ProdID = PList.ToList().FirstOrDefault().Id;
                goodTempinfo = PList.ToList().FirstOrDefault();
            }
            return true;
        }

        /// <summary>
        /// Builds one sale line from a GoodTemp. A non-null mGoodses replaces goodTemp as the
        /// source list, and an empty mGoodses returns null because the loop never runs.
        /// </summary>
        public RetailProdInfo myProdEntity(GoodTemp goodTemp, String BarCode, List<GoodTemp> mGoodses = null)
        {
            List<GoodTemp> goodTemps = new List<GoodTemp>();
            if (mGoodses != null)
            {
                goodTemps = mGoodses;
            }
            else
            {
                goodTemps.Add(goodTemp);
            }
            RetailProdInfo tmpRetailProdEntity = null;
            int n = 0;
            foreach (GoodTemp mgoodTemp in goodTemps)
            {

                //商品临时表数据保存到营销商品表里
                tmpRetailProdEntity = new RetailProdInfo();
                InitRetailProdEntity(tmpRetailProdEntity);
                // Package lines carry their component GoodTemps. When GoodTempsList is null the
                // line keeps an empty list rather than null.
                if (mgoodTemp.From == (int)GoodTemp.LACTATE.PackageProd)
                {
                    tmpRetailProdEntity.IsPackage = true;
                    tmpRetailProdEntity.GoodTemps = new List<GoodTemp>();
                    if (mgoodTemp.GoodTempsList != null)
                    {
                        tmpRetailProdEntity.GoodTemps = mgoodTemp.GoodTempsList;
                    }
                }
                tmpRetailProdEntity.GoodsId = mgoodTemp.Id;
                tmpRetailProdEntity.GoodsCode = mgoodTemp.GoodScode;
                tmpRetailProdEntity.GoodsName = mgoodTemp.ProdName;
                tmpRetailProdEntity.UnitName = mgoodTemp.UnitName;
                // Any value other than the empty string, null included, replaces the item's stored
                // barcode.
                if (BarCode != "")
                {
                    tmpRetailProdEntity.BarCode = BarCode;
                }
                else
                {
                    tmpRetailProdEntity.BarCode = mgoodTemp.BarCode;
                }
                tmpRetailProdEntity.Quantity = mgoodTemp.Amount;
                tmpRetailProdEntity.Vip1Price = mgoodTemp.Memprice;
                tmpRetailProdEntity.Vip2Price = mgoodTemp.Memprice2;

                tmpRetailProdEntity.FreeGoodsId = mgoodTemp.FreeGoodsId;


                //赠送标志及改价标志
                tmpRetailProdEntity.IsPriceOpen = mgoodTemp.IsPriceOpen;
                tmpRetailProdEntity.IsChangePrice = mgoodTemp.IsChangePrice;

                //临时品标志
                tmpRetailProdEntity.IsTemp = mgoodTemp.IsTemp;

                //goodTemp把促销品和活动品的打折先关闭
                if (mgoodTemp.IsDscOpen && mgoodTemp.PosPromotionId <= 0)
                {
                    tmpRetailProdEntity.IsDscOpen = true;
                }
                else
                {
                    tmpRetailProdEntity.IsDscOpen = false;
                }

                tmpRetailProdEntity.IsDsc = mgoodTemp.IsDsc;

                tmpRetailProdEntity.IsQtyOpen = mgoodTemp.IsQtyOpen;
                tmpRetailProdEntity.IsCanDel = mgoodTemp.IsCanDel;


                tmpRetailProdEntity.PackageNotice = mgoodTemp.PackageNotice;

                tmpRetailProdEntity.PosPromotionId = mgoodTemp.PosPromotionId;
                tmpRetailProdEntity.PromotionType = mgoodTemp.PromotionType;
                tmpRetailProdEntity.PosPromotionObject = mgoodTemp.PosPromotionObject;
                tmpRetailProdEntity.Promotion = mgoodTemp.Promotion;

                tmpRetailProdEntity.IsCanGive = mgoodTemp.IsCanGive;

                // Cleared here and set again further down, once the sale price is known.
                tmpRetailProdEntity.VipDscPrice = 0;

                tmpRetailProdEntity.Isweigh = mgoodTemp.Toweigh.ToString();

                tmpRetailProdEntity.IsSupply = CurrUserLogin.IsSupply;

                tmpRetailProdEntity.IsPricetag = mgoodTemp.isPricetag;
                // With IsChangePrice set, both prices stay at the item's own sale price even in a
                // member trade. Otherwise a member code switches SalePrice to the member price,
                // while PrimeSalePrice keeps the list price.
                if (goodTemp.IsChangePrice)
                {
                    tmpRetailProdEntity.PrimeSalePrice = mgoodTemp.SalePrice;
                    tmpRetailProdEntity.SalePrice = mgoodTemp.SalePrice;
                }
                else
                {
                    tmpRetailProdEntity.PrimeSalePrice = mgoodTemp.SalePrice;
                    tmpRetailProdEntity.SalePrice = mgoodTemp.SalePrice;
                    // The member price passed on includes the summed AddPrice of the item's
                    // GoodTempsList entries, so the add-on prices of the components are priced
                    // together with the line.
                    if (CurrUserLogin.CurrSaleTradeInfo.VipCode != null && !"".Equals(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                    {
                        //会员价计算
                        tmpRetailProdEntity.SalePrice = GetGoodsVipSalePrice(goodTemp, mgoodTemp.GoodTempsList.Sum(v => v.AddPrice));

                        //会员价优惠
                        if ((CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == (int)Vip.LACTATE.Vipprice))
                        {
                            // Only under the member-price policy is Vip1Price overwritten with the
                            // computed price; under the other policies it keeps Memprice.
                            tmpRetailProdEntity.Vip1Price = tmpRetailProdEntity.SalePrice;
                        }
                    }
                }
                // SalePriceActual starts equal to SalePrice and is only reworked in the DscRate
                // block below.
                tmpRetailProdEntity.SalePriceActual = tmpRetailProdEntity.SalePrice;
                //是否赠送品
                tmpRetailProdEntity.VipDscPrice = mgoodTemp.IsFree ? 0 : (tmpRetailProdEntity.PrimeSalePrice - tmpRetailProdEntity.SalePrice);
                // Amount is the same value that was copied into Quantity above, so Total is price
                // times quantity.
                tmpRetailProdEntity.Total = tmpRetailProdEntity.SalePrice * mgoodTemp.Amount;
                tmpRetailProdEntity.TakeOutPrice = mgoodTemp.Takeoutprice;

                tmpRetailProdEntity.DscTotal = 0;
                tmpRetailProdEntity.IsFree = mgoodTemp.IsFree;
                //优惠的金额                
                if (tmpRetailProdEntity.IsFree)
                {
                    // A free line discounts its full list value: 2 units at a list price of 15
                    // give DscTotal 30 and Total 0.
                    tmpRetailProdEntity.DscTotal = tmpRetailProdEntity.PrimeSalePrice * tmpRetailProdEntity.Quantity;
                    tmpRetailProdEntity.Total = 0;
                }

                // Worked case: PrimeSalePrice 20, member SalePrice 18, Quantity 2, DscRate 90.
                // VipDscPrice is 2; MljTotal = 36 - 36*90/100 = 3.6; DscTotal = 40 - 36 - 4 = 0;
                // SalePriceActual = (40 - 0 - 3.6 - 4) / 2 = 16.2. DscTotal is recomputed here,
                // which replaces the value the free-item branch set above.
                if (mgoodTemp.DscRate.CompareTo(100) != 0)
                {
                    tmpRetailProdEntity.DscRate = mgoodTemp.DscRate;
                    tmpRetailProdEntity.MljTotal = tmpRetailProdEntity.SalePriceActual * tmpRetailProdEntity.Quantity - tmpRetailProdEntity.SalePriceActual * tmpRetailProdEntity.Quantity * tmpRetailProdEntity.DscRate / 100;
                    tmpRetailProdEntity.DscTotal = tmpRetailProdEntity.PrimeSalePrice * tmpRetailProdEntity.Quantity - tmpRetailProdEntity.SalePriceActual * tmpRetailProdEntity.Quantity - tmpRetailProdEntity.VipDscPrice * tmpRetailProdEntity.Quantity;
                    // Guards the division; a zero quantity sets the actual unit price to 0
                    // instead.
                    if (tmpRetailProdEntity.Quantity != 0)
                    {
                        tmpRetailProdEntity.SalePriceActual = (tmpRetailProdEntity.PrimeSalePrice * tmpRetailProdEntity.Quantity - tmpRetailProdEntity.DscTotal - tmpRetailProdEntity.MljTotal - tmpRetailProdEntity.VipDscPrice * tmpRetailProdEntity.Quantity) / tmpRetailProdEntity.Quantity;
                    }
                    else
                    {
                        tmpRetailProdEntity.SalePriceActual = 0;
                    }

                    // Marks that the actual unit price was reworked by a discount rate other than
                    // 100.
                    tmpRetailProdEntity.IsChange = true;
                }
                tmpRetailProdEntity.IsDel = false;
                tmpRetailProdEntity.IsAdjust = false;
                //尚未开始结账，所以收银员终林得为-999
                tmpRetailProdEntity.CashierID = Common.Define.INVALID_VALUE;
                tmpRetailProdEntity.TradeFlag = "T";
                tmpRetailProdEntity.DscFlag = "";

                tmpRetailProdEntity.IsScore = true;

                tmpRetailProdEntity.ColorID = Define.INVALID_VALUE;

                tmpRetailProdEntity.SizeID = Define.INVALID_VALUE;

                tmpRetailProdEntity.ColorName = "";

                tmpRetailProdEntity.SizeName = "";

                tmpRetailProdEntity.SizeName = "";
                // Every built line gets a fresh Guid as its local id, and ParentRetailLocalId is
                // copied from the source item's ParterRetailLocalId.
                tmpRetailProdEntity.RetailLocalId = Guid.NewGuid().ToString();
                tmpRetailProdEntity.ParentRetailLocalId = mgoodTemp.ParterRetailLocalId;
                // n is 1 after the first pass, so the break always runs and at most one entry of
                // goodTemps is ever turned into a line.
                n++;
                if (n > 0)
                {
                    break;
                }
            }
            return tmpRetailProdEntity;
        }

 

        /// <summary>
        /// 多单位获取售价
        /// </summary>
        /// <param name="goodTemp">单位</param>
        /// <param name="addprice">加价</param>
        /// <returns>售价</returns>
        private decimal GetGoodsVipSalePrice(GoodTemp goodTemp, decimal addprice)
        {
            // Stays 0 when the id matches neither a goods row nor a package, or when the menu list
            // is non-empty but has no row for the id.
            decimal returnprice = 0;
            // Goods are searched first; the id is priced as a package only when no goods row
            // carries it.
            var good = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => p.id == goodTemp.Id).FirstOrDefault();
            if (null != good)
            {
                // A non-empty menu list takes over pricing: prices then come from the menu row,
                // not the goods row, and an item missing from the menu falls through to 0.
                if (null != CurrUserLogin.CurrReadAllOpt.PosMenuGoodses && CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Count > 0)
                {
                    // 菜单价。
                    var menuGood = CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.FindAll(p => p.goodsid == goodTemp.Id).FirstOrDefault();
                    if (null != menuGood)
                    {
                        if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                        {
                            var vipType = CurrUserLogin.CurrSaleTradeInfo.VipType;
                            // Policy choice used in every branch below: Nothing keeps the sale
                            // price, Vipprice takes vipprice when usevipprice is 1 and vipprice2
                            // otherwise, and any other policy applies discountrate as a
                            // percentage. addprice is added in each case.
                            if (vipType.preferentialpolicy == (int)Vip.LACTATE.Nothing)
                            {
                                returnprice = menuGood.saleprice.Value + addprice;
                            }
                            else if (vipType.preferentialpolicy == (int)Vip.LACTATE.Vipprice)
                            {
                                if (vipType.usevipprice == 1)
                                {
                                    returnprice = menuGood.vipprice.Value + addprice;
                                }
                                else
                                {
                                    returnprice = menuGood.vipprice2.Value + addprice;
                                }
                            }
                            else
                            {
                                // The rate applies only to items flagged isdsc that carry no
                                // promotion and are not activity items; all others pay the menu
                                // sale price plus addprice.
                                if (vipType.discountrate != null && good.isdsc.Value && goodTemp.Promotion == null && goodTemp.PromotionType != (int)PROMOTION_TYPE.ACTIVITY)
                                {
                                    // The rate also scales addprice: saleprice 30, addprice 2 and
                                    // rate 85 give (30 + 2) * 85 / 100 = 27.2. The sum is nullable
                                    // because saleprice is, and Convert.ToDecimal turns a null
                                    // result into 0.
                                    returnprice = Convert.ToDecimal((menuGood.saleprice + addprice) * vipType.discountrate / 100);
                                }
                                else
                                {
                                    returnprice = Convert.ToDecimal(menuGood.saleprice + addprice);
                                }
                            }
                        }
                        else
                        {
                            returnprice = menuGood.saleprice.Value + addprice;
                        }
                    }
                }
                else
                {
                    // The same policy rules as the menu branch, reading saleprice, memprice and
                    // memprice2 from the goods row.
                    if (null != good)
                    {
                        if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                        {
                            var vipType = CurrUserLogin.CurrSaleTradeInfo.VipType;
                            if (vipType.preferentialpolicy == (int)Vip.LACTATE.Nothing)
                            {
                                returnprice = good.saleprice + addprice;
                            }
                            else if (vipType.preferentialpolicy == (int)Vip.LACTATE.Vipprice)
                            {
                                if (vipType.usevipprice == 1)
                                {
                                    returnprice = good.memprice + addprice;
                                }
                                else
                                {
                                    returnprice = good.memprice2 + addprice;
                                }
                            }
                            else
                            {
                                
                                if (vipType.discountrate != null && (good.isdsc.Value && goodTemp.Promotion == null && goodTemp.PromotionType != (int)PROMOTION_TYPE.ACTIVITY))
                                {
                                    returnprice = (good.saleprice + addprice) * vipType.discountrate.Value / 100;
                                }
                                else
                                {
                                    returnprice = good.saleprice + addprice;
                                }
                            }
                        }
                        else
                        {
                            returnprice = good.saleprice + addprice;
                        }
                    }
                }
            }
            else
            {
                // Reached only when no goods row has the id; package can still be null here if the
                // id is unknown.
                var package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(p => p.id == goodTemp.Id).FirstOrDefault();
                
                // 菜单特价。
                if (null != CurrUserLogin.CurrReadAllOpt.PosMenuGoodses && CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Count > 0)
                {
                    // Menu rows are matched on goodsid for packages as well, so a package id is
                    // looked up in the same menu list as goods.
                    var menuPackageGood = CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.FindAll(p => p.goodsid == goodTemp.Id).FirstOrDefault();
                    if (null != menuPackageGood)
                    {
                        if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                        {
                            var vipType = CurrUserLogin.CurrSaleTradeInfo.VipType;
                            if (vipType.preferentialpolicy == (int)Vip.LACTATE.Nothing)
                            {
                                returnprice = menuPackageGood.saleprice.Value + addprice;
                            }
                            else if (vipType.preferentialpolicy == (int)Vip.LACTATE.Vipprice)
                            {
                                if (vipType.usevipprice == 1)
                                {
                                    returnprice = menuPackageGood.vipprice.Value + addprice;
                                }
                                else
                                {
                                    returnprice = menuPackageGood.vipprice2.Value + addprice;
                                }
                            }
                            else
                            {
                                // In the discount case the package row's saleprice is used, not
                                // the menu price. An isDsc of "0" exempts the package from the
                                // rate.
                                if (vipType.discountrate == null || (!string.IsNullOrEmpty(package.isDsc) && package.isDsc.Equals("0")))
                                {
                                    returnprice = package.saleprice + addprice;
                                }
                                else
                                {
                                    returnprice = (package.saleprice + addprice) * vipType.discountrate.Value / 100;
                                }
                            }
                        }
                        else
                        {
                            returnprice = menuPackageGood.saleprice.Value + addprice;
                        }
                    }
                }
                else if (null != package)
                {
                    if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                    {
                        var vipType = CurrUserLogin.CurrSaleTradeInfo.VipType;
                        if (vipType.preferentialpolicy == (int)Vip.LACTATE.Nothing)
                        {
                            returnprice = package.saleprice + addprice;
                        }
                        else if (vipType.preferentialpolicy == (int)Vip.LACTATE.Vipprice)
                        {
                            if (vipType.usevipprice == 1)
                            {
                                // A null vipprice falls back to saleprice plus addprice. Otherwise
                                // Convert.ToDecimal unwraps the nullable sum.
                                returnprice = package.vipprice == null ? (package.saleprice + addprice) : Convert.ToDecimal(package.vipprice + addprice);
                            }
                            else
                            {
                                returnprice = package.vipPrice2 == null ? (package.saleprice + addprice) : Convert.ToDecimal(package.vipPrice2 + addprice);
                            }
                        }
                        else
                        {
                            // Here an isDsc of either "0" or "false" exempts the package, whereas
                            // the menu branch above checks only "0".
                            if (vipType.discountrate == null || (!string.IsNullOrEmpty(package.isDsc) && (package.isDsc.Equals("0") || package.isDsc.Equals("false"))))
                            {
                                returnprice = package.saleprice + addprice;
                            }
                            else
                            {
                                returnprice = (package.saleprice + addprice) * vipType.discountrate.Value / 100;
                            }
                        }
                    }
                    else
                    {
                        // Without a member code a package always costs its sale price plus
                        // addprice.
                        returnprice = package.saleprice + addprice;
                    }


                }
            }
            return returnprice;
        }

        private bool AddColorSize(ref RetailProdInfo tmpRetailProdEntity)
        {
            return true;
        }
    }
}
