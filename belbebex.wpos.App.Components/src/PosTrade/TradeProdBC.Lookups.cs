/*
 * Turns a scanned code into product details for a sale line, and offers lookups for packages,
 * goods, specs, promotions and orders. GetScaleInfo first checks for the scale-barcode prefix. If
 * it is found, it cuts the PLU, weight and amount fields out of the code by the configured
 * lengths, then calls GetProdInfo for the price and weighing flag. Otherwise it tries the
 * colour/size prefix. The package, goods and spec lookups filter collections held in
 * CurrUserLogin.CurrReadAllOpt.GoodsInfo. GetProdInfo, GetProList, GetPro and GetOrderInfoByPhone
 * each open their own connection and close it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using belbebex.wpos.App.DAL.CSPos;
using DbLinq.Data.Linq;
using System.Data.SqlClient;

namespace belbebex.wpos.App.Components.PosTrade
{
    public partial class TradeProdBC
    {
        /// <summary>
        /// Returns false only when GetProdInfo finds no product, and msg then carries its text.
        /// When it returns true, rProdCode holds the PLU with leading zeros removed. A scale code
        /// also sets price, amount, SubTotal, IsBarWeight and TiWeight. A colour/size code sets
        /// only ColorCode, SizeCode, price and rProdCode.
        /// </summary>
        public bool GetScaleInfo(string ACode, ref string rProdCode, ref string IsBarWeight, ref decimal SubTotal, ref decimal price, ref decimal amount, ref string ColorCode, ref string SizeCode, ref string msg,ref bool TiWeight)
        {
            decimal Subtotal1;
            decimal weight;
            string sPart;
            string sProdCode = "0";
            // These defaults are what a code matching neither prefix returns with true; rProdCode,
            // amount and TiWeight are then left as the caller passed them.
            IsBarWeight = "0";//默认一般码
            int ProdID = -999;
            price = 0.0M;

            if (ACode.Substring(0, CurrUserLogin.CurrReadAllOpt.PosOptPrm.optScalePreFlag.Length) == CurrUserLogin.CurrReadAllOpt.PosOptPrm.optScalePreFlag)
            {//判断是否为条码秤前缀
                decimal YuanJiao;
                // Scale for the amount field: "元" multiplies the digits by 1, "角" by 0.1, and any
                // other setting by 0.01, so the digits "001500" give 15.00 by default.
                switch (CurrUserLogin.CurrReadAllOpt.PosOptPrm.sBarPrice)
                {
                    case "元": //金额特征码表示的金额：0：到元 1; 到角._1：到角 精确到角
                        YuanJiao = 1.0M;
                        break;
                    case "角":
                        YuanJiao = 0.1M;
                        break;
                    default:
                        YuanJiao = 0.01M;
                        break;
                }
                decimal WQty;
                // Scale for the weight field: WeightQty 0–3 keeps 0 to 3 decimals, and any other
                // value keeps 4. For example, with WeightQty 3 the digits "01500" give 1.500.
                switch (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightQty)
                {
                    case 0:
                        WQty = 1.0M;
                        break;
                    case 1:
                        WQty = 0.1M;
                        break;
                    case 2:
                        WQty = 0.01M;
                        break;
                    case 3:
                        WQty = 0.001M;
                        break;
                    default:
                        WQty = 0.0001M;
                        break;
                }
                //获取商品码
                int skipLen = CurrUserLogin.CurrReadAllOpt.PosOptPrm.optScalePreFlag.Length;
                int iLenth = CurrUserLogin.CurrReadAllOpt.PosOptPrm.optScalePluLength;
                string prodCode=ACode.Substring(skipLen, iLenth);
                // Round-tripping through int strips leading zeros, so the PLU "00123" is looked up
                // as "123".
                prodCode = System.Convert.ToInt32(prodCode).ToString();
                // A 13-character code holds one value after the PLU, and its last character is
                // never read. Any other length is treated as a code holding both amount and
                // weight, whose fields end at index 16.
                if (ACode.Length == 13)
                {
                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode)
                    {
                        // The weight branch looks up the product first, because the line total is
                        // derived from the unit price.
                        if (GetProdInfo(prodCode, ref ProdID, ref price, ref sProdCode, ref msg) == false)
                        {

                            return false;
                        }
                        try
                        {
                            // The field runs from after the PLU up to index 11. With prefix "2",
                            // PLU length 5 and code "2001230015007", the field is "001500", so the
                            // weight is 1.5. At price 10, SubTotal is 15.
                            SubTotal = System.Convert.ToDecimal(ACode.Substring(skipLen + iLenth, 12 - skipLen - iLenth)) / 1000 * price;

                        }
                        catch (Exception)
                        {
                            SubTotal = 0;
                        }
                        // In this branch SubTotal is computed as weight times price, so a zero
                        // price leaves both price and SubTotal at 0, with amount 1.
                        if (price.CompareTo(0.00M) == 0)
                        {
                            price = SubTotal;
                            amount = 1;
                        }
                        else
                        {
                            amount = System.Convert.ToDecimal(ACode.Substring(skipLen + iLenth, 12 - skipLen - iLenth)) / 1000;
                        }
                        // IsBarWeight becomes "1" only when ScaleTotalType is 1; every other
                        // setting gives "0".
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType != 1)
                        {
                            IsBarWeight = "0";
                        }
                        else
                        {
                            IsBarWeight = "1";
                        }
                        rProdCode = prodCode;
                        TiWeight = true;
                        return true;
                    }
                    else
                    {  //t1金额吗
                        try
                        {
                            // Here the field is money, not weight. With the default 0.01 scale,
                            // "001500" gives SubTotal 15.00, which is read before the product
                            // lookup.
                            SubTotal = System.Convert.ToDecimal(ACode.Substring(skipLen + iLenth, 12 - skipLen - iLenth)) * YuanJiao;

                        }
                        catch (Exception)
                        {
                            SubTotal = 0;
                        }
                        //获取权重和价格
                        if (GetProdInfo(prodCode, ref ProdID, ref price, ref sProdCode, ref msg) == false)
                        {
                            return false;
                        }
                        if (price.CompareTo(0.00M) == 0)
                        {
                            price = SubTotal;
                            amount = 1;

                        }
                        else
                        {
                            // The quantity is backed out of the amount. For example, 15.00 / price
                            // 10 gives amount 1.5. A product priced at zero instead sells as one
                            // unit at the coded amount.
                            amount = SubTotal / price;

                        }
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType != 1)
                        {
                            IsBarWeight = "0";
                        }
                        else
                        {
                            IsBarWeight = "1";
                        }
                        rProdCode = prodCode;
                        TiWeight = true;
                        return true;

                    }
                }
                else
                {
                    // skipLen1 is the PLU length and iLenth1 the weight length; the amount field
                    // takes whatever room is left before index 17.
                    int skipLen1 = CurrUserLogin.CurrReadAllOpt.PosOptPrm.optScalePluLength;
                    int iLenth1 = CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightLen;
                  
                    // Mode 1 reads prefix, PLU, amount, then weight. With prefix 1, PLU 5 and
                    // weight 5, the amount is at indexes 6–11 and the weight at 12–16.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleBarMode == 1) //商品码在前
                    {  //t1取金额
                        try
                        {
                            sPart = ACode.Substring(skipLen + skipLen1, 17 - skipLen - skipLen1 - iLenth1);
                            Subtotal1 = System.Convert.ToDecimal(sPart);

                        }
                        catch (Exception)
                        {
                            Subtotal1 = 0;
                        }
                        SubTotal = Subtotal1 * YuanJiao;

                        //t1取重量
                        try
                        {
                            sPart = ACode.Substring(18 - iLenth1 - 1, iLenth1);
                            Subtotal1 = System.Convert.ToDecimal(sPart);
                        }
                        catch (Exception)
                        {
                            Subtotal1 = 0;
                        }
                        weight = Subtotal1 * WQty;
                    }
                    else
                    {  //t1取金额
                        // Any other mode reads prefix, PLU, weight, then amount. With the same
                        // lengths, the weight is at indexes 6–10 and the amount at 11–16.
                        try
                        {
                            int sumLen = skipLen1 + iLenth1;
                            sPart = ACode.Substring(skipLen + sumLen, 17 - skipLen - sumLen);
                            Subtotal1 = System.Convert.ToDecimal(sPart);

                        }
                        catch (Exception)
                        {
                            Subtotal1 = 0;
                        }
                        SubTotal = Subtotal1 * YuanJiao;

                        //t1取重量
                        try
                        {
                            sPart = ACode.Substring(skipLen + skipLen1, iLenth1);
                            Subtotal1 = System.Convert.ToDecimal(sPart);
                        }
                        catch (Exception)
                        {
                            Subtotal1 = 0;
                        }
                        weight = Subtotal1 * WQty;

                    }
                    // The lookup comes after both fields are parsed; a failed parse has already
                    // set that field to 0.
                    if (GetProdInfo(prodCode, ref ProdID, ref price, ref sProdCode, ref msg) == false)
                    {
                        return false;
                    }
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType != 1)
                    {
                        // When the weighing flag isn't "1" and the scaled weight is under 1, it is
                        // turned back into the raw count from the code. This value is then
                        // written to amount below, so the caller receives it.
                        if (sProdCode != "1" && weight.CompareTo(1.0M) < 0)
                        {
                            // For example, with WQty 0.001 and weight digits "00002", the weight
                            // 0.002 becomes 2.
                            weight = weight / WQty;
                        }
                        IsBarWeight = "0";
                    }
                    else
                    {
                        IsBarWeight = "1";
                    }
                    // A zero catalogue price is replaced by the coded amount with a quantity of 1.
                    // SubTotal is not recomputed from price and weight in either case.
                    if (price.CompareTo(0.00M) == 0)
                    {
                        price = SubTotal;
                        amount = 1;
                    }
                    else
                    {
                        amount = weight;
                    }
                    rProdCode = prodCode;
                    TiWeight = true;

                    // Like the 13-character branches, this one sets price and amount from the
                    // code and sets TiWeight.
                    return true;
                }
            }
            //获取颜色尺码
            string Perfix = ACode.Substring(0, CurrUserLogin.CurrReadAllOpt.PosOptPrm.optColorSizePreFlag.Length);
            // Reached only when the scale prefix did not match.
            if (Perfix == CurrUserLogin.CurrReadAllOpt.PosOptPrm.optColorSizePreFlag)
            {
                // Fixed positions: colour is at indexes 8–10 and size at 11–13, so the code must
                // have at least 14 characters. For example, "90004560010420" with prefix "9" gives
                // colour "001" and size "042".
                ColorCode = ACode.Substring(8, 3);
                SizeCode = ACode.Substring(11, 3);
                string pluStr = ACode.Substring(Perfix.Length, 8 - Perfix.Length);
                int skipLen = CurrUserLogin.CurrReadAllOpt.PosOptPrm.optColorSizePluLength;
                // The PLU is the last optColorSizePluLength characters of the part between the
                // prefix and index 8. In the example above, that part is "0004560", and a length
                // of 4 gives "4560". Leading zeros are not stripped here.
                string prodCode = pluStr.Substring(pluStr.Length - skipLen, skipLen);
                if (GetProdInfo(prodCode, ref ProdID, ref price, ref sProdCode, ref msg) == false)
                {
                    return false;
                }
                // Unlike the scale branches, amount, SubTotal and TiWeight are not set here.
                rProdCode = prodCode;
                return true;
            }
            return true;
        }

        /// <summary>
        /// Looks up a live, not-deleted Goods row whose weighplu equals ACode. On success it fills
        /// ProdID, Price and ScaleType (the row's toweigh as a string) and returns true. On no
        /// match it fills msg with a prompt that the code does not exist and returns false.
        /// </summary>
        public bool GetProdInfo(string ACode, ref int ProdID, ref decimal Price, ref string ScaleType, ref string msg)
        {
            using (IDbConnection conn = ReadAllOpt.GetConnectionNew(0))
            {
                BasicInfor db = new BasicInfor(conn);
                // The context may receive its connection still closed, so it is opened here before
                // querying.
                if (db.Connection.State == ConnectionState.Closed)
                {
                    db.Connection.Open();
                }
                try
                {
                    // ToList runs the query while the connection is open; only id, saleprice and
                    // toweigh are fetched.
                    var pluGoods = (from xx in db.Goods
                              where xx.weighplu == ACode&&xx.isdeleted==false
                              select new
                              {
                                  id = xx.id,
                                  saleprice = xx.saleprice,
                                  toweigh = xx.toweigh
                              }).ToList();
                    if (pluGoods.Count <= 0)
                    {
                        msg = "输入的商品编码或者条码不存在，请重新输入！";
                        return false;
                    }
                    // With several matching rows, whichever comes first in the unordered result is
                    // used.
                    ProdID = pluGoods.ToList().FirstOrDefault().id;
                    Price = Convert.ToDecimal(pluGoods.ToList().FirstOrDefault().saleprice);
                    ScaleType = pluGoods.ToList().FirstOrDefault().toweigh.ToString();
                    return true;
                }
                finally
                {
                    // The connection is closed and the context disposed on both the found and
                    // not-found paths, before the using block disposes conn.
                    db.Connection.Close();
                    db.Dispose();
                }

            }
        }

        /// <summary>
        /// Filters the in-memory package groups, not the database, so results reflect whatever
        /// GoodsInfo last loaded. Deleted groups are left out, and the rest are ordered by id.
        /// </summary>
        public List<PackageGroup> GetPackageGroups(int packageId)
        {
           var result= from oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroups
                 where oo.packageid==packageId&&oo.isdeleted==false
                 orderby oo.id
                 select oo;
           return result.ToList();
        }
        /// <summary>
        /// Unlike GetPackageGroups, this does not exclude deleted rows. If several rows share the
        /// id, the one with the largest quantityrequired is returned; no match gives null.
        /// </summary>
        public PackageGroup GetPackageGroup(int groupId)
        {
            var result = from oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroups
                         where oo.id == groupId
                         orderby oo.quantityrequired descending
                         select oo;
            if (result.ToList().Count > 0)
            {
                return result.ToList()[0];
            }
            return null;
        }

        /// <summary>
        /// Returns the not-deleted goods of a group from the cached list, in the list's own order.
        /// </summary>
        public List<PackageGroupGoods> GetPackageGroupGoodses(int groupId)
        {
            var result = from oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroupGoodses
                         where oo.groupid == groupId && oo.isdeleted == false
                         select oo;
            return result.ToList();
        }
        /// <summary>
        /// Returns the cached goods with this id, including deleted ones, or null if none exists.
        /// </summary>
        public Goods GetGoods(int goodsId)
        {
            var result = from oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                         where oo.id == goodsId 
                         select oo;
            if (result.ToList().Count > 0)
            {
                return result.ToList()[0];
            }
            return null;
        }
        public List<GoodsSpec> GetGoodsSpecs(int goodsId)
        {
            // Joins the goods-to-spec link rows with the specs, then keeps links for goodsId. Each
            // matching link row yields one spec, so repeated links give repeated specs.
            var result = from oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsGoodsSpecrs
                         join qq in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs on oo.goodsspecid equals qq.id
                         select new{oo,qq};
            var goodsSpecs = from x in result
                          where x.oo.goodsid==goodsId
                          select x.qq;
            return goodsSpecs.ToList() ;
        }
        /// <summary>
        /// Returns the cached spec with this id, or null if none exists.
        /// </summary>
        public GoodsSpec GetGoodsSpec(int specId)
        {
            var result = from oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs
                         where oo.id==specId
                         select oo;
            if (result.ToList().Count > 0)
            {
                return result.ToList()[0];
            }
            return null;
        }
        /// <summary>
        /// Queries the database directly rather than the cache.
        /// </summary>
        public List<PosPromotionGoods> GetProList(int gooodsId)
        {
            using (IDbConnection conn = ReadAllOpt.GetConnectionNew(0))
            {
                BasicInfor db = new BasicInfor(conn);
                if (db.Connection.State == ConnectionState.Closed)
                {
                    db.Connection.Open();
                }
                try
                {
                    var promotionGoods = from x in db.PosPromotionGoods
                             where x.goodsid== gooodsId
                             select x;
                    // ToList must run inside the try, because the finally block closes and
                    // disposes the context. Returning the unevaluated query would make the caller
                    // run it against a closed context.
                    return promotionGoods.ToList();                    

                }
                finally
                {
                    db.Connection.Close();
                    db.Dispose();
                }

            }
        }
        /// <summary>
        /// Returns the promotion with this id from the database, or null if none exists.
        /// </summary>
        public PosPromotion GetPro(int proId)
        {
            using (IDbConnection conn = ReadAllOpt.GetConnectionNew(0))
            {
                BasicInfor db = new BasicInfor(conn);
                if (db.Connection.State == ConnectionState.Closed)
                {
                    db.Connection.Open();
                }
                try
                {
                    var promotions = from x in db.PosPromotion
                             where x.id == proId
                             select x;
                    if (promotions.ToList().Count > 0)
                    {
                        return promotions.ToList()[0];
                    }
                    return null;
                }
                finally
                {
                    db.Connection.Close();
                    db.Dispose();
                }
            }

         
        }

        /// <summary>
        /// Returns every order whose mobilephone exactly equals phone, in no set order; no match
        /// gives an empty list.
        /// </summary>
        public List<PosOrderInfo> GetOrderInfoByPhone(string phone)
        {
            using (IDbConnection conn = ReadAllOpt.GetConnectionNew(0))
            {
                BasicInfor db = new BasicInfor(conn);
                if (db.Connection.State == ConnectionState.Closed)
                {
                    db.Connection.Open();
                }
                try
                {
                    var result = from oo in db.PosOrderInfo
                                 where oo.mobilephone == phone
                                 select oo;
                    return result.ToList();
                }
                finally
                {
                    db.Connection.Close();
                    db.Dispose();
                }
             
            }
        }
    }
}
