namespace belbebex.wpos.App.Components.PosTrade.View.Common
{
    /// <summary>
    /// 点菜列表中一行的显示内容（Row 为其在商品列表中的下标）
    /// </summary>
    public class GoodsChoose
    {
        public int GoodsId { get; set; }
        public int Row { get; set; }
        public string GoodsName { get; set; }
        public string Price { get; set; }
        public string UnitName { get; set; }
        public string Num { get; set; }
    }
}
