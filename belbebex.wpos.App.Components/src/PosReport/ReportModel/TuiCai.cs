/*
 * An int id plus six string fields, with no logic; refundTime is text, not a date type.
 */
namespace belbebex.wpos.App.Components.PosReport.ReportModel
{
    public class TuiCai
    {
        public int id;
        public string goodscat;
        public string goodsname;
        public string standername;
        public string refundTime;
        public string refundReason;
        public string charier;
    }
}
