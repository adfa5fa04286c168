/*
 * Attaches a promotion to a cart item and builds the product list used for selling. CheckPromotion
 * reads the cached promotion tables under CurrUserLogin.CurrReadAllOpt.TradePromotion and tries
 * four kinds in a fixed order: buy-give, money-off, discount, then special price. It stops at the
 * first kind with a matching row and writes the promotion object, type, id and display name onto
 * the GoodTemp. ReadPosProdAlloc opens its own connection, loads every Goods row, wraps each row
 * in a GoodTemp with its unit name, and closes the connection in a finally block.
 */
using System.Collections.Generic;
using belbebex.wpos.App.DAL.CSPos;
using System.Linq;
using System;
using DbLinq.Sqlite;
using DbLinq.Data.Linq;
using System.Data;

namespace belbebex.wpos.App.Components.PosTrade
{
    public partial class TradeProdBC
    {
        /// <summary>
        /// Works on goodTemp in place and returns nothing. Only items whose From is 0 get a fresh
        /// lookup. For any other item the method only refreshes the promotion object and type from
        /// the PosPromotionId the item already has.
        /// </summary>
        public void CheckPromotion(GoodTemp goodTemp)
        {
            // When promotions are turned off, the method returns before touching goodTemp, so any
            // promotion fields set earlier stay as they are.
            if (!CurrUserLogin.CurrReadAllOpt.TradePromotion.isPromition)
            {
                return;
            }
            int customerType = 0;
            // The customer type depends on whether the current sale has a VIP name. A null or
            // empty name gives PublicProms, and any other name gives VipsProms. Every query below
            // also accepts promotions whose forcustomertype is G2Cus, whichever type was picked
            // here.
            if (string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName))
            {
                customerType = (int)PromotionCustomerTypeEnums.PublicProms;
            }
            else
            {
                customerType = (int)PromotionCustomerTypeEnums.VipsProms;
            }
            // Only items with From equal to 0 are searched. Any other value goes straight to the
            // refresh block at the end of the method.
            if (goodTemp.From == 0)
            {
                // Every matching row is kept, not just the first.
                List<PosDietPromotionBuyGive> proms = (from o in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionBuyGives
                                                       join pp in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions on o.dietpromotionid equals pp.id
                                                       select new { o, pp }).Where(a => a.o.goodsid == goodTemp.Id && a.o.goodsid != null && System.Convert.ToBoolean(a.o.isdeleted) == false
                                                && (a.pp.forcustomertype == customerType || a.pp.forcustomertype == (int)PromotionCusTypeEnums.G2Cus) && a.pp.promotionstatus == (int)PromotionStatusEnum.Enable
                                                && System.Convert.ToBoolean(a.pp.isdeleted) == false && a.pp.promotiontype == (int)PromotionTypeEnums.BuyGivenPromition && a.pp.forscopetype != (int)PromotionScopeTypeEnums.G4Scope).Select(a => a.o).ToList<PosDietPromotionBuyGive>();
                // If any buy-give row matches, the other three kinds are never checked. This holds
                // even when none of the matching rows names a gift good.
                if (proms.Count > 0)
                {
                    // The whole list is stored in Promotion. Code reading Promotion therefore sees
                    // a List for buy-give, but a single row for the other three kinds.
                    goodTemp.Promotion = proms;
                    // The name is reset and then built by appending one entry per usable row, with
                    // no separator. For example, rows buying 2 to get 1 of X and buying 5 to get 2
                    // of Y give "买2赠X1买5赠Y2".
                    goodTemp.PromotionName = "";
                    foreach (PosDietPromotionBuyGive buyGive in proms)
                    {
                        // A row with a null or non-positive gift id stays in the Promotion list.
                        // It adds nothing to the name and sets no id or type.
                        if (buyGive.givegoodsid > 0 && buyGive.givegoodsid != null)
                        {
                            // The promotion row is looked up again by id, even though the join
                            // already matched it. If it is missing, this buy-give row adds
                            // nothing.
                            int promotionId = System.Convert.ToInt32(buyGive.dietpromotionid);
                            PosPromotion prom = CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions.Where(o => o.id == promotionId).ToList().FirstOrDefault();
                            if (prom != null)
                            {
                                Goods givenGood = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(o => o.id == buyGive.givegoodsid).ToList().FirstOrDefault();
                                if (givenGood != null)
                                {
                                    // When several rows qualify, each one overwrites these fields.
                                    // The last qualifying row in list order decides the object,
                                    // type and id.
                                    goodTemp.PosPromotionObject = prom;
                                    goodTemp.PromotionType = prom.promotiontype;
                                    goodTemp.PosPromotionId = promotionId;
                                    string prodName = givenGood.goodsname;
                                    goodTemp.PromotionName += "买" + buyGive.buynum + "赠" + prodName + buyGive.givenum;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // This branch is reached only when no buy-give row matched. It uses the same
                    // filters with the money-off type, and FirstOrDefault keeps only the first
                    // match.
                    PosDietPromotionSatisfyReduce reduce = (from o in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSatisfyReduces
                                                            join pp in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions on o.dietpromotionid equals pp.id
                                                            select new { o, pp }).Where(a => a.o.goodsid == goodTemp.Id && (a.o.goodsid != null) && System.Convert.ToBoolean(a.o.isdeleted) == false
                                                && (a.pp.forcustomertype == customerType || a.pp.forcustomertype == (int)PromotionCusTypeEnums.G2Cus)
                                                && a.pp.promotionstatus == (int)PromotionStatusEnum.Enable && System.Convert.ToBoolean(a.pp.isdeleted) == false && a.pp.promotiontype == (int)PromotionTypeEnums.MoneyReducePromition
                                                && a.pp.forscopetype != (int)PromotionScopeTypeEnums.G4Scope).Select(a => a.o).ToList<PosDietPromotionSatisfyReduce>().FirstOrDefault();
                    if (reduce != null)
                    {
                        int promotionId = System.Convert.ToInt32(reduce.dietpromotionid);
                        PosPromotion prom = CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions.Where(o => o.id == promotionId).ToList().FirstOrDefault();
                        if (prom != null)
                        {
                            goodTemp.PosPromotionObject = prom;
                            goodTemp.PromotionType = prom.promotiontype;
                            goodTemp.PosPromotionId = System.Convert.ToInt32(reduce.dietpromotionid);
                            goodTemp.Promotion = reduce;
                            // For example, satisfy 100 and reduction 20 give "满100减20".
                            goodTemp.PromotionName = "满" + reduce.satisfy + "减" + reduce.reduction;
                        }
                    }
                    else
                    {
                        // This branch is reached only when neither a buy-give nor a money-off row
                        // matched, and it also keeps just the first match.
                        PosDietPromotionDiscount discount = (from o in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionDiscounts
                                                             join pp in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions on o.dietpromotionid equals pp.id
                                                             select new { o, pp }).Where(a => a.o.goodsid == goodTemp.Id && (a.o.goodsid != null) && System.Convert.ToBoolean(a.o.isdeleted) == false
                                                 && (a.pp.forcustomertype == customerType || a.pp.forcustomertype == (int)PromotionCusTypeEnums.G2Cus)
                                                 && a.pp.promotionstatus == (int)PromotionStatusEnum.Enable && System.Convert.ToBoolean(a.pp.isdeleted) == false && a.pp.promotiontype == (int)PromotionTypeEnums.DiscountPromition
                                                 && a.pp.forscopetype != (int)PromotionScopeTypeEnums.G4Scope).Select(a => a.o).ToList<PosDietPromotionDiscount>().FirstOrDefault();
                        if (discount != null)
                        {
                            int promotionId = System.Convert.ToInt32(discount.dietpromotionid);//促销ID
                            PosPromotion prom = CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions.Where(o => o.id == promotionId).ToList().FirstOrDefault();
                            if (prom != null)
                            {
                                goodTemp.PosPromotionObject = prom;
                                goodTemp.PromotionType = prom.promotiontype;
                                goodTemp.PosPromotionId = System.Convert.ToInt32(discount.dietpromotionid);
                                goodTemp.Promotion = discount;
                                // For example, discount 80 gives "买第二份享80%优惠".
                                goodTemp.PromotionName = "买第二份享" + discount.discount + "%优惠";
                            }
                        }
                        else
                        {
                            // This is the last kind tried. If it finds nothing too, goodTemp keeps
                            // whatever promotion fields it had before the call.
                            PosDietPromotionSpecial special = (from o in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSpecial
                                                               join pp in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions on o.dietpromotionid equals pp.id
                                                               select new { o, pp }).Where(a => a.o.goodsid == goodTemp.Id && (a.o.goodsid != null) && System.Convert.ToBoolean(a.o.isdeleted) == false
                                                         && (a.pp.forcustomertype == customerType || a.pp.forcustomertype == (int)PromotionCusTypeEnums.G2Cus) && a.pp.promotionstatus == (int)PromotionStatusEnum.Enable
                                                         && System.Convert.ToBoolean(a.pp.isdeleted) == false && a.pp.promotiontype == (int)PromotionTypeEnums.SpecialPromition
                                                         && a.pp.forscopetype != (int)PromotionScopeTypeEnums.G4Scope).Select(a => a.o).ToList<PosDietPromotionSpecial>().FirstOrDefault();
                            if (special != null)
                            {
                                int promotionId = System.Convert.ToInt32(special.dietpromotionid);//促销ID
                                PosPromotion prom = CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions.Where(o => o.id == promotionId).ToList().FirstOrDefault();
                                if (prom != null)
                                {
                                    goodTemp.PosPromotionObject = prom;
                                    goodTemp.PromotionType = prom.promotiontype;
                                    goodTemp.PosPromotionId = System.Convert.ToInt32(special.dietpromotionid);
                                    goodTemp.Promotion = special;
                                    // The label is the promotion price followed directly by the
                                    // item's own UnitName, so UnitName should be filled in before
                                    // this call.
                                    goodTemp.PromotionName = "促销价：" + special.promotionprice + goodTemp.UnitName;
                                }
                            }
                        }
                    }
                }
            }
            // This runs for every item that gets past the switch check. For items with From other
            // than 0 it is the only step: it reloads the object and type from the cache using the
            // id the item already carries. If that id is not in the cache, the earlier values are
            // left in place.
            if(goodTemp.PosPromotionId > 0)
            {
                PosPromotion curPProm = CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions.Where(o => o.id == goodTemp.PosPromotionId).ToList().FirstOrDefault();
                if(curPProm != null)
                {
                    goodTemp.PosPromotionObject = curPProm;
                    goodTemp.PromotionType = curPProm.promotiontype;
                }
            }
        }
        /// <summary>
        /// Builds one GoodTemp for each row in the goods table. It returns an empty list when the
        /// table has no rows.
        /// </summary>
        public List<GoodTemp> ReadPosProdAlloc()
        {
            // Each call opens and later disposes its own connection, so the list is read without
            // sharing a connection with other callers.
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            var basicInfor = new belbebex.wpos.App.DAL.CSPos.BasicInfor(conn);
            // The connection is opened only when it is closed, and any other state is left as it
            // is.
            if (basicInfor.Connection.State == System.Data.ConnectionState.Closed)
            {
                basicInfor.Connection.Open();
            }
            try
            {
                List<GoodTemp> goodses = new List<GoodTemp>();
                var goodList = from a in basicInfor.Goods
                               select a;
                // The query runs here, and all goods rows are loaded into memory at once.
                var goods = goodList.ToList<belbebex.wpos.App.DAL.CSPos.Goods>();
                if (goods.Count > 0)
                {
                    foreach (var good in goods)
                    {
                        GoodTemp goodTemp = new GoodTemp(good);
                        // The unit name is fetched with a separate lookup for each good, so the
                        // number of lookups grows with the number of goods.
                        goodTemp.UnitName = GetGoodsUnitNameById(goodTemp.Id);
                        goodses.Add(goodTemp);
                    }
                }
                return goodses;
            }
            finally
            {
                // The finally block closes and disposes both the data context and the raw
                // connection, whether loading succeeds or throws.
                basicInfor.Connection.Close();
                basicInfor.Dispose();
                conn.Dispose();
            }
        }
    }
}
