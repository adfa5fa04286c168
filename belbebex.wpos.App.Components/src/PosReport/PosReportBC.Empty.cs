#region
using belbebex.wpos.App.DTO;
using belbebex.wpos.App.DAL;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosReport.ReportModel;

#endregion

namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC
    {
    }
}
