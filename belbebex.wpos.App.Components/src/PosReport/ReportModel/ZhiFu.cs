/*
 * Pairs a string name with a decimal total; no logic or validation.
 */
namespace belbebex.wpos.App.Components.PosReport.ReportModel
{
    public class ZhiFu
    {
        public string name;
        public decimal total;
    }
}
