/*
 * Holds the details of one sale for a table as public fields with no behavior, so every value
 * keeps its default until a caller sets it.
 */
namespace belbebex.wpos.App.Components.PosTableView.PosTableModel
{
    public class PosSaleInfoForTable
    {
        public System.DateTime TableOpenAt;
        public string SaleCode;
        public decimal TotalAmount;
        public decimal ReceivedAmout;
        public int TableAmout;
        public int Cashier;
        public string CashierName;
        public string PosCode;
        public decimal DscTotal;
    }
}
