using System;
using System.Collections.Generic;
using OrderDal;
using OrderPrint.PosPrintClassApi;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using belbebex.wpos.App.DAL.CSPos;
using PosOrderInfo = OrderDal.PosOrderInfo;
using PosOrderDetail = OrderDal.PosOrderDetail;

namespace OrderPrint.PosPrintController
{
    /// <summary>
    /// 外卖订单打印: an order's bill on the printer of each active bill plan, its kitchen tickets or labels on the printers
    /// of the kitchen plans, each as often as its settings say.
    /// </summary>
    public class PosPrintController
    {
        private PosPrintControlBc _printControlBc = new PosPrintControlBc();
        private int _papertype;
        private int _leftmargin;
        private int _bottomblank;
        private PrintKind _printKind;
        private object _print;

        public void OrderPrint(PosOrderInfo posOrder, List<PosOrderDetail> posOrderDetails, string title = "")
        {
            BillPrintS settings = _printControlBc.GetBillPrintSInfo();
            if (settings == null || settings.PrintCount <= 0) return;
            List<PosPrintPlan> planList = _printControlBc.GetPrintPlanList();
            for (int i = 0; i < settings.PrintCount; i++)
            {
                foreach (PosPrintPlan p in planList.FindAll(p => p.plantype == (int)PlanType.Bill && p.isPrintBill == 1))
                {
                    if (GetDate(p))
                    {
                        new LocalPrintApi(_leftmargin).OrderPrint(posOrder, posOrderDetails, _printKind, _papertype, _bottomblank, _print, settings, title);
                    }
                }
            }
        }

        /// <summary>
        /// 厨打单
        /// </summary>
        public void ChudaOrder(PosOrderInfo posOrder, List<PosOrderDetail> posOrderDetails, int sign, string title)
        {
            ChudaPrintS settings = _printControlBc.GetChudaPrintSInfo();
            ForChudaPlans(settings, p => new LocalPrintApi(_leftmargin).ChudaPrint(posOrder, posOrderDetails, _printKind, _papertype, p, _print, sign, settings, title));
        }

        /// <summary>
        /// 标签（杯贴）: one label per unit of each line, in place of the kitchen ticket when IsPrintLabel is set.
        /// </summary>
        public void LabelOrder(PosOrderInfo posOrder, List<PosOrderDetail> posOrderDetails, int sign, bool IsPrintLabel, string title = "")
        {
            ForChudaPlans(_printControlBc.GetChudaPrintSInfo(), p => new LocalPrintApi(_leftmargin).LabelPrint(posOrder, posOrderDetails, _printKind, _papertype, p, _print, sign, IsPrintLabel, title));
        }

        public string ReadPosOptValue(string sKey, string sValue)
        {
            return _printControlBc.ReadPosOptValue(sKey, sValue);
        }

        private void ForChudaPlans(ChudaPrintS settings, Action<PosPrintPlan> print)
        {
            if (settings == null || settings.PrintCount <= 0) return;
            List<PosPrintPlan> planList = _printControlBc.GetPrintPlanList();
            for (int i = 0; i < settings.PrintCount; i++)
                foreach (PosPrintPlan p in planList.FindAll(p => p.plantype == (int)PlanType.Chuda))
                    if (GetDate(p)) print(p);
        }

        /// <summary>
        /// An active plan whose printer is found sets the printer, its kind, paper and margins for the print.
        /// </summary>
        private bool GetDate(PosPrintPlan p)
        {
            if (Convert.ToBoolean(p.iscancle)) return false;
            if ((_print = _printControlBc.GetCurrPrintInfo(Convert.ToInt32(p.printtype), p.posprintid)) == null) return false;
            _bottomblank = Convert.ToInt32(p.bottomblank);
            _leftmargin = Convert.ToInt32(p.leftmargin);
            _printKind = PrintKind.Local;
            if (p.printtype == (int)PrintKind.Local && _print is DriverPrint) _papertype = ((DriverPrint)_print).PaperType;
            else if (p.printtype == (int)PrintKind.Com) { _printKind = PrintKind.Com; if (_print is ComPrints) _papertype = Convert.ToInt32(((ComPrints)_print).type); }
            else if (p.printtype == (int)PrintKind.Web) { _printKind = PrintKind.Web; if (_print is WebPrintS) _papertype = Convert.ToInt32(((WebPrintS)_print).type); }
            return true;
        }
    }
}
