/*
 * Holds local printer settings as auto-properties: column widths, counts, bottom text columns, and
 * one configuration per kind of printed ticket.
 */
namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    /// <summary>
    /// 本地打印机设置
    /// </summary>
    public class LocalPrintS
    {
        /// <summary>
        /// Every member is a plain auto-property with no default, so a new instance has zero in
        /// each int and null in each string.
        /// </summary>
        public int Id { get; set; }
        public int HintWidth { get; set; }
        public int ReceiptWidth { get; set; }
        public int ZhaolingWidth { get; set; }
        public int GoodsNameWidth { get; set; }
        public int GoodsNumWidth { get; set; }
        public int GoodsUnitWidth { get; set; }
        public int MoneyWidth { get; set; }
        public int InNum { get; set; }
        public int OutNum { get; set; }
        public int GetGoodsNum { get; set; }
        public int MemMonNum { get; set; }
        public int ChangeWaiterNum { get; set; }
        public int PaperType { get; set; }
        public string TopFistCol { get; set; }
        public string BottomFirstCol { get; set; }
        public string BottomSecondCol { get; set; }
        public string BottomThirdCol { get; set; }
        public string PrintKind { get; set; }
        public string UseBillPrint { get; set; }
        /// <summary>
        /// BillPrint, BillPrintName and BillPrintPapertype form an int, name and paper-type triple;
        /// the Transfer, Chuda and TakeGood groups follow the same shape, though TransferPrint and
        /// the TakeGood members are declared apart from their group.
        /// </summary>
        public int BillPrint { get; set; }
        public string BillPrintName { get; set; }
        public int BillPrintPapertype { get; set; }
        public string TransferPrintName { get; set; }
        public int TransferPrintPapertype { get; set; }
        public int ChudaPrint { get; set; }
        public string ChudaPrintName { get; set; }
        public int ChudaPrintPapertype { get; set; }
        /// <summary>
        /// Each ticket kind also has its own BlankNum count, kept separately from its printer
        /// triple.
        /// </summary>
        public int BillBlankNum { get; set; }
        public int TakeGoodBlankNum { get; set; }
        public int TranBlankNum { get; set; }
        public int ChudaBlankNum { get; set; }
        public int TransferPrint { get; set; }
        /// <summary>
        /// These Is... members are int rather than bool, so a reader must compare against the
        /// integer values that the writer stored.
        /// </summary>
        public int IsAd { get; set; }
        public int IsAddress { get; set; }
        public int IsPhone { get; set; }
        public int IsGoodsUnitPrice { get; set; }
        public int IsGoodsNumber { get; set; }
        /// <summary>
        /// The Use... members and OutState are strings, like UseBillPrint and PrintKind, so an
        /// unset instance holds null in them rather than a default choice.
        /// </summary>
        public string UseMemMon { get; set; }
        public string UseChangeWaiter { get; set; }
        public string OutState { get; set; }
        public string UseGetGoods { get; set; }

        /// <summary>
        /// 取客打印
        /// </summary>
        public int TakeGoodPrint { get; set; }

        /// <summary>
        /// 取客打印名称
        /// </summary>
        public string TakeGoodPrintName { get; set; }
        /// <summary>
        /// 取客打印用纸
        /// </summary>
        public int TakeGoodPrintPapertype { get; set; }
    }
}
