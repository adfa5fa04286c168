/*
 * Groups lists of goods entities from the CSPos data layer: goods, units, categories, packages
 * with their groups and group goods, and specs with their goods links. Each list is a plain
 * settable property and stays null until assigned.
 */
using System.Collections.Generic;

using belbebex.wpos.App.DAL.CSPos;
namespace belbebex.wpos.App.Components.PosTrade.PosTradeModel
{
    public class GoodsInfo
    {
        /// <summary>
        /// 商品
        /// </summary>
        public List<Goods> Goodses { get; set; }
        /// <summary>
        /// 商品单位
        /// </summary>
        public List<GoodsUnit> GoodsUnits { get; set; }
        /// <summary>
        /// 商品类别
        /// </summary>
        public List<Category> Categories { get; set; }
        public List<Package> Packages { get; set; }
        public List<PackageGroup> PackageGroups { get; set; }
        public List<PackageGroupGoods> PackageGroupGoodses { get; set; }
         //口味需求需求
        public List<GoodsSpec> GoodsSpecs { get; set; }
        public List<GoodsGoodsSpecr> GoodsGoodsSpecrs { get; set; }
    }
}
