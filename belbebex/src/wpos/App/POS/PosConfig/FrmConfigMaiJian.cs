using System;
using System.Linq;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>
    /// 满减促销：列出满减明细（diet_promotion_satisfyreduce），可改“满”与“减”的金额；保存后收银用的满减表随之更新。
    /// </summary>
    public class FrmConfigMaiJian : ConfigGridForm
    {
        public FrmConfigMaiJian()
            : base("满减促销", new[] { "satisfy", "reduction" },
                   "dietpromotionid", "促销", "goodsid", "商品", "packageid", "套餐", "satisfy", "满", "reduction", "减")
        {
        }

        protected override void Reload()
        {
            Grid.DataSource = Db.PosDietPromotionSatisfyReduce.Where(o => !Convert.ToBoolean(o.isdeleted)).OrderBy(o => o.id).ToList();
        }

        protected override void Save()
        {
            base.Save();
            if (CurrUserLogin.CurrReadAllOpt != null && CurrUserLogin.CurrReadAllOpt.TradePromotion.isPromition)
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSatisfyReduces = Db.PosDietPromotionSatisfyReduce.Where(o => !Convert.ToBoolean(o.isdeleted)).ToList();
        }
    }
}
