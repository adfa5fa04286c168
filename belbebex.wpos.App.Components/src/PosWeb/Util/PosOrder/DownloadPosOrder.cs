/*
 * Turns order-service JSON into lists of PosOrderInfo orders and PosOrderDetail lines.
 * ConvertToPosOrder stores jsonMap.total in nTotal and builds one order per element of
 * jsonMap.rows. A row that throws is logged by its id and skipped; any other failure is logged and
 * returns the orders built so far. ConvertPosOrderDetails reads object.dietOrderDetailShowVoList,
 * fills in the caller's remark where a line has none, and marks weighed goods by looking up each
 * goods id in the logged-in user's goods list. Many numeric fields fall back to fixed defaults
 * when a value is missing or cannot be cast.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosWeb.Util.PosOrder
{
    /// <summary>
    /// Holds no state; both methods are static and share no fields.
    /// </summary>
    public class DownloadPosOrder
    {
        /// <summary>
        /// 解析订单Json
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static List<PosOrderInfo> ConvertToPosOrder(string json,ref int nTotal)
        {
            List<PosOrderInfo> listOrder = new List<PosOrderInfo>();
            try
            {
                JObject jbject = PosApi.JsonToJobject(json);
                // A JSON boolean true and the string "true" count as success, so a missing flag or
                // any other value yields no orders.
                if ("true".Equals((string)jbject["success"], StringComparison.OrdinalIgnoreCase))
                {/// 如果请求结果成功
                    JObject jMap = (JObject)jbject["jsonMap"];//请求的数据存放在　jsonMap里面，tip：里面还可以直接取PosConvert.GetValueByObj(jMap,"total")
                    // Set before the rows are read, so nTotal keeps the server total even if
                    // reading the rows fails afterwards.
                    nTotal =  PosConvert.GetValueByObj(jMap, "total");
                    // A missing rows key leaves arrayJson null; reading Count then throws into the
                    // outer catch, and an empty list is returned.
                    JArray arrayJson = (JArray)jMap["rows"]; // 拿到订单信息
                    for (int i = 0; i < arrayJson.Count; i++)
                    {
                        // This cast sits outside the per-row try, so a non-object element ends the
                        // loop through the outer catch and keeps only the orders already added.
                        JObject j = (JObject)arrayJson[i];
                        PosOrderInfo p;
                        try
                        {
                            p = new PosOrderInfo();
                            // Convert.ToString turns a missing id into an empty string rather than
                            // null.
                            p.id = System.Convert.ToString( j["id"]);
                            p.allocationdate = (string)j["allocationDate"];
                            try
                            {
                                // A missing or non-integer amount throws on the cast and falls
                                // back to 1.
                                p.amount = (int)j["amount"];//订单菜品数量
                            }
                            catch (Exception e)
                            {
                                p.amount = 1;//订单菜品数量
                            }
                            
                            p.appointmentdate = (string)j["appointmentDate"];//预约时间
                            p.arrivedate = (string)j["arriveDate"];//到达时间
                            p.branchid = PosConvert.GetValueByObj(j, "branchId");//网店id
                            p.branchname = (string)j["branchName"];//分店名称
                            p.cashier = (string)j["cashier"];//出纳
                            p.consignee = (string)j["consignee"];//收货人
                            // Convert.ToDateTime gives DateTime.MinValue for a missing createAt,
                            // while unparsable text throws and drops the whole row.
                            p.createat = System.Convert.ToDateTime((string)j["createAt"]);//订单时间
                            p.createby = (string)j["createBy"];//创建订单人
                            p.createscore = PosConvert.GetValueByObj(j, "createScore");//订单积分
                            try
                            {
                                // An empty or missing eatPeople becomes 0 without a cast; text
                                // that cannot convert to an integer throws and also ends at 0.
                                p.eatpeople = string.IsNullOrEmpty((string)j["eatPeople"])?0 : (int?)j["eatPeople"];//订单人数
                            }
                            catch (Exception e)
                            {
                                p.eatpeople = 0;//订单人数
                            }
                            try
                            {
                                p.eatstatus = (int)j["eatStatus"];//就餐状态
                            }
                            catch (Exception e)
                            {
                                p.eatstatus = 0;//就餐状态
                            }
                            // These four boolean casts have no fallback, so a row missing any of
                            // them throws, and the per-row catch skips the whole row.
                            p.isdeleted = (bool)j["isDeleted"];//是否已删除
                            p.isfreeofcharge = (bool)j["isFreeOfCharge"];//是否免单
                            p.isrefund = (bool)j["isRefund"];//是否退单

                            p.isuseprivilege = (bool)j["isUsePrivilege"];//是否使用会员价
                            p.tableopenat = (string)j["tableOpenAt"];//餐台开台时间
                            try
                            {
                                // Example: a row without totalAmount throws on the decimal cast
                                // and stores 0.
                                p.totalamount = (decimal)j["totalAmount"];//订单总额
                            }
                            catch (Exception e)
                            {
                                p.totalamount = (decimal?)0;//订单总额
                            }
                            
                            try
                            {
                                p.usescore = string.IsNullOrEmpty((string)j["useScore"])?0 : (int?)j["useScore"];//使用积分
                            }
                            catch (Exception e)
                            {
                                p.usescore = 0;//使用积分
                            }

                            p.address = (string)j["vipAddressName"];//地址

                            p.lastupdateat = (string)j["lastUpdateAt"];//更新时间
                            p.lastupdateby = (string)j["lastUpdateBy"];//更新修改人
                            p.mobilephone = (string)j["mobilePhone"];//电话

                            p.ordercode = (string)j["orderCode"];//订单码
                            p.elemeorderstatus = (string)j["elemeorderstatus"];  //饿了么订单状态
                            p.meituandayseq = (string)j["meituanDaySeq"];  //美团流水号

                            try
                            {
                                // A missing or non-integer orderMode falls back to 4, and
                                // orderStatus below falls back to 1.
                                p.ordermode = (int)j["orderMode"]; //订单就餐模式  四种[1.外卖  2.堂吃  3.预约  4.外送]
                            }
                            catch (Exception e)
                            {
                                p.ordermode = (int?)4;//订单就餐模式  四种[1.外卖  2.堂吃  3.预约  4.外送]
                            }
                            try
                            {
                                p.orderstatus = (int)j["orderStatus"];//订单状态
                            }
                            catch (Exception e)
                            {
                                p.orderstatus = 1;//订单状态
                            }

                            
                            p.payat = (string)j["payAt"];//付款时间

                            try
                            {
                                p.paystatus = (int)j["payStatus"];//付款状态 0：未付款，1：已付款、2：已退款
                            }
                            catch (Exception e)
                            {
                                p.paystatus = 0;//付款状态 0：未付款，1：已付款、2：已退款
                            }

                            p.poscode = (string)j["posCode"];//pos号
                            try
                            {
                                // Reading the value as a string first lets an empty or missing
                                // receivedAmount map to 0 before the decimal cast is tried.
                                string k = (string)j["receivedAmount"];
                                p.receivedamount = string.IsNullOrEmpty(k) ? 0 : (decimal?)j["receivedAmount"];//实收金额
                            }
                            catch (Exception e)
                            {
                                p.receivedamount = (decimal?)0;//实收金额
                            }
                           
                            p.remark = (string)j["remark"];//备注
                            p.tablecode = (string)j["tableCode"];//餐台吗
                            p.vipid = PosConvert.GetValueByObj(j, "vipId");//会员id
                            p.payway = PosConvert.GetValueByObj(j, "payWay");//付款方式

                            // Added only after every field above has been read, so a failing row
                            // never appears half-filled.
                            listOrder.Add(p);
                        }
                        catch (Exception e)
                        {
                            // Logs the row id with the error and moves on to the next row.
                            WXLog.Error(j["id"]+"json解析失败" , e);
                            continue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged at debug level; the method still returns the orders collected before the
                // failure.
                WXLog.Debug("ConvertToPosOrder方法出错："+ex.ToString());
            }
            return listOrder;
        }

        /// <summary>
        /// 解析订单明细Json
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static List<PosOrderDetail> ConvertPosOrderDetails(string json, string remark="")
        {
            // Logs the raw response text before any parsing.
            WXLog.Info("手动接单接口返回信息1" + json);
            List<PosOrderDetail> listDetail = new List<PosOrderDetail>();

            JObject jbject = PosApi.JsonToJobject(json);
            if ("true".Equals((string)jbject["success"], StringComparison.OrdinalIgnoreCase))
            {
                // Starts empty, so if object or its list cannot be read, the catch below leaves
                // zero lines and an empty list is returned.
                JArray arrayJson = new JArray();
                try
                {
                    JObject jMap = (JObject)jbject["object"];
                    arrayJson = (JArray)jMap["dietOrderDetailShowVoList"] ?? new JArray();
                }
                catch (Exception ex)
                {
                    WXLog.Error("订单明细转换失误" , ex);
                }
                // A null dietOrderDetailShowVoList falls back to an empty array, so reading Count
                // is safe.
                for (int i = 0; i < arrayJson.Count; i++)
                {
                    // A non-object element here, or a missing isPackage below, throws out of the
                    // method because neither has a fallback.
                    JObject j = (JObject)arrayJson[i];
                    PosOrderDetail p = new PosOrderDetail();
                    try
                    {
                        // A missing goodsId becomes 0, and 0 is then the id looked up in the goods
                        // list below.
                        p.goodsinfoid = (int)j["goodsId"];
                    }
                    catch (Exception e)
                    {
                        p.goodsinfoid = 0;
                    }
                    p.goodsinfoname = (string)j["goodsName"];
                    p.ispackage = (bool)j["isPackage"];
                    try
                    {
                        p.goodspackageid = (int)j["packageId"];
                    }
                    catch (Exception e)
                    {
                        p.goodspackageid = 0;
                    }
                    if (p.ispackage)
                    {
                        // For a package line the goods name doubles as the package name; otherwise
                        // goodspackagename stays unset.
                        p.goodspackagename = (string)j["goodsName"];
                    }
                    // An absent isFreeOfCharge key counts as false instead of throwing.
                    p.isfreeofcharge = j["isFreeOfCharge"] == null ? false : (bool)j["isFreeOfCharge"];

                    try
                    {
                        // Both salepriceactual and saleprice come from the same price key, and
                        // each falls back to 0.
                        p.salepriceactual = (decimal)j["price"];
                    }
                    catch
                    {
                        p.salepriceactual = 0;
                    }
                    try
                    {
                        p.saleprice = (decimal)j["price"];
                    }
                    catch
                    {
                        p.saleprice = 0;
                    }
                    try
                    {
                        // A missing quantity defaults to 1, not 0.
                        p.quantity = (decimal)j["quantity"];
                    }
                    catch
                    {
                        p.quantity = 1;
                    }
                    p.size = (string)j["size"];
                    p.taste = (string)j["taste"];
                    try
                    {
                        p.totalamount = (decimal)j["totalPrice"];
                    }
                    catch
                    {
                        // A missing totalPrice token is logged as empty text, and a value that is
                        // present but not a number is logged as is.
                        WXLog.Info("订单的totalAmount：" + j["totalPrice"] + "/");
                        p.totalamount = 0;
                    }
                    p.tasteName = (string)j["tasteName"];
                    try
                    {
                        // Example: with no remark in the JSON and the argument "note", p.remark
                        // becomes "note"; a non-empty JSON remark takes precedence.
                        if (!string.IsNullOrEmpty((string)j["remark"]))
                        {
                            p.remark = (string)j["remark"];
                        }
                        else
                        {
                            p.remark = remark;
                        }
                    }
                    catch
                    {
                        p.remark = remark;
                    }

                    // 是否称重，影响商品秤的更新
                    var good = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == p.goodsinfoid).FirstOrDefault();
                    // True only when a matching goods exists and its nullable ispricetag is true;
                    // no match gives false.
                    p.ispricetag = good != null && good.ispricetag.Value ? true : false;
                    try
                    {
                        p.status = PosConvert.GetValueByObj(j, "status");
                    }
                    catch (Exception e)
                    {
                        p.status = 0;
                    }
                    // retailLocalId is filled from the packageCode key.
                    p.retailLocalId = (string)j["packageCode"];
                    // A new GUID is generated for each line on each call, so parsing the same JSON
                    // twice yields different local ids.
                    p.localid = Guid.NewGuid().ToString();
                    listDetail.Add(p);
                }
            }
            return listDetail;
        }
    }
    
    /// <summary>
    /// Camel-cased shape of an order line. It shares key names such as goodsName, packageId and
    /// isPackage with the detail JSON, but neither parsing method here fills it.
    /// </summary>
    public class OrderDetailS
    {
        /// <summary>
        /// 名字
        /// </summary>
        public string goodsName { get; set; }
        public string tasteName { get; set; }

        public string sizeName { get; set; }

        /// <summary>
        /// size is an integer here, while sizeName holds the text.
        /// </summary>
        public int size { get; set; }

        public bool isRefund { get; set; }
        /// <summary>
        /// 主订单的id 
        /// </summary>
        public int orderInfoId { get; set; }

        /// <summary>
        ///套餐 id  不是为0
        /// </summary>
        public int packageId { get; set; }

        /// <summary>
        ///  是套餐是1 
        /// </summary>
        public bool isPackage { get; set; }

        /// <summary>
        /// 下单数
        /// </summary>
        public decimal quantity { get; set; }

        /// <summary>
        /// 实收数
        /// </summary>
        public decimal receivedAmount { get; set; }

        /// <summary>
        /// 基础价格
        /// </summary>
        public decimal salePrice { get; set; }

        /// <summary>
        /// 活动价格（禁止修改，用于计算totalAmount）
        /// </summary>
        public decimal salePriceActual { get; set; }


        /// <summary>
        /// 免单标记
        /// </summary>
        public bool isFreeOfCharge { get; set; }

        /// <summary>
        /// 已删除标记
        /// </summary>
        public bool isDeleted { get; set; }

        public int id { get; set; }

        /// <summary>
        /// 商品id
        /// </summary>
        public int goodsId { get; set; }

        /// <summary>
        /// 总额
        /// </summary>
        public decimal totalAmount { get; set; }

        // 备用字段，为提高性能使用
        /// <summary>
        /// 下单开启
        /// </summary>
        public string createAt { get; set; }


        public string retailLocalId { get; set; }


    }

    /// <summary>
    /// Camel-cased order header with its lines in JsonMap. Several names match keys that
    /// ConvertToPosOrder reads, but that method builds PosOrderInfo instead.
    /// </summary>
    public class OrderInfoS
    {
        /// <summary>
        /// POS端下载到的订单
        /// </summary>
        public List<OrderDetailS> JsonMap { get; set; }

        /// <summary>
        /// A decimal here, while ConvertToPosOrder casts the amount key to int.
        /// </summary>
        public decimal amount { get; set; }

        public string vipAddressName { get; set; }

        /// <summary>
        /// 收银员
        /// </summary>
        public string cashier { get; set; }

        /// <summary>
        /// 收货人(会员名称)
        /// </summary>
        public string consignee { get; set; }

        /// <summary>
        /// 手机电话
        /// </summary>
        public string mobilePhone { get; set; }

        /// <summary>
        /// 是否使用特权
        /// </summary>
        public bool isUsePrivilege { get; set; }
        /// <summary>
        /// 退订标记
        /// </summary>
        public bool isRefund { get; set; }

        /// <summary>
        /// 实际收款
        /// </summary>
        public decimal receivedAmount { get; set; }

        /// <summary>
        /// 免单
        /// </summary>
        public bool isFreeOfCharge { get; set; }

        /// <summary>
        /// 已删除标记
        /// </summary>
        public bool isDeleted { get; set; }


        /// <summary>
        /// 租户id 相当与GroupId
        /// </summary>
        public int tenantId { get; set; }

        /// <summary>
        /// 订单总额
        /// </summary>
        public decimal totalAmount { get; set; }
        /// <summary>
        /// 菜单 id
        /// </summary>
        public int id { get; set; }
        public int vipAddressId { get; set; }

        public int branchId { get; set; }

        /// <summary>
        /// 会员 id
        /// </summary>
        public int vipId { get; set; }

        /// <summary>
        /// 下单时间
        /// </summary>
        public string allocationDate { get; set; }

        /// <summary>
        /// pos 号
        /// </summary>
        public string posCode { get; set; }


        /// <summary>
        /// 订单状态  菜单状态[0:废订单 1:点单阶段  2:已申请退订  3:已退订 4:已结算(已支付)  5:已关单  6:已关闭  7:餐台转菜单中  8:已作废订单  9:已转单订单]
        /// </summary>
        public int orderStatus { get; set; }

        public string orderCode { get; set; }

        /// <summary>
        /// 支付状态[0:未支付 1:已支付 ]
        /// </summary>
        public int payStatus { get; set; }

        public int orderMode { get; set; }

        public string remark { get; set; }

        /// <summary>
        /// 优惠金额(订单已经进行的优惠)
        /// </summary>
        public decimal discountamount { get; set; }

        /// <summary>
        /// 赠送金额
        /// </summary>
        public decimal giveamount { get; set; }

        /// <summary>
        /// 抹零金额
        /// </summary>
        public decimal truncamount { get; set; }


    }

}
