/*
 * Polls the order service for recent online orders and turns them into local work. Unpaid table
 * orders of ordermode 0 and 1 are merged into an open table bill or start a new one. Paid orders
 * of modes 1, 2 and 4 are printed and given a new status. SetInit drives each pass:
 * GetPosOrderList fills _tempOrderInfos page by page, DealAppOrWxOrder builds and saves table
 * bills, the print loop sends kitchen, label and bill prints, and CheckExistNeedDearOrder and
 * isNeedPlayer publish flags through the shared CurrUserLogin options, which several steps both
 * read and overwrite. handlePackage normalizes package lines first, and GetGoodsSalepriceactual
 * picks member or retail prices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.PosOrder;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosTrade.Info;
using System.Threading;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosWeb.Util.PosOrder;
using System.Data;
using belbebex.wpos.App.Configuration;
using DbLinq.Data.Linq;

namespace belbebex.wpos.App.POS.PosOrder
{
    using PosMember = belbebex.wpos.App.DAL.CSPos.PosMember;
    /// <summary>
    /// Downloaded orders are kept in fields between steps, so in SetInit GetPosOrderList must run
    /// before every filter that reads _tempOrderInfos.
    /// </summary>
    public class OrderAutoPrint
    {
        /// <summary>
        /// Business objects for local order storage and member grades. The constructor creates them
        /// once per instance, and every pass reuses them.
        /// </summary>
        PosOrderBc _posOrderBc;
        PosMemberBC _posMemberBc;
        /// <summary>
        /// Every page downloaded by GetPosOrderList is appended here. Nothing in this class clears
        /// the list, so on a reused instance it also holds orders from earlier SetInit calls.
        /// </summary>
        List<PosOrderInfo> _tempOrderInfos = new List<PosOrderInfo>();
        /// <summary>
        /// Local print records from the last day. SetInit reloads them right before the print loop
        /// and uses them to skip orders by id.
        /// </summary>
        List<PosOrderInfo> _printOrderInfos;
        /// <summary>
        /// Status string sent when a mode 4 order is dispatched automatically right after its
        /// kitchen print.
        /// </summary>
        string PosOrderStatusPaisongZhong = "ORDERSTATUS_PAISONGZHONG";
        /// <summary>
        /// Receives the total count reported by DownloadPosOrder.ConvertToPosOrder. Paging does not
        /// read it; it stops on a short page instead.
        /// </summary>
        int nTotal;
        public OrderAutoPrint()
        {
           
            _posOrderBc = new PosOrderBc();
            _posMemberBc = new PosMemberBC();

        }
        //扫描新的订单信息分离处理预订订单和餐桌上订单
        public void SetInit(BasicInfor mybasicMsg)
        {           
            // Cleared at the start of each pass. Nothing in this method sets it back to true.
            CurrUserLogin.CurrReadAllOpt.CanContinuReceiveAppOrder = false;
            List<PosOrderInfo> AppOrderInfos = new List<PosOrderInfo>();
            List<PosOrderInfo> WXOrderInfos = new List<PosOrderInfo>();
            List<PosOrderInfo> NeedPrintOrders = new List<PosOrderInfo>();
            // Passing 0 makes the first request ask for page 1, because GetPosOrderList increments
            // its argument before downloading. Every filter below reads the list this call fills.
            GetPosOrderList(0); 
            
            // Table-order handling runs only when IsLaunchTable is set. The print loop further
            // down runs either way.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                // ReceviceAppOrder and ReceviceWxOrder are checked separately, so both batches can
                // be merged into table bills in the same pass.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceAppOrder == 1)//APP订单
                {
                    WXLog.Info("开始获取APP订单");
                    // App orders are ordermode 0 with orderstatus 1. DealAppOrWxOrder then keeps
                    // only those whose allocationdate falls on today.
                    AppOrderInfos = _tempOrderInfos.FindAll(p=>p.ordermode==0 && p.orderstatus==1).ToList();
                    if(AppOrderInfos.Count>0)
                    DealAppOrWxOrder(AppOrderInfos, mybasicMsg);
                }

                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceWxOrder == 1)//微信订单
                {
                    WXLog.Info("开始获取微信订单");
                    // While IsDingDan is set, the WeChat table branch is skipped. WXOrderInfos
                    // then stays empty, and CheckExistNeedDearOrder receives a count of 0.
                    if (CurrUserLogin.CurrReadAllOpt.IsDingDan)
                    {
                        WXLog.Info("当前属于订单界面，取消微信自动接单");
                    }
                    else
                    {
                        // Only unpaid (paystatus 0) ordermode 1 orders that name a table are
                        // merged into table bills. Paid ones with paystatus 1 go to the print loop
                        // further down.
                        WXOrderInfos = _tempOrderInfos.FindAll(p => (p.ordermode == 1 && p.orderstatus == 1 && p.paystatus==0 && !string.IsNullOrEmpty(p.tablecode))).ToList();
                        if (WXOrderInfos.Count > 0)
                            DealAppOrWxOrder(WXOrderInfos, mybasicMsg);
                    }                
                }
            }


            // This is computed before CheckExistNeedDearOrder replaces NeedJieDanOrders, so
            // isNeedPlayer compares against the list stored by the previous pass. Swapping the two
            // calls would make every pending order look already known whenever the list is
            // non-empty.
            CurrUserLogin.CurrReadAllOpt.isNeedPlayer = isNeedPlayer();

            // Receives the WeChat table count so it can tell whether every pending order is one of
            // those just selected.
            CheckExistNeedDearOrder(WXOrderInfos.Count);
            //保存除点餐桌的点餐单的堂食单和预点单至数据库
            _printOrderInfos = _posOrderBc.GetPrintPosSale(CurrentDateTime.Now.AddDays(-1));
            // Paid orders of modes 1, 2 and 4 that are still at orderstatus 1 are the print
            // candidates. _printOrderInfos, loaded just above, then removes the ones already
            // recorded locally.
            NeedPrintOrders = _tempOrderInfos.FindAll(p => ((p.ordermode == 1) || (p.ordermode == 2) || (p.ordermode == 4)) && p.orderstatus == 1&&p.paystatus==1);
            if (NeedPrintOrders.Count > 0)
            {
                // k counts orders that were printed and recorded. A failure skips the increment
                // through continue, and the loop stops after the seventh success, leaving any
                // remaining orders for a later pass.
                int k = 0;
                foreach (var order in NeedPrintOrders)
                {
                    
                    // An order id already present in the local print records is skipped with no
                    // print and no status change.
                    var listp = _printOrderInfos.Find(pp => pp.id == order.id);
                    if (listp == null)
                    {
                       
                        // The current IsNeedDeskNum is captured before the try, so the finally
                        // block can restore it even when printing throws or the catch continues.
                        var oldNeedDeskNum = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum;
                        try
                        {
                            // Downloads the line details for this one order. Any exception from
                            // here through the status update jumps to the catch, which logs it and
                            // moves on without saving the order locally.
                            var resultdetail = PosApi.DownloadOrderDetail(order.id);
                            
                            
                            //解析订单
                            WXLog.Info("订单信息:" + PosApi.ObjectToJson(order));
                      WXLog.Info("订单明细信息:" + resultdetail);
                      // Here order.remark goes into the detail conversion, while DealAppOrWxOrder
                      // passes an empty string.
                      var posOrderdetails = DownloadPosOrder.ConvertPosOrderDetails(resultdetail, order.remark);
                      // Package headers are moved ahead of their parts and the part prices are
                      // zeroed before any print sees the list.
                      posOrderdetails=handlePackage(posOrderdetails);
                            //根据桌号获取桌台信息
                            if (string.IsNullOrEmpty(order.tablecode))
                            {
                                // An order without a table code switches off the desk-number
                                // requirement in the shared options while it is printed, and the
                                // previous setting is restored afterwards.
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum = 0;
                                // DeskNoCopy lives in the shared sale-trade record. It is
                                // overwritten for every printed order and is not restored
                                // afterwards.
                                CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = "";

                            }
                            else
                            {
                                // The table is looked up by code. When no table matches, the raw
                                // tablecode is printed as the desk number instead of a name.
                                var result = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Code == order.tablecode).FirstOrDefault();
                                if (result != null)
                                {

                                    CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = result.Name;
                                }
                                else
                                {
                                    CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = order.tablecode;
                                }
                            }
                            // This one PosPrintController handles the kitchen print, the label
                            // print and, for mode 4, the dispatch print of this order.
                            PosPrintController posPrintController = new PosPrintController();
                            try
                            {
                                // The notification sound is best effort: any exception from
                                // playback is swallowed and printing continues.
                                PlayMp3.PlayMusic(SystemFilePath.DirBin + "\\Order_Voice.mp3");
                            }
                            catch (Exception ex)
                            {
                 
                                
                            }
                            // The third ChudaOrder argument follows ordermode: modes 1 and 0 pass
                            // 2, mode 2 passes 3, and any other mode (mode 4 in this list) passes
                            // 1. Lines whose goodsinfoid equals -9999 are left out of every
                            // kitchen print.
                            if (order.ordermode == 1)
                            {
                               posPrintController.ChudaOrder(order, 
                                   PosConvert.ConvertToListObject(posOrderdetails.FindAll(v => v.goodsinfoid != -9999).ToList()), 2);
                            }
                            else if (order.ordermode == 2)
                            {
                               posPrintController.ChudaOrder(order,
                                  PosConvert.ConvertToListObject(posOrderdetails.FindAll(v => v.goodsinfoid != -9999).ToList()), 3);
                            }
                            else if (order.ordermode == 0)
                            {
                               posPrintController.ChudaOrder(order,
                                    PosConvert.ConvertToListObject(posOrderdetails.FindAll(v => v.goodsinfoid != -9999).ToList()), 2);
                            }
                            else
                            {
                               // Mode 4 orders take this branch. With isAutoSendPeisong set, they
                               // are moved to the status held in PosOrderStatusPaisongZhong right
                               // after the kitchen print.
                               posPrintController.ChudaOrder(order,
                                    PosConvert.ConvertToListObject(posOrderdetails.FindAll(v => v.goodsinfoid != -9999).ToList()), 1);
                                //外卖订单，自动接单后，自动排送
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAutoSendPeisong)
                                {
                                   string resoponse = PosApi.ChangeOrderStatus(order.id, PosOrderStatusPaisongZhong, null);
                                    JObject jObject = PosApi.JsonToJobject(resoponse);
                                    // Only a response whose success field is the string "true"
                                    // counts. The local copy is then set to orderstatus 3, and a
                                    // second print is made from CurrUserLogin.PosOrderDetails
                                    // rather than from the details downloaded above.
                                    if ("true".Equals((string)jObject["success"]))
                                    {
                                        order.orderstatus = 3;
                                        //打印排送单
                                        PosPrintController   posPrintPeisong = new PosPrintController();
                                      
                                        // The dispatch print goes through the same
                                        // posPrintController that made the kitchen print.
                                        posPrintController.OrderPrint(order,
                                            PosConvert.ConvertToListObject(CurrUserLogin.PosOrderDetails), 1);

                                    }
                                }
                                  

                            }

                            // Only lines with ispricetag go to the label print. The label receives
                            // the raw table code, because order.tablecode is replaced with the
                            // table name only after this call.
                            posPrintController.WaiMaijieDanLabel(posOrderdetails.FindAll(v => v.ispricetag == true), order.ordercode, order.tablecode);
                            var table = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Code == order.tablecode).FirstOrDefault();
                            if (table != null)
                            {
                                // From here on, order.tablecode holds the table name, and that is
                                // what OrderBillPrint below receives.
                                order.tablecode = table.Name;
                            }
                            // In this loop every mode 1 order already has orderstatus 1 and
                            // paystatus 1, so each mode 1 order also gets a bill print.
                            if (order.ordermode == 1 && order.orderstatus == 1 && order.paystatus == 1)
                            {
                                PosPrintController posprintcontrol = new PosPrintController();
                                posprintcontrol.OrderBillPrint(order, posOrderdetails);
                            }
                            // The closing status update follows ordermode. Modes 4 and 2 become
                            // ORDERSTATUS_PAISONGZHONG when isAutoSendPeisong is set and
                            // ORDERSTATUS_YIJIEDAN otherwise; mode 1 becomes
                            // ORDERSTATUS_YIPAISONG. The responses are not checked.
                            if (order.ordermode == 4||order.ordermode==2)
                            {
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAutoSendPeisong)
                                {
                                    PosApi.ChangeOrderStatus(order.id, "ORDERSTATUS_PAISONGZHONG", null);
                                }
                                else
                                 PosApi.ChangeOrderStatus(order.id, "ORDERSTATUS_YIJIEDAN", null);
                            }
                            else
                            {
                            
                            PosApi.ChangeOrderStatus(order.id, "ORDERSTATUS_YIPAISONG", null);
                            }
                            WXLog.Info("厨打订单");
                        }
                        catch (Exception ex)
                        {
                            // continue still runs the finally block, so IsNeedDeskNum is restored.
                            // The local insert and the k increment below are skipped.
                            WXLog.Error("打印" + order.ordercode + "订单出错：" + ex);
                          continue;
                        }
                        finally
                        {
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum = oldNeedDeskNum;
                        }

                        //打印成功后再保存至本地数据库
                        PosOrderInfo posOrderInfo = _posOrderBc.SearchOrderInfo(order.id, order.ordercode, mybasicMsg);
                        // The local record is written only after a print attempt that did not
                        // throw, and only when SearchOrderInfo returns null for this id and code.
                        if (posOrderInfo == null)
                        {
                            _posOrderBc.InsertOrderInfo(order.id, order.ordercode, mybasicMsg);
                        }
                        k++;
                        // k goes 1, 2, … 7 over successful orders, and the break fires right after
                        // the seventh insert.
                        if (k > 6)
                        {
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rearranges and adjusts a detail list in place and returns the same list. A package
        /// header is a line with ispackage set and goodsinfoid 0, and its parts share its
        /// retailLocalId. For each header, the header moves to where its group's first line stood,
        /// each other part gets a leading "(" on its name and zero prices, and every line of the
        /// group takes the header's status. Example: [A, B, P], all with retailLocalId 7 and P the
        /// header, becomes [P, A, B].
        /// </summary>
        public List<PosOrderDetail> handlePackage(List<PosOrderDetail> orderdetailList)
        {
            // Headers are collected into their own list first, so the Remove and Insert calls
            // below do not disturb the loop over them.
            List<PosOrderDetail> packlist = orderdetailList.FindAll(v =>v.ispackage&v.goodsinfoid==0).ToList();
            foreach(PosOrderDetail pack in packlist)
            {

                
                // partlist includes the header itself, in list order, so its first element is the
                // earliest line of the group.
                List<PosOrderDetail> partlist = orderdetailList.FindAll(v => v.retailLocalId==pack.retailLocalId).ToList();
               
                int packStatus = 0;
                // A status that cannot be converted to an int falls back to 0 for the whole group.
                try
                {
                    packStatus = Convert.ToInt32(pack.status);
                }
                catch
                {
                    packStatus = 0;
                }
                int i = 0;
                
                foreach (PosOrderDetail part in partlist)
                {
                    // This runs only for the first member. FindAll kept list order, so that member
                    // sits at or before the header, and removing the header never shifts the saved
                    // index. If the header is already first, it is removed and put back in the
                    // same place.
                    if(i==0)
                    {

                        int index = orderdetailList.IndexOf(part);
                        orderdetailList.Remove(pack);
                        orderdetailList.Insert(index,pack);
                    }
                    i+=1;
                    if (part.goodsinfoid != 0)
                    {
                        // Assumes a non-empty name, since Substring(0,1) needs at least one
                        // character. A name that already starts with "(" is left as it is, so a
                        // second pass adds no second bracket.
                        if (part.goodsinfoname.Substring(0,1) != "(")
                        {
                            part.goodsinfoname = "(" + part.goodsinfoname;
                        }
                        // Part prices are set to zero; the header line keeps its own prices.
                        part.salepriceactual = 0;
                        part.saleprice = 0;
                    }
                    
                    // The header's converted status is copied to every line of the group, the
                    // header included.
                    part.status = packStatus;

                }
 
            }
             return  orderdetailList;
    }
        /// <summary>
        /// Downloads orders for the window from eight hours before CurrentDateTime.Now up to now,
        /// one page of 100 per call, and appends each page to _tempOrderInfos. i is incremented
        /// before the request, so a first call with 0 asks for page 1. A page of 100 or more
        /// triggers a recursive call for the next page. Example: 230 orders arrive as pages 1, 2
        /// and 3 holding 100, 100 and 30.
        /// </summary>
        private void GetPosOrderList(int i)
        {
            i=i+1;
            var resultorder = PosApi.DownloadOrder(CurrentDateTime.Now.AddHours(-8),
                                CurrentDateTime.Now,i,"100");
            WXLog.Info("下载订单信息：" + resultorder);
            //解析订单
            List<PosOrderInfo> posOrderInfos =DownloadPosOrder.ConvertToPosOrder(resultorder,ref nTotal);
            if(posOrderInfos.Count>0)
            {

                _tempOrderInfos.AddRange(posOrderInfos);              
            }
            // When the total is an exact multiple of 100, one extra request returns an empty page
            // and the recursion stops there.
            if(posOrderInfos.Count>=100)
            {
                GetPosOrderList(i);
            }

        }
        /// <summary>
        /// Turns a batch of pending orders into local table bills. It keeps today's orders, then
        /// for each one downloads and normalizes the lines and merges them into the table's open
        /// bill or starts a new bill. It prices each line, saves the bill on a fresh connection and
        /// prints to the kitchen. Finally it asks the server, on a background thread, to set
        /// ORDERSTATUS_YIJIEDAN. Callers pass a non-empty list in which every order has the same
        /// ordermode, and that mode is read from the first order.
        /// </summary>
        private void DealAppOrWxOrder(List<PosOrderInfo> poList, BasicInfor mybasicMsg)
        {
            // IsSendFaild is set when a line cannot be built. The order is then skipped and the
            // flag reset for the next order.
            bool IsSendFaild = false;
            bool IsExistOpenTableInfo = false;
            List<PosOrderDetail> posOrderdetails = new List<PosOrderDetail>();
            List<PosOrderInfo> posOrderInfos = new List<PosOrderInfo>();
            //先判断是否有预订点餐信息和取单信息,如果有取单信息，则和预点订单信息自动转为桌台订单，没有取单信息网
            //再判断是否有桌台订单信息

            if (poList.FirstOrDefault().ordermode == 0)
            {
                // For ordermode 0 the day test uses allocationdate parsed with DateTime.Parse,
                // which throws on a null or unparsable value. Other modes use createat and leave
                // out payway 1. Both tests compare against DateTime.Now rather than
                // CurrentDateTime.Now.
                posOrderInfos = poList.FindAll(p => p.orderstatus == 1 && DateTime.Parse(p.allocationdate).Date == DateTime.Now.Date).ToList();
            }
            else
            {
                posOrderInfos = poList.FindAll(p => p.orderstatus == 1 && (p.createat).Date == DateTime.Now.Date&&p.payway!=1).ToList();
            }
            // When no order is for today, IsExistAppOrWxOrder is cleared. It is set to true only
            // after an order reaches the end of the loop body.
            if (posOrderInfos.Count == 0)
            {
                CurrUserLogin.CurrReadAllOpt.IsExistAppOrWxOrder = false;
                return;
            }
            WXLog.Info("开始处理订单");
                    TradeProdBC tradeProdBC = new TradeProdBC();
                    foreach (PosOrderInfo orderInfo in posOrderInfos)
                    {
                       // Checked before each order: once IsZhiFu or IsDianCan is set, the rest of
                       // the batch is left for a later pass.
                       if (CurrUserLogin.CurrReadAllOpt.IsZhiFu || CurrUserLogin.CurrReadAllOpt.IsDianCan) 
                        {
                            
                            WXLog.Debug("当前属于点餐或支付界面终止接收订单");
                            break;
                        }
                        WXLog.Info("开始处理桌台" + orderInfo.tablecode + "的订单明细");
                        WXLog.Info("订单信息"+PosApi.ObjectToJson(orderInfo));
                        // Each order gets a fresh trade record and line list. GetTableNotPayInfo
                        // may fill both from an open local bill before the new lines are appended.
                        CurrTradeInfo tempCurrSaleTradeInfo = new CurrTradeInfo();
                        List<RetailProdInfo> tempCurrRetailProdInfo = new List<RetailProdInfo>();
                        // TransTerminal is set from ordermode and payway. Mode 1 with payway 5,
                        // mode 4 with payway 3, and mode 0 each map to their own CTransTerminal
                        // member; any other combination leaves it unchanged.
                        if (orderInfo.ordermode == 1 && orderInfo.payway == 5)
                        {
                            orderInfo.TransTerminal = Convert.ToInt32(CTransTerminal.扫码点餐);
                        }
                        else if (orderInfo.ordermode == 4 && orderInfo.payway == 3)
                        {
                            orderInfo.TransTerminal = Convert.ToInt32(CTransTerminal.PC客户端点菜);
                        }
                        else if (orderInfo.ordermode == 0)
                        {
                            orderInfo.TransTerminal = Convert.ToInt32(CTransTerminal.预点单);
                        }

                        // tableIsNoPay records whether this order joins an open bill rather than
                        // starting a new one.
                        bool tableIsNoPay = false;
                        //获取订单明细
                        var resultdetail = PosApi.DownloadOrderDetail(orderInfo.id);
                        WXLog.Info("订单明细信息：" + resultdetail);
                        
                        //解析订单
                        posOrderdetails = DownloadPosOrder.ConvertPosOrderDetails(resultdetail,"");
                        posOrderdetails =handlePackage(posOrderdetails);
                        // Only lines with status 0 go forward. The full list is still used below
                        // to decide the bill remark.
                        var posOrderdetailsBefor = GetValidData(posOrderdetails, ref IsExistOpenTableInfo);

                        // An order with no status-0 line adds nothing and is skipped.
                        if (posOrderdetailsBefor.Count == 0)
                        {
                            continue;
                        }
                        //根据桌号获取桌台信息
                        var table = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Code == orderInfo.tablecode).FirstOrDefault();
                        // Everything from here to the end of the loop body, including the server
                        // status update, runs only when the table code matches a known table.
                        if (table != null)
                        {
                            // Queues the table for a display refresh before its bill changes.
                            AddNewTablControl(table);
                            tableIsNoPay = GetTableNotPayInfo(table.Id, ref tempCurrSaleTradeInfo, ref tempCurrRetailProdInfo);
                            tempCurrSaleTradeInfo.DeskNo = table.Name;
                            // When the table already has an unpaid bill, this order's id is
                            // appended with a comma, so "101" becomes "101,102". The bill's serial
                            // number and people count come from the open bill.
                            if (tableIsNoPay)
                            {
                                WXLog.Info("当前ID" + tempCurrSaleTradeInfo.PosOrderId);
                                if (!string.IsNullOrEmpty(tempCurrSaleTradeInfo.PosOrderId))
                                {
                                    tempCurrSaleTradeInfo.PosOrderId = tempCurrSaleTradeInfo.PosOrderId + "," + orderInfo.id;
                                }
                                else
                                    tempCurrSaleTradeInfo.PosOrderId = orderInfo.id;
                            }
                            else
                            {
                                // GetSaleCode writes the new serial into the shared
                                // CurrUserLogin.CurrSaleTradeInfo.LsNo, and the lines after it
                                // read that value, so this call must come first.
                                PosCalculate.GetSaleCode();
                                WXLog.Info("当前新的流水号" + CurrUserLogin.CurrSaleTradeInfo.LsNo);
                                tempCurrSaleTradeInfo.LsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                                tempCurrSaleTradeInfo.PosOrderId = orderInfo.id;
                                tempCurrSaleTradeInfo.TableId = table.Id;
                                // An empty allocationdate opens the table at the current time.
                                // Otherwise the string is parsed as the open time.
                                if (!string.IsNullOrEmpty(orderInfo.allocationdate))
                                {
                                    tempCurrSaleTradeInfo.TableopenAt = DateTime.Parse(orderInfo.allocationdate);
                                }
                                else
                                {
                                    tempCurrSaleTradeInfo.TableopenAt = CurrentDateTime.Now;
                                }
                                // A missing eatpeople value becomes 0 people.
                                tempCurrSaleTradeInfo.PeopleAmount = orderInfo.eatpeople == null ? 0 : orderInfo.eatpeople.Value;
                                //获取会员信息
                                var vip = GetVipInfo(orderInfo.vipid);
                                if (vip != null)
                                {
                                    tempCurrSaleTradeInfo.CustType = "2";
                                    tempCurrSaleTradeInfo.VipID = vip.id;
                                    tempCurrSaleTradeInfo.VipCode = vip.vipcode;
                                    tempCurrSaleTradeInfo.VipName = vip.vipname;
                                    tempCurrSaleTradeInfo.VipType = _posMemberBc.GetPosMemberGrade(vip.gradeid);
                                }
                            }

                            // If any line of the whole order, not just the valid ones, has status
                            // 1, the bill remark is cleared. Otherwise the order remark is used
                            // when present.
                            var posOrderDeleteOrReturn = posOrderdetails.FirstOrDefault(p => p.status == 1);
                            if (posOrderDeleteOrReturn != null)
                            {
                                tempCurrSaleTradeInfo.Des = "";

                            }
                            else if (!string.IsNullOrEmpty(orderInfo.remark))
                            {
                                tempCurrSaleTradeInfo.Des = orderInfo.remark;
                            }
                            else
                            {
                                tempCurrSaleTradeInfo.Des = "";
                            }
                 
                            #region 循环添加商品

                            WXLog.Info("开始循环订单明细");
                            List<RetailProdInfo> RetailProdInfos = new List<RetailProdInfo>();
                            // The connection in mybasicMsg is opened if it is closed, before the
                            // lookups against its Goods, PosMenuGoods and Package tables below.
                            if (mybasicMsg.Connection.State == ConnectionState.Closed)
                                mybasicMsg.Connection.Open();
                            foreach (PosOrderDetail items in posOrderdetailsBefor)
                            {
                                RetailProdInfo retailProdInfo = new RetailProdInfo();
                                // The order's TransTerminal is copied onto each line only when it
                                // is set and positive.
                                if (orderInfo.TransTerminal != null && orderInfo.TransTerminal > 0)
                                {
                                    try
                                    {
                                        retailProdInfo.TransTerminal = Convert.ToInt32(orderInfo.TransTerminal);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                // There are three kinds of line. A package header (ispackage with
                                // goodsinfoid 0) uses goodspackageid as its goods id and carries
                                // its parts as GoodTemps. A package part keeps its own goods id
                                // and points back through ParentRetailLocalId. Anything else is a
                                // plain goods line.
                                if (items.ispackage == true)
                                {
                                    if (items.goodsinfoid != null && items.goodsinfoid == 0)
                                    {
                                        retailProdInfo.GoodsId =Convert.ToInt32(items.goodspackageid);
                                        retailProdInfo.GoodsName = items.goodspackagename;
                                        retailProdInfo.IsPackage = true;
                                        retailProdInfo.Quantity =Convert.ToDecimal (items.quantity);
                                        retailProdInfo.RetailLocalId =Convert.ToString (items.retailLocalId);
                                        // Parts are matched to the header's retailLocalId among
                                        // the valid lines. A part whose goods id is not in
                                        // mybasicMsg.Goods is left out of GoodTemps.
                                        var partDetails = posOrderdetailsBefor.FindAll(v => v.retailLocalId == items.retailLocalId && v.goodsinfoid != 0).ToList();
                                        if (partDetails != null && partDetails.Count > 0)
                                        {
                                            retailProdInfo.GoodTemps = new List<belbebex.wpos.App.Components.PosTrade.GoodTemp>();
                                            foreach (PosOrderDetail partDetail in partDetails)
                                            {
                                                Goods goodsparter = mybasicMsg.Goods.Where(o => o.id == partDetail.goodsinfoid).ToList().FirstOrDefault();
                                                if (goodsparter != null)
                                                {
                                                    GoodTemp goods = new GoodTemp(goodsparter);
                                                    goods.ParterRetailLocalId = retailProdInfo.RetailLocalId;
                                                    // Part member prices are zeroed, and the quantity is
                                                    // converted with Convert.ToInt16 for the GoodTemp
                                                    // amount.
                                                    goods.Memprice = 0;
                                                    goods.Memprice2 = 0;
                                                    goods.Amount = Convert.ToInt16(partDetail.quantity);
                                                    goods.RetailLocalId = partDetail.localid;
                                                    retailProdInfo.GoodTemps.Add(goods);
                                                }
                                            }
                                        }
                                    }

                                    else
                                    {
                                        retailProdInfo.GoodsId = Convert.ToInt32(items.goodsinfoid);
                                        retailProdInfo.Quantity = Convert.ToDecimal(items.quantity);
                                        retailProdInfo.GoodsName = items.goodsinfoname;
                                        retailProdInfo.IsPackageRetail = true;
                                        retailProdInfo.RetailLocalId = Convert.ToString(items.localid);
                                        retailProdInfo.ParentRetailLocalId = Convert.ToString(items.retailLocalId);
                                        retailProdInfo.IsPackage = false;
                                       
                                        
                                    }
                                }
                                else
                                {
                                    retailProdInfo.GoodsId = Convert.ToInt32(items.goodsinfoid);
                                    retailProdInfo.IsPackage = false;
                                    retailProdInfo.GoodsName = items.goodsinfoname;
                                    
                                }
                                #region 填充价格
                                Goods goods1 = new Goods();
                        
                                // The price source depends on whether CurrReadAllOpt holds menu
                                // goods: if it does, mybasicMsg.PosMenuGoods is searched;
                                // otherwise mybasicMsg.Goods is. Either way, a line that is not a
                                // package part and has no price entry is dropped with continue.
                                if (CurrUserLogin.CurrReadAllOpt.PosMenuGoodses != null && CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Count > 0)
                                {
                                    PosMenuGoods posgoodsInfo = mybasicMsg.PosMenuGoods.Where(o => o.goodsid == retailProdInfo.GoodsId).ToList().FirstOrDefault();
                                    if (posgoodsInfo != null)
                                    {
                                        goods1 = PosApi.CopyToT<Goods>(posgoodsInfo, new Goods());
                                        retailProdInfo.SalePrice = Convert.ToDecimal(goods1.saleprice);
                                        retailProdInfo.PrimeSalePrice = Convert.ToDecimal(goods1.saleprice);
                                        retailProdInfo.UnitName = goods1.goodsunitname;
                                    }
                                    else if (!retailProdInfo.IsPackageRetail)
                                    {
                                        continue;
                                    }

                                }
                                else
                                {
                                    Goods goodsInfo = mybasicMsg.Goods.Where(o => o.id == retailProdInfo.GoodsId).ToList().FirstOrDefault();
                                    if (goodsInfo != null)
                                    {
                                        goods1 = PosApi.CopyToT<Goods>(goodsInfo, new Goods());
                                        retailProdInfo.SalePrice = Convert.ToDecimal(goods1.saleprice);
                                        retailProdInfo.PrimeSalePrice = Convert.ToDecimal(goods1.saleprice);
                                        retailProdInfo.UnitName = goods1.goodsunitname;
                                    }
                                    else if (!retailProdInfo.IsPackageRetail)
                                        continue;

                                 
                                }
                                #endregion

                                // goods1 is null only if a CopyToT call above returned null. The
                                // break then stops building lines, and the order is skipped after
                                // the loop.
                                if (goods1 == null)
                                {
                                    IsSendFaild = true;
                                    break;
                                }
                                // Lines that are not package parts get promotion data and a
                                // member-aware price. A goods id found in mybasicMsg.Goods is
                                // treated as goods; otherwise it is looked up among packages.
                                // Package headers take that path, because their id came from
                                // goodspackageid.
                                if (!retailProdInfo.IsPackageRetail)
                                {
                                    Goods goodsInfo = mybasicMsg.Goods.Where(o => o.id == retailProdInfo.GoodsId).ToList().FirstOrDefault();
                                    if (goodsInfo != null)
                                    {
                                        GoodTemp goodsInfoModel = new GoodTemp(goodsInfo);
                                        _posOrderBc.CheckPromotion(goodsInfoModel, tempCurrSaleTradeInfo.VipName);
                                        retailProdInfo.PosPromotionId = goodsInfoModel.PosPromotionId;
                                        retailProdInfo.PosPromotionObject = goodsInfoModel.PosPromotionObject;
                                        retailProdInfo.PackageNotice = goodsInfoModel.PackageNotice;
                                        retailProdInfo.PromotionId = goodsInfoModel.PosPromotionId;
                                        retailProdInfo.PromotionType = goodsInfoModel.PromotionType;
                                        retailProdInfo.Promotion = goodsInfoModel.Promotion;
                                        // SalePriceActual comes from GetGoodsSalepriceactual,
                                        // which reads the CurrReadAllOpt catalogs rather than
                                        // mybasicMsg.
                                        retailProdInfo.SalePriceActual = GetGoodsSalepriceactual(retailProdInfo.GoodsId, tempCurrSaleTradeInfo);
                                    }
                                    else
                                    {
                                        Package packageInfo = mybasicMsg.Package.Where(o => o.id == retailProdInfo.GoodsId).ToList().FirstOrDefault();
                                        GoodTemp goodsInfoModel = new GoodTemp(packageInfo);
                                        _posOrderBc.CheckPromotion(goodsInfoModel, tempCurrSaleTradeInfo.VipName);
                                        retailProdInfo.PosPromotionId = goodsInfoModel.PosPromotionId;
                                        retailProdInfo.PosPromotionObject = goodsInfoModel.PosPromotionObject;
                                        retailProdInfo.PackageNotice = goodsInfoModel.PackageNotice;
                                        retailProdInfo.PromotionId = goodsInfoModel.PosPromotionId;
                                        retailProdInfo.PromotionType = goodsInfoModel.PromotionType;
                                        retailProdInfo.Promotion = goodsInfoModel.Promotion;
                                        retailProdInfo.IsPricetag = goodsInfoModel.isPricetag;
                                        retailProdInfo.SalePriceActual = GetGoodsSalepriceactual(retailProdInfo.GoodsId, tempCurrSaleTradeInfo);
                                    }

                                }
                                // With a member on the bill, the member price replaces the sale
                                // price and VipDscPrice holds the saving. Example: PrimeSalePrice
                                // 30 and SalePriceActual 27 give SalePrice 27, Vip1Price 27 and
                                // VipDscPrice 3.
                                if (!string.IsNullOrEmpty(tempCurrSaleTradeInfo.VipCode))
                                {
                                    retailProdInfo.SalePrice = retailProdInfo.SalePriceActual;
                                    retailProdInfo.Vip1Price = retailProdInfo.SalePriceActual;
                                    retailProdInfo.VipDscPrice = retailProdInfo.PrimeSalePrice - retailProdInfo.SalePrice;
                                }


                                else
                                {
                                    retailProdInfo.SalePrice = retailProdInfo.SalePrice;
                                    retailProdInfo.VipDscPrice = 0;
                                }
                                // Package parts carry no money: every price and total field is
                                // reset to zero, whatever was set above.
                                if (retailProdInfo.IsPackageRetail)
                                {
                                    retailProdInfo.SalePrice =0;
                                    retailProdInfo.SalePriceActual = 0;//原价
                                    retailProdInfo.DscTotal = 0;//折扣合计
                                    retailProdInfo.Total = 0;//结算合计
                                    retailProdInfo.PrimeSalePrice = 0;//会员结算合计
                                    retailProdInfo.PreTotal = 0;//预结金额
                                    retailProdInfo.PreDscTotal = 0;//预结折扣金额
                                    retailProdInfo.Vip1Price = 0;//会员价1
                                    retailProdInfo.Vip2Price = 0;//会员价2
                                    retailProdInfo.VipDscPrice = 0;//会员优惠金额
                                    retailProdInfo.HandDscTotal = 0;//账单整单折扣金额
                                    retailProdInfo.MljTotal = 0;
                                }
                                // A null isfreeofcharge would throw at this cast. A free line's
                                // total is zeroed again after the line total further down.
                                retailProdInfo.IsFree = (bool)items.isfreeofcharge;
                                if(retailProdInfo.IsFree)
                                {
                                    retailProdInfo.Total = 0;
                                }
                                // Quantity is set again from the detail line, so every kind of
                                // line ends with the ordered quantity.
                                retailProdInfo.Quantity = Convert.ToDecimal(items.quantity);
                                retailProdInfo.DscRate = 100;
                                retailProdInfo.Taste = items.tasteName;
                                string des = "";
                                // Taste names that match a known spec become GoodsSpecs. The rest
                                // come back through des and become the line description.
                                if (items.tasteName != null)
                                {
                                    retailProdInfo.GoodsSpecs = GetGoodsSpecIds(items.tasteName, ref des);
                                }
                                retailProdInfo.Description = des;
                                // The line total is price times quantity. For example, 27 × 2
                                // gives 54. This runs after IsFree, so a free line's total is
                                // reset to zero right after it.
                                if (!string.IsNullOrEmpty(tempCurrSaleTradeInfo.VipCode))
                                {
                                    retailProdInfo.Total = retailProdInfo.Vip1Price * retailProdInfo.Quantity;
                                }
                                else
                                {
                                    retailProdInfo.Total = retailProdInfo.SalePriceActual * retailProdInfo.Quantity;
                                }
                                if (retailProdInfo.IsFree)
                                {
                                    retailProdInfo.Total = 0;
                                }
                                retailProdInfo.Description = des;
                                // The line remark is appended to the description with a comma, so
                                // "A,C" with remark "R" gives "A,C,R".
                                if (!string.IsNullOrEmpty(items.remark))
                                {
                                    if (!string.IsNullOrEmpty(retailProdInfo.Description))
                                    {
                                        retailProdInfo.Description = retailProdInfo.Description + "," + items.remark;
                                    }
                                    else
                                    {
                                        retailProdInfo.Description = items.remark;
                                    }
                                    
                                }
                                // The line goes into the bill's list, which may already hold lines
                                // from a merged bill, and into RetailProdInfos, which holds only
                                // this order's lines.
                                tempCurrRetailProdInfo.Add(retailProdInfo);
                                RetailProdInfos.Add(retailProdInfo);
                                // A new FrmMainController is built for each line over the same ref
                                // lists. The index passed is the line's position in
                                // RetailProdInfos.
                                FrmMainController posGoodsesController = new FrmMainController(tradeProdBC, null, ref tempCurrRetailProdInfo, ref tempCurrSaleTradeInfo);
                                posGoodsesController.UpdateOrderPlu(retailProdInfo.GoodsId, true, (RetailProdInfos.Count - 1));
                            }
                            // After a failed line, the flag is reset and the order is skipped
                            // before anything is saved or printed.
                            if(IsSendFaild)
                            { IsSendFaild = false;

                                continue;
                            }
                            PosPrintController posPrintController = new PosPrintController();

                            #endregion
                            bool isSucess = false;
                            try
                            {
                                // The bill is saved on a new connection from
                                // ReadAllOpt.GetConnectionNew, not on mybasicMsg's connection. The
                                // kitchen and take-goods prints run only when the save reports
                                // success.
                                IDbConnection DB_Source_Connect = ReadAllOpt.GetConnectionNew();
                                BasicInfor DbClassNew = new BasicInfor(DB_Source_Connect);
                                isSucess = _posOrderBc.SaveSaleInfoTable_Order(3, tempCurrRetailProdInfo, tempCurrSaleTradeInfo, DbClassNew);
                                DbClassNew.Connection.Close();
                                DbClassNew.Dispose();
                                if (isSucess)
                                {
                                    posPrintController.ChudaOrderToTable(tempCurrSaleTradeInfo, tempCurrRetailProdInfo, false);
                                    posPrintController.TakeGoodOrderToTable(tempCurrSaleTradeInfo, tempCurrRetailProdInfo, false);
                                }
                            }
                            catch (Exception ex)
                            {
                                    // In the catch, a true isSucess means the save worked and a
                                    // print threw, so the error is only logged. Otherwise the save
                                    // and the prints are tried once more on another fresh
                                    // connection. If that attempt also throws, the method returns
                                    // and the rest of the batch is left for later.
                                    if (isSucess)
                                    {
                                        WXLog.Error("打印订单出错", ex);
                                    }
                                    else
                                    try
                                    {
                                    WXLog.Error("数据库操作失败", ex);
                                    IDbConnection DB_Source_Connect = ReadAllOpt.GetConnectionNew();
                                    BasicInfor DbClassNew = new BasicInfor(DB_Source_Connect);
                                    isSucess = _posOrderBc.SaveSaleInfoTable_Order(3, tempCurrRetailProdInfo, tempCurrSaleTradeInfo, DbClassNew);
                                    DbClassNew.Connection.Close();
                                    DbClassNew.Dispose();
                                    if (isSucess)
                                    {
                                        posPrintController.ChudaOrderToTable(tempCurrSaleTradeInfo, tempCurrRetailProdInfo, false);
                                        posPrintController.TakeGoodOrderToTable(tempCurrSaleTradeInfo, tempCurrRetailProdInfo, false);
                                    }
                                }
                                catch (Exception ex1)
                                {
                                    WXLog.Error("第二次链接失败", ex1);
                                    return;
                                }
                            }
                        
                           // The server status change runs on a new thread, so the loop continues
                           // without waiting. When the success field is "true", the in-memory
                           // order is set to orderstatus 2.
                           ThreadStart threadStart = new ThreadStart(() =>
                            {
                                string resoponse = PosApi.ChangeOrderStatus(orderInfo.id, "ORDERSTATUS_YIJIEDAN", "1");
                            JObject jObject = PosApi.JsonToJobject(resoponse);
                            if ("true".Equals((string)jObject["success"]))
                            {
                                orderInfo.orderstatus = 2;
                            }
                            
                                return;
                            });
                            new Thread(threadStart).Start();

                        // The table's display entry is updated from the bill: total, people count,
                        // open time, and TableStatus 1.
                        var ptControlCopy = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Id == tempCurrSaleTradeInfo.TableId).FirstOrDefault();
                            if (ptControlCopy != null)
                            {
                                ptControlCopy.total = tempCurrSaleTradeInfo.Total;
                                ptControlCopy.TableAmount = Convert.ToInt32(tempCurrSaleTradeInfo.PeopleAmount);
                                ptControlCopy.OpenTableAt = tempCurrSaleTradeInfo.TableopenAt;
                                ptControlCopy.TableStatus = 1;
                                
                            }
                        // Set whenever an order reaches the end of the loop body.
                        CurrUserLogin.CurrReadAllOpt.IsExistAppOrWxOrder = true;
                    }
                        }

        }

        /// <summary>
        /// Sets IsExistOrder and refreshes NeedJieDanOrders from the pending orders of every mode
        /// except 0. With WeChat receiving on, IsExistOrder is false only when the pending count
        /// equals WxCount; any other count leaves allOrder as the non-null placeholder. Example: 4
        /// pending with WxCount 3 gives true, and 3 with 3 gives false. With WeChat receiving off,
        /// it is true whenever any pending order exists.
        /// </summary>
        private void CheckExistNeedDearOrder(int WxCount)
        {
            //当同时安装微信点菜与APP点菜功能时，只有当微信和APP的点菜未接单信息都为空时，才显示待接单信息为空；
            var newJieDanInfos = _tempOrderInfos.FindAll(p => p.ordermode != 0 && p.orderstatus == 1).ToList();
            // allOrder starts as a non-null placeholder. The branches below either null it or
            // replace it with the first pending order.
            PosOrderInfo allOrder = new PosOrderInfo();
            if(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceWxOrder == 1)
            {
                if(newJieDanInfos.Count ==WxCount)
                {
                    allOrder = null;
                }

            }
            else
            {
                 allOrder = newJieDanInfos.FirstOrDefault();
            }
            
            
           // NeedJieDanOrders is replaced only when there is at least one pending order, so an
           // empty scan keeps the previous list.
           if(newJieDanInfos.FirstOrDefault()!=null)
            {
                CurrUserLogin.CurrReadAllOpt.NeedJieDanOrders = newJieDanInfos;
            }
            if (allOrder != null)
            {
                CurrUserLogin.CurrReadAllOpt.IsExistOrder = true;
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.IsExistOrder = false;

            }
        }

        /// <summary>
        /// Returns null for a null or 0 id. Otherwise it queries the member by id, and a "SUCCESS"
        /// result is parsed from the data field. Any other result returns the blank PosMember
        /// created at the start, not null.
        /// </summary>
        private PosMember GetVipInfo(int? vipid)
        {
            PosMember vip = new PosMember();
            if(vipid==null||vipid==0)
            {
                return null;

            }
            string str = PosApi.QryVipById(vipid.ToString());
            JObject jo = PosApi.JsonToJobject(str);
            if ("SUCCESS".Equals((string)jo["result"]))
            {
                JObject jObject = (JObject)jo["data"];

                vip = DowloadBaseDate.JsonToPosMember(jObject);
                WXLog.Debug("成功查找到订单中会员信息！");
            }
            else
            {
                WXLog.Debug("查找到订单中会员信息失败！");
            }
            return vip;
        }

        //是否有未结账的账单，如果有相同桌台的单据，则合并，否则新建单据
        private bool GetTableNotPayInfo(int tableId, ref CurrTradeInfo tempCurrSaleTradeInfo, ref List<RetailProdInfo> tempCurrRetailProdInfo)
        {
            // Looks for a local sale order on the table with status 0. The first one found is
            // loaded into the ref trade record and line list, and the method returns true. With
            // none, both refs are left untouched and it returns false.
            bool tableIsNoPay = false;
            List<PosSaleOrder> posSaleOrderList = _posOrderBc.FindPosSaleOrderByTableId(tableId);

            // Only the first status-0 bill in the returned list is merged.
            PosSaleOrder posSaleOrder = posSaleOrderList.FindAll(p => p.status == 0).FirstOrDefault();
            if (posSaleOrder != null)//表示当前桌台有未结账的单据，进入合并流程
            {
                WXLog.Info("查询到未结账单据");
                tableIsNoPay = true;
                // Member data on a merged bill comes from the open bill's vipid, not from the
                // incoming order.
                if (posSaleOrder.vipid != null)
                {

                    var vip = GetVipInfo(posSaleOrder.vipid);
                    if (vip != null)
                    {
                        tempCurrSaleTradeInfo.CustType = "2";
                        tempCurrSaleTradeInfo.VipID = vip.id;
                        tempCurrSaleTradeInfo.VipCode = vip.vipcode;
                        tempCurrSaleTradeInfo.VipName = vip.vipname;
                        tempCurrSaleTradeInfo.VipType = _posMemberBc.GetPosMemberGrade(vip.gradeid);

                    }
                }
                //获取结账单信息
                tempCurrSaleTradeInfo.LsNo = posSaleOrder.salecode;
                // The people count is converted from tableamount with Convert.ToInt32.
                tempCurrSaleTradeInfo.PeopleAmount = Convert.ToInt32(posSaleOrder.tableamount);
                tempCurrSaleTradeInfo.TableId = tableId;
                // DscTotal is the sum of the bill's discount and give amounts, so 5 and 3 give 8.
                tempCurrSaleTradeInfo.DscTotal = posSaleOrder.discountamount + posSaleOrder.giveamount;
                tempCurrSaleTradeInfo.PosOrderId=posSaleOrder.posOrderid;
                //获取结账单明细
                List<PosSaleOrderDetail> posSaleOrderDetailList = _posOrderBc.FindDetailListById(posSaleOrder.id.ToString());
                // The bill's stored lines are bound into the ref list first, then CalTotal
                // recalculates the totals, so new order lines are appended after them.
                PosCalculate.tempBindingData(posSaleOrder, posSaleOrderDetailList, ref tempCurrSaleTradeInfo, ref tempCurrRetailProdInfo);
                PosCalculate.CalTotal(true, tempCurrRetailProdInfo, ref tempCurrSaleTradeInfo, true, false);

            }

            return tableIsNoPay;
        }

        //获取商品的规格ID
        private List<GoodsSpec> GetGoodsSpecIds(string stastename, ref string des)
        {
            // Splits the comma-separated taste names and matches each non-empty token to the first
            // spec whose goodsspectype equals it. Matched specs are returned, and unmatched tokens
            // are appended to des, comma-joined. Example: "A,B,C" with only B matching returns [B]
            // and sets des to "A,C" when des starts empty.
            List<GoodsSpec> goodsSpecs = new List<GoodsSpec>();
            List<string> lstr = stastename.Split(',').ToList();
            if (lstr.Count > 0)
            {
                foreach (string t in lstr)
                {
                    if (!string.IsNullOrEmpty(t))
                    {
                        // Matching uses string Equals, an exact, case-sensitive comparison.
                        var GoodsSpec = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.FindAll(p => p.goodsspectype.Equals(t)).FirstOrDefault();
                        if (GoodsSpec != null)
                        {
                            goodsSpecs.Add(GoodsSpec);
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(des))
                            {
                                des = des + t;
                            }
                            else
                                des = des + "," + t;
                        }
                    }
                }
            }
            return goodsSpecs;


        }

        //计算省价，并做优惠，会员折扣的限定
        private decimal GetGoodsSalepriceactual(int goodsId, CurrTradeInfo tempCurrSaleTradeInfo)
        {
            // Picks a unit price for a goods or package id and the bill's member grade. An id
            // found in CurrReadAllOpt.GoodsInfo.Goodses is priced as goods; otherwise it is priced
            // as a package. Within each branch, menu goods prices are used when
            // CurrReadAllOpt.PosMenuGoodses is non-empty, and base catalog prices otherwise. If
            // menu goods exist but none matches the id, the result is 0.
            decimal salepriceactual = 0;

            var goodsInfo = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => p.id == goodsId).FirstOrDefault();
            if (goodsInfo != null)//只能从商品中识别时，需要做会员折扣判断
            {

                if (CurrUserLogin.CurrReadAllOpt.PosMenuGoodses != null && CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Count > 0)
                {
                    PosMenuGoods posgoodsInfo = CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.FindAll(p => p.goodsid == goodsId).FirstOrDefault();
                    if (posgoodsInfo != null)
                    {
                        // Member pricing needs both a VipCode and a VipType. Without them, the
                        // menu sale price is used.
                        if (!string.IsNullOrEmpty(tempCurrSaleTradeInfo.VipCode) && tempCurrSaleTradeInfo.VipType != null)
                        {
                            var memberType = tempCurrSaleTradeInfo.VipType;
                            // Grade policies: Nothing keeps the sale price; Vipprice picks
                            // vipprice when usevipprice is 1 and vipprice2 otherwise; any other
                            // policy applies discountrate as a percentage to discountable goods.
                            if (memberType.preferentialpolicy == (int)Vip.LACTATE.Nothing)//普通会员价，直接取普通零售价
                            {
                                salepriceactual = (decimal)posgoodsInfo.saleprice;
                            }
                            else if (memberType.preferentialpolicy == (int)Vip.LACTATE.Vipprice)//特价会员
                            {
                                if (memberType.usevipprice == 1)//特价会员对应使用会员价1
                                {
                                    salepriceactual = (decimal)posgoodsInfo.vipprice;
                                }
                                else
                                {
                                    salepriceactual = (decimal)posgoodsInfo.vipprice2;//特价会员对应使用会员价2
                                }
                            }
                            else
                            {
                                // The discount uses goodsInfo.saleprice from the base record.
                                // Example: saleprice 30 and discountrate 90 give 30 × 90 / 100 =
                                // 27. When isdsc is not true, the full 30 is kept.
                                if (memberType.discountrate != null && goodsInfo.isdsc == true)
                                {
                                    salepriceactual = goodsInfo.saleprice * (decimal)memberType.discountrate / 100;
                                }
                                else
                                    salepriceactual = goodsInfo.saleprice;
                            }
                        }
                        else//散客，取零售价
                        {
                            salepriceactual = (decimal)posgoodsInfo.saleprice;

                        }
                    }

                }
                else//agent未同步菜谱下发去调用，则取零售价
                {
                    if (goodsInfo != null)
                    {
                        if (!string.IsNullOrEmpty(tempCurrSaleTradeInfo.VipCode) && tempCurrSaleTradeInfo.VipType != null)
                        {
                            var memberType = tempCurrSaleTradeInfo.VipType;
                            if (memberType.preferentialpolicy == (int)Vip.LACTATE.Nothing)//普通会员价，直接取普通零售价
                            {
                                salepriceactual = goodsInfo.saleprice;
                            }
                            else if (memberType.preferentialpolicy == (int)Vip.LACTATE.Vipprice)//特价会员
                            {
                                if (memberType.usevipprice == 1)//特价会员对应使用会员价1
                                {
                                    // Without menu goods, the Vipprice policy reads memprice and
                                    // memprice2 from the base goods record.
                                    salepriceactual = goodsInfo.memprice;
                                }
                                else
                                {
                                    salepriceactual = goodsInfo.memprice2;//特价会员对应使用会员价2
                                }
                            }
                            else
                            {
                                if (memberType.discountrate != null && goodsInfo.isdsc == true)
                                {
                                    salepriceactual = goodsInfo.saleprice * (decimal)memberType.discountrate / 100;
                                }
                                else
                                    salepriceactual = goodsInfo.saleprice;
                            }
                        }
                        else//散客，取零售价
                        {
                            salepriceactual = goodsInfo.saleprice;

                        }
                    }
                }
            }
            //只能从套餐中识别时，需要做会员折扣判断
            else
            {
                // An id not found as goods is looked up among CurrReadAllOpt.GoodsInfo.Packages.
                var packageInfo = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(p => p.id == goodsId).FirstOrDefault();
                if (CurrUserLogin.CurrReadAllOpt.PosMenuGoodses != null && CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Count > 0)
                {
                    PosMenuGoods posgoodsInfo = CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.FindAll(p => p.goodsid == goodsId).FirstOrDefault();
                    if (posgoodsInfo != null)
                    {
                        if (!string.IsNullOrEmpty(tempCurrSaleTradeInfo.VipCode) && tempCurrSaleTradeInfo.VipType != null)
                        {
                            var memberType = tempCurrSaleTradeInfo.VipType;
                            if (memberType.preferentialpolicy == (int)Vip.LACTATE.Nothing)//普通会员价，直接取普通零售价
                            {
                                salepriceactual = (decimal)posgoodsInfo.saleprice;
                            }
                            else if (memberType.preferentialpolicy == (int)Vip.LACTATE.Vipprice)//特价会员
                            {
                                if (memberType.usevipprice == 1)//特价会员对应使用会员价1
                                {
                                    salepriceactual = (decimal)posgoodsInfo.vipprice;
                                }
                                else
                                {
                                    salepriceactual = (decimal)posgoodsInfo.vipprice2;//特价会员对应使用会员价2
                                }
                            }
                            else
                            {
                                // A package counts as discountable unless isDsc is exactly "false"
                                // or "0". A null or empty isDsc allows the discount.
                                if (memberType.discountrate != null && (string.IsNullOrEmpty(packageInfo.isDsc) || !(packageInfo.isDsc.Equals("false") || packageInfo.isDsc.Equals("0"))))
                                {
                                    salepriceactual = packageInfo.saleprice * (decimal)memberType.discountrate / 100;
                                }
                                else
                                    salepriceactual = packageInfo.saleprice;
                            }
                        }
                        else//散客，取零售价
                        {
                            salepriceactual = (decimal)posgoodsInfo.saleprice;

                        }
                    }


                }
                else if (packageInfo != null)//agent未同步菜谱下发去调用，则取零售价
                {

                    if (!string.IsNullOrEmpty(tempCurrSaleTradeInfo.VipCode) && tempCurrSaleTradeInfo.VipType != null)
                    {
                        var memberType = tempCurrSaleTradeInfo.VipType;
                        if (memberType.preferentialpolicy == (int)Vip.LACTATE.Nothing)//普通会员价，直接取普通零售价
                        {
                            salepriceactual = packageInfo.saleprice;
                        }
                        else if (memberType.preferentialpolicy == (int)Vip.LACTATE.Vipprice)//特价会员
                        {
                            if (memberType.usevipprice == 1)//特价会员对应使用会员价1
                            {
                                // A null package vipprice or vipPrice2 falls back to the package
                                // sale price.
                                salepriceactual = packageInfo.vipprice == null
                                        ? packageInfo.saleprice
                                        : Convert.ToDecimal(packageInfo.vipprice);
                            }
                            else
                            {
                                salepriceactual = packageInfo.vipPrice2 == null
                                        ? packageInfo.saleprice
                                        : Convert.ToDecimal(packageInfo.vipPrice2);//特价会员对应使用会员价2
                            }
                        }
                        else
                        {
                            if (memberType.discountrate != null && (string.IsNullOrEmpty(packageInfo.isDsc) || !(packageInfo.isDsc.Equals("false") || packageInfo.isDsc.Equals("0"))))
                            {
                                salepriceactual = packageInfo.saleprice * (decimal)memberType.discountrate / 100;
                            }
                            else
                                salepriceactual = packageInfo.saleprice;
                        }
                    }
                    else//散客，取零售价
                    {
                        salepriceactual = packageInfo.saleprice;

                    }

                }
            }


            return salepriceactual;
        }


        /// <summary>
        /// 获取明细中status为0的订单明细
        /// </summary>
        private List<PosOrderDetail> GetValidData(List<PosOrderDetail> datas, ref bool IsExistJC)
        {
            // Returns the lines with status 0 and sets IsExistJC to true when there is at least
            // one. With none, it returns an empty list and leaves the flag as it was; the flag is
            // never set back to false here.
            List<PosOrderDetail> resultdatas = new List<PosOrderDetail>();

            var existjc = datas.FindAll(p => p.status == 0).FirstOrDefault();
            if (existjc != null)
            {
                IsExistJC = true;
                resultdatas = datas.FindAll(p => p.status == 0).ToList();
            }
            return resultdatas;

        }
        public void AddNewTablControl(PosTableControl table)
        {
            // Adds the table to the shared NeedReflushTable list only when Contains does not
            // already find it. An empty list skips the check.
            if (CurrUserLogin.CurrReadAllOpt.NeedReflushTable.Count > 0)
            {
                bool contant = CurrUserLogin.CurrReadAllOpt.NeedReflushTable.Contains(table);
                if (!contant)
                {
                    CurrUserLogin.CurrReadAllOpt.NeedReflushTable.Add(table);
                }
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.NeedReflushTable.Add(table);
            }
        }
        /// <summary>
        /// Returns true when some pending order of a non-0 mode has an id missing from
        /// NeedJieDanOrders, the list stored by the last pass that found pending orders. tempresult
        /// stays true once set, so the result is simply whether any such order exists. Example:
        /// stored ids 5 and 6 with pending 5, 6 and 7 gives true; pending 5 alone gives false.
        /// </summary>
        private bool isNeedPlayer()
        {
            bool result = false;
            bool tempresult = false;
            List<PosOrderInfo> newJieDanInfos = _tempOrderInfos.FindAll(p => p.ordermode != 0 && p.orderstatus == 1).ToList();
            foreach (PosOrderInfo p in newJieDanInfos)
            {
                // Assumes NeedJieDanOrders is not null.
                PosOrderInfo orderInfo = CurrUserLogin.CurrReadAllOpt.NeedJieDanOrders.FindAll(pp => pp.id == p.id).FirstOrDefault();
                if (orderInfo == null)
                {
                    tempresult = true;
                }
                result = result ? (true) : (tempresult);
            }
            return result;
        }
    }
}
