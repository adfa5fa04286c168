/*
 * Value row pairing an order ID with a dish name and quantity.
 */
namespace allaZa.GridData
{
    public struct HAVESENDDETAILINFO
    {
        public int No;    //序号
        public string nOrderId;    //订单ID
        public string sDetailName;    //菜名
        public string sQty;    //菜量
    }
}
