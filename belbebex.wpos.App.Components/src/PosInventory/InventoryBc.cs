/*
 * Looks up categories, goods and units in the catalogue held by
 * CurrUserLogin.CurrReadAllOpt.GoodsInfo and turns chosen goods into receipt lines of type
 * RetailProdInfo. The list given to the constructor is kept as RetailEntity. AddEntity either
 * updates a matching line in that list or builds a new line through myProdEntity, which starts
 * from the InitRetailProdEntity defaults. GetProdID resolves a typed code to a goods id and opens
 * a FrmProdInfo picker when several goods match. GetScaleInfo cuts scale and colour/size barcodes
 * apart using the prefix and length settings in PosOptPrm. InsertMember writes a member row to the
 * database, and SaveGoods copies take-out prices back onto catalogue goods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosInventory
{
    using PosMember = belbebex.wpos.App.DAL.CSPos.PosMember;
    /// <summary>
    /// AddEntity reads RetailEntity.Count, so it needs an instance built with the list constructor;
    /// the parameterless constructor leaves RetailEntity unset.
    /// </summary>
    public class InventoryBc
    {
        /// <summary>
        /// The caller's receipt lines, held by reference, so lines appended by AddEntity are
        /// visible to the caller; each appended line gets RecOrder equal to its index at the time
        /// it is added.
        /// </summary>
        private List<RetailProdInfo> RetailEntity;
        public InventoryBc(List<RetailProdInfo> retailProdInfos)
        {
            RetailEntity = retailProdInfos;
        }

        public InventoryBc() 
        {

        }
        /// <summary>
        /// Top-level categories are those whose parentid is -1, ordered by id. When Bussiness is
        /// "1", an extra category with catcode " 001" and name "套餐" is appended after them and is
        /// always last.
        /// </summary>
        public List<Category> ReadBig()
        {
            IOrderedEnumerable<Category> orderProducts =
               from o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories where o.parentid == -1
                                orderby o.id
                                select o;
            List<Category> category = orderProducts.ToList();
            if (CurrUserLogin.Bussiness == "1")
            {
                Category category1 = new Category();
                category1.catcode = " 001";
                category1.catname ="套餐";
                category.Add(category1);
            }

            return category;
        }

        /// <summary>
        /// Returns the leaf categories below smallBigId in breadth order, collected by SelectChild
        /// into lastcategories; the return value of SelectChild is not used. Example: if A has no
        /// children and B has one child C, the first level adds A, the next level adds C, and the
        /// result is [A, C]. If smallBigId has no children, the empty list is returned.
        /// </summary>
        public List<Category> ReadSmall(string bigCatName, int smallBigId)
        {
            var selectCategories = ReadSmall(smallBigId);
            if (selectCategories.Count > 0)
            {
                var lastcategories = new List<Category>(); 
                SelectChild(selectCategories, lastcategories);
                return lastcategories;
            }
            return selectCategories;
        }

        /// <summary>
        /// Direct children only, ordered by catcode as a string, so "10" sorts before "9".
        /// </summary>
        public List<Category> ReadSmall(int smallBigId)
        {
            IOrderedEnumerable<Category> orderProducts =
               from o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories
               where o.parentid == smallBigId
               orderby o.catcode
               select o;
            return orderProducts.ToList();
        }

        /// <summary>
        /// Walks one level at a time. Each category with no children is appended to lastcategories,
        /// and all children of the level are gathered and recursed on. The return value is the
        /// deepest non-empty level of children, or an empty list when categories has no children.
        /// The parentid links must form a tree, because the recursion only stops at a level with no
        /// children.
        /// </summary>
        public List<Category> SelectChild(List<Category> categories, List<Category> lastcategories)
        {
            var children = new List<Category>();
            foreach (var category in categories)
            {
                var readSmall = ReadSmall(category.id);
                if (readSmall.Count <= 0)
                {
                    lastcategories.Add(category);
                }
                children.AddRange(readSmall);
            }
            if (children.Count > 0)
            {
                var readSmall = SelectChild(children, lastcategories);
                if (readSmall.Count > 0)
                {
                    return readSmall;
                }
                return children;
            }
            return children;
        }

        /// <summary>
        /// Returns the name of the first unit whose id matches, or an empty string when none
        /// matches.
        /// </summary>
        public string GetGoodsUnitNameById(int id)
        {
            var goods =
                 from oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits
                 where oo.id == id
                 select oo;
            if (goods.ToList().Count > 0)
            {
                return goods.ToList()[0].goodsunitname;
            }
            return "";
        }

        /// <summary>
        /// For catname "全部", every goods in category c_cat_id is listed with its own goodsunitname.
        /// Otherwise only goods whose isstore converts to true are listed, and their unit name is
        /// resolved through GetUnitName. Both branches order goods by id and return an empty list
        /// when nothing matches.
        /// </summary>
        public List<GoodTemp> ReadBody(int c_cat_id, string catname)
        {
            List<GoodTemp> goodTemps = new List<GoodTemp>();
            if ("全部" == catname)
            {
                IOrderedEnumerable<Goods> orderProducts =
               from o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses where o.catid == c_cat_id
                                orderby o.id
                                select o;
                var goodses = orderProducts.ToList();
                if (goodses.Count > 0)
                {
                    foreach (var goodse in goodses)
                    {
                        GoodTemp goodTemp = new GoodTemp(goodse);
                        goodTemp.UnitName = goodse.goodsunitname;
                        goodTemps.Add(goodTemp);
                    }
                }

            }
            else
            {
                IOrderedEnumerable<Goods> orderProducts =
                                from o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                                where o.catid == c_cat_id && Convert.ToBoolean(o.isstore)
                                orderby o.id
                                select o;

                var goodses = orderProducts.ToList();
                if (goodses.Count > 0)
                {
                    foreach (var goodse in goodses)
                    {
                        GoodTemp goodTemp = new GoodTemp(goodse);
                        goodTemp.UnitName = GetUnitName(goodse);
                        goodTemps.Add(goodTemp);
                    }
                }

            }
            return goodTemps;
        }

        /// <summary>
        /// 获取商品单位
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        private string GetUnitName(Goods goods)
        {
            // Looks up the unit by goods.goodsunitid. When no unit matches, this returns "份",
            // whereas GetGoodsUnitNameById returns an empty string.
            var goodsunit =
                 from oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits
                 where oo.id == goods.goodsunitid
                 select oo;
            var unit = goodsunit.ToList().FirstOrDefault();
            if (unit != null)
            {
                return unit.goodsunitname;
            }
            return "份";
        }

        /// <summary>
        /// Resets a receipt line to neutral defaults. -999 marks "no id" for cashier, colour, size
        /// and hand user, the same marker GetProdID uses for "nothing chosen". DscRate and
        /// DefSCoreRate of 100 mean no discount: myProdEntity computes DscTotal as Total - Total *
        /// rate / 100, which is 0 at 100. GoodTemps gets a new list so no two lines share one.
        /// </summary>
        public void InitRetailProdEntity(RetailProdInfo tmp)
        {
            tmp.Quantity = 1;
            tmp.BarCode = "";
            tmp.CashierID = -999;
            tmp.ColorID = -999;
            tmp.ColorName = "";
            tmp.SizeID = -999;
            tmp.SizeName = "";
            tmp.Total = 0;
            tmp.TradeFlag = "T";
            tmp.Vip1Price = 0;
            tmp.Vip2Price = 0;
            tmp.DefSCore = 0;
            tmp.DefSCoreRate = 100;
            tmp.DscFlag = "";
            tmp.DscTotal = 0;
            tmp.IsAdjust = false;
            tmp.IsDel = false;
            tmp.IsIntCount = false;
            tmp.IsFree = false;
            tmp.IsScore = true;
            tmp.SalePrice = 0;
            tmp.GoodsCode = "";
            tmp.GoodsId = 0;
            tmp.GoodsName = "";
            tmp.RecOrder = 0;
            tmp.IsDsc = false;
            tmp.PControl = "0000000000";
            tmp.HandUserId = -999;
            tmp.HandDscTotal = 0;
            tmp.IsPackage = false;
            tmp.AutoDsc = 0;
            tmp.DscTran = 0;
            tmp.MljTotal = 0;
            tmp.ColorSize = "0";
            tmp.ColorGrpID = -999;
            tmp.SizeGrpID = -999;
            tmp.IsBarCodeProd = "0";
            tmp.DscRate = 100;
            tmp.GoodTemps = new List<GoodTemp>();
        }

        /// <summary>
        /// Shows the picker modally. A ProdID of -999 from the dialog means no goods was chosen, so
        /// the method returns false and ProdID stays -999. The finally block disposes the dialog
        /// even if ShowDialog throws.
        /// </summary>
        private bool GetProdID(List<GoodTemp> pp, ref int ProdID)
        {
            ProdID = -999;
            FrmProdInfo dialog = null;
            try
            {
                dialog = new FrmProdInfo(pp);
                dialog.ShowDialog();
                if (dialog.ProdID != -999)
                {
                    ProdID = dialog.ProdID;
                    return true;
                }
                return false;
            }
            finally
            {
                if (dialog != null)
                {
                    dialog.Dispose();
                    dialog = null;
                }
            }
        }

        /// <summary>
        /// Same as the GoodTemp overload, but fed by the Goods list that the code-lookup overload
        /// produces.
        /// </summary>
        private bool GetProdID(List<Goods> pp, ref int ProdID)
        {
            ProdID = -999;
            FrmProdInfo dialog = null;
            try
            {
                dialog = new FrmProdInfo(pp);
                dialog.ShowDialog();
                if (dialog.ProdID != -999)
                {
                    ProdID = dialog.ProdID;
                    return true;
                }
                return false;
            }
            finally
            {
                if (dialog != null)
                {
                    dialog.Dispose();
                    dialog = null;
                }
            }
        }

        /// <summary>
        /// 支持根据名称模糊查询
        /// </summary>
        /// <param name="prodCode"></param>
        /// <param name="ProdID"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool GetProdID(string prodCode, ref int ProdID, ref string msg)
        {
            ProdID = -999;
            // A goods matches on an exact goodscode or barcode, or when its mnemonic contains
            // prodCode ignoring case. For example, "ab" matches mnemonic "XABY". Every ToList call
            // evaluates the query again against the catalogue.
            IEnumerable<Goods> matches =
                from a in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                where (a.goodscode == prodCode || a.barcode == prodCode || a.mnemonic.ToUpper().Contains(prodCode.ToUpper()))
                select a;
            if (matches == null || matches.ToList().Count == 0)
            {
                msg = "输入的商品编码或者条码不存在，请重新输入！";
                return false;
            }
            // When there are several matches, the choice is left to the user in the picker dialog;
            // returning false from it means the user picked nothing.
            if (matches.ToList().Count > 1)
            {
                return GetProdID(matches.ToList(), ref ProdID);
            }
            // Exactly one match at this point, so its id is taken directly.
            ProdID = matches.ToList().FirstOrDefault().id;
            return true;
        }
        /// <summary>
        /// 将商品的信息流转到小票信息中
        /// </summary>
        /// <param name="goodTemp"></param>
        /// <param name="mGoodses"></param>
        public RetailProdInfo myProdEntity(GoodTemp goodTemp, List<GoodTemp> mGoodses = null)
        {
            //根据商品编码获取批量录入商品编码信息
            List<GoodTemp> temps = new List<GoodTemp>();
            // When mGoodses is given it replaces goodTemp entirely; goodTemp is then ignored.
            if (mGoodses != null)
            {
                temps = mGoodses;
            }
            else
            {
                temps.Add(goodTemp);
            }

            RetailProdInfo prodInfo = null;
            int j = 0;
            // The loop stops after its first pass because j becomes 1 and the break fires. So only
            // the first entry of temps becomes a line, and an empty mGoodses makes the method
            // return null, which AddEntity checks for.
            foreach (var temp in temps)
            {
                prodInfo = new RetailProdInfo();
                InitRetailProdEntity(prodInfo);
                // From == 1 marks a package line. Its component list comes from GoodTempsList when
                // that is set, and is otherwise an empty list.
                if (temp.From == 1)
                {
                    prodInfo.IsPackage = true;
                    prodInfo.GoodTemps = new List<GoodTemp>();
                    if (temp.GoodTempsList != null)
                    {
                        prodInfo.GoodTemps = temp.GoodTempsList;
                    }

                }

                prodInfo.GoodsId = temp.Id;
                prodInfo.GoodsCode = temp.GoodScode;
                prodInfo.GoodsName = temp.ProdName;
                prodInfo.UnitName = temp.UnitName;
                prodInfo.BarCode = temp.BarCode;
                prodInfo.Quantity = temp.Amount;
                prodInfo.Vip1Price = temp.Memprice;
                prodInfo.Vip2Price = temp.Memprice2;
                prodInfo.FreeGoodsId = temp.FreeGoodsId;
                prodInfo.IsPriceOpen = temp.IsPriceOpen;
                prodInfo.IsChangePrice = temp.IsChangePrice;
                prodInfo.IsTemp = temp.IsTemp;
                prodInfo.IsDscOpen = temp.IsDscOpen;
                prodInfo.IsQtyOpen = temp.IsQtyOpen;
                prodInfo.IsCanDel = temp.IsCanDel;
                prodInfo.PackageNotice = temp.PackageNotice;
                prodInfo.IsCanGive = temp.IsCanGive;
                decimal _SalePrice = temp.SalePrice;
                prodInfo.SalePrice = temp.SalePrice;
                prodInfo.PrimeSalePrice = temp.SalePrice;
                // SalePrice and PrimeSalePrice keep the list price. SalePriceActual starts equal
                // to them and switches to Memprice when the current trade carries a non-empty
                // VipCode.
                prodInfo.SalePriceActual = temp.SalePrice;
                //如果是会员金额，则默认为会员价
                if (null!=CurrUserLogin.CurrSaleTradeInfo.VipCode && !"".Equals(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                {
                    prodInfo.SalePriceActual = temp.Memprice;
                }
                // Example: actual price 12 and Amount 3 give a Total of 36.
                prodInfo.Total = prodInfo.SalePriceActual * temp.Amount;
                //外卖
                prodInfo.TakeOutPrice = temp.Takeoutprice;
                prodInfo.DscTotal = 0;
                //控制买赠省的金额
                prodInfo.IsFree = temp.IsFree;
                // A free line moves its whole value into DscTotal. For example, a Total of 36
                // becomes DscTotal 36 and Total 0.
                if (prodInfo.IsFree)
                {
                    prodInfo.DscTotal = prodInfo.Total;
                    prodInfo.Total = 0;
                    prodInfo.Description = "买赠";
                }
                //控制单个商品商品定义折扣
                if (temp.DscRate.CompareTo(100) != 0)
                {
                    prodInfo.DscRate = temp.DscRate;
                    prodInfo.DscTotal = prodInfo.Total - prodInfo.Total * prodInfo.DscRate / 100;
                    prodInfo.Total = prodInfo.Total - prodInfo.DscTotal;
                    prodInfo.IsChange = true;
                    // A non-zero FreeGoodsId combined with a rate gives the line the "再买优惠"
                    // description, which overrides a "买赠" description set just above.
                    if (prodInfo.FreeGoodsId != 0)
                    {
                        prodInfo.Description = "再买优惠";
                    }
                }
                prodInfo.IsDel = false;
                prodInfo.IsAdjust = false;
                prodInfo.CashierID = -999;
                prodInfo.TradeFlag = "T";
                prodInfo.DscFlag = "";
                prodInfo.IsScore = true;
                prodInfo.ColorID = -999;
                prodInfo.SizeID = -999;
                prodInfo.ColorName = "";
                prodInfo.SizeName = "";
                j++;
                if (j > 0)
                {
                    break;
                }
            }
            return prodInfo;
        }
        /// <summary>
        /// 商品成功选中，则将批量录入的商品录入小票中
        /// </summary>
        /// <param name="Flag"></param>
        /// <param name="goodTemp"></param>
        /// <param name="_RecOrder"></param>
        /// <returns></returns>
        public RetailProdInfo AddEntity(int Flag, GoodTemp goodTemp, ref int _RecOrder)
        {
            // The limit counts every entry in RetailEntity, deleted lines included. When the limit
            // is reached, a confirmation dialog is shown, null is returned and _RecOrder keeps the
            // value the caller passed in.
            if (RetailEntity.Count >= 20)
            {
                var tip = "当前选择的商品超过20个，请提交后再继续录入";
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(tip, false);
                frm.ShowDialog();
                return null;
            }
            _RecOrder = -1;
            int i = 0;
            foreach (var retailProdInfo in RetailEntity)
            {
                // An existing plain line for the same goods (unchanged, not a package, not a
                // free-goods line, not deleted) is reused when the item comes from the normal list
                // (From == 0): its quantity is replaced, not added, and its total is recomputed
                // at the line's actual sale price, as myProdEntity prices a new line.
                if (retailProdInfo.IsChange == false && retailProdInfo.GoodsId == goodTemp.Id && retailProdInfo.IsPackage == false
                    && goodTemp.From == 0
                    && retailProdInfo.FreeGoodsId == 0 && retailProdInfo.IsDel == false)
                {
                    // i counts every entry it passes, so _RecOrder is the list index of the reused
                    // line. Flag is not applied on this path, so the quantity stays as
                    // goodTemp.Amount.
                    _RecOrder = i;
                    retailProdInfo.Quantity = goodTemp.Amount;
                    retailProdInfo.Total = retailProdInfo.SalePriceActual * retailProdInfo.Quantity;
                    return retailProdInfo;
                }
                i++;
            }
            var prod = myProdEntity(goodTemp);
            if (prod == null)
            {
                return null;
            }
            // Flag scales both quantity and total. For example, Flag -1 with Amount 2 and Total 20
            // gives -2 and -20.
            prod.Quantity = prod.Quantity * Flag;
            prod.Total = prod.Total * Flag;
            // The count taken before the Add is the index the new line will occupy.
            prod.RecOrder = RetailEntity.Count;
            prod.CashierID = CurrUserLogin.CurrentUserRight.CashierID;
            _RecOrder = prod.RecOrder;
            RetailEntity.Add(prod);
            // Runs after the Add so the new line's quantity is part of the per-goods count.
            GetCurrProdDsc(goodTemp.Id, RetailEntity);
            return prod;
        }

        /// <summary>
        /// 按单件优惠
        /// </summary>
        /// <param name="PordID"></param>
        /// <param name="RetailEntity"></param>
        public void GetCurrProdDsc(int PordID, List<RetailProdInfo> RetailEntity)
        {
            // _prodCnt sums the quantity of every line for PordID that is not deleted, adjusted,
            // discounted or free.
            decimal _prodCnt = 0;
            decimal _scHDsc = 0;               //实际商品满减优惠
            decimal _intDsc = 0;               //整单优惠金额
            decimal _ggzkDsc = 0;              //赠送之后折扣优惠
            decimal _dsctotal = 0;
            string _MaxDsc = "0";
            foreach (RetailProdInfo rp in RetailEntity)
            {
                if ((rp.IsDel == false) && (rp.IsAdjust == false) && (rp.IsDsc == false) && (rp.IsFree == false)
                    && (rp.GoodsId == PordID))
                {
                    _prodCnt = _prodCnt + rp.Quantity;
                }
            }
            // Each comparison replaces _scHDsc with a candidate only when that candidate is
            // smaller. _scHDsc ends as the smallest value, and _MaxDsc names the last candidate
            // that lowered it, or stays "0" when none did.
            if (_scHDsc.CompareTo(_intDsc) > 0)
            {
                _scHDsc = _intDsc;
                _MaxDsc = "1";
            }
            if (_scHDsc.CompareTo(_ggzkDsc) > 0)
            {
                _scHDsc = _ggzkDsc;
                _MaxDsc = "2";
            }
            if (_scHDsc.CompareTo(_dsctotal) > 0)
            {
                _scHDsc = _dsctotal;
                _MaxDsc = "3";
            }

            if (_MaxDsc == "1")  //执行满减
            {
                return;
            }
            else if (_MaxDsc == "2")  //执行满送
            {
                return;
            }
            else if (_MaxDsc == "3")  //执行变价
            {
            }
        }

        //解析计重秤条码和尺码颜色条码
        public bool GetScaleInfo(string ACode, ref string rProdCode, ref string IsBarWeight,
                                         ref decimal SubTotal, ref decimal price, ref decimal amount,
                                         ref string ColorCode, ref string SizeCode, ref string msg)
        {
            //自定义的条码(调用计重条码)
            String PluCode,              //商品代码
                   flag;                 //条码判定
            Decimal PriceMul,            //金额乘数
                    QtyMul,              //数量乘数控制
                    val;                 //控制暂存
            String IsWeight = "0";       //是否条码包含重量操作
                                         //定义条码格式
            int PluPrefix = 0,           //商品条码前缀
                PluLength = 0;           //商品代码长度
            // IsBarWeight and price are reset on every call. rProdCode, SubTotal, amount,
            // ColorCode and SizeCode are only written on the branch that recognises the code.
            IsBarWeight = "0";
            //小票的价格
            price = 0;
            #region 计重秤
            // The scale prefix is compared against the start of ACode, so ACode must be at least
            // as long as optScalePreFlag or Substring throws.
            if (ACode.Substring(0, CurrUserLogin.CurrReadAllOpt.PosOptPrm.optScalePreFlag.Length) ==
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.optScalePreFlag)
            {
                //根据控制控制金额乘数
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.sBarPrice == "元")
                {
                    // sBarPrice "元" uses the price digits as they are, "角" scales them by 0.1 and
                    // any other value by 0.01. For example, digits 01250 give 1250, 125 or 12.5.
                    PriceMul = 1;
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.sBarPrice == "角")
                {
                    PriceMul = (Decimal)0.1;
                }
                else
                {
                    PriceMul = (Decimal)0.01;
                }

                // WeightQty 0 to 3 scales the weight digits by 1, 0.1, 0.01 or 0.001, and any
                // other value by 0.0001. For example, WeightQty 3 turns 01500 into 1.5.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightQty == 0)
                {
                    QtyMul = 1;
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightQty == 1)
                {
                    QtyMul = (Decimal)0.1;
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightQty == 2)
                {
                    QtyMul = (Decimal)0.01;
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightQty == 3)
                {
                    QtyMul = (Decimal)0.001;
                }
                else
                {
                    QtyMul = (decimal)0.0001;
                }

                //位置
                PluPrefix = CurrUserLogin.CurrReadAllOpt.PosOptPrm.optScalePreFlag.Length;
                // The goods code starts right after the prefix and is optScalePluLength characters
                // long.
                PluLength = CurrUserLogin.CurrReadAllOpt.PosOptPrm.optScalePluLength;

                //获取流水编码
                PluCode = ACode.Substring(PluPrefix, PluLength);

                //条码分为两种情况:1)单重量条码         2)信息条码

                if (ACode.Length == 13)
                {
                    // In a 13-character code, the price runs from the end of the goods code up to
                    // index 11, and the last character is excluded. Example: prefix length 1 and
                    // goods-code length 5 leave 6 price digits at indexes 6 to 11; "001250" with
                    // PriceMul 0.01 gives 12.5. Digits that cannot be parsed give SubTotal 0.
                    try
                    {
                        SubTotal = Convert.ToDecimal(ACode.Substring(PluPrefix + PluLength, 12 - PluPrefix - PluLength)) *
                                   PriceMul;
                    }
                    catch (Exception e1)
                    {
                        SubTotal = 0;
                    }

                    // price was reset to 0 at the top, so here the line is priced at the barcode
                    // total with quantity 1.
                    if (price.CompareTo((Decimal)0) == 0)
                    {
                        price = SubTotal;
                        amount = 1;
                    }
                    else
                    {
                        amount = SubTotal / price;
                    }
                    //判断还是否读了秤上的总金额
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType != 1)
                    {
                        IsBarWeight = "0"; //禁用重量参数,不要写重量信息
                    }
                    else
                    {
                        IsBarWeight = "1";
                    }
                    rProdCode = PluCode;
                    return true;
                }
                else
                {
                    // Longer codes are read as 18 characters with the last character at index 17
                    // left out. optScaleBarPriceLen holds optScalePluLength, so both fields start
                    // right after the goods code.
                    var optScaleBarMode = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleBarMode;
                    var optScaleBarPriceLen = CurrUserLogin.CurrReadAllOpt.PosOptPrm.optScalePluLength;
                    var optScaleBarWeightLen = CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightLen;
                    // Mode 1 orders the fields as prefix, goods code, price, then weight ending at
                    // index 16. Example: prefix 2, goods code 5 and weight 5 put the price at
                    // indexes 7 to 11 and the weight at 12 to 16. Other modes put the weight first
                    // and the price after it, at 7 to 11 and 12 to 16 respectively. A field that
                    // cannot be parsed counts as 0.
                    if (optScaleBarMode == 1)
                    {
                        try
                        {
                            string price1 =
                                ACode.Substring(PluPrefix + optScaleBarPriceLen, 17 - (PluPrefix + optScaleBarPriceLen + optScaleBarWeightLen));
                            val = Convert.ToDecimal(price1);
                        }
                        catch (Exception e2)
                        {
                            val = 0;
                        }
                        SubTotal = val * PriceMul;
                        try
                        {
                            string weight = ACode.Substring(18 - optScaleBarWeightLen - 1, optScaleBarWeightLen);
                            val = Convert.ToDecimal(weight);
                        }
                        catch (Exception e4)
                        {
                            val = 0;
                        }
                        amount = val * QtyMul;
                    }
                    else
                    {
                        try
                        {
                            int length = optScaleBarPriceLen + optScaleBarWeightLen;
                            string price1 = ACode.Substring(PluPrefix + length, 17 - (PluPrefix + length));
                            val = Convert.ToDecimal(price1);
                        }
                        catch (Exception e2)
                        {
                            val = 0;
                        }
                        SubTotal = val * PriceMul;
                        try
                        {
                            string weight = ACode.Substring(PluPrefix + optScaleBarPriceLen, optScaleBarWeightLen);
                            val = Convert.ToDecimal(weight);
                        }
                        catch (Exception e4)
                        {
                            val = 0;
                        }
                        amount = val * QtyMul;
                    }

                    //判断还是否读了秤上的总金额
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType != 1)
                    {
                        // A scaled weight below 1 is divided back by QtyMul only when IsWeight is
                        // "1"; IsWeight is only ever "0" here, so the scaled weight is kept.
                        if (IsWeight == "1")
                            if (amount.CompareTo((Decimal)1.0) < 0)
                                amount = amount / QtyMul;

                        IsBarWeight = "0"; //禁用重量参数,不要写重量信息
                    }
                    else
                    {
                        IsBarWeight = "1";
                    }
                    rProdCode = PluCode;

                    return true;
                }
            }
            #endregion

            //尺码颜色的扫描
            PluCode = ACode.Substring(0, CurrUserLogin.CurrReadAllOpt.PosOptPrm.optColorSizePreFlag.Length);
            // The colour/size layout is: the prefix, then the goods part up to index 7, the colour
            // at indexes 8 to 10 and the size at 11 to 13, so ACode needs at least 14 characters.
            // The goods code is the last optColorSizePluLength characters of the goods part. For
            // example, prefix "9" with length 5 takes indexes 3 to 7.
            if (PluCode == CurrUserLogin.CurrReadAllOpt.PosOptPrm.optColorSizePreFlag)
            {
                //颜色
                ColorCode = ACode.Substring(8, 3);
                //尺码
                SizeCode = ACode.Substring(11, 3);
                //商品
                flag = ACode.Substring(PluCode.Length, 8 - PluCode.Length);
                PluLength = CurrUserLogin.CurrReadAllOpt.PosOptPrm.optColorSizePluLength;
                PluCode = flag.Substring(flag.Length - PluLength, PluLength);
                rProdCode = PluCode;
                return true;
            }

            // A code with neither prefix still returns true and leaves rProdCode and the other
            // outputs as the caller passed them, apart from price and IsBarWeight, which were
            // reset.
            return true;
        }

        /// <summary>
        /// Returns the first catalogue goods with that id, or null when none exists.
        /// </summary>
        public Goods GetGoods(int goodsId)
        {
            var unit =
                 from oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                 where oo.id == goodsId
                 select oo;
            if (unit.ToList().Count > 0)
            {
                return unit.ToList()[0];
            }
            return null;
        }

        public void InsertMember(PosMember posMember)
        {
            // Opens a new context on connection 0, opens its connection if it is closed, then
            // queues the member and submits it at once, so the row is written before the method
            // returns.
            var uri = ReadAllOpt.GetConnectionNew(0);
            var db = new BasicInfor(uri);
            if (db.Connection.State == System.Data.ConnectionState.Closed)
            {
                db.Connection.Open();
            }

            db.PosMember.InsertOnSubmit(posMember);

            db.SubmitChanges();
        }

        /// <summary>
        /// For each line, the first catalogue goods with the same id gets the line's take-out
        /// price, and lines whose goods are not found are skipped. Only the catalogue objects are
        /// changed here; no database call is made.
        /// </summary>
        public void SaveGoods(List<RetailProdInfo> _retailProdInfo)
        {
            foreach (var p in _retailProdInfo)
            {
                var goods =
                 from oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                 where oo.id == p.GoodsId
                 select oo;
                var match = goods.ToList().FirstOrDefault();
                if (match != null)
                {
                    match.takeoutprice = p.TakeOutPrice;
                }
            }
        }

        /// <summary>
        /// Returns the first goods whose isstore converts to true and whose barcode matches
        /// exactly, or null.
        /// </summary>
        public Goods GetGoodsByBarCode(string barcode)
        {
            var goods =
                 from oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                 where Convert.ToBoolean(oo.isstore) && oo.barcode == barcode
                 select oo;
            return goods.ToList().FirstOrDefault();
        }


    }
}
