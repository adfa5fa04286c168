/*
 * Builds the HTTP GET requests sent to the order service at CurrReadAllOpt.PosUrl and passes each
 * one to PosService.WebGet, returning the raw response text for callers such as DownloadPosOrder
 * to parse. Every method reads the current login options (PosUrl, tenant id, branch id, branch
 * code) at call time, so those options must be set before any call. Order download and status
 * calls go to /o2o endpoints with plain query parameters. Meituan and Eleme actions all go to
 * /api/proxy with a paramsJson object built by ParamToStringObj. The remaining helpers wrap
 * Newtonsoft.Json and copy values onto an existing object by property name, ignoring case.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosWeb;

namespace allaZa.PosWeb
{
    public static class PosApi
    {
        /// <summary>
        /// This field is read once, when the class is first used, so later changes to PosUrl do not
        /// show up in it; the methods below read PosUrl again on each call.
        /// </summary>
        private static string sUrl = FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl;

        #region 下载数据
        /// <summary>
        /// 获取POS返回的Json值
        /// </summary>
        /// <returns></returns>
        public static string GetAllOrder(DateTime fromDate, DateTime toDate, int page)
        {
            string paramsurl = string.Empty;
            paramsurl += "?acn=download";
            // Both dates are sent as yyyy-MM-dd HH:mm:ss text. The page size is fixed at 100 rows,
            // and page is passed through as given.
            paramsurl += "&startDate=" + fromDate.ToString("yyyy-MM-dd HH:mm:ss");
            paramsurl += "&endDate=" + toDate.ToString("yyyy-MM-dd HH:mm:ss");
            paramsurl += "&page=" + page;
            paramsurl += "&rows=100";


            // Tenant id and branch code are added only when nMainSoftType is 1; any other value
            // sends only the date range and paging.
            if (FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.nMainSoftType == 1)
            {
                paramsurl += "&tenantId=" + FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sTenantId;
                paramsurl += "&code=" + FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sBranchCode;
            }
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl + "/o2o/listOrderInfoByTelPOS");
        }
        /// <summary>
        /// 下载全量数据
        /// </summary>
        /// <param name="lastDate"></param>
        /// <returns></returns>
        public static string DownLoadAllOrder(DateTime lastDate)
        {
            // This uses the same endpoint as GetAllOrder, but filters by lastUpdateAt instead of a
            // date range with paging, and it always sends tenant id and branch code.
            string paramsurl = string.Empty;
            paramsurl += "?tenantId=" + FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sTenantId;
            paramsurl += "&code=" + FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sBranchCode;
            paramsurl += "&lastUpdateAt=" + lastDate.ToString("yyyy-MM-dd HH:mm:ss");
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl + "/o2o/listOrderInfoByTelPOS");
        }
        /// <summary>
        /// 通过订单id号查询订单明细
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetOrderDetailByOrderId(string id)
        {
            string paramsurl = string.Empty;
            // The id is appended as given; the response is the JSON that
            // DownloadPosOrder.ConvertPosOrderDetails reads.
            paramsurl += "?dietOrderInfoId=" + id;
            WXLog.Debug("请求返回订单明细开始进入WebGet");
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl+"/o2o/showOrderDetailByTelPOS");
            
        }
        #endregion
        #region 美团方法实现
        /// <summary>
        /// 确认订单
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static string ConfirmOrderForMT(string orderId)
        {
            string paramsurl = string.Empty;
            // Every proxy call has the same shape: appName o2o, a controller (meiTuan or eleme),
            // an action, and paramsJson holding one JSON object. For example, string values "7"
            // and "88" give paramsJson={"branchId":"7","orderId":"88"}.
            paramsurl += "?appName=o2o";
            paramsurl += "&controllerName=meiTuan";
            paramsurl += "&actionName=confirmOrder";

            // Every value added to the bag must be non-null, because ParamToStringObj types each
            // column from its value's runtime type.
            Dictionary<string, object> dicbag = new Dictionary<string, object>();
            dicbag.Add("branchId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sBranchId);
            dicbag.Add("orderId", orderId);
            paramsurl += "&paramsJson=" + ParamToStringObj(dicbag);
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl + "/api/proxy");
        }

        /// <summary>
        /// 取消订单
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="reasonCode"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        public static string CancelOrderForMT(string orderId, string reasonCode, string reason)
        {
            string paramsurl =string.Empty;
            paramsurl += "?appName=o2o";
            paramsurl += "&controllerName=meiTuan";
            paramsurl += "&actionName=cancelOrder";
            Dictionary<string, object> dicbag = new Dictionary<string, object>();
            dicbag.Add("branchId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sBranchId);
            dicbag.Add("orderId", orderId);
            // Meituan cancellation sends the code and text under the keys reasonCode and reason.
            dicbag.Add("reasonCode", reasonCode);
            dicbag.Add("reason", reason);
            paramsurl += "&paramsJson=" + ParamToStringObj(dicbag);
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl + "/api/proxy");
        }
        /// <summary>
        /// 确认饿了么订单
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static string ConfirOrderForELM(string orderId)
        {
            string paramsurl = string.Empty;
            paramsurl += "?appName=o2o";
            paramsurl += "&controllerName=eleme";
            paramsurl += "&actionName=confirmOrder";
            Dictionary<string, object> dicbag = new Dictionary<string, object>();
            // Eleme actions send tenantId as well as branchId, while the Meituan actions above
            // send only branchId.
            dicbag.Add("tenantId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sTenantId);
            dicbag.Add("branchId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sBranchId);
            dicbag.Add("orderId", orderId);
            paramsurl += "&paramsJson=" + ParamToStringObj(dicbag);
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl + "/api/proxy");
        }
        /// <summary>
        /// 取消饿了么订单
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="reasonCode"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        public static string CancelOrderForELM(string orderId, string reasonCode, string reason)
        {
            string paramsurl = string.Empty;
            paramsurl += "?appName=o2o";
            paramsurl += "&controllerName=eleme";
            paramsurl += "&actionName=cancelOrder";
            Dictionary<string, object> dicbag = new Dictionary<string, object>();
            dicbag.Add("tenantId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sTenantId);
            dicbag.Add("branchId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sBranchId);
            dicbag.Add("orderId", orderId);
            // Eleme cancellation takes the same two arguments as CancelOrderForMT but sends them
            // under the keys type and remark.
            dicbag.Add("type", reasonCode);
            dicbag.Add("remark", reason);
            paramsurl += "&paramsJson=" + ParamToStringObj(dicbag);
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl + "/api/proxy");
        }
        #region 送餐统一全部用美团配送
        /// <summary>
        /// 自送
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="courierName"></param>
        /// <param name="courierPhone"></param>
        /// <returns></returns>
        public static string SendByMyself(string orderId, string courierName, string courierPhone)
        {
            string paramsurl = string.Empty;
            paramsurl += "?appName=o2o";
            paramsurl += "&controllerName=meiTuan";
            // This goes to the meiTuan delivering action, with the courier name and phone added to
            // paramsJson next to the branch and order ids.
            paramsurl += "&actionName=delivering";
            Dictionary<string, object> dicbag = new Dictionary<string, object>();
            dicbag.Add("branchId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sBranchId);
            dicbag.Add("orderId", orderId);
            dicbag.Add("courierName", courierName);
            dicbag.Add("courierPhone", courierPhone);
            paramsurl += "&paramsJson=" + ParamToStringObj(dicbag);
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl + "/api/proxy");
        }
        /// <summary>
        /// 饿了么自送
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static string SendByELM(string orderId)
        {
            string paramsurl = string.Empty;
            paramsurl += "?appName=o2o";
            paramsurl += "&controllerName=eleme";
            // Eleme self delivery sends only the tenant, branch and order ids, with no courier
            // details.
            paramsurl += "&actionName=deliveryBySelf";
            Dictionary<string, object> dicbag = new Dictionary<string, object>();
            dicbag.Add("tenantId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sTenantId);
            dicbag.Add("branchId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sBranchId);
            dicbag.Add("orderId", orderId);
            paramsurl += "&paramsJson=" + ParamToStringObj(dicbag);
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl + "/api/proxy");
        }
        /// <summary>
        ///  饿了么确认qr送餐
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static string NOSendByELM(string orderId)
        {
            string paramsurl = string.Empty;
            paramsurl += "?appName=o2o";
            paramsurl += "&controllerName=eleme";
            // The noMoreDelivery action takes the same three ids as SendByELM.
            paramsurl += "&actionName=noMoreDelivery";
            Dictionary<string, object> dicbag = new Dictionary<string, object>();
            dicbag.Add("tenantId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sTenantId);
            dicbag.Add("branchId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sBranchId);
            dicbag.Add("orderId", orderId);
            paramsurl += "&paramsJson=" + ParamToStringObj(dicbag);
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl + "/api/proxy");


        }
        /// <summary>
        ///  饿了么去绑定的请求
        /// </summary>
        /// <returns></returns>
        public static string elmeurl()
        {
            string paramsurl = string.Empty;
            paramsurl += "?appName=o2o";
            paramsurl += "&controllerName=eleme";
            // tenantAuthorize gets only the tenant and branch ids, with no order id; the response
            // text is returned unchanged.
            paramsurl += "&actionName=tenantAuthorize";
            Dictionary<string, object> dicbag = new Dictionary<string, object>();
            dicbag.Add("tenantId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sTenantId);
            dicbag.Add("branchId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sBranchId);
            paramsurl += "&paramsJson=" + ParamToStringObj(dicbag);
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl + "/api/proxy");


        }
        /// <summary>
        /// 门店送
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static string SendByMT(string orderId)
        {
            string paramsurl = string.Empty;
            paramsurl += "?appName=o2o";
            paramsurl += "&controllerName=meiTuan";
            // dispatchShip on the Meituan controller takes only the branch and order ids.
            paramsurl += "&actionName=dispatchShip";
            Dictionary<string, object> dicbag = new Dictionary<string, object>();
            dicbag.Add("branchId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sBranchId);
            dicbag.Add("orderId", orderId);
            paramsurl += "&paramsJson=" + ParamToStringObj(dicbag);
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl + "/api/proxy");
        }
        #endregion
        /// <summary>
        /// 同意退款
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        public static string AgreeRefund(string orderId, string reason)
        {
            string paramsurl = string.Empty;
            paramsurl += "?appName=o2o";
            paramsurl += "&controllerName=meiTuan";
            // The Meituan refund answers, agree and reject alike, carry the reason text in
            // paramsJson.
            paramsurl += "&actionName=agreeRefund";
            Dictionary<string, object> dicbag = new Dictionary<string, object>();
            dicbag.Add("branchId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sBranchId);
            dicbag.Add("orderId", orderId);
            dicbag.Add("reason", reason);
            paramsurl += "&paramsJson=" + ParamToStringObj(dicbag);
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl + "/api/proxy");

        }
        /// <summary>
        /// 拒绝退款
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        public static string RejectRefund(string orderId, string reason)
        {
            string paramsurl = string.Empty;
            paramsurl += "?appName=o2o";
            paramsurl += "&controllerName=meiTuan";
            paramsurl += "&actionName=rejectRefund";
            Dictionary<string, object> dicbag = new Dictionary<string, object>();
            dicbag.Add("branchId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sBranchId);
            dicbag.Add("orderId", orderId);
            dicbag.Add("reason", reason);
            paramsurl += "&paramsJson=" + ParamToStringObj(dicbag);
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl + "/api/proxy");
        }
        /// <summary>
        /// /同意退款饿了么
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static string AgreeRefundELM(string orderId)
        {
            string paramsurl = string.Empty;
            paramsurl += "?appName=o2o";
            paramsurl += "&controllerName=eleme";
            // The Eleme agreeRefund action sends no reason, only the three ids.
            paramsurl += "&actionName=agreeRefund";
            Dictionary<string, object> dicbag = new Dictionary<string, object>();
            dicbag.Add("tenantId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sTenantId);
            dicbag.Add("branchId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sBranchId);
            dicbag.Add("orderId", orderId);
            paramsurl += "&paramsJson=" + ParamToStringObj(dicbag);
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl + "/api/proxy");

        }
        /// <summary>
        /// 拒绝退款饿了么
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        public static string RejectRefundELM(string orderId, string reason)
        {
            string paramsurl = string.Empty;
            paramsurl += "?appName=o2o";
            paramsurl += "&controllerName=eleme";
            // Eleme rejection uses the action name disagreeRefund and adds the reason under
            // reason.
            paramsurl += "&actionName=disagreeRefund";
            Dictionary<string, object> dicbag = new Dictionary<string, object>();
            dicbag.Add("tenantId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sTenantId);
            dicbag.Add("branchId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sBranchId);
            dicbag.Add("orderId", orderId);
            dicbag.Add("reason", reason);
            paramsurl += "&paramsJson=" + ParamToStringObj(dicbag);
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl + "/api/proxy");
        }

        /// <summary>
        /// /是否绑定效验
        /// </summary>
        /// <returns></returns>
        public static string cheaktenentBindELM()
        {
            string paramsurl = string.Empty;
            paramsurl += "?appName=o2o";
            paramsurl += "&controllerName=eleme";
            // checkIsBind gets only the tenant and branch ids; the caller reads the answer from
            // the returned text.
            paramsurl += "&actionName=checkIsBind";
            Dictionary<string, object> dicbag = new Dictionary<string, object>();
            dicbag.Add("tenantId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sTenantId);
            dicbag.Add("branchId", FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.sBranchId);
            paramsurl += "&paramsJson=" + ParamToStringObj(dicbag);
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl + "/api/proxy");
        }
        #endregion
        #region 模拟数据
        /// <summary>
        /// 模拟下载数据
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static string SimuDownloadData(string json)
        {
            string paramsurl = string.Empty;
            paramsurl += "?acn=simuDownload";
            // The json argument goes straight into the query under the json key and is sent to
            // /api/data.
            paramsurl += "&json=" + json;
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl+"/api/data");

        }
        #endregion
        #region pos反馈
        /// <summary>
        /// 改变订单状态
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="staus"></param>
        /// <returns></returns>
        public static string ChangeOrderStatus(string orderId, string staus, string type = null)
        {
            string paramsurl = string.Empty;
            paramsurl += "?acn=change";
            paramsurl += "&dietOrderInfoId=" + orderId;
            paramsurl += "&order_status=" + staus;
            // detailStatus is added only when type is non-empty, so the default null sends just
            // the id and status; for example ("12","3") gives
            // ?acn=change&dietOrderInfoId=12&order_status=3.
            if(!string.IsNullOrEmpty(type))  paramsurl += "&detailStatus=" + type;
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl + "/o2o/changeOrderStatusByTelPOS");

        }
        /// <summary>
        /// 改变支付状态
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="staus"></param>
        /// <returns></returns>
        public static string ChangePayStatus(string orderId, string staus)
        {
            string paramsurl = string.Empty;
            paramsurl += "?acn=change";
            paramsurl += "&dietOrderInfoId=" + orderId;
            // The pay status also travels under the order_status key; only the endpoint differs
            // from ChangeOrderStatus.
            paramsurl += "&order_status=" + staus;

            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl + "/o2o/changePayStatusByTelPOS");
        }
        /// <summary>
        /// pos反馈状态
        /// </summary>
        /// <returns></returns>
        public static string Status()
        {
            string paramsurl = string.Empty;
            // Sends only acn=status to /api/message and returns the reply text.
            paramsurl += "?acn=status";
            return PosService.WebGet(paramsurl, FrmOrderMainControl.CurrUserLogin.CurrReadAllOpt.PosUrl + "/api/message");
        }
        #endregion
        /// <summary>
        /// 将参数转换为带Json表的对象
        /// </summary>
        /// <param name="diclist"></param>
        /// <returns></returns>
        private static string ParamToStringObj(Dictionary<string, object> diclist)
        {
            // A one-row DataTable is used so that Newtonsoft.Json writes the key/value pairs as a
            // single JSON object inside an array.
            DataTable tmpTable = new DataTable();
            foreach (var item in diclist)
            {
                // Each column takes the runtime type of its value, so a null value throws here
                // before anything is sent.
                tmpTable.Columns.Add(item.Key, item.Value.GetType());
            }
            DataRow row = tmpTable.NewRow();
            foreach (var item in diclist)
            {
                row[item.Key] = item.Value;
            }
            tmpTable.Rows.Add(row);
            // Newtonsoft.Json writes a DataTable as an array of row objects, for example
            // [{"branchId":"7","orderId":"88"}].
            string tmpStr = JsonConvert.SerializeObject(tmpTable);
            // Removing every bracket leaves the single object {"branchId":"7","orderId":"88"}; any
            // [ or ] inside a value is removed too.
            return tmpStr.Replace("[", "").Replace("]", "");

        }
        #region 数据转换
        /// <summary>
        /// 对象转换为Json
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ObjectToJson(object obj)
        {
            // Plain Newtonsoft.Json serialization with default settings.
            return JsonConvert.SerializeObject(obj);
        }
        /// <summary>
        /// Json转成对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="jsonstring"></param>
        /// <returns></returns>
        public static T JsonToObject<T>(string jsonstring)
        {
            // Deserializes with default settings; a JSON shape that does not fit T throws to the
            // caller.
            return JsonConvert.DeserializeObject<T>(jsonstring);
        }
        /// <summary>
        /// json转jobject
        /// </summary>
        /// <param name="jsonStr"></param>
        /// <returns></returns>
        public static JObject JsonToJobject(string jsonStr)
        {
            // JObject.Parse throws when the text is not valid JSON or is not an object, for
            // example a top-level array; DownloadPosOrder calls this without a guard.
            return JObject.Parse(jsonStr);
        }
        /// <summary>
        /// Copies each public property of obj onto the public instance property of newobj with the
        /// same name, ignoring case, and returns newobj cast to T. A null newobj returns
        /// default(T), a null obj returns newobj unchanged, and the cast throws if newobj is not a
        /// T. Extension-call syntax always binds here, while PosApi.CopyToT with a JObject first
        /// argument binds to the overload below.
        /// </summary>
        public static T CopyToT<T>(this object obj, object newobj)
        {
            T t = default(T);
            if (newobj == null)
            {
                return t;
            }
            t = (T)newobj;
            if (obj == null)
            {
                return t;
            }

            PropertyInfo[] properties = obj.GetType().GetProperties();

            Type ytype = t.GetType();
            if (properties.Length < 0)
            {
                return t;
            }
            foreach (PropertyInfo item in properties)
            {
                string name = item.Name;
                // Values are copied without conversion, so a target property of an incompatible
                // type, or one without a setter, makes SetValue throw and stops the copy;
                // properties already set stay set.
                object value = item.GetValue(obj, null);

                BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
                PropertyInfo subAtl = ytype.GetProperty(name, flag);
                if (subAtl != null)
                {
                    // When T is a reference type this writes into newobj itself, so the caller's
                    // object is changed as well as returned.
                    subAtl.SetValue(t, value, null);
                }

            }
            return t;
        }
        /// <summary>
        /// Json转化成对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj">Json对象</param>
        /// <param name="newobj">目标对象</param>
        /// <returns></returns>
        public static T CopyToT<T>(JObject obj, object newobj)
        {
            // The null checks match the extension overload; after them, each JSON property is
            // matched to a public property of newobj by name, ignoring case, and its text is
            // converted according to that property's type.
            T t = default(T);
            if (newobj == null)
            {
                return t;
            }
            t = (T)newobj;
            if (obj == null)
            {
                return t;
            }
            IEnumerable<JProperty> JP = obj.Properties();
            Type ytype = t.GetType();//获取对象类型
            IList<JProperty> Jplist = JP as IList<JProperty> ?? JP.ToList();
            if (Jplist.Count() < 0)
            {
                return t;
            }
            foreach (JProperty item in Jplist)
            {
                string name = item.Name;//JSon的属性名称
                // Each value is taken as text with all double quotes removed: a JSON null becomes
                // "", and a nested object or array becomes its JSON text without quotes.
                string value = item.Value.ToString().Replace("\"", "");//JSon的值
                BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
                PropertyInfo subAtl = ytype.GetProperty(name, flag);//获取对象的属性
                if (subAtl != null)//如果对象的属性存在
                {
                    string fname = subAtl.PropertyType.FullName;//对象的属性名称
                    object objtype;
                    // The branch is chosen by a substring of the full type name, checked in this
                    // order, so nullable ints and Int64 properties also land here and receive an
                    // Int32 value; a property type matching none of the names is left unchanged.
                    // For example "12" sets 12, while "" or "ab" sets -999.
                    if (fname.Contains("Int"))
                    {
                        try
                        {
                            objtype = Convert.ToInt32(value);
                        }
                        catch (Exception)
                        {
                            objtype = -999;

                        }
                        subAtl.SetValue(t, objtype, null);
                    }
                    else if (fname.Contains("String"))
                    {
                        // String properties get the quote-stripped text, so a JSON null becomes an
                        // empty string, not null.
                        objtype = value;
                        subAtl.SetValue(t, objtype, null);
                    }
                    else if (fname.Contains("DateTime"))
                    {
                        try
                        {
                            // Text that is not a date, including "", falls back to a fixed date
                            // instead of throwing.
                            objtype = Convert.ToDateTime(value);
                        }
                        catch (Exception ex)
                        {
                            objtype = Convert.ToDateTime("2016-01-01 00:00:00");
                        }
                        subAtl.SetValue(t, objtype, null);
                    }
                    else if (fname.Contains("Decimal"))
                    {
                        // Decimal and Bool skip an empty value; any other bad value throws out of
                        // the whole copy, and properties set before it stay set.
                        if (string.IsNullOrEmpty(value)) continue;
                        objtype = Convert.ToDecimal(value);
                        subAtl.SetValue(t, objtype, null);
                    }
                    else if (fname.Contains("Bool"))
                    {
                        if (string.IsNullOrEmpty(value)) continue;
                        objtype = Convert.ToBoolean(value);
                        subAtl.SetValue(t, objtype, null);
                    }

                }
            }

            return t;
        }
        #endregion
    }
}
