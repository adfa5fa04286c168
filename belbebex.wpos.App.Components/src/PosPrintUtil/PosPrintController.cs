/*
 * Sends receipts, pickup slips, kitchen tickets, price labels, shift-handover reports and
 * member-card slips to the printers named by the active print plans. Most public methods filter
 * the print plans by plan type, call GetDate on each plan, and, when it returns true, build a
 * LocalPrintApi and give it the document together with the printer settings GetDate just stored.
 * Those settings live in shared instance fields, so each print call has to follow the GetDate call
 * for its own plan; Xianjie, WaiMaijieDanLabel and GetPaperType also overwrite some of them. Many
 * sections repeat the whole plan scan PrintCount times, so each active plan prints that many
 * copies. The preview methods skip the plan scan and print with PrintKind.Preview and no printer
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using belbebex.wpos.App.Components.PosWeb;
using System.Web.UI;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosMember.View.MemberEntity;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using belbebex.wpos.App.Components.PosBill.View;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    /// <summary>
    /// 提供打印功能组件
    /// </summary>
   public class PosPrintController
    {
        #region 变量
       /// <summary>
       /// Needs no setup: the printer fields below stay at their defaults until GetDate,
       /// GetPaperType or one of the label loops fills them.
       /// </summary>
       public PosPrintController()
       {
       }
       /// <summary>
       /// Business component used to resolve a plan's printer in GetDate, to load the bill and
       /// kitchen print settings and plan list in OrderPrint and ChudaOrder, and to store the
       /// shift-handover text in TransferPrint.
       /// </summary>
       private PosPrintControlBc _printControlBc = new PosPrintControlBc();
       /// <summary>
       /// Paper type code read by every print call. GetDate copies it from the resolved printer.
       /// Xianjie and WaiMaijieDanLabel set it to 2, 3 or 4, so the next print that runs before
       /// another GetDate sees that value.
       /// </summary>
       private int _papertype;//当前使用的纸张
       /// <summary>
       /// Left margin of the plan last accepted by GetDate. Most methods use it to construct
       /// LocalPrintApi.
       /// </summary>
       private int _leftmargin;//左边距
       /// <summary>
       /// Bottom blank-line count of the plan last accepted by GetDate, passed on to most
       /// LocalPrintApi print calls.
       /// </summary>
       private int _bottomblank;//空白行
       /// <summary>
       /// Printer channel (Local, Com or Web) chosen by GetDate from the plan's printtype.
       /// GetPaperType also sets it.
       /// </summary>
       private PrintKind _printKind;//打印类型
       /// <summary>
       /// Printer settings object for the current plan: a DriverPrint, ComPrints or WebPrintS
       /// depending on the plan's printtype, which GetDate and GetPaperType cast back to read the
       /// paper type.
       /// </summary>
       private object _print;//打印机参数
        #endregion

        #region 方法
       /// <summary>
       /// 退货打印
       /// </summary>
       /// <param name="_printPosSale"></param>
       /// <param name="_printSaleDetais"></param>
       /// <param name="_printPayments"></param>
       /// <param name="_printSaleGoodsSpec"></param>
       /// <param name="isWaiDai"></param>
       /// <param name="_printTrade">简职签</param>
       /// <param name="retails"></param>
       public void PayOutPrint(PosSale _printPosSale,
          List<PosSaleDetail> _printSaleDetais,
          List<PosSalePayment> _printPayments,
          List<PosSaleGoodsSpec> _printSaleGoodsSpec, bool isWaiDai = false, CurrTradeInfo _printTrade = null,
          List<RetailProdInfo> retails = null)
       {
           // Without a PosConfig nothing is printed at all, not even the price labels at the end
           // of this method.
           if (CurrUserLogin.CurrReadAllOpt.PosConfig != null)
           {
               #region 小票打印
               // A missing BillPrint section or a PrintCount of 0 skips receipts, while the pickup
               // and kitchen sections below still run.
               if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint != null
                   && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount > 0)
               {
                   // Each pass repeats the full plan scan. With PrintCount 2 and three active bill
                   // plans, BillPrint runs six times, two copies per printer.
                   for (int i = 0; i < CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount; i++)
                   {
                       // Rebuilt on every pass. FindAll returns a new list, so an empty result
                       // only skips this pass.
                       List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                           (p => p.plantype == (int)PlanType.Bill);
                       if (planList.Count > 0)
                       {
                           foreach (PosPrintPlan p in planList)
                           {
                               // GetDate returns false for a cancelled plan or an unresolved
                               // printer; otherwise it loads that plan's printer, kind, paper type
                               // and margins into the fields used on the next lines.
                               if (GetDate(p))
                               {
                                   // Only plans that have bill printing switched on (value 1)
                                   // print a receipt. GetDate has still run for the others and
                                   // overwritten the fields.
                                   if (p.isPrintBill == 1)
                                   {
                                       // Fields are passed as arguments here, so BillPrint prints
                                       // with whatever the GetDate call just above stored.
                                       BillPrint(_printPosSale, _printSaleDetais, _printPayments,
                                           _printSaleGoodsSpec, _printKind, _print,
                                           _papertype, _leftmargin, _bottomblank);
                                   }
                               }
                           }
                       }
                   }
               }
               #endregion

               #region 外卖联打印

               #region 取货联打印

               // Pickup slips and kitchen tickets are printed here only when table service is off
               // or the sale is takeaway (isWaiDai). With table service on, a dine-in sale gets
               // only receipts and labels from this method.
               if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable || isWaiDai)
               {
                   if (CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood != null
                       && CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood.PrintCount > 0)
                   {
                       for (int i = 0; i < CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood.PrintCount; i++)
                       {
                           List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                               (p => p.plantype == (int)PlanType.TakeFood);
                           if (planList.Count > 0)
                           {
                               foreach (PosPrintPlan p in planList)
                               {
                                   if (GetDate(p))
                                   {
                                       // Uses this plan's margin and bottom blank, copied into the
                                       // fields by GetDate; TakeGoodPrint does not check
                                       // isPrintBill.
                                       TakeGoodPrint(_printPosSale, _printSaleDetais, _printPayments,
                                           _printSaleGoodsSpec, _printKind,
                                           _papertype, _leftmargin, _bottomblank, _print);
                                   }
                               }
                           }
                       }
                   }
               }

               #endregion

               #region 厨打单打印

               // Same table-service and takeaway rule as the pickup section.
               if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable || isWaiDai)
               {
                   if (CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint != null
                       && CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.PrintCount > 0)
                   {
                       for (int i = 0; i < CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.PrintCount; i++)
                       {
                           List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                               (p => p.plantype == (int)PlanType.Chuda);
                           if (planList.Count > 0)
                           {
                               foreach (PosPrintPlan p in planList)
                               {
                                   if (GetDate(p))
                                   {
                                       // The plan itself is passed, so ChudaPrint takes the left
                                       // margin straight from p rather than from _leftmargin;
                                       // isWaiDai is forwarded to the ticket layout.
                                       ChudaPrint(_printPosSale, _printSaleDetais, _printPayments,
                                           _printSaleGoodsSpec, _printKind, p,
                                           _print, isWaiDai);
                                   }
                               }
                           }
                       }
                   }
               }

               #endregion

               // Runs whenever PosConfig exists, even when _printTrade or retails are null, and
               // leaves _papertype set to the label paper code of the last label printer.
               Xianjie(_printTrade, retails);

               #endregion
           }
       }

       /// <summary>
       /// 积分调整明细打印
       /// </summary>
       /// <param name="title"></param>
       /// <param name="MemberPointAdjustEntity"></param>
       /// <param name="isrefundCard"></param>
       public void printPointAdjust(string title, MemberPointAdjustEntity MemberPointAdjustEntity, bool isrefundCard = false)
       {
           #region 小票打印
           // The same guard as the receipt section of PayOutPrint, but PosConfig is also checked
           // here, so a missing configuration prints nothing.
           if (CurrUserLogin.CurrReadAllOpt.PosConfig != null && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint != null
               && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount > 0)
           {
               for (int i = 0; i < CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount; i++)
               {
                   List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                       (p => p.plantype == (int)PlanType.Bill);
                   if (planList.Count > 0)
                   {
                       foreach (PosPrintPlan p in planList)
                       {
                           if (GetDate(p))
                           {
                               if (p.isPrintBill == 1)
                               {
                                   // A new LocalPrintApi per plan, built with the margin GetDate
                                   // just loaded; isrefundCard is passed through to the slip
                                   // layout.
                                   LocalPrintApi printApi = new LocalPrintApi(_leftmargin);
                                   printApi.MemberPointAdjustPrint(title, MemberPointAdjustEntity, _print, _papertype, _bottomblank, _printKind, isrefundCard);
                               }
                           }
                       }
                   }
               }
           }
           #endregion
       }
       /// <summary>
       /// 银联签购单打印
       /// </summary>
       /// <param name="_printPosSale"></param>
       /// <param name="_printSaleDetais"></param>
       /// <param name="_printPayments"></param>
       /// <param name="_printSaleGoodsSpec"></param>
       public void PrePrint(PosSale _printPosSale,
           List<PosSaleDetail> _printSaleDetais,
           List<PosSalePayment> _printPayments,
           List<PosSaleGoodsSpec> _printSaleGoodsSpec)
       {
           // Needs a BillPrint section with PrintCount above 0. Each pass prints one slip per
           // active plan that has bill printing on.
           if (CurrUserLogin.CurrReadAllOpt.PosConfig != null && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint != null
               && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount > 0)
           {
               for (int i = 0; i < CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount; i++)
               {
                   List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                       (p => p.plantype == (int)PlanType.Bill);
                   if (planList.Count > 0)
                   {
                       foreach (PosPrintPlan p in planList)
                       {
                           if (GetDate(p))
                           {
                               if (p.isPrintBill == 1)
                               {
                                   LocalPrintApi printApi = new LocalPrintApi(_leftmargin);
                                   // AdvancePrint receives the sale, details, payments and specs
                                   // together with the plan's kind, paper type, bottom blank and
                                   // printer from the fields.
                                   printApi.AdvancePrint(_printPosSale, _printSaleDetais, _printPayments,
                                       _printSaleGoodsSpec, _printKind,  _papertype, _bottomblank, _print
                                       );
                               }
                           }
                       }
                   }
               }
           }
       }

       /// <summary>
       /// 出品单打印
       /// </summary>
       /// <param name="_printPosSale"></param>
       /// <param name="_printSaleDetais"></param>
       /// <param name="_printPayments"></param>
       /// <param name="_printSaleGoodsSpec"></param>
       public void TablePrint(PosSale _printPosSale,
           List<PosSaleDetail> _printSaleDetais,
           List<PosSalePayment> _printPayments,
           List<PosSaleGoodsSpec> _printSaleGoodsSpec, CurrTradeInfo _printTrade = null,
          List<RetailProdInfo> retails = null,string titile="")
       {
           // Unlike PayOutPrint, there is no receipt section and no table-service check: pickup
           // slips and kitchen tickets print whenever they are configured.
           if (CurrUserLogin.CurrReadAllOpt.PosConfig != null)
           {
               #region 取货联打印
               if (CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood != null
                   && CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood.PrintCount > 0)
               {
                   for (int i = 0; i < CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood.PrintCount; i++)
                   {
                       List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                           (p => p.plantype == (int)PlanType.TakeFood);
                       if (planList.Count > 0)
                       {
                           foreach (PosPrintPlan p in planList)
                           {
                               // GetDate is evaluated first, so the fields are loaded even when
                               // the title blocks printing. A title of "厨打单-重打" (kitchen ticket
                               // reprint) prints only the kitchen tickets below. titile must not
                               // be null here, because Equals is called on it.
                               if (GetDate(p) && !titile.Equals("厨打单-重打"))
                               {
                                   // The title is forwarded so the pickup slip can carry it.
                                   TakeGoodPrint(_printPosSale, _printSaleDetais, _printPayments,
                                       _printSaleGoodsSpec, _printKind,
                                       _papertype, _leftmargin, _bottomblank, _print,titile);
                               }
                           }
                       }
                   }
               }
               #endregion
               #region 厨打单打印
               if (CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint != null
                   && CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.PrintCount > 0)
               {
                   for (int i = 0; i < CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.PrintCount; i++)
                   {
                       List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                           (p => p.plantype == (int)PlanType.Chuda);
                       if (planList.Count > 0)
                       {
                           foreach (PosPrintPlan p in planList)
                           {
                               if (GetDate(p))
                               {
                                   // isWaiDai is always false on this path, and the title reaches
                                   // the kitchen ticket.
                                   ChudaPrint(_printPosSale, _printSaleDetais, _printPayments,
                                       _printSaleGoodsSpec, _printKind, p,
                                       _print, false, titile);
                               }
                           }
                       }
                   }
               }
               // Labels print only when both the trade and the product list are supplied; the
               // default call prints no labels.
               if (_printTrade != null && retails != null)
                   Xianjie(_printTrade, retails);
               #endregion
           }
       }

       /// <summary>
       /// 打印简职签
       /// </summary>
       /// <param name="_printTradeInfo"></param>
       /// <param name="_printRetails"></param>
       public void Xianjie(CurrTradeInfo _printTradeInfo,List<RetailProdInfo> _printRetails,string ordercode="",string tablecode="")
       {
           #region 简职签打印
           // PosConfig is read without a null check, so callers need a loaded configuration. Only
           // the label printers in DriverPrint are used; print plans and GetDate play no part.
           if (CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint != null
               && CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint.Count > 0)
           {
               // Only printers marked as price-ticket printers take part.
               List<DriverPrint> Dprint = CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint.FindAll(p => p.priceTicket == true);
               WXLog.Info("获取标价签");
               if (Dprint.Count > 0)
               {
                   WXLog.Info("开始打印");
                   foreach (DriverPrint dp in Dprint)
                   {
                       // Maps the printer's PaperType to the label paper code: 0 gives 2, 1 gives
                       // 3, any other value gives 4. For example, a printer with PaperType 5
                       // prints with code 4.
                       if (dp.PaperType == 0)
                       {
                           _papertype = 2;
                       }
                       else if (dp.PaperType == 1)
                       {
                           _papertype = 3;
                       }
                       else
                       {
                           _papertype = 4;
                       }
                       WXLog.Info("开始通过" + dp.PrintName + "打印");
                       // The DriverPrint itself is the printer object. Left margin, top line and
                       // whether to print the price come from that printer entry, and _printKind
                       // is whatever the last GetDate set.
                       LabelBillPrint(_printTradeInfo, _printRetails, _printKind, dp, 
                           _papertype, dp.leftMargin, dp.topLine, dp.isLabelPrice, ordercode, tablecode);
                   }
               }
           }
           #endregion
       }
       /// <summary>
       /// 打印pos机小票
       /// </summary>
       /// <param name="code">会员卡号</param>
       /// <param name="payed">本次消费金额</param>
       /// <param name="pretotal">余额</param>
       /// <param name="total">剩余金额</param>
       public void VipPrintTotal(string code, decimal payed, decimal pretotal, decimal total, string payWayName = "",
           bool isTimerCard = false, TimesCardInfo timesCardInfo = null, bool isPreview = false, string payTime = "",
           decimal giftAmount = 0, string title = null)
       {
           // Requires a BillPrint section with PrintCount above 0 for both preview and real
           // printing.
           if (CurrUserLogin.CurrReadAllOpt.PosConfig != null && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint != null
               && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount > 0)
           {
               for (int i = 0; i < CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount; i++)
               {
                   // A preview does not look at plans: it renders PrintCount times with the
                   // printer fields as they already stand.
                   if (isPreview)
                   {
                       LocalPrintApi printApi = new LocalPrintApi(_leftmargin);
                       // Inside this branch isPreview is true, so the kind is always Preview;
                       // payTime, giftAmount and title are passed only on the preview path.
                       printApi.VipBillPrint(_print, code, payed, pretotal, total, isPreview ? PrintKind.Preview : _printKind,
                           _papertype, _bottomblank, payWayName, isTimerCard, timesCardInfo, isPreview, payTime, giftAmount, title);
                   }
                   else
                   {
                       List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                           (p => p.plantype == (int)PlanType.Bill);
                       if (planList.Count > 0)
                       {
                           foreach (PosPrintPlan p in planList)
                           {
                               if (GetDate(p))
                               {
                                   if (p.isPrintBill == 1)
                                   {
                                       LocalPrintApi printApi = new LocalPrintApi(_leftmargin);
                                       // The real slip is sent without payTime, giftAmount or
                                       // title, one copy per active bill plan per pass.
                                       printApi.VipBillPrint(_print, code, payed, pretotal, total, _printKind,
                                           _papertype, _bottomblank, payWayName, isTimerCard, timesCardInfo);
                                   }
                               }
                           }
                       }
                   }
               }
           }
       }

       /// <summary>
       /// 打印pos机小票
       /// </summary>
       /// <param name="code">会员卡号</param>
       /// <param name="payed">本次消费金额</param>
       /// <param name="pretotal">余额</param>
       /// <param name="total">剩余金额</param>
       public void VipPrintTotalNew(string code, decimal payed, decimal pretotal, decimal total, string payWayName = "",
          bool isTimerCard = false, TimesCardInfo timesCardInfo = null, bool isPreview = false,
          string payTime = "", decimal giftAmount = 0, string title = null, string correctStr = null)
       {
           // Only the BillPrint section must exist; PrintCount is not checked anywhere in this
           // method.
           if (CurrUserLogin.CurrReadAllOpt.PosConfig != null && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint != null)
           {
               if (isPreview)
               {
                   // One preview with the current field values, no plan lookup.
                   LocalPrintApi printApi = new LocalPrintApi(_leftmargin);
                   printApi.VipBillPrint(_print, code, payed, pretotal, total, isPreview ? PrintKind.Preview : _printKind,
                       _papertype, _bottomblank, payWayName, isTimerCard, timesCardInfo, isPreview, payTime, giftAmount,title);
                   // Returns so that a preview never goes on to a real printer.
                   return;
               }
               // Only a "冲正" reversal prints on every active bill plan. Everything else prints
               // once, through the first active bill plan that prints bills, and it ignores
               // PrintCount.
               if (correctStr == "冲正")
               {
                   List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                       (p => p.plantype == (int)PlanType.Bill);
                   if (planList.Count > 0)
                   {
                       foreach (PosPrintPlan p in planList)
                       {
                           if (GetDate(p))
                           {
                               if (p.isPrintBill == 1)
                               {
                                   LocalPrintApi printApi = new LocalPrintApi(_leftmargin);
                                   // correctStr is forwarded so the slip is printed as a reversal;
                                   // payTime, giftAmount and title are reset to empty, 0 and null.
                                   printApi.VipBillPrint(_print, code, payed, pretotal, total, _printKind,
                                       _papertype, _bottomblank, payWayName, isTimerCard, timesCardInfo, false, "", 0, null, correctStr);
                               }
                           }
                       }
                   }
               }
               else
               {
                   // This list is not checked for Count, since foreach over an empty list simply
                   // prints nothing.
                   List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                       (p => p.plantype == (int)PlanType.Bill);
                   foreach (PosPrintPlan p in planList)
                   {
                       if (GetDate(p) && p.isPrintBill == 1)
                       {
                           LocalPrintApi printApi = new LocalPrintApi(_leftmargin);
                           printApi.VipBillPrint(_print, code, payed, pretotal, total, _printKind,
                               _papertype, _bottomblank, payWayName, isTimerCard, timesCardInfo);
                           // Stops after the first plan that qualifies, so at most one slip is
                           // printed.
                           break;
                       }
                   }
               }
           }
       }
       /// <summary>
       /// 打开钱箱
       /// </summary>
       public void OpenTheBox()
       {
           // PrintCount is not checked: the drawer opens even when no bill copies are configured.
           if (CurrUserLogin.CurrReadAllOpt.PosConfig != null && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint != null)
           {

               List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                   (p => p.plantype == (int)PlanType.Bill);
               if (planList.Count > 0)
               {
                   foreach (PosPrintPlan p in planList)
                   {
                       // The first bill plan that GetDate accepts is used, whether or not its bill
                       // printing is switched on.
                       if (GetDate(p))
                       {
                           LocalPrintApi printApi = new LocalPrintApi(_leftmargin);
                           printApi.OpenTheBox( _print,_printKind,
                                _papertype, _bottomblank);
                           // Leaves after one plan so the drawer is opened only once.
                           break;
                       }
                   }
               }
           }
       }

       /// <summary>
       /// 交班汇总
       /// </summary>
       /// <param name="type"></param>
       public void TransferPrint(int type,
            List<PosPrintPayment> posPrintPayments,
            List<TransferPaymentPrintRecord> tePrintRecords,
            List<PosPrintPayment> tuikuanposPrintPayments, List<VipTradeHistory> mPrintPayments,
           string sartdate = "",
           string enddate = "", string reserveAmount = "", string cashiername = "")
       {
           // Holds the summary text returned by the last plan that printed one; it stays empty
           // when nothing printed.
           string str = "";
           #region 交班汇总
           // PosConfig is read without a null check, and PrintCount is ignored: each active bill
           // plan prints one summary.
           if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint != null)
           {
               List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                  (p => p.plantype == (int)PlanType.Bill);
               if (planList.Count > 0)
               {
                   foreach (PosPrintPlan p in planList)
                   {
                       if (GetDate(p))
                       {
                           if (p.isPrintBill == 1)
                           {
                               // NotPrintJiaoBan switches off the summary part only; the detail
                               // part below is controlled by its own flag.
                               if (!CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.NotPrintJiaoBan)
                               {
                                   LocalPrintApi printApi = new LocalPrintApi(_leftmargin);
                                   // Overwritten by each qualifying plan, so with two printers the
                                   // text from the second one is kept.
                                   str = printApi.TransferPrint(posPrintPayments, tuikuanposPrintPayments, 
                                       mPrintPayments, tePrintRecords, _printKind, _papertype, _bottomblank, _print,
                                       sartdate, enddate, reserveAmount, cashiername);
                               }

                               #region 交班明细打印

                               // The detail report also needs IsRibanciOrJiaoban to be false, and
                               // it prints whether or not the summary was printed.
                               if (!CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.NotPrintJiaoBanDetail && !CurrUserLogin.CurrReadAllOpt.IsRibanciOrJiaoban)
                               {
                                   LocalPrintApi printApi = new LocalPrintApi(_leftmargin);
                                   printApi.TransferDetailPrint(_printKind, _papertype,
                                       _bottomblank, _print, sartdate, enddate, cashiername);
                               }
                               #endregion
                           }
                       }
                   }
               }
           }
           #endregion
           // Only type 1 stores the summary text through the business component, and only if some
           // plan produced it. For example, type 0 prints but stores nothing.
           if (type == 1 && str != "")
           {
               _printControlBc.UpdateCashierLogoutInfo(str);
           }
       }

       /// <summary>
       /// 打印交班信息
       /// </summary>
       /// <param name="json"></param>
       public void ReTransferPrint(string json)
       {
           #region 交班打印
           // Reprints a summary that is already serialized as json. It uses the same PrintCount
           // loop, bill-plan filter and NotPrintJiaoBan flag as a first print.
           if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint != null && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount > 0)
           {
               for (int i = 0; i < CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount; i++)
               {
                   List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                      (p => p.plantype == (int)PlanType.Bill);
                   if (planList.Count > 0)
                   {
                       foreach (PosPrintPlan p in planList)
                       {
                           if (GetDate(p))
                           {
                               if (p.isPrintBill == 1)
                               {
                                   if (!CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.NotPrintJiaoBan)
                                   {
                                       LocalPrintApi printApi = new LocalPrintApi(_leftmargin);
                                       printApi.ReTransferPrint(json, _printKind, _papertype,
                                           _bottomblank, _print);
                                   }
                               }
                           }
                       }
                   }
               }
           }
           #endregion
       }

       /// <summary>
       /// 预落单打印
       /// </summary>
       /// <param name="posOrder"></param>
       /// <param name="posOrderDetails"></param>
       /// <param name="Distribution"></param>
       public void OrderPrint(Object posOrder,
          List<Object> posOrderDetails,int Distribution = 0)
       {
           // Empty defaults, so printing still goes ahead if the conversion below throws.
           PosOrderInfo lposOrder = new PosOrderInfo();
           List<PosOrderDetail> detail = new List<PosOrderDetail>();
           List<PosSaleGoodsSpec> goodSpec = new List<PosSaleGoodsSpec>();
           // Detail ids are renumbered from 1 so the taste rows can point at them.
           int detailId = 1;
           try
           {
               // Compared by the exact runtime type name, so a derived type goes to the conversion
               // branch.
               if (posOrder.GetType().ToString().Equals("belbebex.wpos.App.DAL.CSPos.PosOrderInfo"))
               {
                   // Copies the order into a new PosOrderInfo, so the caller's object is not
                   // printed directly.
                   lposOrder = PosApi.CopyToT<PosOrderInfo>(posOrder, new PosOrderInfo());
                   // Each element is cast to PosOrderDetail. An element of another type throws,
                   // and the catch below keeps only the details handled before it.
                   foreach (PosOrderDetail p in posOrderDetails)
                   {
                       // Writes the new id into the caller's own detail objects, because the same
                       // instances are added to the list.
                       p.id = detailId;
                       detail.Add(p);
                       if (!string.IsNullOrEmpty(p.tasteName))
                       {
                           // A comma-separated tasteName becomes one spec row per entry. For
                           // example, "a,b" on the second detail gives two rows with saledetailid
                           // 2.
                           List<string> spec = p.tasteName.Split(',').ToList();
                           foreach (string s in spec)
                           {
                               PosSaleGoodsSpec detailSpec = new PosSaleGoodsSpec();
                               detailSpec.goodsspecdescription = s;
                               detailSpec.saledetailid = detailId;
                               goodSpec.Add(detailSpec);
                           }
                       }
                       // Increments only after the specs are added, so each spec row shares its
                       // detail's id.
                       ++detailId;
                   }
               }
               else
               {
                   // Other order shapes are mapped field by field by PosConvert.
                   lposOrder = PosConvert.ConvertToPosOrderInfo(posOrder);
                   detail = PosConvert.ConvertPosOrderDetails(posOrderDetails);
               }
           }
           catch (Exception ex)
           {
               // Logged at debug level only; the method goes on printing whatever was built so
               // far.
               WXLog.Debug("debug" + ex.ToString());
           }
           #region 厨打单打印
           // Print settings come from the business component here, not from CurrUserLogin's
           // PosConfig.
           BillPrintS billPrintS = _printControlBc.GetBillPrintSInfo();
           #region 厨打单空指针 部分无数据交易 【TradeInfo为空 设置默认值】
           // Sets a shared login-wide value when it is missing, because the downstream print code
           // reads the current trade; the empty trade stays in place after the method returns.
           if (CurrUserLogin.CurrSaleTradeInfo == null)
           {
               CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo();
           }
           #endregion
           if (billPrintS != null && billPrintS.PrintCount > 0)
           {
               // Loaded once, outside the copy loop, and filtered to bill plans on each pass.
               List<PosPrintPlan> planList = _printControlBc.GetPrintPlanList();
               for (int i = 0; i < billPrintS.PrintCount; i++)
               {

                   List<PosPrintPlan> plan = planList.FindAll(p => p.plantype == (int)PlanType.Bill);
                   if (plan.Count > 0)
                   {
                       foreach (PosPrintPlan p in plan)
                       {
                           if (GetDate(p))
                           {
                               // Distribution 0 prints the order on plans that have bill printing
                               // on. Any other value prints on plans that have delivery printing
                               // on, and Distribution is passed on so the layout can tell the two
                               // apart.
                               if (Distribution == 0)
                               {
                                   if (p.isPrintBill == 1)//打印计划中打印小票必须是选中状态才打印
                                   {
                                       LocalPrintApi chudaPrintApi = new LocalPrintApi(_leftmargin);
                                       chudaPrintApi.OrderPrint(lposOrder, detail, _printKind, _papertype, _bottomblank, _print, billPrintS, goodSpec, Distribution);
                                   }
                               }
                               else
                               {
                                   if (p.isPrintDelivery == 1)
                                   {
                                       LocalPrintApi chudaPrintApi = new LocalPrintApi(_leftmargin);
                                       chudaPrintApi.OrderPrint(lposOrder, detail, _printKind, _papertype, _bottomblank, _print, billPrintS, goodSpec, Distribution);
                                   }
                               }

                           }
                       }
                   }
               }
           }
           #endregion
       }

       /// <summary>
       /// 未完成厨打单打印 点击打印单
       /// </summary>
       /// <param name="orderNo"></param>
       public void PrintRemainProd(string orderNo)
       {
           #region 厨打单打印
           // Reads PosConfig without a null check. It prints the outstanding items of orderNo,
           // PrintCount times per active bill plan with bill printing on.
           if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint != null && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount > 0)
           {
               for (int i = 0; i < CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount; i++)
               {
                   List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                      (p => p.plantype == (int)PlanType.Bill);
                   if (planList.Count > 0)
                   {
                       foreach (PosPrintPlan p in planList)
                       {
                           if (GetDate(p))
                           {
                               if (p.isPrintBill == 1)//打印计划中打印小票必须是选中状态才打印
                               {
                                   LocalPrintApi chudaPrintApi = new LocalPrintApi(_leftmargin);
                                   // The remaining items are looked up by the print API from
                                   // orderNo alone.
                                   chudaPrintApi.PrintRemainProd(orderNo, _printKind, _papertype, _bottomblank, _print);
                               }
                           }
                       }
                   }
               }
           }
           #endregion
       }
       /// <summary>
       /// 外卖取货联打印
       /// </summary>
       /// <param name="_printPosSale"></param>
       /// <param name="_printSaleDetais"></param>
       /// <param name="_printPayments"></param>
       /// <param name="_printSaleGoodsSpec"></param>
       /// <param name="printKind"></param>
       /// <param name="_papertype"></param>
       /// <param name="_bottomblank"></param>
       /// <param name="_print"></param>
       /// <param name="leftMargin"></param>
       private void TakeGoodPrint(PosSale _printPosSale,
           List<PosSaleDetail> _printSaleDetais, List<PosSalePayment> _printPayments,
           List<PosSaleGoodsSpec> _printSaleGoodsSpec, PrintKind printKind,
           int paperType, int leftMargin, int bottomblank, object print,string title="")
       {
           // Built from the margin argument, which every caller in this class fills from
           // _leftmargin after GetDate.
           LocalPrintApi printApi = new LocalPrintApi(leftMargin);
           printApi.TakeGoodPrint(_printPosSale, _printSaleDetais, _printPayments,
               _printSaleGoodsSpec, printKind, paperType, bottomblank, print,title);
       }

       /// <summary>
       /// 小票打印
       /// </summary>
       /// <param name="_printPosSale"></param>
       /// <param name="_printSaleDetais"></param>
       /// <param name="_printPayments"></param>
       /// <param name="_printSaleGoodsSpec"></param>
       /// <param name="printKind"></param>
       /// <param name="_papertype"></param>
       /// <param name="_bottomblank"></param>
       /// <param name="_print"></param>
       /// <param name="leftMargin"></param>
       private void BillPrint(PosSale _printPosSale,
           List<PosSaleDetail> _printSaleDetais, List<PosSalePayment> _printPayments,
           List<PosSaleGoodsSpec> _printSaleGoodsSpec,
           PrintKind printKind, object print,
           int paperType, int leftMargin, int bottomblank)
       {
           // The invoice QR data is prepared only when QR printing is on and an invoice serial is
           // set. Otherwise the receipt prints directly.
           if (ElectronicInvoiceUtil.isprintQr && !string.IsNullOrEmpty(ElectronicInvoiceUtil.ElectronicInvoiceSn))
           {
               #region 二维码小票处理
               // The invoice data lives in static members of ElectronicInvoiceUtil, so it is
               // shared by all callers and replaced on each receipt.
               ElectronicInvoiceUtil.orderNo = _printPosSale.salecode;
               // Starting a fresh list keeps goods from the previous receipt off this invoice.
               ElectronicInvoiceUtil.InvoiceGoodlist = new List<InvoiceGoodClass>();
               foreach (PosSaleDetail item in _printSaleDetais)
               {
                   // The goods record is looked up by id and may be null when the goods are not in
                   // the loaded catalogue.
                   Goods goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(g => g.id == item.goodsid).FirstOrDefault();
                   InvoiceGoodClass invoiceGood = new InvoiceGoodClass();
                   invoiceGood.taxrate = ElectronicInvoiceUtil.taxrate;
                   invoiceGood.goods_name = item.datailname;//商品名称        String(100)    MUST    
                   // The unit price is sent multiplied by 100 and turned into a string.
                   invoiceGood.goods_unit_price = ((item.salepriceactual * 100).ToString());//购买单价    （精确到小数点后两位）  Number(13,2)  MUST    
                   // Quantity is converted to a whole number for the invoice line.
                   invoiceGood.goods_count = Convert.ToInt32(item.quantity);// 购买数量 	Number(9,0)
                   if (goods != null)
                   {
                       // Goods not found in the catalogue are sent without a goods number.
                       invoiceGood.goods_no = goods.mnemonic;//商品编号        String    
                   }
                   ElectronicInvoiceUtil.InvoiceGoodlist.Add(invoiceGood);
               }
               // The received amount is sent as a whole number of hundredths: 35.80 becomes
               // "3580".
               ElectronicInvoiceUtil.amount = Convert.ToInt32((_printPosSale.receivedamount * 100)).ToString();
               // Invoice parameters are fetched once and reused until the cached object is missing
               // or its token is empty.
               if (ElectronicInvoiceUtil.InvoiceParamsObject == null || string.IsNullOrEmpty(ElectronicInvoiceUtil.InvoiceParamsObject.token))
               {
                   ElectronicInvoiceUtil.InvoiceParamsObject = PosApi.JsonToObject<GetInvoiceParamsClass>(PosApi.GetInvoiceParams());
               }
               // Applies for the invoice only when the parameters came back with code "0000".
               if (ElectronicInvoiceUtil.InvoiceParamsObject != null && ElectronicInvoiceUtil.InvoiceParamsObject.code == "0000")
               {
                   // The raw reply is parsed into the shared ApplyElecInvoiceRetrunObject, which
                   // the receipt layout can read.
                   string oldApplyElecInvoice = PosApi.ApplyElecInvoice();
                   ElectronicInvoiceUtil.ApplyElecInvoiceRetrunObject = PosApi.JsonToObject<GetSpInvoiceClass>(oldApplyElecInvoice);
                   if (ElectronicInvoiceUtil.ApplyElecInvoiceRetrunObject != null
                       && ElectronicInvoiceUtil.ApplyElecInvoiceRetrunObject.code == "0000")
                   {
                       ElectronicInvoiceUtil.ApplyElecInvoiceRetrunObject = PosApi.JsonToObject<GetSpInvoiceClass>(oldApplyElecInvoice);
                   }
               }
               #endregion
           }
           // The receipt prints whatever the invoice calls returned.
           LocalPrintApi printApi = new LocalPrintApi(leftMargin);
           printApi.BillPrint(_printPosSale, _printSaleDetais, _printPayments, _printSaleGoodsSpec,
               print, paperType, bottomblank, printKind);
       }

       /// <summary>
       /// 简职签打印
       /// </summary>
       /// <param name="printKind"></param>
       /// <param name="_papertype"></param>
       /// <param name="_bottomblank"></param>
       /// <param name="_print"></param>
       /// <param name="leftMargin"></param>
       private void LabelBillPrint(CurrTradeInfo _printTradeInfo, List<RetailProdInfo> _printRetails,
           PrintKind printKind, object print,int paperType,
           int leftMargin, int topLine,bool isprice,string ordercode = "",string tablecode = "")
       {
           // The API is built with the _leftmargin field, while the label printer's own leftMargin
           // and topLine go into the call itself. The bottom blank is passed as 0.
           LocalPrintApi printApi = new LocalPrintApi(_leftmargin);
           printApi.LabelBillPrint(_printTradeInfo, _printRetails, print, paperType, 0, leftMargin, topLine, isprice, ordercode ,tablecode);
       }
       /// <summary>
       /// 简职签打印
       /// </summary>
       /// <param name="_printPosSale"></param>
       /// <param name="_printSaleDetais"></param>
       /// <param name="_printPayments"></param>
       /// <param name="_printSaleGoodsSpec"></param>
       /// <param name="printKind"></param>
       /// <param name="_papertype"></param>
       /// <param name="_bottomblank"></param>
       /// <param name="_print"></param>
       /// <param name="leftMargin"></param>
       private void JieDanLabelBillPrint(PrintKind printKind, object print,
           int paperType, int leftMargin, int topLine, bool isprice, List<PosOrderDetail> posordertail,string ordercode,string tablecode)
       {
           LocalPrintApi printApi = new LocalPrintApi(_leftmargin);
           // Prints labels for order details in place of trade products, with the same margin
           // handling as LabelBillPrint.
           printApi.JieDanLabelBillPrint(print, paperType, 0, leftMargin, topLine, isprice, posordertail,ordercode,tablecode);
       }
       /// <summary>
       /// 重打小票
       /// </summary>
       /// <param name="posSale"></param>
       /// <param name="posList"></param>
       /// <param name="payments"></param>
       /// <param name="posSaleGoodsSpec"></param>
       public void ReBillPrint(PosSale posSale, List<PosSaleDetail> posList,
           List<PosSalePayment> payments, List<PosSaleGoodsSpec> posSaleGoodsSpec = null,bool isreview=false,
           IsPrintandVipphon mIsPrintandVipphon=null,string titl="")
       {
           // Any exception during the reprint is logged and swallowed, so callers never see a
           // reprint failure.
           try
           {
               #region 小票打印
               // Reads PosConfig without a null check; a null PosConfig throws and ends up in the
               // catch below.
               if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint != null
                   && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount > 0)
               {
                   for (int i = 0; i < CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount; i++)
                   {
                       List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                          (p => p.plantype == (int)PlanType.Bill);
                       if (planList.Count > 0)
                       {
                           foreach (PosPrintPlan p in planList)
                           {
                               if (GetDate(p))
                               {
                                   if (p.isPrintBill == 1)
                                   {
                                       LocalPrintApi printApi = new LocalPrintApi(_leftmargin);
                                       // isreview and the member-phone option are forwarded only
                                       // on this path; the other receipt paths use BillPrint's
                                       // defaults.
                                       printApi.BillPrint(posSale, posList, payments, posSaleGoodsSpec,
                                           _printKind, _papertype, _bottomblank, _print,isreview,mIsPrintandVipphon);
                                   }
                               }
                           }
                       }
                   }
               }

               #endregion
           }
           catch (Exception ex)
           {
               // The log records the file and line reported by CurrUserLogin along with the
               // exception.
               WXLog.Error("文件在" + CurrUserLogin.GetFileNameAndLineNum() + "发生了异常", ex);
           }
       }

       /// <summary>
       /// 预落单小票打印
       /// </summary>
       /// <param name="posOrder"></param>
       /// <param name="posOrderDetails"></param>
       public void OrderBillPrint(PosOrderInfo posOrder, List<PosOrderDetail> posOrderDetails)
       {
           #region 小票打印
           if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint != null
               && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount > 0)
           {
               // A single payment line is made up from the order, since an order carries no
               // payment list of its own.
               List<PosSalePayment> payment = new List<PosSalePayment>();
               PosSalePayment pay = new PosSalePayment();
               // payway 4 is shown as member stored value and carries the order's vipid.
               if (posOrder.payway == 4 && posOrder.payway != null)
               {
                   pay.paymentcode = "HYQB";
                   pay.pospaymentname = "会员储值";
                   pay.vipid = posOrder.vipid;
               }
               else
               {
                   // Every other payway, including null, is shown as WeChat payment.
                   pay.paymentcode = "WX";
                   pay.pospaymentname = "微信支付";
               }
               if (posOrder.receivedamount != null)
               {
                   // Rounded to two decimals through a "0.00" string. For example, 12.3 becomes
                   // "12.30" and then 12.30, written back to both the payment and the order.
                   decimal receivedamount = Convert.ToDecimal(posOrder.receivedamount);
                   pay.amount = Convert.ToDecimal(receivedamount.ToString("0.00"));
                   posOrder.receivedamount = Convert.ToDecimal(receivedamount.ToString("0.00"));
               }
               else
               {
                   // A missing amount prints as 0 and is stored on the order as 0.
                   pay.amount = 0;
                   posOrder.receivedamount = 0;
               }
               // The dot search works on the amount's string form, which uses the current culture.
               // Where the separator is not a dot, the else branch copies the amount unchanged.
               int dotIndex = posOrder.receivedamount.ToString().LastIndexOf(".");
               if (dotIndex != -1)
               {
                   // Keeps at most two digits after the dot. "12.30" has its dot at 2, and 2+3 = 5
                   // reaches the length 5, so the whole string is kept. "12.345" would be cut to
                   // "12.34".
                   if ((dotIndex + 3) >= posOrder.receivedamount.ToString().Length)
                       pay.amount = Convert.ToDecimal(posOrder.receivedamount.ToString().Substring(0, posOrder.receivedamount.ToString().Length));
                   else
                       pay.amount = Convert.ToDecimal(posOrder.receivedamount.ToString().Substring(0, dotIndex + 3));
                   posOrder.receivedamount = (pay.amount);
               }
               else
                   pay.amount = Convert.ToDecimal(posOrder.receivedamount);
               // Leaving the previous balance empty keeps a balance line off the receipt for a
               // stored-value payment.
               pay.oldbanlance = null;
               payment.Add(pay);
               for (int i = 0; i < CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount; i++)
               {
                   List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                      (p => p.plantype == (int)PlanType.Bill);
                   if (planList.Count > 0)
                   {
                       foreach (PosPrintPlan p in planList)
                       {
                           if (GetDate(p))
                           {
                               if (p.isPrintBill == 1)
                               {
                                   LocalPrintApi printApi = new LocalPrintApi(_leftmargin);
                                   // The order overload of BillPrint gets the made-up payment and
                                   // no spec list.
                                   printApi.BillPrint(posOrder, posOrderDetails, payment, null,
                                       _printKind, _papertype, _bottomblank, _print);
                               }
                           }
                       }
                   }
               }
           }
           #endregion
       }

       /// <summary>
       /// 转台打印
       /// </summary>
       /// <param name="_printPosSale"></param>
       /// <param name="_printSaleDetais"></param>
       /// <param name="_printPayments"></param>
       /// <param name="_printSaleGoodsSpec"></param>
       /// <param name="olaTable"></param>
       /// <param name="newTable"></param>
       public void TurnGoods(PosSale _printPosSale,
          List<PosSaleDetail> _printSaleDetais,
          List<PosSalePayment> _printPayments,
          List<PosSaleGoodsSpec> _printSaleGoodsSpec, string olaTable, string newTable)
       {
           // The mere presence of a take-food plan, active or cancelled, decides which printer
           // family gets the table-transfer slip.
           List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
              (p => p.plantype == (int)PlanType.TakeFood);
           #region 针式打印机
           // When any pickup plan exists, every active pickup plan prints the slip and kitchen
           // plans are not used.
           if (planList.Count > 0)
           {
               #region 取货联打印
               List<PosPrintPlan> plist = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                 (p => p.plantype == (int)PlanType.TakeFood);
               if (plist.Count > 0)
               {
                   foreach (PosPrintPlan p in plist)
                   {
                       if (GetDate(p))
                       {
                           LocalPrintApi printApi = new LocalPrintApi(_leftmargin);
                           // Uses the _leftmargin field loaded by GetDate, plus both table codes.
                           printApi.TurnGoods(_printPosSale, _printSaleDetais, _printPayments,
                               _printSaleGoodsSpec, _printKind,
                               _papertype, _bottomblank, _print, olaTable, newTable);
                       }
                   }
               }
               #endregion
           }
           #endregion

           #region 热敏打印机
           else
           {
               // Reached only when there are no pickup plans. Each active kitchen plan then prints
               // the slip.
               List<PosPrintPlan> hotplanList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                        (p => p.plantype == (int)PlanType.Chuda);
               if (hotplanList.Count > 0)
               {
                   #region 厨打单打印
                   List<PosPrintPlan> hotplan = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                       (p => p.plantype == (int)PlanType.Chuda);
                   if (hotplan.Count > 0)
                   {
                       foreach (PosPrintPlan p in hotplan)
                       {
                           if (GetDate(p))
                           {
                               // Kitchen printing takes the margin straight from the plan and
                               // passes the plan itself, so the field margin is not used.
                               LocalPrintApi printApi = new LocalPrintApi(Convert.ToInt32(p.leftmargin));
                               printApi.TurnGoods(_printPosSale, _printSaleDetais, _printPayments,
                                   _printSaleGoodsSpec, _printKind, p,
                                   _papertype, _print, olaTable, newTable);

                           }
                       }
                   }
                   #endregion
               }
           #endregion
           }
       }

       /// <summary>
       /// 厨打单打印
       /// </summary>
       /// <param name="_printPosSale"></param>
       /// <param name="_printSaleDetais"></param>
       /// <param name="_printPayments"></param>
       /// <param name="_printSaleGoodsSpec"></param>
       /// <param name="printKind"></param>
       /// <param name="_papertype"></param>
       /// <param name="_bottomblank"></param>
       /// <param name="_print"></param>
       /// <param name="leftMargin"></param>
       private void ChudaPrint(PosSale _printPosSale,
          List<PosSaleDetail> _printSaleDetais, List<PosSalePayment> _printPayments,
          List<PosSaleGoodsSpec> _printSaleGoodsSpec, PrintKind printKind,
           PosPrintPlan posPrintPlan, object print, bool isWaiDai, string titile = "")
       {
           // The margin comes from the plan object rather than from _leftmargin.
           LocalPrintApi printApi = new LocalPrintApi(Convert.ToInt32(posPrintPlan.leftmargin));
           // A JSON round trip gives the print API its own copy of the details, so changes it
           // makes to the list or its items do not reach the caller's list.
           string json = PosApi.ObjectToJson(_printSaleDetais);
           List<PosSaleDetail> pposSaleDetails = PosApi.JsonToObject<List<PosSaleDetail>>(json);
           // Paper type comes from the field set by the GetDate call that chose posPrintPlan.
           printApi.ChudaPrint(_printPosSale, pposSaleDetails, _printPayments,
               _printSaleGoodsSpec, printKind, posPrintPlan, _papertype, print,
               isWaiDai, titile);
       }

       /// <summary>
       /// 厨打单打印
       /// </summary>
       /// <param name="posOrder"></param>
       /// <param name="posOrderDetails"></param>
       /// <param name="sign"></param>
       public void ChudaOrder(Object posOrder,
          List<Object> posOrderDetails, int sign = 1)
       {
           // Unlike OrderPrint there is no try block here, so a conversion or cast failure goes
           // straight to the caller.
           PosOrderInfo lposOrder = new PosOrderInfo();
           List<PosOrderDetail> detail = new List<PosOrderDetail>();
           if (posOrder.GetType().ToString().Equals("belbebex.wpos.App.DAL.CSPos.PosOrderInfo"))
           {
               lposOrder = PosApi.CopyToT<PosOrderInfo>(posOrder, new PosOrderInfo());
               // The caller's details are added as they are, without renumbering or taste rows.
               foreach (PosOrderDetail p in posOrderDetails)
               {
                   detail.Add(p);
               }
           }
           else
           {
               lposOrder = PosConvert.ConvertToPosOrderInfo(posOrder);
               detail = PosConvert.ConvertPosOrderDetails(posOrderDetails);
           }
           #region 厨打单打印
           // Kitchen print settings come from the business component, the same source OrderPrint
           // uses for bill settings.
           ChudaPrintS chudaPrintS = _printControlBc.GetChudaPrintSInfo();
           #region 厨打单空指针 部分无数据交易 【TradeInfo为空 设置默认值】
           // Same login-wide default trade as in OrderPrint, for orders that have no current
           // trade.
           if (CurrUserLogin.CurrSaleTradeInfo == null)
           {
               CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo();
           }
           #endregion
           if (chudaPrintS != null && chudaPrintS.PrintCount > 0)
           {

               List<PosPrintPlan> planList = _printControlBc.GetPrintPlanList();
               for (int i = 0; i < chudaPrintS.PrintCount; i++)
               {

                   // Only kitchen plans; each active one prints once per copy.
                   List<PosPrintPlan> plan = planList.FindAll(p => p.plantype == (int)PlanType.Chuda);
                   if (plan.Count > 0)
                   {
                       foreach (PosPrintPlan p in plan)
                       {
                           if (GetDate(p))
                           {
                               try
                               {
                                   LocalPrintApi chudaPrintApi = new LocalPrintApi(_leftmargin);
                                   // With table service on, every detail is printed. Otherwise
                                   // details are filtered on ispricetag, so price-tag items stay
                                   // off the kitchen ticket.
                                   chudaPrintApi.ChudaPrint(lposOrder,
                                       CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable
                                           ? detail
                                           : detail.FindAll(v => !v.ispricetag == true), _printKind, p, _print, sign
                                       , chudaPrintS);
                               }
                               catch (Exception)
                               {
                                   // A failure is logged with the call's arguments and the loop
                                   // moves on to the next plan and copy.
                                   WXLog.Debug("" +
                                               "当前厨打过程中出现问题," +
                                               "当前参数：posOrder:" + lposOrder.ordercode + ",  \r\n" +
                                               " posOrderDetails:" + detail.Count + ",  \r\n" +
                                               " _printKind:" + _printKind + ",  \r\n" +
                                               " p:" + p + ",  \r\n" +
                                               " _print:" + _print + ",  \r\n" +
                                               " sign:" + sign + ",  \r\n" +
                                               " KsPrint.PrintType:" + chudaPrintS.PrintType);
                               }
                           }
                       }
                   }
               }
           }
           #endregion
       }

       /// <summary>
       /// 厨打单
       /// </summary>
       /// <param name="tempCurrSaleTradeInfo"></param>
       /// <param name="retailProdInfo"></param>
       public void ChudaOrderToTable(CurrTradeInfo tempCurrSaleTradeInfo, List<RetailProdInfo> retailProdInfo, bool isTimeCaed = false)
       {
           // Reads PosConfig without a null check. Each pass prints one ticket per active kitchen
           // plan.
           if (CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint != null
               && CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.PrintCount > 0)
           {
               for (int i = 0; i < CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.PrintCount; i++)
               {

                   List<PosPrintPlan> plan = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(p => p.plantype == (int)PlanType.Chuda);
                   if (plan.Count > 0)
                   {
                       foreach (PosPrintPlan p in plan)
                       {
                           if (GetDate(p))
                           {
                               LocalPrintApi chudaPrintApi = new LocalPrintApi(_leftmargin);
                               // Price-tag products are filtered out unless table service is on.
                               // isTimeCaed is passed through to the ticket.
                               chudaPrintApi.ChudaPrint(tempCurrSaleTradeInfo, CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable ? retailProdInfo : retailProdInfo.FindAll(v => v.IsPricetag == false), _printKind, p, _print, isTimeCaed);
                           }
                       }
                   }
               }
           }
       }

       /// <summary>
       /// 厨打单
       /// </summary>
       /// <param name="tempCurrSaleTradeInfo"></param>
       /// <param name="retailProdInfo"></param>
       public void ChudaOrderToTableOrTag(CurrTradeInfo tempCurrSaleTradeInfo, List<RetailProdInfo> retailProdInfo, string ordercode, string tablecode)
       {
           // Same kitchen printing as ChudaOrderToTable, except that the time-card flag is always
           // false.
           if (CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint != null
               && CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.PrintCount > 0)
           {
               for (int i = 0; i < CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.PrintCount; i++)
               {

                   List<PosPrintPlan> plan = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(p => p.plantype == (int)PlanType.Chuda);
                   if (plan.Count > 0)
                   {
                       foreach (PosPrintPlan p in plan)
                       {
                           if (GetDate(p))
                           {
                               LocalPrintApi chudaPrintApi = new LocalPrintApi(_leftmargin);
                               // When table service is off, only products whose IsPricetag is
                               // false go to the kitchen.
                               chudaPrintApi.ChudaPrint(tempCurrSaleTradeInfo, CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable ? retailProdInfo : retailProdInfo.FindAll(v => v.IsPricetag == false), _printKind, p, _print, false);
                           }
                       }
                   }
               }
           }
           // Price-tag products go to the label printers with the order and table codes, even when
           // kitchen printing is not configured. retailProdInfo must not be null here.
           Xianjie(tempCurrSaleTradeInfo, retailProdInfo.FindAll(v => v.IsPricetag == true),ordercode,tablecode);
       }
       /// <summary>
       /// 取货联在线落单
       /// </summary>
       /// <param name="tempCurrSaleTradeInfo"></param>
       /// <param name="retailProdInfo"></param>
       public void TakeGoodOrderToTable(CurrTradeInfo tempCurrSaleTradeInfo, List<RetailProdInfo> retailProdInfo, bool isTimeCaed = false)
       {
           // Reads PosConfig without a null check and repeats each active pickup plan PrintCount
           // times.
           if (CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood != null
               && CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood.PrintCount > 0)
           {
               for (int i = 0; i < CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood.PrintCount; i++)
               {
                   List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                       (p => p.plantype == (int)PlanType.TakeFood);
                   if (planList.Count > 0)
                   {
                       foreach (PosPrintPlan p in planList)
                       {
                           if (GetDate(p))
                           {
                               LocalPrintApi printApi = new LocalPrintApi(_leftmargin);
                               // The trade overload receives the plan itself, and the products are
                               // not filtered for price tags.
                               printApi.TakeGoodPrint(tempCurrSaleTradeInfo, retailProdInfo, _printKind, p, _print, isTimeCaed);
                           }
                       }
                   }
               }
           }
       }
       /// <summary>
       /// 外卖取货联后台落单
       /// </summary>
       /// <param name="posordertail"></param>
       /// <param name="ordercode"></param>
       public void WaiMaijieDanLabel(List<PosOrderDetail> posordertail, string ordercode, string tablecode = "")
       {
           // Same label-printer loop and paper-code mapping as Xianjie, but for order details from
           // a back-end order instead of trade products.
           if (CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint != null
               && CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint.Count > 0)
           {
               List<DriverPrint> Dprint = CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint.FindAll(p => p.priceTicket == true);
               WXLog.Info("获取标价签");
               if (Dprint.Count > 0)
               {
                   WXLog.Info("开始打印");
                   foreach (DriverPrint dp in Dprint)
                   {
                       // PaperType 0 gives 2, 1 gives 3 and any other value gives 4; the code
                       // stays in _papertype after the loop.
                       if (dp.PaperType == 0)
                       {
                           _papertype = 2;
                       }
                       else if (dp.PaperType == 1)
                       {
                           _papertype = 3;
                       }
                       else
                       {
                           _papertype = 4;
                       }
                       WXLog.Info("开始通过" + dp.PrintName + "打印");
                       // Margin, top line and price flag come from the label printer entry dp.
                       JieDanLabelBillPrint(_printKind, dp, _papertype, dp.leftMargin, dp.topLine, dp.isLabelPrice, posordertail, ordercode, tablecode);
                   }
               }
           }
       }
       /// <summary>
       /// 小票打印预览
       /// </summary>
       /// <param name="p"></param>
       public void PrintBillView(PosSale _printPosSale,
           List<PosSaleDetail> _printSaleDetais, List<PosSalePayment> _printPayments,
           List<PosSaleGoodsSpec> _printSaleGoodsSpec, PosPrintPlan p)
       {
           // A preview uses margin 0, no printer object and bottom blank 0, so the plan's margins
           // play no part.
           LocalPrintApi printApi = new LocalPrintApi(0);
           // GetPaperType runs as the arguments are evaluated. It looks up the plan's printer for
           // the paper size and also overwrites _print and _printKind, but it does not check
           // whether the plan is cancelled.
           printApi.BillPrint(_printPosSale, _printSaleDetais, _printPayments,
               _printSaleGoodsSpec, null, GetPaperType(p), 0, PrintKind.Preview);
       }

       /// <summary>
       /// 厨打单预览
       /// </summary>
       /// <param name="p"></param>
       public void PrintChudaView(PosSale _printPosSale,
          List<PosSaleDetail> _printSaleDetais, List<PosSalePayment> _printPayments,List<
           PosSaleGoodsSpec> _printSaleGoodsSpec, PosPrintPlan p)
       {
           LocalPrintApi printApi = new LocalPrintApi(0);
           // A kitchen ticket preview passes the plan for its layout, with isWaiDai false.
           printApi.ChudaPrint(_printPosSale, _printSaleDetais, _printPayments,
               _printSaleGoodsSpec, PrintKind.Preview, p, GetPaperType(p), null, false);
       }


       /// <summary>
       /// 取货联打印预览
       /// </summary>
       /// <param name="p"></param>
       public void PrintTakeFoodView(PosSale _printPosSale,
           List<PosSaleDetail> _printSaleDetais, List<PosSalePayment> _printPayments, 
           List<PosSaleGoodsSpec> _printSaleGoodsSpec, PosPrintPlan p)
       {
           LocalPrintApi printApi = new LocalPrintApi(0);
           // The pickup slip preview uses the paper type of the plan's printer and a bottom blank
           // of 0.
           printApi.TakeGoodPrint(_printPosSale, _printSaleDetais, _printPayments,
               _printSaleGoodsSpec, PrintKind.Preview, GetPaperType(p), 0, null);
       }
       /// <summary>
       /// 获得打印机信息
       /// </summary>
       /// <param name="printType"></param>
       /// <param name="printId"></param>
       /// <returns></returns>
       private object GetPrint(int printType, string printId)
       {
           // Looks the printer up in the loaded PosConfig lists and returns null when no entry
           // matches the id.
           switch (printType)
           {
               case (int)PrintKind.Local:
                   // Local printers are matched on PrintID and the other lists on ID. When several
                   // entries match, the first one wins.
                   return CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint.FindAll
                    (p => p.PrintID == printId)
                    .FirstOrDefault();
               case (int)PrintKind.Com:
                   return CurrUserLogin.CurrReadAllOpt.PosConfig.ComPrint.FindAll
                    (p => p.ID == printId)
                    .FirstOrDefault();
               // Any printtype that is neither Local nor Com is looked up among the web printers.
               default:
                   return CurrUserLogin.CurrReadAllOpt.PosConfig.WebPrint.FindAll
                    (p => p.ID == printId)
                    .FirstOrDefault();
           }
       }

       /// <summary>
       /// 获得活动打印计划时间
       /// </summary>
       /// <param name="p"></param>
       /// <returns></returns>
       private bool GetDate(PosPrintPlan p)
       {
           // A cancelled plan is rejected before any field is touched, so the fields keep the
           // previous plan's values.
           if (Convert.ToBoolean(p.iscancle)) return false;
           // The assignment happens inside the test, so _print becomes null when the printer
           // cannot be resolved, and the method returns false before the margins are updated.
           if ((_print = _printControlBc.GetCurrPrintInfo(Convert.ToInt32(p.printtype), p.posprintid)) == null) return false;          
           // The plan's bottomblank and leftmargin are converted to int and stored for the print
           // call that follows.
           _bottomblank = Convert.ToInt32(p.bottomblank);
           _leftmargin = Convert.ToInt32(p.leftmargin);

           // Local is the fallback kind. A printtype that matches none of the branches below still
           // returns true with kind Local and the old _papertype.
           _printKind = PrintKind.Local;
           if (p.printtype == (int)PrintKind.Local)
           {
               _printKind = PrintKind.Local;
               DriverPrint dr = _print as DriverPrint;
               if (dr != null)
               {
                   // The paper type is updated only when _print really has the expected printer
                   // type; otherwise _papertype keeps its earlier value.
                   _papertype = dr.PaperType;
               }
           }
           else if (p.printtype == (int)PrintKind.Com)
           {
               _printKind = PrintKind.Com;
               ComPrints com = _print as ComPrints;
               if (com != null)
               {
                   _papertype = Convert.ToInt32(com.type);
               }
           }
           else if (p.printtype == (int)PrintKind.Web)
           {
               _printKind = PrintKind.Web;
               WebPrintS web = _print as WebPrintS;
               if (web != null)
               {
                   _papertype = Convert.ToInt32(web.type);
               }
           }

           // True means the fields now describe this plan and the caller may print.
           return true;
       }

       /// <summary>
       /// Returns the paper type of the plan's printer without storing it, but sets _print and
       /// _printKind as side effects. It reads the configuration lists through GetPrint and ignores
       /// whether the plan is cancelled.
       /// </summary>
       public int GetPaperType(PosPrintPlan p)
       {
           // Returns 0 for no plan. 0 is also the result for an unknown printer, an unmatched
           // printtype or a failed cast.
           if (p == null) return 0;
           // The printer found in PosConfig replaces _print even when this method then returns 0.
           if ((_print = GetPrint(Convert.ToInt32(p.printtype), p.posprintid)) == null) return 0;
           if (p.printtype == (int)PrintKind.Local)
           {
               _printKind = PrintKind.Local;
               DriverPrint dr = _print as DriverPrint;
               if (dr != null)
               {
                   return dr.PaperType;
               }
           }
           else if (p.printtype == (int)PrintKind.Com)
           {
               _printKind = PrintKind.Com;
               ComPrints com = _print as ComPrints;
               if (com != null)
               {
                   return Convert.ToInt32(com.type);
               }
           }
           else if (p.printtype == (int)PrintKind.Web)
           {
               _printKind = PrintKind.Web;
               WebPrintS web = _print as WebPrintS;
               if (web != null)
               {
                   return Convert.ToInt32(web.type);
               }
           }
           // Reached for a printtype outside the three kinds, or when the cast above failed.
           return 0;
       }

       /// <summary>
       /// Prints a tag sheet from grid rows through PrintFormatController, not LocalPrintApi.
       /// </summary>
       public void printTagInfo(Object print, PosPrintPlan printPlan, List<rowInfo> gridInfos)
       {
           // Its result is not checked, so a cancelled plan leaves the fields from the previous
           // plan in place.
           GetDate(printPlan);
           // Called for its side effect on _print and _printKind; the returned paper type is
           // discarded and _papertype comes from GetDate.
           GetPaperType(printPlan);
           // Margins are passed as 0, and the print argument is used instead of the _print field.
           PrintFormatController printFormatController =
              new PrintFormatController(PrintType.TagPrint, _printKind, _papertype, 0, 0, print);
           printFormatController.tagPrintInfo(print, printPlan, gridInfos);
       }

       /// <summary>
       /// A best-seller report for the given range, printed once per active bill plan with bill
       /// printing on; PrintCount is ignored.
       /// </summary>
       public void BestSellingt(List<ChangXiao> mbestselling, DateTime start, DateTime end)
       {
           if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint != null)
           {
               List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                  (p => p.plantype == (int)PlanType.Bill);
               if (planList.Count > 0)
               {
                   foreach (PosPrintPlan p in planList)
                   {
                       if (GetDate(p))
                       {
                           if (p.isPrintBill == 1)
                           {
                               LocalPrintApi printApi = new LocalPrintApi(_leftmargin);
                               printApi.BestSell(mbestselling, start, end, _printKind, _papertype,
                                   _bottomblank, _print);
                           }
                       }
                   }
               }
           }
       }
       /// <summary>
       /// Prints only the shift reconciliation detail from TransferPrint, once per qualifying plan.
       /// </summary>
       public void JiaoBanDuiZhangMingXi(string sartdate,
          string enddate, string cashiername)
       {
           #region 交班对账明细打印
           // PrintCount must be above 0, though it only enables printing and does not multiply
           // copies.
           if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint != null
               && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount > 0)
           {
               List<PosPrintPlan> planList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll
                  (p => p.plantype == (int)PlanType.Bill);
               if (planList.Count > 0)
               {
                   foreach (PosPrintPlan p in planList)
                   {
                       // GetDate runs first, so the fields are loaded even when the two flags stop
                       // the print, and the flags are read again for every plan.
                       if (GetDate(p) && !CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.NotPrintJiaoBanDetail && !CurrUserLogin.CurrReadAllOpt.IsRibanciOrJiaoban)
                       {
                           if (p.isPrintBill == 1)
                           {
                               LocalPrintApi printApi = new LocalPrintApi(_leftmargin);
                               printApi.TransferDetailPrint(_printKind, _papertype,
                               _bottomblank, _print, sartdate, enddate, cashiername);
                           }
                       }
                   }
               }
           }
           #endregion 交班对账明细打印
       }
        #endregion
    }
}
