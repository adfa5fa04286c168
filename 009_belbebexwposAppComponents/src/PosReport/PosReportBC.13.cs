#region
using belbebex.wpos.App.DAO;
using belbebex.wpos.App.DTO;
using belbebex.wpos.App.DAL;
using BelbeBex.GestureAnimation;
using belbebex.wpos.App.PDAL;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.VIEW;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.MemberModel;
using belbebex.wpos.App.Components.PosSale;
using belbebex.wpos.App.wwjPOS;

#endregion

namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC
    {
    }
}
