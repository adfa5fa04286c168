using System.Linq;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>
    /// 促销设置：列出本地促销（pos_promotion），可改起止日期与状态（0 促销中）；保存后收银用的促销表按新状态重读。
    /// </summary>
    public class FrmPromotionConfig : ConfigGridForm
    {
        public FrmPromotionConfig()
            : base("促销设置", new[] { "startdate", "enddate", "promotionstatus" },
                   "promotioncode", "编号", "promotionname", "名称", "promotiontype", "类型", "startdate", "开始日期", "enddate", "结束日期",
                   "starttime", "开始时间", "endtime", "结束时间", "promotionstatus", "状态")
        {
        }

        public void SetInit()
        {
            if (IsHandleCreated) Reload();
        }

        protected override void Reload()
        {
            Grid.DataSource = Db.PosPromotion.Where(p => !p.isdeleted).OrderBy(p => p.id).ToList();
        }

        protected override void Save()
        {
            base.Save();
            ReadAllOpt.RepeatCheckPromotion();
        }
    }
}
