/*
 * Four string fields and five decimal fields with no logic; refundtotal, dsctotal and recivedtotal
 * are stored as given, not derived from total.
 */
namespace belbebex.wpos.App.Components.PosReport.ReportModel
{
    public class Xiaoshoubaobiao
    {
        public string id;
        public string goodsname;
        public string standardname;
        public string bar;
        public decimal mount;
        public decimal total;
        public decimal refundtotal;
        public decimal dsctotal;
        public decimal recivedtotal;

    }
}
