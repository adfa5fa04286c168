/*
 * Pairs a goods id with its counted real quantity for an inventory check.
 */
namespace belbebex.wpos.App.Components.PosWeb.Util.PosInventory
{
    public class SaveCheckOrder
    {
        public decimal reallyQuantity { get; set; }
        public int goodsId { get; set; }
    }
}
