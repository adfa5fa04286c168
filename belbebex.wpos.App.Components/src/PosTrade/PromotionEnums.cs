namespace belbebex.wpos.App.Components.PosTrade
{
    // Codes of the promotion table (pos_promotion) as the till reads them:
    // promotion_type 4 买赠, 6 尝鲜（折扣）, 7 免单（满减）, 11 限时特价; for_customer_type 0 全部, 1 会员, 2 非会员;
    // promotion_status 0 促销中; for_scope_type 2 自取（不在收银台使用）.

    public enum CustomerType { 无 = 0, 会员 = 1, 非会员 = 2 }

    public enum PromotionCusTypeEnums { G2Cus = 0 }

    public enum PromotionCustomerTypeEnums { VipsProms = 1, PublicProms = 2 }

    public enum PromotionStatus { プロモーション中 = 0 }

    public enum PromotionStatusEnum { Enable = 0 }

    public enum PromotionType { 買赠 = 4, 打折 = 6, 满减 = 7, 特价 = 11 }

    public enum PromotionTypeEnums { BuyGivenPromition = 4, DiscountPromition = 6, MoneyReducePromition = 7, SpecialPromition = 11 }

    /// <summary>
    /// 满立减类促销：这两种促销的优惠金额记在 MljTotal
    /// </summary>
    public enum POS_PromotionTypeEnum { MLJ = 7, MLJQHG = 11 }

    /// <summary>
    /// 活动（尝鲜）促销的商品不再打会员折扣
    /// </summary>
    public enum PROMOTION_TYPE { ACTIVITY = 6 }

    /// <summary>
    /// 结账时分摊折扣用到的促销类型：LP 买赠（赠品价值记在 MljTotal）、MJ 满减、MLYX 尝鲜（第二件优惠，优惠额记在 MljTotal）
    /// </summary>
    public enum eFuturePromotionType { LP = 4, MLYX = 6, MJ = 7 }

    public enum ForScopeType { 自取 = 2 }

    public enum PromotionScopeTypeEnums { G4Scope = 2 }

    /// <summary>
    /// 会员等级的优惠方式（preferentialpolicy）
    /// </summary>
    public class Vip
    {
        public enum LACTATE { Nothing = 0, Vipprice = 2 }
    }
}
