/*
 * Plain containers that ReadAllOpt fills from the local database. PrintPlan, PosTradePromotion,
 * GoodsInfo, PosSaleInfo and PosTableInfo each group the row lists that one in-memory cache needs.
 * BasAccsum and AssAud are row shapes with public properties only. None of these types has
 * behaviour, and every list starts null until a ReadAllOpt reader assigns it.
 */
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Util.Utility;
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace belbebex.wpos.App.Components.PosTrade.PosTradeModel
{
    /// <summary>
    /// ReadPrintPlan with a database argument fills all three lists and puts an empty list in place
    /// of any that came back null.
    /// </summary>
    public class PrintPlan
    {
        public List<PosPrintPlan> PosPrintPlans;
        public List<PosPrintPlanGoodr> PosPrintPlanGoodrs;
        public List<PosPrintTagConfig> PosPrintTagConfigs;
    }

    /// <summary>
    /// ReadPosPromotion sets isPromition true only when at least one promotion passes CheckTime and
    /// then loads the five detail lists; otherwise all five are empty lists.
    /// </summary>
    public class PosTradePromotion
    {
        /// <summary>
        /// RepeatCheckPromotion clears and refills this list in place, so it must already be
        /// non-null before that call.
        /// </summary>
        public List<PosPromotion> PosPromotions;
        public List<PosDietPromotionBuyGive> PosDietPromotionBuyGives;
        public List<PosDietPromotionDiscount> PosDietPromotionDiscounts;
        public List<PosDietPromotionSatisfyReduce> PosDietPromotionSatisfyReduces;
        public List<PosDietPromotionSpecial> PosDietPromotionSpecial;
        public List<PosDietPromotionTotalReduce> PosDietPromotionTotalReduce;
        public bool isPromition;//true:有促销 false:没有促销
    }

    /// <summary>
    /// 商品相关
    /// </summary>
    public class GoodsInfo
    {
        /// <summary>
        /// P_BC_GOODS
        /// </summary>
        public List<Goods> Goodses;
        /// <summary>
        /// 商品类别
        /// P_BC_GOODS_CATEGORY
        /// </summary>
        public List<Category> Categories;
        /// <summary>
        /// P_BC_GOODS_UNIT
        /// </summary>
        public List<GoodsUnit> GoodsUnits;
        /// <summary>
        /// Packages carry vipprice and vipPrice2, which ReadGoodsInfo uses to raise saleprice.
        /// </summary>
        public List<Package> Packages;

        public List<PackageGroup> PackageGroups;
        public List<PackageGroupGoods> PackageGroupGoodses;
        /// <summary>
        /// ReadGoodsInfo loads this list only while it is null or empty, so a reload keeps the
        /// first non-empty list.
        /// </summary>
        public List<GoodsGoodsSpecr> GoodsGoodsSpecrs;
        public List<GoodsSpec> GoodsSpecs;
    }

    /// <summary>
    /// Holds only orders with status 0 and the detail rows whose saleid matches one of them.
    /// </summary>
    public class PosSaleInfo
    {
        public List<PosSaleOrder> PosSaleOrders;
        public List<PosSaleOrderDetail> PosSaleOrderDetails;
    }

    public class PosTableInfo
    {
        /// <summary>
        /// Its first entry is a synthetic area with id 0, added ahead of the real areas by
        /// ReadTableInfo.
        /// </summary>
        public List<PosArea> PosAreaList;
        /// <summary>
        /// One control per table that is not deleted and has status 1, ordered by code, with
        /// figures from its newest open order copied in.
        /// </summary>
        public List<PosTableView.PosTableModel.PosTableControl> PosTableList;
    }

    /// <summary>
    /// 账单类
    /// </summary>
    public class BasAccsum
    {

        public string id { get; set; }
        public int fcreate { get; set; }
        public int fitem { get; set; }
        public int fmodify { get; set; }
        public string fname { get; set; }
        public int ftype { get; set; }
        /// <summary>
        /// iamount is a string while maxamount and minamount are float, so comparing them needs a
        /// conversion first.
        /// </summary>
        public string iamount { get; set; }
        public float maxamount { get; set; }
        public float minamount { get; set; }

    }


    /// <summary>
    /// 系统消息取读
    /// </summary>
    public class AssAud
    {

        public int id { get; set; }
        public int etype { get; set; }
        public int part { get; set; }
        public string opcd { get; set; }
        public int wstation { get; set; }
        public DateTime modtime { get; set; }
        public int cashier { get; set; }
        public int period { get; set; }
        public string ext { get; set; }
        public int pflag { get; set; }
        public DateTime createdate { get; set; }
        public DateTime pdate { get; set; }
        public int userid { get; set; }
        public int vnum { get; set; }
    }



}
