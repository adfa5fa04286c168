/*
 * Same shape as TuiCai: an int id and six strings, with no logic; freeTime is text, not a date.
 */
namespace belbebex.wpos.App.Components.PosReport.ReportModel
{
    public class ZengSong
    {
        public int id;
        public string goodscat;
        public string goodsname;
        public string standername;
        public string freeTime;
        public string freeTimeReason;
        public string charier;
    }
}
