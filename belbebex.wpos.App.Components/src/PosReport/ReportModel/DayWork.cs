/*
 * Four public string fields and no logic; times and amounts stay text.
 */
namespace belbebex.wpos.App.Components.PosReport.ReportModel
{
    public class DayWork
    {
        public string daytimer;
        public string starttime;
        public string endtime;
        public string reserveAmount;
    }
}
