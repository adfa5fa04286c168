/*
 * Turns the JSON text returned by the order-service calls in PosApi into PosOrderInfo and
 * PosOrderDetail lists. ConvertToPosOrder reads the order rows under jsonMap.rows.
 * ConvertPosOrderDetails reads the lines under object.dietOrderDetailShowVoList. Both return an
 * empty list when the success field does not read as the text "true". Fields that are often blank
 * or malformed fall back to fixed defaults, either through local try/catch blocks or through
 * GetValueByObj and GetValueByObjDec, which both return -999 when a value cannot be read. The two
 * converters fail differently: a bad order row is logged and skipped alone, while a bad detail
 * line ends detail parsing for that line and every later one.
 */
using DbLinq.Linq;
using Newtonsoft.Json.Linq;
using OrderDal;
using OrderPrint;
using belbebex.wpos.App.Common;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;

using System.Runtime.CompilerServices;
using allaZa.PosWeb;
using allaZa.FrmOrderMainControl;

namespace allaZa.PosWeb
{
  public   class DownloadPosOrder
    {
      /// <summary>
      /// 解析成PosOrder
      /// </summary>
      /// <param name="json">返回数据json格式的结果</param>
      /// <returns></returns>
      public static List<PosOrderInfo> ConvertToPosOrder(String json)
      {
          // JsonToJobject calls JObject.Parse outside any try here, so text that is not a JSON
          // object throws straight to the caller.
          JObject jb = PosApi.JsonToJobject(json);
          List<PosOrderInfo> list = new List<PosOrderInfo>();
          // The success field is compared as text ignoring case, so both a JSON true (read as
          // "True") and the string "true" pass; a missing field reads as null and the method
          // returns an empty list.
          if ("true".Equals((string)jb["success"], StringComparison.OrdinalIgnoreCase))
          {
              // Only per-row errors are caught below; if jsonMap or its rows array is missing, the
              // resulting exception reaches the caller.
              JObject jsonmap = (JObject)jb["jsonMap"];
              JArray jarr = (JArray)jsonmap["rows"];
              for (int i = 0; i < jarr.Count; i++)
              {
                  JObject obj = (JObject)jarr[i];
                  PosOrderInfo posOrderInfo = new PosOrderInfo();
                  // Each row is converted inside this try, so an id, createAt, flag or fee value
                  // that cannot be converted drops only that row; the catch at the end logs it
                  // with the row id.
                  try
                  {
                      posOrderInfo.id = Convert.ToString((int)obj["id"]);
                      posOrderInfo.allocationdate = (string)obj["allocationDate"];
                      try
                      {
                          // A missing or non-numeric amount falls back to 1, not 0.
                          posOrderInfo.amount = (int)obj["amount"];
                      }
                      catch (Exception ex)
                      {
                          posOrderInfo.amount = 1;
                      }
                      posOrderInfo.appointmentdate = (string)obj["appointmentDate"];
                      posOrderInfo.arrivedate = (string)obj["arriveDate"];
                      // GetValueByObj returns -999, not 0, for a blank or unreadable branchId;
                      // createScore below behaves the same way.
                      posOrderInfo.branchid = GetValueByObj(obj, "branchId");
                      posOrderInfo.branchname = (string)obj["branchName"];
                      posOrderInfo.cashier = (string)obj["cashier"];
                      posOrderInfo.consignee = (string)obj["consignee"];
                      posOrderInfo.createat = Convert.ToDateTime((string)obj["createAt"]);
                      posOrderInfo.createby = (string)obj["createBy"];
                      posOrderInfo.elemeorderstatus = (string)obj["elemeorderstatus"];
                      posOrderInfo.meituandayseq = (string)obj["meituanDaySeq"];
                      posOrderInfo.createscore = GetValueByObj(obj, "createScore");
                      string deliverFeeStr = (string)obj["deliverFee"];
                      // A blank or missing fee becomes 0, while non-empty text that is not a
                      // number throws and drops the row; for example "" gives 0 and "3.5" gives
                      // 3.5.
                      posOrderInfo.deliverFee = string.IsNullOrEmpty(deliverFeeStr) ? 0 : (decimal?)obj["deliverFee"];
                      string discounAmountStr = (string)obj["discountAmount"];
                      posOrderInfo.discountamount = string.IsNullOrEmpty(discounAmountStr) ? 0 : (decimal)obj["discountAmount"];
                      try
                      {
                          // A blank or unreadable eatPeople comes back from GetValueByObj as -999.
                          posOrderInfo.eatpeople = GetValueByObj(obj, "eatPeople");
                      }
                      catch (Exception 
                          ex)
                      {
                          posOrderInfo.eatpeople = 0;
                      }
                      try
                      {
                          // A missing or empty eatStatus gives 0; other non-numeric text throws
                          // into the catch, which also gives 0.
                          posOrderInfo.eatstatus = (((string)obj["eatStatus"]) == null || ((string)obj["eatStatus"]) == "" ? 0 : (int)obj["eatStatus"]);
                      }
                      catch (Exception ex)
                      {
                          posOrderInfo.eatstatus = 0;
                      }
                      // These four flags have no fallback: a missing or non-boolean value throws
                      // and the whole row is skipped.
                      posOrderInfo.isdeleted = (bool)obj["isDeleted"];
                      posOrderInfo.isfreeofcharge = (bool)obj["isFreeOfCharge"];
                      posOrderInfo.isrefund = (bool)obj["isRefund"];
                      posOrderInfo.isuseprivilege = (bool)obj["isUsePrivilege"];
                      posOrderInfo.tableopenat = (string)obj["tableOpenAt"];
                      // totalAmount goes through the decimal helper, so an unreadable value
                      // becomes -999 rather than 0.
                      posOrderInfo.totalamount = GetValueByObjDec(obj, "totalAmount");
                      try
                      {
                          posOrderInfo.usescore = string.IsNullOrEmpty((string)obj["useScore"]) ? 0 : (int)obj["useScore"];
                      }
                      catch (Exception ex)
                      {
                          posOrderInfo.usescore = 0;
                      }
                      posOrderInfo.address = (string)obj["vipAddressName"];
                      posOrderInfo.lastupdateat = (string)obj["lastUpdateAt"];
                      posOrderInfo.lastupdateby = (string)obj["lastUpdateBy"];

                      posOrderInfo.mobilephone = (string)obj["mobilePhone"];
                      posOrderInfo.ordercode = (string)obj["orderCode"];
                      // When the value is missing or not an integer, orderMode falls back to 4 and
                      // orderStatus falls back to OrderStatusMode.Yixiadan.
                      try
                      {
                          posOrderInfo.ordermode = (int)obj["orderMode"];
                      }
                      catch (Exception ex)
                      {
                          posOrderInfo.ordermode = 4;
                      }
                      try
                      {
                          posOrderInfo.orderstatus = (int)obj["orderStatus"];
                      }
                      catch (Exception ex)
                      {
                          posOrderInfo.orderstatus = (int)OrderStatusMode.Yixiadan;
                      }
                      posOrderInfo.payat = (string)obj["payAt"];
                      try
                      {
                          posOrderInfo.paystatus = (int)obj["payStatus"];
                      }
                      catch (Exception ex)
                      {
                          posOrderInfo.paystatus = 0;
                      }
                      posOrderInfo.poscode = (string)obj["posCode"];
                      string receivedAmountStr = (string)obj["receivedAmount"];
                      // receivedAmount and income follow the deliverFee rule: blank text becomes
                      // 0, and text that is not a number drops the row.
                      posOrderInfo.receivedamount = string.IsNullOrEmpty(receivedAmountStr) ? 0 : (decimal?)obj["receivedAmount"];
                      string incomeStr = (string)obj["income"];
                      if (string.IsNullOrEmpty(incomeStr))
                          posOrderInfo.income = 0;
                      else
                          posOrderInfo.income = (decimal?)obj["income"];
                      posOrderInfo.remark = (string)obj["remark"];
                      posOrderInfo.meituanrefundreason = (string)obj["meituanRefundReason"];
                      posOrderInfo.tablecode = (string)obj["tableCode"];
                      posOrderInfo.dispatchername = (string)obj["dispatcherName"];
                      posOrderInfo.dispatchermobile = (string)obj["dispatcherMobile"];
                      list.Add(posOrderInfo);
                  }
                  catch (Exception ex)
                  {
                      // The error is logged with the row id, the row is not added, and parsing
                      // continues with the next row.
                      WXLog.Error(obj["id"]+ "json解析失败", ex);
                  }
              }
          }
          return list;
      }
      /// <summary>
      /// 转换订单明细
      /// </summary>
      /// <param name="json"></param>
      /// <returns></returns>
      public static List<PosOrderDetail> ConvertPosOrderDetails(String json)
      {
          WXLog.Debug("进入ConvertPosOrderDetails方法" );
          List<PosOrderDetail> list = new List<PosOrderDetail>();
          // This outer try covers everything after the log line, so any failure, even one partway
          // through the lines, is logged and the method returns the lines added so far.
          try
          {
     
              JObject jb = PosApi.JsonToJobject(json);
              if ("true".Equals((string)jb["success"], StringComparison.OrdinalIgnoreCase))
              {
                  // The array starts out empty, so if object is missing the loop runs zero times.
                  // If object exists but lacks the list, jarr becomes null and the Count access
                  // throws into the outer catch.
                  JArray jarr = new JArray();
                  try
                  {
                      JObject jsonmap = (JObject)jb["object"];
                        jarr = (JArray)jsonmap["dietOrderDetailShowVoList"];

                  }
                  catch(Exception ex)
                  {
                      WXLog.Error("订单明细转换失误", ex);
                  }


                  for (int i = 0; i < jarr.Count; i++)
                  {
                      JObject obj = (JObject)jarr[i];
                      PosOrderDetail orderDetail = new PosOrderDetail();
                      // goodsId and packageId fall back to 0 when missing or not integers, unlike
                      // the -999 that GetValueByObj uses.
                      try
                      {
                          orderDetail.goodsinfoid = (int)obj["goodsId"];
                      }
                      catch (Exception ex)
                      {
                          orderDetail.goodsinfoid = 0;
                      }
                      orderDetail.goodsinfoname = (string)obj["goodsName"];
                      // isPackage, price, quantity and totalPrice have no fallback; a bad value
                      // stops parsing of this line and of all later ones.
                      orderDetail.ispackage = (bool)obj["isPackage"];
                      try
                      {
                          orderDetail.goodspackageid = (int)obj["packageId"];
                      }
                      catch (Exception ex)
                      {
                          orderDetail.goodspackageid = 0;
                      }
                      orderDetail.goodspackagename = (string)obj["packageName"];
                      orderDetail.salepriceactual = (decimal)obj["price"];
                      orderDetail.quantity = (decimal)obj["quantity"];
                      orderDetail.size = (string)obj["size"];
                      orderDetail.taste = (string)obj["taste"];
                      // A missing or empty tasteName is stored as an empty string, never null.
                      orderDetail.tasteName = (string.IsNullOrEmpty((string)obj["tasteName"]) ? "" : (string)obj["tasteName"]);
                      orderDetail.totalamount = (decimal)obj["totalPrice"];
                      orderDetail.groupId = (string)obj["groupId"];

                      list.Add(orderDetail);
                  }

              }
              WXLog.Debug("进入ConvertPosOrderDetails方法代码执行结束，还未返回");

          }
          catch (Exception ex)
          {
              WXLog.Error("小程序订单明细转换出错", ex);
          }
          return list;
      }
      /// <summary>
      /// 获取值
      /// </summary>
      /// <param name="tmpObj"></param>
      /// <param name="p"></param>
      /// <returns></returns>
      public static int GetValueByObj(JObject tmpObj, string p)
      {
          int value = 0;
          try
          {
              // An empty or missing value and one that cannot be cast to int both give -999; for
              // example "" gives -999, "12" gives 12, and "ab" throws into the catch and gives
              // -999.
              value = (string.IsNullOrEmpty((string)tmpObj[p]) ? -999 : (int)tmpObj[p]);
          }
          catch (Exception ex)
          {

              value = -999;
          }
          return value;
      }
      /// <summary>
      ///  获取数值
      /// </summary>
      /// <param name="tmpObj"></param>
      /// <param name="p"></param>
      /// <returns></returns>
      public static decimal GetValueByObjDec(JObject tmpObj, string p)
      {
          decimal value = 0;
          try
          {
              // There is no empty-string check here, so a missing key, a JSON null, "" and
              // non-numeric text all fail the cast and give -999.
              value =(decimal)tmpObj[p];
          }
          catch (Exception ex)
          {

              value = -999;

          }
          return value;
      }
    }
     
}
