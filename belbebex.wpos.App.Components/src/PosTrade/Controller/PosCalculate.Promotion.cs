/*
 * Attaches at most one active promotion kind to a retail product line. CheckPromotion opens its
 * own database connection and reads the promotion tables cached on
 * CurrUserLogin.CurrReadAllOpt.TradePromotion. It tries buy-give, then satisfy-reduce, then
 * discount, then special-price rules, in that order, and stops at the first kind that has a row
 * matching the product's goods id. For a match it loads the promotion header from the database and
 * writes the header, its type and its id onto the RetailProdInfo. A last step refreshes the header
 * from the cache, and the finally block releases the connection on every path inside the try,
 * including the early return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DbLinq.Data.Linq;
using System.Data;
using System.Windows.Forms;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.DAL;
using belbebex.wpos.App.Components.PosTrade.Info;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public static partial class PosCalculate
    {

        /// <summary>
        /// Works only by mutating goodTemp and returns nothing. When no rule matches, the promotion
        /// fields keep whatever values they held before the call.
        /// </summary>
        public static void CheckPromotion(RetailProdInfo goodTemp)
        {
            IDbConnection conn = null;
            BasicInfor dc = null;
            // The connection is created before the promotion switch is checked, so it exists even
            // when promotions are off; the finally block releases it in that case too.
            conn = ReadAllOpt.GetConnectionNew(0);
            dc = new BasicInfor(conn);
            if (dc.Connection.State == ConnectionState.Closed) { dc.Connection.Open(); };
            try
            {
                
                // The global promotion switch is checked first; returning here still runs the
                // finally block.
                if (!CurrUserLogin.CurrReadAllOpt.TradePromotion.isPromition)
                {
                    return;
                }
                int customerType = 0;
                // A null or empty VipName means a non-member sale. Each query below accepts
                // promotions aimed at this customer type or at the 无 type.
                if (string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName)) customerType = (int)CustomerType.非会员;
                else customerType = (int)CustomerType.会员;
                // Package items skip all four rule lookups, but they still reach the cache refresh
                // at the end if they already carry a promotion id.
                if (!goodTemp.IsPackage && !goodTemp.IsPackageRetail)
                {
                    //买赠判断，diet_promotion_buygive
                    List<PosDietPromotionBuyGive> pdpbbg = (from o in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionBuyGives
                                                            join pp in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions on o.dietpromotionid equals pp.id
                                                            where o.goodsid != null && o.goodsid == goodTemp.GoodsId && !Convert.ToBoolean(o.isdeleted)
                                                            && (pp.forcustomertype == customerType || pp.forcustomertype == (int)CustomerType.无)
                                                           && pp.promotionstatus == ((int)PromotionStatus.プロモーション中) &&
                                                            !Convert.ToBoolean(pp.isdeleted) && pp.promotiontype == ((int)PromotionType.買赠)
                                                            && pp.forscopetype != (int)ForScopeType.自取
                                                            select o).ToList<PosDietPromotionBuyGive>();
                    // Promotion receives the whole list of matching buy-give rows, even if no row
                    // below qualifies. Each row with a gift goods id above zero, whose header and
                    // gift goods both exist in the database, overwrites the three promotion
                    // fields. With several such rows the last one wins: if rows for promotions 5
                    // and 8 both qualify, PosPromotionId ends as 8.
                    if (pdpbbg.Count > 0)
                    {
                        goodTemp.Promotion = pdpbbg;
                        foreach (PosDietPromotionBuyGive o in pdpbbg)
                        {
                            if (o.givegoodsid != null && o.givegoodsid > 0)
                            {
                                int promotionId = Convert.ToInt32(o.dietpromotionid);
                                // The header is read from the database rather than the cache, so a
                                // promotion present in the cache but absent from the database is
                                // skipped.
                                PosPromotion promotion = dc.PosPromotion.Where(o1 => o1.id == promotionId).ToList().FirstOrDefault();
                                if (promotion != null)
                                {
                                    // The gift goods record is only checked for existence; none of
                                    // its fields are copied onto the product.
                                    Goods goodsTemp = dc.Goods.Where(o1 => o1.id == o.givegoodsid).ToList().FirstOrDefault();
                                    if(goodsTemp != null)
                                    {
                                        goodTemp.PosPromotionObject = promotion;
                                        goodTemp.PromotionType = promotion.promotiontype;
                                        goodTemp.PosPromotionId = promotionId;
                                    }
                                    
                                }
                            }
                        }
                    }
                    else
                    {
                        //满减判断 ，diet_promotion_satisfyreduce
                        PosDietPromotionSatisfyReduce pdpsr = (from o in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSatisfyReduces
                                                               join pp in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions on o.dietpromotionid equals pp.id
                                                               where o.goodsid != null && o.goodsid == goodTemp.GoodsId && !Convert.ToBoolean(o.isdeleted)
                                                               && (pp.forcustomertype == customerType || pp.forcustomertype == (int)CustomerType.无)
                                                               && pp.promotionstatus == ((int)PromotionStatus.プロモーション中) && !Convert.ToBoolean(pp.isdeleted) && pp.promotiontype == ((int)PromotionType.满减)
                                                               && pp.forscopetype != (int)ForScopeType.自取
                                                               select o).ToList<PosDietPromotionSatisfyReduce>().FirstOrDefault();
                        // Only the first matching satisfy-reduce row, in cached list order, is
                        // used. Once a row matches, the discount and special-price kinds are not
                        // tried, even if its header is missing from the database.
                        if (pdpsr != null)
                        {
                            int promotionId = Convert.ToInt32(pdpsr.dietpromotionid);
                            PosPromotion promotion = dc.PosPromotion.Where(o1 => o1.id == promotionId).ToList().FirstOrDefault();
                            if (promotion != null)
                            {
                                    goodTemp.PosPromotionObject = promotion;
                                    goodTemp.PromotionType = promotion.promotiontype;
                                    goodTemp.PosPromotionId = Convert.ToInt32(pdpsr.dietpromotionid);
                                    // Here Promotion holds a single row object, whereas buy-give
                                    // stores a list, so readers of Promotion must check its
                                    // runtime type.
                                    goodTemp.Promotion = pdpsr;
                            }
                        }
                        else
                        {
                            //直接打折  diet_promotion_discount
                            PosDietPromotionDiscount pdpd = (from o in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionDiscounts
                                                             join pp in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions on o.dietpromotionid equals pp.id
                                                             where o.goodsid != null && o.goodsid == goodTemp.GoodsId && !Convert.ToBoolean(o.isdeleted)
                                                             && (pp.forcustomertype == customerType || pp.forcustomertype == (int)CustomerType.无)
                                                             && pp.promotionstatus == ((int)PromotionStatus.プロモーション中) && !Convert.ToBoolean(pp.isdeleted) && pp.promotiontype == ((int)PromotionType.打折)
                                                             && pp.forscopetype != (int)ForScopeType.自取
                                                             select o).ToList<PosDietPromotionDiscount>().FirstOrDefault();
                            // Reached only when neither buy-give nor satisfy-reduce rows matched.
                            // It follows the same first-row rule as satisfy-reduce.
                            if (pdpd != null)
                            {
                                int promotionId = Convert.ToInt32(pdpd.dietpromotionid);
                                PosPromotion promotion = dc.PosPromotion.Where(o1 => o1.id == promotionId).ToList().FirstOrDefault();
                                if (promotion != null)
                                {
                                    goodTemp.PosPromotionObject = promotion;
                                    goodTemp.PromotionType = promotion.promotiontype;
                                    goodTemp.PosPromotionId = Convert.ToInt32(pdpd.dietpromotionid);
                                    // Promotion holds the single discount row here.
                                    goodTemp.Promotion = pdpd;
                                }
                            }
                            else
                            {
                                //直接特价  diet_promotion_special
                                PosDietPromotionSpecial pdps = (from o in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSpecial
                                                                join pp in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions on o.dietpromotionid equals pp.id
                                                                where o.goodsid != null && o.goodsid == goodTemp.GoodsId && !Convert.ToBoolean(o.isdeleted)
                                                                && (pp.forcustomertype == customerType || pp.forcustomertype == (int)CustomerType.无)
                                                                && pp.promotionstatus == ((int)PromotionStatus.プロモーション中) && !Convert.ToBoolean(pp.isdeleted) && pp.promotiontype == ((int)PromotionType.特价)
                                                                && pp.forscopetype != (int)ForScopeType.自取
                                                                select o).ToList<PosDietPromotionSpecial>().FirstOrDefault();
                                // The last kind tried. If no special-price row matches either,
                                // goodTemp is left unchanged by the lookups.
                                if (pdps != null)
                                {
                                    int promotionId = Convert.ToInt32(pdps.dietpromotionid);
                                    PosPromotion promotion = dc.PosPromotion.Where(o1 => o1.id == promotionId).ToList().FirstOrDefault();
                                    if (promotion != null)
                                    {
                                        goodTemp.PosPromotionObject = promotion;
                                        goodTemp.PromotionType = promotion.promotiontype;
                                        goodTemp.PosPromotionId = Convert.ToInt32(pdps.dietpromotionid);
                                        goodTemp.Promotion = pdps;
                                    }
                                }
                            }
                        }
                    }

                }
                        //特殊处理 复制活动类型
                if (goodTemp.PosPromotionId > 0)
                {
                    // Runs for any positive id, whether it was set by the lookups above or was
                    // already on goodTemp before the call.
                    List<PosPromotion> cachedPromotions = CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions;
                    
                    	
                    // Replaces the header loaded from the database with the cached header for the
                    // same id. If the id is not in the cache, the header loaded from the database
                    // stays in place. PromotionType is taken from whichever object ends up being
                    // used.
                    PosPromotion promotion = cachedPromotions.Where(o => o.id == goodTemp.PosPromotionId).ToList<PosPromotion>().FirstOrDefault();
                    if (promotion != null)
                    {
                        goodTemp.PosPromotionObject = promotion;
                        goodTemp.PromotionType = promotion.promotiontype;
                    }
                        	
                }
            }
            finally
            {
                // The context's connection is closed first, then the context is disposed, then the
                // underlying connection is disposed.
                dc.Connection.Close();
                dc.Dispose();
                conn.Dispose();
            }
        }
    }
}
