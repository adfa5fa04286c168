/*
 * Builds one summary per calendar day of cashier shifts that logged in after the given time.
 * Shifts are read through a fresh connection, grouped by login date, and each day gets its first
 * login time, a closing time and the total reserve fund. The result is an empty list when no shift
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.DAL.CSPos;
using System.Data;
using belbebex.wpos.App.Components.PosReport.ReportModel;

namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC
    {

        /// <summary>
        /// 获取营业员信息
        /// </summary>
        /// <param name="start">开始时间</param>
        /// <returns>营业列表</returns>
        public List<DayWork> GetCashierWork(DateTime start)
        {
            IDbConnection Conn = wpos.App.Components.PosTrade.ReadAllOpt.GetConnectionNew(0);
            BasicInfor data = new BasicInfor(Conn);
            // The connection is opened only if closed; the finally block closes and disposes it
            // even when the query throws.
            if (data.Connection.State == ConnectionState.Closed) data.Connection.Open();
            try
            {
                List<DayWork> SaleList = new List<DayWork>();
                // The comparison is strict, so a shift logged in exactly at start is left out.
                List<PosCashierWork> CashierList = data.PosCashierWork.Where(o => o.loginat > start).ToList();
                if (CashierList.Count > 0)
                {
                    // Groups by login date text, so a shift that passes midnight counts under the
                    // day it began.
                    List<IGrouping<string, PosCashierWork>> Group = CashierList.GroupBy(v => Convert.ToDateTime(v.loginat).ToString("yyyy-MM-dd")).ToList();
                    foreach (IGrouping<string, PosCashierWork> dayGroup in Group)
                    {
                        DayWork dayWork = new DayWork();
                        dayWork.daytimer = Convert.ToDateTime(dayGroup.FirstOrDefault().loginat).ToString("yyyy-MM-dd");
                        dayWork.starttime = dayGroup.ToList().OrderBy(v => v.loginat).First().loginat.HasValue ? Convert.ToDateTime(dayGroup.ToList().OrderBy(v => v.loginat).First().loginat).ToString("HH:mm") : "00:00";
                        // Takes the logout of the shift with the latest login, not the latest
                        // logout overall; "---" when that shift has no logout.
                        dayWork.endtime = dayGroup.ToList().OrderBy(v => v.loginat).Last().logoutat.HasValue ? Convert.ToDateTime(dayGroup.ToList().OrderBy(v => v.loginat).Last().logoutat).ToString("HH:mm") : "---";        //没有签退记录的数据
                        // Two decimals are kept, so reserves of 100 and 20.5 give "120.50".
                        dayWork.reserveAmount = Convert.ToDecimal(dayGroup.Sum(v => v.reservationfund)).ToString("0.00");
                        SaleList.Add(dayWork);
                    }

                }
                return SaleList;
            }
            finally
            {
                data.Connection.Close();
                data.Dispose();
                Conn.Dispose();
            }
        }

    }

}
