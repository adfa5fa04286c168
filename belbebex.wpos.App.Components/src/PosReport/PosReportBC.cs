#region

using System.Windows.Forms;
using DbLinq.Linq;
using belbebex.wpos.App.DAL;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common;

#endregion

#region

using belbebex.wpos.App.Util;
using belbebex.wpos.App.Components.PosReport.ReportModel;

#endregion

namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC
    {
        #region 构造函数

        /// <summary>
        ///   构造函数
        /// </summary>
        public PosReportBC(BasicInfor mybasicMsg)
        {
        }

        /// <summary>
        ///   构造函数
        /// </summary>
        public PosReportBC()
        {
        }

        #endregion
    }
}
