/*
 * Holds a goods id, a quantity and a purchase amount, all kept as strings.
 */
namespace belbebex.wpos.App.Components.PosWeb.Util.PosInventory
{
    public class SaveStoreOrder
    {
        public string purchaseAmount { get; set; }
        public string quantity { get; set; }
        public string goodsId { get; set; }
    }
}
