using System;
using System.Linq;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>
    /// 买赠促销：列出买赠明细（diet_promotion_buygive），可改买几件、赠品与赠几件；保存后收银用的买赠表随之更新。
    /// </summary>
    public class FrmConfigMaiZeng : ConfigGridForm
    {
        public FrmConfigMaiZeng()
            : base("买赠促销", new[] { "buynum", "givegoodsid", "givenum" },
                   "dietpromotionid", "促销", "goodsid", "商品", "buynum", "买", "givegoodsid", "赠品", "givenum", "赠")
        {
        }

        protected override void Reload()
        {
            Grid.DataSource = Db.PosDietPromotionBuyGive.Where(o => !Convert.ToBoolean(o.isdeleted)).OrderBy(o => o.id).ToList();
        }

        protected override void Save()
        {
            base.Save();
            if (CurrUserLogin.CurrReadAllOpt != null && CurrUserLogin.CurrReadAllOpt.TradePromotion.isPromition)
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionBuyGives = Db.PosDietPromotionBuyGive.Where(o => !Convert.ToBoolean(o.isdeleted)).ToList();
        }
    }
}
