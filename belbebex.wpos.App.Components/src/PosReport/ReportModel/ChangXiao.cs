/*
 * Holds four string fields and five decimal fields with no logic; total is stored as given, not
 * derived from goodsprice or mount.
 */
namespace belbebex.wpos.App.Components.PosReport.ReportModel
{
    public class ChangXiao
    {
        public string id;
        public string goodscat;
        public string goodsname;
        public string standername;
        public decimal goodsprice;
        public decimal mount;
        public decimal discountamount;
        public decimal total;
        public decimal Tastesprice;
    }
}
