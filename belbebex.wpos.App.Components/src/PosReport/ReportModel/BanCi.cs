/*
 * Holds ten string fields with no logic, so the time and Money values carry no numeric or date
 * type.
 */
namespace belbebex.wpos.App.Components.PosReport.ReportModel
{
    public class BanCi
    {
        public string LogInTime;
        public string LogOutTime;
        public string EmpNum;
        public string MoneyCSH;
        public string MoneyWX;
        public string MoneyZFB;
        public string MoneyHYQB;
        public string MoneyDJQ;
        public string MoneyCK;
        public string EmpName;
    }
}
