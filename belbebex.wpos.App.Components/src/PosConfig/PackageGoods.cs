namespace belbebex.wpos.App.Components.PosConfig
{
    /// <summary>
    /// 套餐分组中的商品: the goods, how many of it the group holds and its price inside the package.
    /// </summary>
    public class PackageGoods
    {
        public int GoodsId { get; set; }

        public string GoodsName { get; set; }

        public int Quantity { get; set; }

        public decimal SalePriceInPackage { get; set; }
    }
}
