/*
 * Holds one goods line with id, name, price and quantity, all as strings.
 */
namespace belbebex.wpos.App.Components.PosTrade.PosTradeModel
{
    public class GoodsMsg
    {
       public string goodsId;
       public string goodsName;
       public string price;
       public string quantity;
    }
}
