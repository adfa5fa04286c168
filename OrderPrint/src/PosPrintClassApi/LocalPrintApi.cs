/*
 * Sends order prints, ChudaPrint jobs and labels to a printer by building a new
 * PrintFormatController for each job and passing it the print kind, paper type, left margin,
 * bottom blank lines and printer object. The left margin is fixed per instance through the
 * constructor, while the other settings come with each call, partly from a PosPrintPlan.
 * ChudaPrint jobs go out either as one ticket per order line or as a single ticket, depending on
 * KsPrint.PrintType. Labels go out one per whole unit of each line's quantity.
 */
using OrderDal;
using OrderPrint.PosPrintModel;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAL.CSPos;
using PosOrderInfo = OrderDal.PosOrderInfo;
using PosOrderDetail = OrderDal.PosOrderDetail;
using System;
using System.Collections.Generic;

namespace OrderPrint.PosPrintClassApi
{
    /// <summary>
    /// 打印客户端
    /// </summary>
    internal class LocalPrintApi
    {
        private PosPrintControlBc _printControlBc = new PosPrintControlBc();
        private int _leftMargin;

        /// <summary>
        /// leftMargin is stored once and passed to every PrintFormatController this instance
        /// builds.
        /// </summary>
        public LocalPrintApi(int leftMargin)
        {
            _leftMargin = leftMargin;
        }

        /// <summary>
        /// 打印订单
        /// </summary>
        public void OrderPrint(PosOrderInfo posOrder, List<PosOrderDetail> posOrderDetails, PrintKind printKind,
                                int paperType, int bottomBlankNum, object print, BillPrintS billPrints, string title = "")
        {
            // Any exception while formatting or printing is logged as an error and swallowed, so
            // the caller gets no signal that the print failed.
            try
            {
                var pr = new PrintFormatController(PrintType.OrderPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);
                pr.OrderPrint(posOrder, posOrderDetails, billPrints, title);
            }
            catch (Exception ex)
            {
                WXLog.Error("打印异常", ex);
            }
        }

        public void ChudaPrint(PosOrderInfo posOrder, List<PosOrderDetail> posOrderDetails,
                PrintKind printKind, int paperType, PosPrintPlan posPrintPlan, object print, int sign, ChudaPrintS KsPrint, string title = "厨打单")
        {
            // PrintType 0 splits the order so that each detail line gets its own controller and
            // its own ticket; for example, three lines give three tickets. This branch takes the
            // paper type from posPrintPlan.papertype and has no try/catch, so exceptions reach the
            // caller.
            if (KsPrint.PrintType == 0)
            {
                foreach (var detail in posOrderDetails)
                {
                    var orderDetail = new List<PosOrderDetail>();
                    orderDetail.Add(detail);
                    var prc = new PrintFormatController(PrintType.ChuDaPrint, printKind, Convert.ToInt32(posPrintPlan.papertype), _leftMargin, Convert.ToInt32(posPrintPlan.bottomblank), print);
                    prc.ChudaPrint(posOrder, orderDetail, KsPrint, sign, posOrder.ordermode.ToString(), title);
                }
            }
            else
            {
                // Any other PrintType prints all lines on one ticket, using the paperType argument
                // rather than the plan's; exceptions here are only logged at debug level.
                try
                {
                    WXLog.Debug($"PrintType.ChuDaPrint：{PrintType.ChuDaPrint}；printKind：{printKind}；posPrintPlan.papertype：{posPrintPlan.papertype}；_leftMargin：{_leftMargin}；posPrintPlan.bottomblank：{posPrintPlan.bottomblank}；print：{print.ToString()}；printcount：{posPrintPlan.printcount.ToString()}");
                    var pr = new PrintFormatController(PrintType.ChuDaPrint, printKind, paperType, _leftMargin, Convert.ToInt32(posPrintPlan.bottomblank), print);
                    pr.ChudaPrint(posOrder, posOrderDetails, KsPrint, sign, posOrder.ordermode.ToString(), title);
                }
                catch (Exception ex)
                {
                    WXLog.Debug("当前异常：" + ex.ToString());
                }
            }
        }

        /// <summary>
        /// 打印标签
        /// </summary>
        public void LabelPrint(PosOrderInfo posOrder, List<PosOrderDetail> posOrderDetails, PrintKind printKind,
                int paperType, PosPrintPlan posPrintPlan, object print, int sign, bool IsPrintLabel = false, string title = "")
        {
            decimal quantitys = 0;
            // Lines whose goodsinfoid is 0 or -9999 get no label and do not count toward the
            // total.
            var newPosOrderDetails = posOrderDetails.FindAll(p => p.goodsinfoid != 0 && p.goodsinfoid != -9999);
            decimal serialnumber = 1;
            // quantitys ends as the sum of all kept lines' quantities, since both branches compute
            // the same running sum. That sum is passed to every label as the order total.
            foreach (var posorderdetail in newPosOrderDetails)
            {
                if (quantitys == 0)
                {
                    quantitys = Convert.ToDecimal(posorderdetail.quantity);
                }
                else
                {
                    quantitys = Convert.ToDecimal(posorderdetail.quantity) + quantitys;
                }
            }
            // Labels are printed for every line in newPosOrderDetails, and serialnumber keeps
            // counting across lines, so labels run 1, 2, 3… through the whole order.
            foreach (var item in newPosOrderDetails)
            {
                List<PosOrderDetail> orderDetails = new List<PosOrderDetail>();
                orderDetails.Add(item);
                // Fractional quantities are rounded down. With lines of 2 and 1.5, quantitys is
                // 3.5 but only 2 + 1 = 3 labels print, numbered 1 to 3, and a line under 1 prints
                // none.
                var quantity = Math.Floor((double)item.quantity.Value);
                for (int i = 0; i < quantity; i++)
                {
                    // Label jobs use the plan's paper type plus 2 and a detail list holding only
                    // the current line.
                    var pr = new PrintFormatController(PrintType.ChuDaPrint, printKind, Convert.ToInt32(posPrintPlan.papertype) + 2, _leftMargin, Convert.ToInt32(posPrintPlan.bottomblank), print);
                    pr.LabelBillPrint(posOrder.remark, serialnumber, quantitys, print, posOrder, orderDetails, sign, posOrder.ordermode.ToString(), title);
                    serialnumber++;
                }
            }
        }
    }
}
