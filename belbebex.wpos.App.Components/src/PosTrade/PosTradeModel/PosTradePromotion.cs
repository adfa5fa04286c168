/*
 * Collects the promotion rule lists by kind (combo sets, buy-give, spend-and-reduce, discount,
 * special price and whole-order) along with an isPromition flag. The flag is set on its own and is
 * not worked out from the lists, so it can differ from them.
 */
using System.Collections.Generic;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade.PosTradeModel
{
    public class PosTradePromotion
    {
        /// <summary>
        /// 是否存在推广
        /// </summary>
        public bool isPromition { get; set; }
        /// <summary>
        /// 组合套装
        /// </summary>
        public List<PosPromotion> PosPromotions { get; set; }
        /// <summary>
        /// 买一赠一
        /// </summary>
        public List<PosDietPromotionBuyGive> PosDietPromotionBuyGives { get; set; }
        /// <summary>
        /// 满x减y
        /// </summary>
        public List<PosDietPromotionSatisfyReduce> PosDietPromotionSatisfyReduces { get; set; }

        /// <summary>
        /// Discount promotion rules, kept beside the other kinds.
        /// </summary>
        public List<PosDietPromotionDiscount> PosDietPromotionDiscounts { get; set; }

        /// <summary>
        /// 特价
        /// </summary>
        public List<PosDietPromotionSpecial> PosDietPromotionSpecial { get; set; }

        /// <summary>
        /// 整单促销
        /// </summary>
        public List<PosDietPromotionTotalReduce> PosDietPromotionTotalReduce { get; set; }
    }
}
