/*
 * Builds the requests the POS client sends to its cloud services. Each method returns the string
 * that PosService.WebGet, PosService.WebPost or PosService.NewWebPost gives back, unchanged and
 * unparsed. Older endpoints select their action with an acn key. Newer ones name appName,
 * controllerName and actionName and pass their arguments as one JSON object in paramsJson. That
 * JSON comes from ParamToString, where every value is quoted, or ParamToStringObj, where values
 * keep their runtime types; both serialize a one-row DataTable and strip the array around it. Many
 * methods read the login session in PosTrade.CurrUserLogin, and card and key-exchange methods
 * encrypt a hand-built JSON payload with AESUtils or RSAUtils.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosWeb.Util.PosInventory;
using belbebex.wpos.App.Common.AppManagement;
using belbebex.wpos.App.DAL.CSPos;
using System.Reflection;
using belbebex.wpos.App.Common;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common.Locator;
using System.Management;
using PosConfigUtil = belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

namespace belbebex.wpos.App.Components.PosWeb
{
    /// <summary>
    /// 提供对接wPOS协议类
    /// </summary>
    public static class PosApi
    {
        /// <summary>
        /// 与云服务器对账
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static string SaveJournalAccount(string json)
        {
            // Both renames run inside a try so that a null json does not stop the upload. Replace
            // on null throws, the empty catch swallows it, and the null then concatenates as an
            // empty string, so the body ends in "json=" with nothing after it.
            try
            {
                // Replace acts on every occurrence in the whole text, values included, and changes
                // only the first letter. For example "XTransTerminal" becomes "XtransTerminal".
                // Any text holding these words is rewritten the same way.
                json = json.Replace("TransTerminal", "transTerminal");
                json = json.Replace("PayType", "payType");
            }
            catch (Exception )
            { }
            // WebPost bodies in this class never begin with '?', while the strings handed to
            // WebGet do. This body is the acn pair followed by the json pair.
            string para = string.Empty;
            // PosUpload selects the upload action on the shared PosApiDataUrl endpoint. CheckData,
            // DownloadData and SimuDownloadData use the same URL with their own acn values.
            para = para + "acn=" + PosServiceConfig.PosUpload;
            para = para + "&json=" + json;
            // The third argument to WebPost varies from call to call in this class: 10000 for most
            // posts, 100000 for payments and 50000 here. Its meaning is defined by PosService.
            return PosService.WebPost(para, PosServiceConfig.PosApiDataUrl, 50000);
        }

        /// <summary>
        /// 云服务器端检测数据
        /// </summary>
        /// <returns></returns>
        public static string CheckData(string json)
        {
            // Query text for a GET. The leading '?' is part of the string passed in, and the json
            // is appended exactly as the caller gave it.
            string para = string.Empty;
            para = para + "?acn=" + PosServiceConfig.PosCheck;
            para = para + "&json=" + json;
            // Called with two arguments, so WebGet's own default applies to its optional third
            // parameter.
            return PosService.WebGet(para, PosServiceConfig.PosApiDataUrl);
        }

        /// <summary>
        /// 下传数据，增量下载
        /// </summary>
        /// <returns></returns>
        public static string DownloadData(string json)
        {
            // Incremental download shares the data URL with CheckData and differs only in the acn
            // value, which comes from PosDownload.
            string para = string.Empty;
            para = para + "?acn=" + PosServiceConfig.PosDownload;
            para = para + "&json=" + json;
            return PosService.WebGet(para, PosServiceConfig.PosApiDataUrl);
        }

        /// <summary>
        /// 下载数据(模拟)
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static string SimuDownloadData(string json)
        {
            string para = string.Empty;
            // PosSimuDownload selects the simulated download. The request is otherwise identical
            // to DownloadData.
            para = para + "?acn=" + PosServiceConfig.PosSimuDownload;
            para = para + "&json=" + json;
            return PosService.WebGet(para, PosServiceConfig.PosApiDataUrl);
        }
        #region 外卖
        /// <summary>
        /// PC设置已接单
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static string SaveTakeoutOrderByTelPos(string json)
        {
            // No acn key is sent. The target URL SaveTakeoutOrderByTelPosUrl alone selects the
            // action, and the body holds only the json pair.
            string para = string.Empty;
            para = para + "json=" + json;
            return PosService.WebPost(para, PosServiceConfig.SaveTakeoutOrderByTelPosUrl, 10000);
        }


        /// <summary>
        /// 获取外卖订单
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <returns></returns>
        public static string DownloadOrder(DateTime fromDate, DateTime toDate, int page, string rows="100")
        {
            // Takeout order list, paged by page and rows. rows is text and defaults to 100 per
            // page.
            string para = string.Empty;
            // acn reuses PosDownload, the same value DownloadData sends, but here it goes to the
            // takeout listing URL.
            para = para + "?acn=" + PosServiceConfig.PosDownload;
            // Both bounds use a 24-hour clock with a space between date and time, so a quarter
            // past nine in the evening renders its time part as 21:15:00.
            para = para + "&startDate=" + fromDate.ToString("yyyy-MM-dd HH:mm:ss");
            para = para + "&endDate=" + toDate.ToString("yyyy-MM-dd HH:mm:ss");
            // page is an int and is appended as its decimal text, so page 2 gives &page=2.
            para = para + "&page=" + page;
            para = para + "&rows=" + rows;

            return PosService.WebGet(para, PosServiceConfig.ListOrderInfoByTelPosUrl);

        }

        /// <summary>
        /// 获取外卖订单详情
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string DownloadOrderDetail(string id)
        {
            // Only the order id is sent to the detail URL, as a plain query parameter.
            string para = string.Empty;
            para = para + "?dietOrderInfoId=" + id;
            return PosService.WebGet(para, PosServiceConfig.ShowOrderDetailByTelPosUrl);
        }

        /// <summary>
        /// 修改外卖订单状态
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="staus"></param>
        /// <returns></returns>
        public static string ChangeOrderStatus(string orderId, string staus, string type = null)
        {
            // Status change for a takeout order. detailStatus is optional.
            string para = string.Empty;
            para = para + "?acn=" + PosServiceConfig.PosChange;
            para = para + "&dietOrderInfoId=" + orderId;
            para = para + "&order_status=" + staus;
            // When type is null (the default) or "", the request carries only acn, dietOrderInfoId
            // and order_status.
            if (!string.IsNullOrEmpty(type))
            {
                para = para + "&detailStatus=" + type;
            }
            return PosService.WebGet(para, PosServiceConfig.ChangeOrderStatusByTelPosUrl);
        }
        /// <summary>
        /// 修改外卖订单状态
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="staus"></param>
        /// <returns></returns>
        public static string ChangePayStatus(string orderId, string staus,decimal discountamount=0)
        {
            // Same key layout as ChangeOrderStatus, but discountAmount is always sent and the
            // request goes to the pay-status URL.
            string para = string.Empty;
            para = para + "?acn=" + PosServiceConfig.PosChange;
            para = para + "&dietOrderInfoId=" + orderId;
            para = para + "&order_status=" + staus;
            // The decimal becomes text through its default ToString. So 0 gives "0" and 12.50m
            // gives "12.50", because decimal keeps its stored trailing zeros.
            para = para + "&discountAmount=" + discountamount;
            return PosService.WebGet(para, PosServiceConfig.ChangePayStatusByTelPosUrl);
        }
        #endregion
        /// <summary>
        /// 检查版本
        /// </summary>
        /// <returns></returns>
        public static string CheckVersion()
        {
            // acn is the fixed platform name and nothing about the local build is sent. Version()
            // is the method that reports the entry assembly's version.
            string para = string.Empty;
            para += "?acn=windows";
            return PosService.WebGet(para, PosServiceConfig.PosApiVersionCheckUrl);
        }
        /// <summary>
        /// 条码枪支付
        /// </summary>
        /// <param name="outTradeNo"></param>
        /// <param name="totalFee"></param>
        /// <param name="dynamicId"></param>
        /// <returns></returns>
        public static string AlipayBar(string outTradeNo, string totalFee, string dynamicId)
        {
            // Barcode payment posted as a form body to PosPayUrl with acn=bar.
            string para = string.Empty;
            para += "acn=bar";
            para = para + "&out_trade_no=" + outTradeNo;
            // subject joins the branch name and the trade number with no separator. Branch "East"
            // and order "A100" give "EastA100". This needs a logged-in session with a branch.
            para = para + "&subject=" + PosTrade.CurrUserLogin.BranchName + outTradeNo;
            // totalFee is passed through as text. No formatting or unit conversion happens here,
            // so the caller decides its form.
            para = para + "&total_fee=" + totalFee;
            para = para + "&dynamic_id=" + dynamicId;
            return PosService.WebPost(para, PosServiceConfig.PosPayUrl, 100000);
        }

        /// <summary>
        /// 微信查询
        /// </summary>
        /// <param name="outTradeNo"></param>
        /// <returns></returns>
        public static string wxAlipayQueryRetry(string outTradeNo)
        {
            // WeChat scan query by trade number. It passes 10000 as WebGet's third argument, while
            // the other GET requests to PosPayUrl leave that argument at its default.
            string para = string.Empty;
            para += "?acn=wxpayScanQuery";
            para = para + "&out_trade_no=" + outTradeNo;
            return PosService.WebGet(para, PosServiceConfig.PosPayUrl, 10000);
        }

        /// <summary>
        /// 通用查询，对于支付宝就直接支付宝查询，对于银联和美团的就POS通查询，微信应该是POS通优先，然后微信查询
        /// </summary>
        /// <param name="outTradeNo"></param>
        /// <returns></returns>
        public static string AlipayQueryRetry(string outTradeNo)
        {
            // Only out_trade_no is sent with acn=query, so the trade number alone identifies the
            // payment being looked up.
            string para = string.Empty;
            para += "?acn=query";
            para = para + "&out_trade_no=" + outTradeNo;
            return PosService.WebGet(para, PosServiceConfig.PosPayUrl);
        }


        /// <summary>
        /// Cancels a barcode payment with a GET to PosPayUrl using acn=cancel. Only the trade
        /// number is sent; there is no amount.
        /// </summary>
        public static string AlipayCancel(string outTradeNo)
        {
            string para = string.Empty;
            para += "?acn=cancel";
            para = para + "&out_trade_no=" + outTradeNo;
            return PosService.WebGet(para, PosServiceConfig.PosPayUrl);
        }

        /// <summary>
        /// Refund by GET with acn=refund. out_request_no identifies this refund apart from the
        /// trade. refund_amount is appended as given, so the caller must already have it in the
        /// form the payment service expects.
        /// </summary>
        public static string AlipayRefund(string outTradeNo, string outRequestNo, string refundAmount)
        {
            string para = string.Empty;
            para += "?acn=refund";
            para = para + "&out_trade_no=" + outTradeNo;
            para = para + "&out_request_no=" + outRequestNo;
            para = para + "&refund_amount=" + refundAmount;
            return PosService.WebGet(para, PosServiceConfig.PosPayUrl);
        }
        /// <summary>
        /// 微信扫码支付
        /// </summary>
        /// <param name="outTradeNo"></param>
        /// <param name="totalFee"></param>
        /// <param name="authcode"></param>
        /// <returns></returns>
        public static string WxPayScan(string outTradeNo, int totalFee, string authcode)
        {
            // WeChat payment from a scanned auth code, posted as a form body with acn=wxpayScan.
            string para = string.Empty;
            para += "acn=wxpayScan";
            para = para + "&auth_code=" + authcode;
            // body is built like AlipayBar's subject: the branch name directly followed by the
            // trade number.
            para = para + "&body=" + PosTrade.CurrUserLogin.BranchName + outTradeNo;
            para = para + "&out_trade_no=" + outTradeNo;
            // totalFee is an int here, unlike AlipayBar's string, so only whole numbers can be
            // sent. 1234 is appended as "1234".
            para = para + "&total_fee=" + totalFee;
            para = para + "&ip=192.168.0.12";
            return PosService.WebPost(para, PosServiceConfig.PosPayUrl, 100000);
        }

        /// <summary>
        /// 微信扫码Reverse
        /// </summary>
        /// <param name="outTradeNo"></param>
        /// <returns></returns>
        public static string WxPayScanReverse(string outTradeNo)
        {
            // Reverses a WeChat scan payment. Only acn and out_trade_no are sent.
            string para = string.Empty;
            para += "?acn=wxpayScanReverse";
            para = para + "&out_trade_no=" + outTradeNo;
            return PosService.WebGet(para, PosServiceConfig.PosPayUrl);
        }
        /// <summary>
        /// 微信退款
        /// </summary>
        /// <param name="out_trade_no"></param>
        /// <returns></returns>
        public static string wxpayRefund(string out_trade_no,string out_refund_no,string total_fee, string refund_fee)
        {
            // WeChat refund. total_fee and refund_fee are both passed through as text, and
            // out_refund_no names this refund apart from the trade.
            string para = string.Empty;
            para += "?acn=wxpayRefund";
            para = para + "&out_trade_no=" + out_trade_no;
            para = para + "&out_refund_no=" + out_refund_no;
            para = para + "&total_fee=" + total_fee;
            para = para + "&refund_fee=" + refund_fee;
            // op_user_id is the current cashier's id, so a login session must exist before this
            // call.
            para = para + "&op_user_id=" + PosTrade.CurrUserLogin.CurrentUserRight.CashierID;
            return PosService.WebGet(para, PosServiceConfig.PosPayUrl);

        }
        /// <summary>
        /// 微信撤销
        /// </summary>
        /// <param name="outTradeNo"></param>
        /// <returns></returns>
        public static string WxPayCloseorder(string outTradeNo)
        {
            // Closes a WeChat order. The request has the same shape as WxPayScanReverse and
            // differs only in the action value.
            string para = string.Empty;
            para += "?acn=wxpayCloseorder";
            para = para + "&out_trade_no=" + outTradeNo;
            return PosService.WebGet(para, PosServiceConfig.PosPayUrl);
        }

        /// <summary>
        /// 启用外卖
        /// </summary>
        /// <returns></returns>
        public static string TakeoutEnable()
        {
            // takeoutStatus with status=2 is the enabling request. TakeoutDisenable posts the same
            // action with status=1. No branch id is sent by this code, only the action and the
            // status.
            string para = string.Empty;
            para += "acn=takeoutStatus";
            para += "&status=2";
            return PosService.WebPost(para, PosServiceConfig.PosBranchUrl, 10000);
        }

        /// <summary>
        /// 不启用外卖
        /// </summary>
        /// <returns></returns>
        public static string TakeoutDisenable()
        {
            // Mirror of TakeoutEnable. Only the status value differs: 1 here, 2 there.
            string para = string.Empty;
            para += "acn=takeoutStatus";
            para += "&status=1";
            return PosService.WebPost(para, PosServiceConfig.PosBranchUrl, 10000);
        }

        /// <summary>
        /// 版本检测
        /// </summary>
        /// <returns></returns>
        public static string Version()
        {
            // Version report for the product name wpos, posted to PosSetUrl.
            string para = string.Empty;
            para += "acn=version";
            para += "&name=wpos";
            para = para + "&version=" + ConvertToCommonVersion(Assembly.GetEntryAssembly().GetName().Version.ToString());

            return PosService.WebPost(para, PosServiceConfig.PosSetUrl, 10000);
        }

        /// <summary>
        /// 保存会员
        /// </summary>
        /// <param name="typeId"></param>
        /// <param name="vipName"></param>
        /// <param name="sex"></param>
        /// <param name="birthday"></param>
        /// <param name="phone"></param>
        /// <param name="email"></param>
        /// <param name="status"></param>
        /// <param name="createdBy"></param>
        /// <param name="passwordForTrading"></param>
        /// <param name="labelId"></param>
        /// <returns></returns>
        public static string SaveVip(int typeId, string vipName, int sex, string birthday, string phone, string email, int status, string createdBy, string passwordForTrading, string labelId = "")
        {
            // New member record posted to PosVipUrl with acn=save. UpdateVip uses the same action
            // and URL and adds id.
            string para = string.Empty;
            para += "acn=save";
            para = para + "&typeId=" + typeId;
            // labelId is optional. With its empty default the key is left out entirely rather than
            // sent blank, and when present it sits right after typeId.
            if (!string.IsNullOrEmpty(labelId))
            {
                para = para + "&labelId=" + labelId;
            }
            // All following values are appended as given. birthday is a string, so its format is
            // whatever the caller supplies.
            para = para + "&vipName=" + vipName;
            para = para + "&sex=" + sex;
            para = para + "&birthday=" + birthday;
            para = para + "&phone=" + phone;
            para = para + "&email=" + email;
            para = para + "&status=" + status;
            // The createdBy argument travels under the key createBy.
            para = para + "&createBy=" + createdBy;
            para = para + "&passwordForTrading=" + passwordForTrading;
            return PosService.WebPost(para, PosServiceConfig.PosVipUrl, 10000);
        }

        /// <summary>
        /// Looks up cards by holder. It builds a one-field JSON payload with the member id quoted
        /// as a string, encrypts it with AES under key, URL-encodes the result and sends it by GET
        /// to RsaUrl with acn=findCardByHolderId.
        /// </summary>
        public static string checkCard(int vipId, string key)
        {
            string payload = " { \"holderId\":\"" + vipId + "\"}";
            string para = string.Empty;
            para += "?acn=findCardByHolderId";
            para = para + "&data=" + System.Web.HttpUtility.UrlEncode(AESUtils.AesEncrypt(payload, key));
            return PosService.WebGet(para, PosServiceConfig.RsaUrl);
        }

        /// <summary>
        /// 更新会员
        /// </summary>
        /// <param name="id"></param>
        /// <param name="typeId"></param>
        /// <param name="vipName"></param>
        /// <param name="sex"></param>
        /// <param name="birthday"></param>
        /// <param name="phone"></param>
        /// <param name="email"></param>
        /// <param name="status"></param>
        /// <param name="lastUpdateBy"></param>
        /// <param name="passwordForTrading"></param>
        /// <returns></returns>
        public static string UpdateVip(int id, int typeId, string vipName, int sex, string birthday, string phone, string email, int status, string lastUpdateBy, string passwordForTrading)
        {
            // Update shares acn=save and PosVipUrl with SaveVip. The extra id field and the
            // conditional password are what set this request apart.
            string para = string.Empty;
            para += "acn=save";
            para = para + "&typeId=" + typeId;
            para = para + "&vipName=" + vipName;
            para = para + "&sex=" + sex;
            para = para + "&birthday=" + birthday;
            para = para + "&phone=" + phone;
            para = para + "&email=" + email;
            para = para + "&status=" + status;
            para = para + "&id=" + id;
            // The updater's name goes under createBy, the same key SaveVip uses for the creator.
            para = para + "&createBy=" + lastUpdateBy;
            // Only the exact empty string skips the password. A null is not equal to "", so a null
            // password still appends the key with nothing after the equals sign.
            if (passwordForTrading != "")
            { para = para + "&passwordForTrading=" + passwordForTrading; }
            return PosService.WebPost(para, PosServiceConfig.PosVipUrl, 10000);
        }

        /// <summary>
        /// 系统通用状态查询
        /// </summary>
        /// <returns></returns>
        public static string Status()
        {
            // Status query with no arguments to the message URL. GetMessage and GetRespones use
            // the same URL with acn=posMessage.
            string para = string.Empty;
            para += "?acn=status";
            return PosService.WebGet(para, PosServiceConfig.PosApiMessageUrl);
        }

        /// <summary>
        /// 储值接口
        /// </summary>
        /// <param name="id"></param>
        /// <param name="amount"></param>
        /// <param name="paymentId"></param>
        /// <param name="inputPresent"></param>
        /// <param name="payType"></param>
        /// <param name="token"></param>
        /// <param name="orderNumber"></param>
        /// <returns></returns>
        public static string VipStore(string id, string amount, string paymentId, string inputPresent, string payType, string token = "", string orderNumber = "")
        {
            // Stored-value top-up through the generic services URL. appName, controllerName and
            // actionName pick the handler, and paramsJson carries the arguments.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=vipInterface";
            para += "&actionName=vipStoreV2";

            // Every value in this dictionary feeds ParamToStringObj, which calls GetType() on it,
            // so each must be non-null. token defaults to the empty string and is always sent.
            Dictionary<string, object> diclist = new Dictionary<string, object>();
            diclist.Add("vipId", id);
            diclist.Add("amount", amount);
            diclist.Add("paymentId", paymentId);
            diclist.Add("inputPresent", inputPresent);
            diclist.Add("payType", payType);
            diclist.Add("createBy", PosTrade.CurrUserLogin.CurrentUserRight.CashierName);
            diclist.Add("token", token);
            // storeOperId and createBy both come from the current cashier, so the session must be
            // logged in.
            diclist.Add("storeOperId", PosTrade.CurrUserLogin.CurrentUserRight.CashierID);
            // orderNumber is sent only when given. With the empty default the key is absent from
            // paramsJson.
            if (!string.IsNullOrEmpty(orderNumber))
            {
                diclist.Add("orderNumber", orderNumber);
            }
            // ParamToStringObj strips the array brackets and leaves one JSON object, for example
            // {"vipId":"12","amount":"100",...}. String arguments appear quoted.
            para = para + "&paramsJson=" + ParamToStringObj(diclist);

            // WebGet's third argument here is 10, far smaller than the numbers given to WebPost.
            // Its unit is defined by PosService.
            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }

        /// <summary>
        /// 根据Id查询会员信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string QryVipById(string id)
        {
            // Member lookup by id. The id goes as a plain query parameter, not inside paramsJson.
            string para = string.Empty;
            para = para + "?id=" + id;
            return PosService.WebGet(para, PosServiceConfig.QryVipByIdUrl, 10);
        }

        /// <summary>
        /// 获取储值规则
        /// </summary>
        /// <param name="tenantCode"></param>
        /// <returns></returns>
        public static string QryStoreRule(string tenantCode)
        {
            // Stored-value rules by tenant code, sent as a plain query parameter. qryStoreRuleWeb
            // reaches the rules through the services URL instead.
            string para = string.Empty;
            para = para + "?tenantCode=" + tenantCode;
            return PosService.WebGet(para, PosServiceConfig.QryStoreRuleUrl);
        }

        /// <summary>
        /// 获取储值规则
        /// </summary>
        /// <param name="tenantCode"></param>
        /// <returns></returns>
        public static string qryStoreRuleWeb(string tenantCode)
        {
            // Same lookup as QryStoreRule, but through the generic services URL, with tenantCode
            // wrapped in paramsJson.
            string para = string.Empty;
            para += "?appName=o2o";
            para += "&controllerName=vipInterface";
            para += "&actionName=qryStoreRuleWeb";

            Dictionary<string, object> diclist = new Dictionary<string, object>();
            diclist.Add("tenantCode", tenantCode);
            // Produces paramsJson={"tenantCode":"<code>"}; a string value keeps its quotes through
            // ParamToStringObj.
            para = para + "&paramsJson=" + ParamToStringObj(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 上传会员支付方式
        /// </summary>
        /// <param name="token"></param>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public static string UploadVipGlide(string token, string jsonData)
        {
            // Member payment upload. token and jsonData are appended as given, with no encoding in
            // this method.
            string para = string.Empty;            
            para = para + "?token=" + token + "&jsonData=" + jsonData;
            // The log line records only that a reply came back, not its content. The reply is
            // returned unchanged.
            string result = PosService.WebGet(para, PosServiceConfig.UploadVipGlideUrl, 60);
            WXLog.Info("会员支付返回结果");
            return result;
        }

        /// <summary>
        /// Variant without a token. It sends only jsonData to the same UploadVipGlideUrl and passes
        /// 100 instead of 60 as WebGet's third argument.
        /// </summary>
        public static string UploadVipGlideOld( string jsonData)
        {
            string para = string.Empty;
            para = para + "&jsonData=" + jsonData;
            string result = PosService.WebGet(para, PosServiceConfig.UploadVipGlideUrl, 100);
            WXLog.Info("会员支付返回结果");
            return result;
        }
        /// <summary>
        /// 重置密码
        /// </summary>
        /// <param name="oldPass"></param>
        /// <param name="newPass"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static string ResetPassword(string oldPass, string newPass, string userId)
        {
            // Password change posted to PosSetUrl. Old password, new password and user id are
            // appended as given.
            string para = string.Empty;
            para += "acn=resetPassword";
            para = para + "&oldPass=" + oldPass;
            para = para + "&newPass=" + newPass;
            para = para + "&userId=" + userId;
            return PosService.WebPost(para, PosServiceConfig.PosSetUrl, 10000);
        }
        #region 安全接口
        /// <summary>
        /// 获取RSA秘钥对
        /// </summary>
        /// <returns></returns>
        public static string Rsa()
        {
            // First step of the key exchange: asks RsaUrl for an RSA key pair. Aes() then takes an
            // exponent and a modulus to encrypt its payload for the same URL.
            string para = string.Empty;
            para += "?acn=RSA";
            return PosService.WebGet(para, PosServiceConfig.RsaUrl);
        }


        /// <summary>
        /// 上传PC传AES秘钥 再取Token
        /// </summary>
        /// <param name="tenantCode"></param>
        /// <param name="posCode"></param>
        /// <param name="exponent"></param>
        /// <param name="modulus"></param>
        /// <returns></returns>
        public static string Aes(string tenantCode, string posCode, string exponent, string modulus)
        {
            // posCode "-999" means the terminal's own id is used, left-padded with zeros to three
            // digits. PosId 7 becomes "007" and 42 becomes "042"; ids of three or more digits stay
            // as they are.
            string posc = "";
            if (posCode.Equals("-999"))
            {
                posc = PosTrade.CurrUserLogin.PosId.ToString().PadLeft(3, '0');
            }
            else
            {
                posc = posCode;
            }

            // The payload is assembled by hand as JSON. tenantCode and posCode must not contain
            // double quotes or backslashes, or the structure breaks.
            string payload = " { \"tenantCode\":\"" + tenantCode + "\",";
            payload = payload + "  \"posCode\":\"" + posc + "\",";
            // now holds the local clock time on a 24-hour clock, to the second.
            payload = payload + "  \"now\":\"" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\"}";
            string para = string.Empty;
            para += "?acn=AES";
            // The JSON is RSA-encrypted with the given public exponent and modulus, then
            // URL-encoded, so characters of the cipher text that carry meaning in a query string
            // are escaped.
            para = para + "&data=" + System.Web.HttpUtility.UrlEncode(RSAUtils.RSAEncrypt(payload, exponent, modulus));
            return PosService.WebGet(para, PosServiceConfig.RsaUrl);
        }

        /// <summary>
        /// 发送短信验证码
        /// </summary>
        /// <returns></returns>
        public static string SendAuthCode()
        {
            // Requests an SMS verification code. No phone number or user is sent, only the action.
            string para = string.Empty;
            para += "?acn=sendAuthCode";
            return PosService.WebGet(para, PosServiceConfig.SmsUrl);
        }

        /// <summary>
        /// 初始化管理卡
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="tenantCode"></param>
        /// <param name="posCode"></param>
        /// <param name="authCode"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string InitMasterCard(string cardId, string tenantCode, string posCode, string authCode, string key)
        {
            // Master card payload: all four fields are placed between quotes, so none of them may
            // contain a double quote.
            string payload = " { \"cardId\":\"" + cardId + "\",";
            payload = payload + "  \"tenantCode\":\"" + tenantCode + "\",";
            payload = payload + "  \"posCode\":\"" + posCode + "\",";
            payload = payload + "  \"authCode\":\"" + authCode + "\"}";
            string para = string.Empty;
            para += "acn=initMasterCard";
            // Encrypted with the caller's AES key and posted as a form body to RsaUrl, with 10000
            // as WebPost's third argument.
            para = para + "&data=" + System.Web.HttpUtility.UrlEncode(AESUtils.AesEncrypt(payload, key));
            return PosService.WebPost(para, PosServiceConfig.RsaUrl, 10000);
        }

        /// <summary>
        /// 初始化授权卡
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="masterCardId"></param>
        /// <param name="employeeCode"></param>
        /// <param name="tenantCode"></param>
        /// <param name="posCode"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string InitAuthCard(string cardId, string masterCardId, string employeeCode, string tenantCode, string posCode, string key)
        {
            // Authorization card payload: the card id, the master card that authorizes it, the
            // employee, tenant and terminal, each as a quoted string.
            string payload = " { \"cardId\":\"" + cardId + "\",";
            payload = payload + "  \"masterCardId\":\"" + masterCardId + "\",";
            payload = payload + "  \"employeeCode\":\"" + employeeCode + "\",";
            payload = payload + "  \"tenantCode\":\"" + tenantCode + "\",";
            payload = payload + "  \"posCode\":\"" + posCode + "\"}";
            string para = string.Empty;
            para += "acn=initAuthCard";
            para = para + "&data=" + System.Web.HttpUtility.UrlEncode(AESUtils.AesEncrypt(payload, key));
            return PosService.WebPost(para, PosServiceConfig.RsaUrl, 10000);
        }

        /// <summary>
        /// 校验授权卡
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string VerifyAuthCard(string cardId, string key)
        {
            // Verification sends only the card id, AES-encrypted and URL-encoded, by GET.
            string payload = " { \"cardId\":\"" + cardId + "\"}";
            string para = string.Empty;
            para += "?acn=verifyAuthCard";
            para = para + "&data=" + System.Web.HttpUtility.UrlEncode(AESUtils.AesEncrypt(payload, key));
            return PosService.WebGet(para, PosServiceConfig.RsaUrl);
        }

        /// <summary>
        /// 初始化会员卡
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="authCardId"></param>
        /// <param name="vipId"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string InitUserCard(string cardId, string authCardId, string vipId, string key)
        {
            // User card setup links the new card to an authorization card and a member id. All
            // three are quoted strings in the payload.
            string payload = " { \"cardId\":\"" + cardId + "\",";
            payload = payload + "  \"authCardId\":\"" + authCardId + "\",";
            payload = payload + "  \"vipId\":\"" + vipId + "\"}";
            string para = string.Empty;
            para += "acn=initUserCard";
            para = para + "&data=" + System.Web.HttpUtility.UrlEncode(AESUtils.AesEncrypt(payload, key));
            return PosService.WebPost(para, PosServiceConfig.RsaUrl, 10000);
        }

        /// <summary>
        /// 初始化员工卡
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="authCardId"></param>
        /// <param name="employeeCode"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string InitEmployeeCard(string cardId, string authCardId, string employeeCode, string key)
        {
            // Unlike the other card payloads, these three values are placed without quotes. Each
            // argument must therefore already be valid JSON text such as a number: 12 gives
            // "cardId":12, but A12 would not parse.
            string payload = " { \"cardId\":" + cardId + ",";
            payload = payload + "  \"authCardId\":" + authCardId + ",";
            payload = payload + "  \"employeeCode\":" + employeeCode + "}";
            string para = string.Empty;
            para += "acn=initEmployeeCard";
            para = para + "&data=" + System.Web.HttpUtility.UrlEncode(AESUtils.AesEncrypt(payload, key));
            return PosService.WebPost(para, PosServiceConfig.RsaUrl, 10000);
        }

        /// <summary>
        /// 卡记录
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="json"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string CardRecord(string cardId, string json, string key)
        {
            // cardId and json are also inserted without quotes. json must be a complete JSON value
            // (object, array, number or quoted string) for the payload to stay well formed.
            string payload = " { \"cardId\":" + cardId + ",";
            payload = payload + "  \"json\":" + json + "}";
            string para = string.Empty;
            para += "acn=initEmployeeCard";
            para = para + "&data=" + System.Web.HttpUtility.UrlEncode(AESUtils.AesEncrypt(payload, key));
            return PosService.WebPost(para, PosServiceConfig.RsaUrl, 10000);
        }

        /// <summary>
        /// 校验会员卡
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string VerifyUserCard(string cardId, string key)
        {
            // Member card check: only cardId, AES-encrypted, sent by GET with 10 as the third
            // argument.
            string payload = " { \"cardId\":\"" + cardId + "\"}";
            string para = string.Empty;
            para += "?acn=verifyUserCard";
            para = para + "&data=" + System.Web.HttpUtility.UrlEncode(AESUtils.AesEncrypt(payload, key));
            return PosService.WebGet(para, PosServiceConfig.RsaUrl,10);
        }
        #endregion

        /// <summary>
        /// 清零积分
        /// </summary>
        /// <param name="isGetOrGive"></param>
        /// <param name="AdjustPoint"></param>
        /// <param name="remark"></param>
        /// <param name="vipId"></param>
        /// <returns></returns>
        public static string AddVipScore(bool isGetOrGive, string AdjustPoint, string remark, int vipId)
        {
            // Point adjustment through the rest vip controller. The adjustment amount is passed as
            // text.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=vip";
            para += "&actionName=addVipScore";

            Dictionary<string, object> diclist = new Dictionary<string, object>();
            // bookType is 3 when isGetOrGive is true and 2 when it is false. It is boxed as an
            // int, so ParamToStringObj makes an int column and the JSON carries it without quotes.
            diclist.Add("bookType", isGetOrGive == true ? 3 : 2);
            diclist.Add("amount", AdjustPoint);
            diclist.Add("memo", remark);
            diclist.Add("createBy", PosTrade.CurrUserLogin.CurrentUserRight.CashierName);
            // branchId and tenantId are turned into strings first, so they appear quoted, while
            // vipId stays an int and appears as a bare number.
            diclist.Add("branchId", PosTrade.CurrUserLogin.BranchId.ToString());
            diclist.Add("tenantId", PosTrade.CurrUserLogin.PosTenantId.ToString());
            diclist.Add("vipId", vipId);
            // paymentCode is the local time as fourteen digits, year through second, with no
            // separators. Two calls within the same second produce the same code.
            diclist.Add("paymentCode", DateTime.Now.ToString("yyyyMMddHHmmss"));
            para = para + "&paramsJson=" + ParamToStringObj(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }


        /// <summary>
        /// 查询会员类型信息
        /// </summary>
        /// <param name="vipId"></param>
        /// <returns></returns>
        public static string checkVipType(int vipId)
        {
            // Member type lookup. Only the member id is sent, as an int, so paramsJson is
            // {"id":<number>}.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=vipGrade";
            para += "&actionName=eidtVipType";

            Dictionary<string, object> diclist = new Dictionary<string, object>();
            diclist.Add("id", vipId);
            para = para + "&paramsJson=" + ParamToStringObj(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }

        /// <summary>
        /// 会员退卡
        /// </summary>
        /// <param name="cardCode"></param>
        /// <param name="remark"></param>
        /// <param name="memRefundAmount"></param>
        /// <returns></returns>
        public static string VipRefundCard(string cardCode, string remark, string memRefundAmount)
        {
            // Card refund through rest/vip/refundCard. The refund amount is sent as given under
            // inputAmount, with branch, tenant and cashier taken from the session.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=vip";
            para += "&actionName=refundCard";

            Dictionary<string, object> diclist = new Dictionary<string, object>();
            diclist.Add("cardCode", cardCode);
            diclist.Add("remark", remark);
            diclist.Add("inputAmount", memRefundAmount);
            diclist.Add("createBy", PosTrade.CurrUserLogin.CurrentUserRight.CashierName);
            diclist.Add("branchId", PosTrade.CurrUserLogin.BranchId.ToString());
            diclist.Add("tenantId", PosTrade.CurrUserLogin.PosTenantId.ToString());
            
            para = para + "&paramsJson=" + ParamToStringObj(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 销卡
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="authCardId"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string DeleCard(string cardId, string authCardId, string key)
        {
            // Card cancellation payload without leading spaces. Both ids are quoted strings.
            string payload = "{\"cardId\":\"" + cardId + "\",";
            payload = payload + "\"authCardId\":\"" + authCardId + "\"}";
            string para = string.Empty;
            para += "acn=deleCard";
            // Posted AES-encrypted and URL-encoded to RsaUrl with acn=deleCard.
            para = para + "&data=" + System.Web.HttpUtility.UrlEncode(AESUtils.AesEncrypt(payload, key));
            return PosService.WebPost(para, PosServiceConfig.RsaUrl, 10000);
        }



        /// <summary>
        /// 对象转T
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <param name="newobj"></param>
        /// <returns></returns>
        public static T CopyToT<T>(this object obj, T newobj)
        {
            // The result starts as default(T). A null newobj returns that default at once, and a
            // null source returns newobj untouched.
            T t = default(T);
            if (newobj == null)
            {
                return t;
            }
            t = newobj;
            if (obj == null)
            {
                return t;
            }
            // Only public properties of the source's runtime type are read. A source with none
            // returns newobj unchanged.
            System.Reflection.PropertyInfo[] properties = obj.GetType().GetProperties();
            // The target type comes from the runtime object, so properties declared in a subclass
            // of T are also reachable.
            Type newtype = t.GetType();
            if (properties.Length <= 0)
            {
                return t;
            }
            foreach (PropertyInfo item in properties)
            {
                string name = item.Name;
                // GetValue with no index arguments throws for an indexer property, so a source
                // type that has an indexer stops the copy at that property.
                object value = item.GetValue(obj, null);
                BindingFlags bindingFlags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
                // Target lookup ignores case, so a source property Name fills a target property
                // named name or NAME. Source properties with no match are skipped.
                PropertyInfo pi = newtype.GetProperty(name, bindingFlags);
                if (pi != null)
                {
                    // SetValue throws if the target has no setter or the value's type cannot be
                    // assigned to it. Properties set before the failure keep their new values.
                    pi.SetValue(t, value, null);
                }
            }
            return t;
        }

        /// <summary>
        /// jobject转T
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <param name="newobj"></param>
        /// <returns></returns>
        public static T CopyToT<T>(JObject obj, T newobj)
        {
            // Same null rules as the object overload: a null newobj gives default(T), and a null
            // obj gives newobj back unchanged.
            T t = default(T);
            if (newobj == null)
            {
                return t;
            }
            t = newobj;
            if (obj == null)
            {
                return t;
            }
            // A JSON object with no properties returns newobj unchanged before any reflection
            // runs.
            IEnumerable<JProperty> properties = obj.Properties();
            Type newtype = t.GetType();
            if (properties.Count() <= 0)
            {
                return t;
            }
            foreach (JProperty item in properties)
            {
                string name = item.Name;
                // Every value is first turned into text and loses all double quotes, including
                // quotes inside strings. A JSON null becomes "", and a nested object becomes its
                // JSON text without quotes.
                string value = item.Value.ToString().Replace("\"", "");
                BindingFlags bindingFlags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
                PropertyInfo pi = newtype.GetProperty(name, bindingFlags);
                if (pi != null)
                {
                    // The branch is chosen by a substring test on the property's full type name,
                    // in the order Int, String, DateTime, Decimal, Bool. Int16, Int32, Int64 and
                    // nullable ints all contain Int. Double, float and other types match none and
                    // are left as they were.
                    string ctype = pi.PropertyType.FullName.ToString();
                    object newobject = null;
                    if (ctype.Contains("Int"))
                    {
                        try
                        {

                            // Convert.ToInt32 always produces an Int32. "42" gives 42, while
                            // "4.5", "" or "abc" throw and take the fallback below.
                            newobject = Convert.ToInt32(value);
                        }
                        catch(Exception)
                        {
                            // A failed conversion stores -999 instead of ending the copy, so -999
                            // in the result can also stand for unreadable input.
                            newobject = -999;
                        }
                        pi.SetValue(t, newobject, null);
                    }
                    else if (ctype.Contains("String"))
                    {
                        // Strings receive the quote-stripped text. A JSON null arrives here as the
                        // empty string, not as null.
                        newobject = value;
                        pi.SetValue(t, newobject, null);
                    }
                    else if (ctype.Contains("DateTime"))
                    {
                        try
                        {
                            string a = value;
                            // Parsed with the current culture's rules. Empty or unparsable text
                            // takes the fixed fallback date below.
                            newobject = Convert.ToDateTime(a);
                        }
                        catch(Exception)
                        {
                            // The fallback is a constant midnight date, which cannot be told apart
                            // from a real value equal to it.
                            newobject = Convert.ToDateTime("2016-01-01 00:00:00");
                        }
                        pi.SetValue(t, newobject, null);
                    }
                    else if (ctype.Contains("Decimal"))
                    {
                        // Decimal and Boolean skip an empty value. Other text that cannot be
                        // converted throws out of the method.
                        if (string.IsNullOrEmpty(value)) continue;
                        newobject = Convert.ToDecimal(value);
                        pi.SetValue(t, newobject, null);
                    }
                    else if (ctype.Contains("Bool"))
                    {
                        if (string.IsNullOrEmpty(value)) continue;
                        // Convert.ToBoolean accepts only true or false in any letter case. JSON
                        // true arrives as "True" and parses, while "1" throws out of the method.
                        newobject = Convert.ToBoolean(value);
                        pi.SetValue(t, newobject, null);
                    }
                }
            }
            // Returns t, which holds newobj with every matching property set in the loop.
            return t;
        }

        /// <summary>
        /// 保存盘点数据
        /// </summary>
        /// <param name="retailProdInfos"></param>
        /// <returns></returns>
        public static string SaveCheckOrder(List<belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo> retailProdInfos)
        {
            // Stock-count upload. Each product becomes a goodsId and a counted quantity, and the
            // list is embedded in paramsJson as a raw JSON array.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=storeWS";
            para += "&actionName=saveCheckOrder";
            // details keeps the order of retailProdInfos. An empty list ends up as [] in the
            // request.
            List<SaveCheckOrder> details = new List<SaveCheckOrder>();
            foreach (belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo item in retailProdInfos)
            {
                SaveCheckOrder detail = new SaveCheckOrder();
                detail.goodsId = item.GoodsId;
                detail.reallyQuantity = item.Quantity;
                details.Add(detail);
            }           
            Dictionary<string, object> diclist = new Dictionary<string, object>();
            // detailStr first holds a marker string, so ParamToStringObj, which deletes every
            // square bracket, never sees the array. The quoted marker is replaced afterwards by
            // the serialized list, whose brackets therefore survive.
            diclist.Add("detailStr", "000000000000000");
            diclist.Add("makeName", PosTrade.CurrUserLogin.CurrentUserRight.CashierName);
            diclist.Add("makeBy", PosTrade.CurrUserLogin.CurrentUserRight.CashierID);
            // {"detailStr":"<marker>",...} becomes
            // {"detailStr":[{"goodsId":..,"reallyQuantity":..}],...}. The replacement is an exact
            // text match, so the marker must not appear in any other value.
            para = para + "&paramsJson=" + ParamToStringObj(diclist).Replace("\"000000000000000\"", PosApi.ObjectToJson(details));
            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 保存库存单
        /// </summary>
        /// <param name="retailProdInfos"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string SaveStoreOrder(List<belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo> retailProdInfos, int status)
        {
            // Stock order upload, built like SaveCheckOrder but with string fields per line and an
            // orderType taken from status.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=storeWS";
            para += "&actionName=saveStoreOrder";
            List<SaveStoreOrder> details = new List<SaveStoreOrder>();
            foreach (belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo item in retailProdInfos)
            {
                SaveStoreOrder detail = new SaveStoreOrder();
                detail.goodsId = item.GoodsId.ToString();
                // The purchase amount comes from TakeOutPrice. All three fields are converted to
                // text, so they appear quoted inside the embedded array.
                detail.purchaseAmount = item.TakeOutPrice.ToString();
                detail.quantity = item.Quantity.ToString();
                details.Add(detail);
            }          
            Dictionary<string, object> diclist = new Dictionary<string, object>();
            diclist.Add("detailStr", "000000000000000");
            // status is an int, so orderType appears as a JSON number.
            diclist.Add("orderType", status);
            diclist.Add("makeName", PosTrade.CurrUserLogin.CurrentUserRight.CashierName);
            diclist.Add("makeBy", PosTrade.CurrUserLogin.CurrentUserRight.CashierID);

            // The marker is swapped for the details array only after bracket stripping, for the
            // same reason as in SaveCheckOrder.
            para = para + "&paramsJson=" + ParamToStringObj(diclist).Replace("\"000000000000000\"", PosApi.ObjectToJson(details));
            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 对象转字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ObjectToJson(this object obj)
        {
            // Uses Newtonsoft's default settings: public members, no indentation. A null obj
            // serializes to the text null.
            return JsonConvert.SerializeObject(obj);
        }
        
        /// <summary>
        /// 字符串转T
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="jsonstring"></param>
        /// <returns></returns>
        public static T JsonToObject<T>(this string jsonstring)
        {
            // Throws when the text is not valid JSON for T. A null string throws
            // ArgumentNullException.
            return JsonConvert.DeserializeObject<T>(jsonstring);
        }

        /// <summary>
        /// 字符串转JSONObject
        /// </summary>
        /// <param name="jsonStr"></param>
        /// <returns></returns>
        public static JObject JsonToJobject(string jsonStr)
        {
            // JObject.Parse requires an object at the top level. An array or malformed text throws
            // JsonReaderException.
            return JObject.Parse(jsonStr);
        }

        /// <summary>
        /// 版本转标准
        /// </summary>
        /// <param name="currentVersion"></param>
        /// <returns></returns>
        public static string ConvertToCommonVersion(string currentVersion)
        {
            string tempVersion = "";
            try
            {
                string[] tempVersions = currentVersion.Split('.');
                tempVersion = int.Parse(tempVersions[0]) + "." + int.Parse(tempVersions[1]) + "." + int.Parse(tempVersions[2]);
            }
            catch(Exception)
            {
                // Fewer than three parts, a non-numeric part or a null input all end here and
                // yield a fixed default version instead of an exception.
                tempVersion = "1.0.1";
            }
            return tempVersion;
        }

        /// <summary>
        /// 比较版本
        /// </summary>
        /// <param name="serverVersion"></param>
        /// <param name="appVersion"></param>
        /// <returns></returns>
        public static bool CompareVersion(string serverVersion, string appVersion)
        {
            // Both strings are wrapped in APPVersionInfo. The result is true only when
            // APPVersionInfo.Compare, given the app version first and the server version second,
            // returns a positive number.
            APPVersionInfo serverv = new APPVersionInfo(serverVersion);
            APPVersionInfo appv = new APPVersionInfo(appVersion);
            return APPVersionInfo.Compare(appv, serverv) > 0;
        }

       

        /// <summary>
        /// Checks a member code and a verification code through the takeout controller of the ct
        /// app. Both values go into paramsJson as strings.
        /// </summary>
        public static string CkeckVipCode(string vipCode, string code)
        {
            string para = string.Empty;
            para += "?appName=ct";
            para += "&controllerName=frontTenantEatOrderTakeout";
            para += "&actionName=checkVipCodeForPos";

            DataTable dt = new DataTable();
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("vipCode", vipCode);
            diclist.Add("code", code);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// Turns string pairs into one JSON object with every value quoted. id=5 and name=A give
        /// {"id":"5","name":"A"}, whatever the values look like.
        /// </summary>
        private static string ParamToString(Dictionary<string, string> diclist)
        {
            DataTable dt = new DataTable();
            foreach (KeyValuePair<string, string> kvp in diclist)
            {
                dt.Columns.Add(kvp.Key, Type.GetType("System.String"));
            }
            DataRow dr = dt.NewRow();
            foreach (KeyValuePair<string, string> kvp in diclist)
            {
                dr[kvp.Key] = kvp.Value;
            }
            dt.Rows.Add(dr);

            // The table serializes as [{"k1":"v1","k2":"v2"}]. Dropping the first and last
            // characters leaves the single object. With an empty dictionary the table has no
            // columns, so the result is {}.
            string str = JsonConvert.SerializeObject(dt);
            // Unlike ParamToStringObj, only the outer pair of brackets is removed, so values
            // containing [ or ] keep them.
            str = str.Substring(1);
            return str.Substring(0, str.Length - 1);
        }

        /// <summary>
        /// 新增会员自动充值规则detail
        /// </summary>
        /// <param name="isoff"></param>
        /// <param name="payLimit"></param>
        /// <param name="presentLimit"></param>
        /// <returns></returns>
        public static string SaveVipStoreRuleDetail(bool isoff, string payLimit, string presentLimit)
        {
            // Adds one stored-value rule line. isOff is sent as the quoted text true or false, not
            // as a JSON boolean, because ParamToString quotes every value.
            string para = string.Empty;
            para += "?appName=o2o";
            para += "&controllerName=vipSettingWS";
            para += "&actionName=saveVipStoreRuleDetail";

            DataTable dt = new DataTable();
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            // Both branches add the same key, so exactly one isOff entry exists either way.
            if (isoff == true)
            {
                diclist.Add("isOff", "true");
            }
            else
            { diclist.Add("isOff", "false"); }
            diclist.Add("payLimit", payLimit);
            diclist.Add("presentLimit", presentLimit);
            para = para + "&paramsJson=" + ParamToString(diclist);
            
            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 修改会员自动充值规则detail
        /// </summary>
        /// <param name="isoff"></param>
        /// <param name="payLimit"></param>
        /// <param name="presentLimit"></param>
        /// <returns></returns>
        public static string UpdateVipStoreRuleDetail(string detailId, bool isoff, string payLimit, string presentLimit)
        {
            // Update variant: the same fields as SaveVipStoreRuleDetail plus detailId.
            string para = string.Empty;
            para += "?appName=o2o";
            para += "&controllerName=vipSettingWS";
            para += "&actionName=updateVipStoreRuleDetail";

            DataTable dt = new DataTable();
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            if (isoff == true)
            {
                diclist.Add("isOff", "true");
            }
            else
            { diclist.Add("isOff", "false"); }
            diclist.Add("detailId", detailId);
            diclist.Add("payLimit", payLimit);
            diclist.Add("presentLimit", presentLimit);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 查询VipTypeList
        /// </summary>
        /// <returns></returns>
        public static string QueryVipTypeList()
        {
            // No parameters are sent; the action name alone selects the list.
            string para = string.Empty;
            para += "?appName=o2o";
            para += "&controllerName=vipSettingWS";
            para += "&actionName=queryVipTypeList";

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }

        /// <summary>
        /// 删除会员等级
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string DelVipType(int id)
        {
            // Deletes one member grade. The single id is sent as text under the plural key ids.
            string para = string.Empty;
            para += "?appName=o2o";
            para += "&controllerName=vipSettingWS";
            para += "&actionName=delVipType";

            DataTable dt = new DataTable();
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("ids", id.ToString());
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 保存会员等级
        /// </summary>
        /// <param name="posMemberGrade"></param>
        /// <returns></returns>
        public static string SaveVipType(PosMemberGrade posMemberGrade)
        {
            // Each grade field is turned into text with its own ToString before ParamToString
            // quotes it.
            string para = string.Empty;
            para += "?appName=o2o";
            para += "&controllerName=vipSettingWS";
            para += "&actionName=addOrModifyVipType";

            DataTable dt = new DataTable();
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("typeName", posMemberGrade.gradename);
            diclist.Add("preferentialPolicy", posMemberGrade.preferentialpolicy.ToString());
            diclist.Add("memPriceUsed", posMemberGrade.usevipprice.ToString());
            diclist.Add("toSavePoints", posMemberGrade.tosavepoints.ToString());
            diclist.Add("discountRate", posMemberGrade.discountrate.ToString());
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 修改会员等级
        /// </summary>
        /// <param name="posMemberGrade"></param>
        /// <returns></returns>
        public static string UpdateVipType(PosMemberGrade posMemberGrade)
        {
            // Same action as SaveVipType. The id field is what this request carries in addition.
            string para = string.Empty;
            para += "?appName=o2o";
            para += "&controllerName=vipSettingWS";
            para += "&actionName=addOrModifyVipType";

            DataTable dt = new DataTable();
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("id", posMemberGrade.id.ToString());
            diclist.Add("typeName", posMemberGrade.gradename);
            diclist.Add("preferentialPolicy", posMemberGrade.preferentialpolicy.ToString());
            diclist.Add("memPriceUsed", posMemberGrade.usevipprice.ToString());
            diclist.Add("toSavePoints", posMemberGrade.tosavepoints.ToString());
            diclist.Add("discountRate", posMemberGrade.discountrate.ToString());
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 自动充值规则
        /// </summary>
        /// <param name="isOff"></param>
        /// <returns></returns>
        public static string StartOrCloseVipStoreRule(bool isOff)
        {
            // Switches automatic stored-value rules on or off, with isOff as quoted true or false.
            string para = string.Empty;
            para += "?appName=o2o";
            para += "&controllerName=vipSettingWS";
            para += "&actionName=startOrCloseVipStoreRule";

            DataTable dt = new DataTable();
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            if (isOff == true)
            { diclist.Add("isOff", "true"); }
            else
            { diclist.Add("isOff", "false"); }
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 查询storeRule
        /// </summary>
        /// <returns></returns>
        public static string QueryVipStoreRule()
        {
            // Reads the stored-value rule set. No parameters are sent.
            string para = string.Empty;
            para += "?appName=o2o";
            para += "&controllerName=vipSettingWS";
            para += "&actionName=queryVipStoreRule";

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 删除储值规则
        /// </summary>
        /// <returns></returns>
        public static string DelVipStoreRuleDetail(string detailId)
        {
            // Sends one detail id under ids.
            string para = string.Empty;
            para += "?appName=o2o";
            para += "&controllerName=vipSettingWS";
            para += "&actionName=delVipStoreRuleDetail";

            DataTable dt = new DataTable();
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("ids", detailId);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 修改积分规则
        /// </summary>
        /// <param name="pointsFactor"></param>
        /// <param name="scoreUsage"></param>
        /// <returns></returns>
        public static string UpdateIntegralRule(string pointsFactor,string scoreUsage)
        {
            // Both rule values are passed through as text and quoted in paramsJson.
            string para = string.Empty;
            para += "?appName=o2o";
            para += "&controllerName=vipSettingWS";
            para += "&actionName=updateIntegralRule";

            DataTable dt = new DataTable();
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("pointsFactor", pointsFactor);
            diclist.Add("scoreUsage", scoreUsage);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }
        
        /// <summary>
        /// 查询积分规则
        /// </summary>
        /// <returns></returns>
        public static string QueryIntegralRule()
        {
            // Reads the points rule. No paramsJson is sent.
            string para = string.Empty;
            para += "?appName=o2o";
            para += "&controllerName=vipSettingWS";
            para += "&actionName=queryIntegralRule";
            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }
        /// <summary>
        /// 查询分类
        /// </summary>
        /// <returns></returns>
        public static string QueryCatList(string nPageNum, string nRowsNum)
        {
            // Category page query. page and rows are strings here, so they are quoted, unlike the
            // int paging in QueryOrderPages.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=baseWebService";
            para += "&actionName=queryCatList";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("page", nPageNum);
            diclist.Add("rows", nRowsNum);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }
        /// <summary>
        /// 新建分类
        /// </summary>
        /// <param name="catname"></param>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public static string SaveCat(string catname, string parentId)
        {
            // Creates a category under parentId.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=baseWebService";
            para += "&actionName=addCategory";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("catName", catname);
            diclist.Add("parentId", parentId);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }
        /// <summary>
        /// 更新分类
        /// </summary>
        /// <param name="catname"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string UpdateCatName(string catname, string id)
        {
            // Renames a category identified by id.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=baseWebService";
            para += "&actionName=updateCatName";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("id", id);
            diclist.Add("catName", catname);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }
        /// <summary>
        /// 删除分类
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string DelCategoryById(string id)
        {
            // Deletes one category by id.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=baseWebService";
            para += "&actionName=delCat";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("id", id);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 保存商品
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        public static string SaveGoods(Goods goods, string sSpecs)
        {
            // Goods creation. Prices are fixed to two decimals and flags are mapped to text codes
            // before ParamToString quotes everything.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=baseWebService";
            para += "&actionName=addGoods";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("goodsSpec", sSpecs);
            diclist.Add("categoryId", goods.catid.ToString());
            diclist.Add("goodsName", goods.goodsname);
            diclist.Add("mnemonic", goods.mnemonic);
            diclist.Add("goodsUnitId", goods.goodsunitid.ToString());
            // The "0.00" format always gives two decimals: 5 becomes 5.00 and 3.456 becomes 3.46.
            // The decimal separator follows the current culture.
            diclist.Add("salePrice", goods.saleprice.ToString("0.00"));
            diclist.Add("vipPrice", goods.memprice.ToString("0.00"));
            diclist.Add("vipPrice2", goods.memprice2.ToString("0.00"));
            diclist.Add("shippingPrice1", "0");//暂时不用
            diclist.Add("shippingPrice2","0");//暂时不用
            // purchasingPrice is taken from takeoutprice.
            diclist.Add("purchasingPrice", goods.takeoutprice.ToString("0.00"));
            diclist.Add("goodsStatus", goods.goodsstatus.ToString());
            // A null isdsc gives "0". Otherwise Convert.ToBoolean decides: true gives "1" and
            // false gives "0".
            diclist.Add("isForPoints", goods.isdsc == null ? "0" : Convert.ToBoolean(goods.isdsc) == true ? "1" : "0");

            // No null check here. Convert.ToBoolean on a null object returns false, so a null
            // istakeout also gives "0".
            diclist.Add("isTakeout", Convert.ToBoolean(goods.istakeout) ? "1" : "0");
            diclist.Add("isStore", goods.isstore == null ? "0" : Convert.ToBoolean(goods.isstore) == true ? "1" : "0");
            // In this method isWeigh is the text true or false, chosen by whether toweigh is zero.
            // The other flags use 1 or 0, except isRecommended and isNewgood.
            diclist.Add("isWeigh", goods.toweigh == 0 ? "false" : "true");
            diclist.Add("isPricetag", goods.ispricetag == null ? "0" : Convert.ToBoolean(goods.ispricetag) == true ? "1" : "0");
            diclist.Add("isRecommended", Convert.ToBoolean(goods.ishotgood) ? "true" : "false");
            diclist.Add("isNewgood", Convert.ToBoolean(goods.isnewgood) ? "true" : "false");
            diclist.Add("isChangeprice", Convert.ToBoolean(goods.ischangeprice) ? "1" : "0");
            para = para + "&paramsJson=" + ParamToString(diclist);
            return PosService.WebGet(para, PosServiceConfig.PosServices, 100);
        }

        /// <summary>
        /// 修改商品
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        public static string UpdateGoods(Goods goods, string sSpecs)
        {
            // Update sends the same goods fields as SaveGoods plus id, userName and opFrom.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=baseWebService";
            para += "&actionName=updateGoods";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("goodsSpec", sSpecs);
            diclist.Add("categoryId", goods.catid.ToString());
            diclist.Add("goodsName", goods.goodsname);
            diclist.Add("mnemonic", goods.mnemonic);
            diclist.Add("goodsUnitId", goods.goodsunitid.ToString());
            diclist.Add("salePrice", goods.saleprice.ToString("0.00"));
            diclist.Add("vipPrice", goods.memprice.ToString("0.00"));
            diclist.Add("vipPrice2", goods.memprice2.ToString("0.00"));
            diclist.Add("shippingPrice1", "0");
            diclist.Add("shippingPrice2","0");
            diclist.Add("purchasingPrice", goods.takeoutprice.ToString("0.00"));
            diclist.Add("goodsStatus", goods.goodsstatus.ToString());
            diclist.Add("isForPoints", goods.isdsc == null ? "0" : Convert.ToBoolean(goods.isdsc) == true ? "1" : "0");
            diclist.Add("isTakeout", Convert.ToBoolean(goods.istakeout) ? "1" : "0");
            diclist.Add("isStore", goods.isstore == null ? "0" : Convert.ToBoolean(goods.isstore) == true ? "1" : "0");
            // Here isWeigh is sent as 1 or 0, not as true or false as in SaveGoods.
            diclist.Add("isWeigh", goods.toweigh == 0 ? "0" : "1");
            diclist.Add("isPricetag", goods.ispricetag == null ? "0" : Convert.ToBoolean(goods.ispricetag) == true ? "1" : "0");
            diclist.Add("isRecommended", Convert.ToBoolean(goods.ishotgood) ? "true" : "false");
            diclist.Add("isNewgood", Convert.ToBoolean(goods.isnewgood) ? "true" : "false");
            diclist.Add("isChangeprice", Convert.ToBoolean(goods.ischangeprice) ? "1" : "0");
            diclist.Add("id", goods.id.ToString());
            //记录操作日志
            diclist.Add("userName", ServiceLocator.CurrentUser.UserName);
            // opFrom tags the change with the fixed source WPOS. userName above comes from
            // ServiceLocator.CurrentUser, not from the PosTrade session used elsewhere in this
            // class.
            diclist.Add("opFrom", "WPOS");
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 100);
        }

        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static string DelGoods(string[] ids)
        {
            // ids are joined with commas and no spaces, so {"3","8","12"} gives "3,8,12". An empty
            // array gives an empty string.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=baseWebService";
            para += "&actionName=delGoods";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            string sIds = "";
            for (int i = 0; i < ids.Length; i++)
            {
                // The first id gets no leading comma, and each later one is prefixed with one.
                if (i == 0)
                {
                    sIds += ids[i];
                }
                else
                {
                    sIds += "," + ids[i];
                }
            }
            diclist.Add("ids", sIds);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 100);
        }

        /// <summary>
        /// 添加或者更新桌台
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static string AddOrUpdateTable(PosTable table)
        {
            // Add-or-update for a dining table. name, num and status are always sent.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=settingWebService";
            para += "&actionName=addOrUpdateTable";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("name", table.name);
            diclist.Add("num", table.num.ToString());
            diclist.Add("status", table.status.ToString());
            // With an id the request carries that id. When id is null it carries code and areaId
            // instead.
            if (table.id != null)
            {
                diclist.Add("id", table.id.ToString());
            }
            else
            {
                diclist.Add("code", table.code);
                diclist.Add("areaId", table.areaid.ToString());
            }
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 100);
        }

        /// <summary>
        /// 删除桌台
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string DelTableById(string id)
        {
            // Deletes one table by id.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=settingWebService";
            para += "&actionName=delTable";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("id", id);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 100);
        }

        /// <summary>
        /// 删除区域
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string DelAreaById(string id)
        {
            // Deletes one area by id.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=settingWebService";
            para += "&actionName=delArea";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("id", id);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 100);
        }

        /// <summary>
        /// 添加或更新区域
        /// </summary>
        /// <param name="Areaname"></param>
        /// <returns></returns>
        public static string AddOrUpdateArea(string Areaname, string id = null)
        {
            // name is always sent. id is sent only when given, so a null id leaves the key out.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=settingWebService";
            para += "&actionName=addOrUpdateArea";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("name", Areaname);
            if (id != null)
            {
                diclist.Add("id", id);
            }

            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }


        /// <summary>
        /// 添加或更新支付方式
        /// </summary>
        /// <param name="posPayment"></param>
        /// <returns></returns>
        public static string AddOrUpdatePayment(PosPayment posPayment)
        {
            // An id of -1 marks a payment with no server id yet, so the id key is left out.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=settingWebService";
            para += "&actionName=addOrUpdatePayment";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            if (posPayment.id != -1)
            {
                diclist.Add("id", posPayment.id.ToString());
            }
            diclist.Add("paymentName", posPayment.paymentname);
            diclist.Add("paymentStatus", posPayment.paymentstatus.ToString());
            diclist.Add("isScore", Convert.ToBoolean(posPayment.isscore) ? "1" : "0");
            diclist.Add("isVoucher", Convert.ToBoolean(posPayment.isvoucher) ? "1" : "0");
            // fixNum and fixValue are sent only for voucher payments. Otherwise those keys are
            // absent.
            if (Convert.ToBoolean(posPayment.isvoucher))
            {
                diclist.Add("fixNum", posPayment.fixnum.ToString());
                diclist.Add("fixValue", posPayment.fixvalue.ToString());
            }
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 将自己的运维数据保存到Redis
        /// </summary>
        /// <param name="redis"></param>
        /// <returns></returns>
        public static string SetRedis(PosConfigUtil.RedisConfig redis)
        {
            // Stores a value in the server cache. It is a form body for WebPost, so there is no
            // leading '?'.
            string para = string.Empty;
            para += "appName=pos";
            para += "&controllerName=api/cache";
            para += "&actionName=set";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            // The key joins a fixed prefix with the session's tenant and branch code. GetRedis
            // builds the identical key, so the two must change together.
            diclist.Add("key", "PRINTERINFOw" + PosTrade.CurrUserLogin.PosTenant + PosTrade.CurrUserLogin.BranchCode);
            // The whole config object is serialized to JSON and then quoted as one string value
            // inside paramsJson.
            diclist.Add("value", PosApi.ObjectToJson(redis));
            para = para + "&paramsJson=" + ParamToString(diclist);
            return PosService.WebPost(para, PosServiceConfig.PosServices, 10000);
        }

        /// <summary>
        /// 根据条件查询会员信息
        /// </summary>
        /// <returns></returns>
        public static string FindVipByCondition(string sCode)
        {
            // Member search by a single code value.
            string para = string.Empty;
            para += "?appName=o2o";
            para += "&controllerName=vipInterface";
            para += "&actionName=findVipByCondition";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("code", sCode);
            para = para + "&paramsJson=" + ParamToString(diclist);
            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }

        /// <summary>
        /// 会员退款
        /// </summary>
        /// <returns></returns>
        public static string VipStoreCorrectForPos(string sVipId, string amount, string refundOrderCode, string orderCode)
        {
            // Member refund against an order. The amount is passed as text.
            string para = string.Empty;
            para += "?appName=o2o";
            para += "&controllerName=vipInterface";
            para += "&actionName=vipStoreCorrectForPos";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("vipId", sVipId);
            diclist.Add("refundOrderCode", refundOrderCode);
            diclist.Add("orderCode", orderCode);
            diclist.Add("amount", amount);
            // requestTime is the local time when the request is built, to the second.
            diclist.Add("requestTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            diclist.Add("createBy", PosTrade.CurrUserLogin.CurrentUserRight.CashierName);
            para = para + "&paramsJson=" + ParamToString(diclist);
            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 删除支付
        /// </summary>
        /// <returns></returns>
        public static string DeletePayments(string[] ids)
        {
            // Deletes payments. The ids are joined with commas the same way as in DelGoods.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=settingWebService";
            para += "&actionName=delPayment";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            string sIds = "";
            for (int i = 0; i < ids.Length; i++)
            {
                if (i == 0)
                {
                    sIds += ids[i];
                }
                else
                {
                    sIds += "," + ids[i];
                }
            }
            diclist.Add("ids", sIds);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 添加或者更新员工
        /// </summary>
        /// <param name="posEmployee"></param>
        /// <returns></returns>
        public static string AddOrUpdateEmp(PosEmployee posEmployee)
        {
            // Employee add-or-update. roleid goes under the key roles, and the current cashier is
            // recorded as createBy.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=settingWebService";
            para += "&actionName=addOrUpdateEmp";
            Dictionary<string, string> diclist = new Dictionary<string, string>();

            diclist.Add("discountRate", posEmployee.discountrate.ToString());
            diclist.Add("discountAmount", posEmployee.discountamount.ToString());
            diclist.Add("name", posEmployee.name);
            diclist.Add("createBy", PosTrade.CurrUserLogin.CurrentUserRight.CashierName);
            diclist.Add("roles", posEmployee.roleid.ToString());
            // -1 marks an employee with no server id, so no id key is sent.
            if (posEmployee.id != -1)
            {
                diclist.Add("id", posEmployee.id.ToString());
            }
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 100);
        }

        /// <summary>
        /// 更改员工状态
        /// </summary>
        /// <param name="id"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public static string ChangeEmpStatus(string id, bool state)
        {
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=settingWebService";
            para += "&actionName=changeEmpStatus";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("id", id);
            // true maps to status 1 and false to status 2.
            if (Convert.ToBoolean(state))
            {
                diclist.Add("status", "1");
            }
            else
            {
                diclist.Add("status", "2");
            }
            para = para + "&paramsJson=" + ParamToString(diclist);
            return PosService.WebGet(para, PosServiceConfig.PosServices, 100);
        }

        /// <summary>
        /// 删除员工
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string DelEmp(string id)
        {
            // Deletes one employee by id.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=settingWebService";
            para += "&actionName=delEmployee";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("id", id);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }
        /// <summary>
        /// 重置密码
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string ResetPasswordForLocal(int id)
        {
            // Resets the password of the employee with this id.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=settingWebService";
            para += "&actionName=resetEmpPwd";
            DataTable dt = new DataTable();
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("id", id.ToString());
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 分页查询权限组
        /// </summary>
        /// <returns></returns>
        public static string QueryRolePager()
        {
            // Lists permission groups, filtered by a fixed packageName value.
            string para = string.Empty;
            para += "?appName=bs";
            para += "&controllerName=role";
            para += "&actionName=list";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("packageName ", "saas.web");
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 100);
        }

        /// <summary>
        /// 获取最大销售时间
        /// </summary>
        /// <returns></returns>
        public static string GetLimitDate()
        {
            // Branch request with limitDate fixed to 1.
            string para = string.Empty;
            para += "?appName=bs";
            para += "&controllerName=tenant";
            para += "&actionName=branch";
            DataTable dt = new DataTable();
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("limitDate", "1");
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 保存规格
        /// </summary>
        /// <param name="specName"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string SaveOrUpdateSpec(string specName, string id = null)
        {
            // The spec name is sent under property. id is sent only when given.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=baseWebService";
            para += "&actionName=saveOrUpdateSpec";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("property", specName);
            if (id != null)
            {
                diclist.Add("id", id);
            }

            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }


        /// <summary>
        /// 删除规格
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string DelSpecById(string id)
        {
            // Deletes one spec by id.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=baseWebService";
            para += "&actionName=delSpec";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("id", id);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 添加套餐
        /// </summary>
        /// <returns></returns>
        public static string AddPackage(Package package, List<PackageGroup> packageGroups, List<PackageGroupGoods> packageGroupGoods, string unitid)
        {
            // Package creation. ChangeToObject folds the three inputs into one PackageInfos, which
            // is serialized and then nested.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=baseWebService";
            para += "&actionName=addPackage";

            PackageInfos packageInfos = ChangeToObject(package, packageGroups, packageGroupGoods, unitid);
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("package", ObjectToJson(packageInfos));
            // ParamToString turns the serialized package into a string value, giving
            // {"package":"{...escaped...}"}. That object is wrapped again, so paramsJson is
            // {"package":{"package":"{...}"}}.
            para = para + "&paramsJson={\"package\":" + ParamToString(diclist) + "}";

            return PosService.WebGet(para, PosServiceConfig.PosServices, 100);
        }

        /// <summary>
        /// 修改套餐
        /// </summary>
        public static string UpdatPackage(Package package, List<PackageGroup> packageGroups, List<PackageGroupGoods> packageGroupGoods, string unitid)
        {
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=baseWebService";
            para += "&actionName=updatePackage";
            PackageInfos packageInfos = ChangeToObject(package, packageGroups, packageGroupGoods, unitid);
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            string packageJson = Newtonsoft.Json.JsonConvert.SerializeObject(packageInfos);
            diclist.Add("package", packageJson);
            // Wrapped like AddPackage, with the id first: {"id":"<package
            // id>","package":{"package":"{...}"}}.
            para = para + "&paramsJson={\"id\":\"" + package.id + "\",\"package\":" + ParamToString(diclist) + "}";
            return PosService.WebGet(para, PosServiceConfig.PosServices, 100);
        }

        /// <summary>
        /// 套餐转换数据
        /// </summary>
        /// <param name="package"></param>
        /// <param name="packageGroups"></param>
        /// <param name="packageGroupGoods"></param>
        /// <param name="unitid"></param>
        /// <returns></returns>
        private static PackageInfos ChangeToObject(Package package, List<PackageGroup> packageGroups, List<PackageGroupGoods> packageGroupGoods, string unitid)
        {
            // Builds the PackageInfos that AddPackage and UpdatPackage send from a package, its
            // groups and the group goods.
            PackageInfos packageInfos = new PackageInfos();
            // packageGoods is replaced at the end by the fully filled InterPackage.
            packageInfos.packageGoods = new InterPackage();
            //根据套餐ID查询分组
            packageInfos.groups = new List<object>();
            foreach (PackageGroup gp in packageGroups)
            {
                // A new main-group object and a new other-group object are created for every group.
                PackageGroupMainInfo group = new PackageGroupMainInfo();
                PackageGroupInfo groupother = new PackageGroupInfo();
                //1.放分组
                if (gp.ismain)
                {
                    // Main groups send isMain 1 and no total. Other groups send isMain 0 and their
                    // total as text.
                    group.group = new groupMain();
                    group.group.isMain = "1";
                }
                else
                {
                    groupother.group = new group();
                    groupother.group.isMain = "0";
                    groupother.group.total = gp.total.ToString();
                }
                group.groupGoods = new List<groupGoodsMain>();
                groupother.groupGoods = new List<groupGoods>();
                //2.对分组放组商品                
                List<PackageGroupGoods> gglist = new List<PackageGroupGoods>();
                //新增的分组通过localid去查询，已有的通过id去查询
                if (gp.id == 0)
                {
                    // A group not yet saved has id 0, so its goods are matched by parentlocalid
                    // against the group's localid. Saved groups match goods by groupid. Goods that
                    // match neither are not sent.
                    gglist = packageGroupGoods.FindAll(p => p.parentlocalid == gp.localid).ToList();
                }
                else
                {
                    gglist = packageGroupGoods.FindAll(p => p.groupid == gp.id).ToList();
                }
                // A group with no goods is still added, with an empty goods list.
                if (gglist.Count > 0)
                {
                    foreach (PackageGroupGoods g in gglist)
                    {
                        {
                            if (gp.ismain)
                            {
                                // Main-group goods carry the goods id and a quantity.
                                groupGoodsMain ps = new groupGoodsMain();
                                ps.id = g.goodsid.ToString();
                                ps.quantity = g.quantity.ToString();
                                group.groupGoods.Add(ps);
                            }
                            else
                            {
                                // Other-group goods carry the goods id and an add-on price instead
                                // of a quantity.
                                groupGoods ps = new groupGoods();
                                ps.id = g.goodsid.ToString();
                                ps.addPrice = g.addprice.ToString();
                                groupother.groupGoods.Add(ps);
                            }
                        }
                    }
                }
                // Groups are added in the order of packageGroups, each as whichever of the two
                // objects matches ismain.
                if (gp.ismain)
                {
                    packageInfos.groups.Add(group);
                }
                else
                { packageInfos.groups.Add(groupother); }
            }
            //3.放组商品
            InterPackage inpackage = new InterPackage();
            // Package-level fields are copied over. goodsUnitId comes from the unitid argument,
            // not from the package.
            inpackage.goodsName = package.packagename;
            inpackage.goodsStatus = package.packagestatus.ToString();
            inpackage.goodsUnitId = unitid;
            inpackage.isDsc = package.isDsc;
            inpackage.isHere = package.isHere;
            inpackage.isOrder = package.isOrder;
            inpackage.isScore = package.isScore;
            inpackage.isTake = package.isTake;
            inpackage.isTakeout = package.isTakeout;
            inpackage.mnemonic = package.mnemonic;
            // salePrice is fixed to two decimals, so 18 gives 18.00, while vipPrice uses plain
            // ToString.
            inpackage.salePrice = package.saleprice.ToString("0.00");
            inpackage.vipPrice = package.vipprice.ToString();
            // A null vipPrice2 is sent as 0.00.
            inpackage.vipPrice2 = package.vipPrice2 == null ? "0.00" : package.vipPrice2.ToString();
            packageInfos.packageGoods = inpackage;
            return packageInfos;
        }

        /// <summary>
        /// 删除套餐
        /// </summary>
        public static string DelPackage(string id)
        {
            // Deletes one package by id.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=baseWebService";
            para += "&actionName=delPackage";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("id", id);
            para = para + "&paramsJson=" + ParamToString(diclist);
            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 分页查询权限组
        /// </summary>
        /// <param name="queryStr"></param>
        /// <returns></returns>
        public static string QueryEmployeeRoleWs(string queryStr = null)
        {
            // Role query with fixed paging: first page, 100 rows. queryStr is sent only when not
            // null.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=settingWebService";
            para += "&actionName=queryEmployeeRoleWs";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("rows", "100");
            diclist.Add("page", "1");
            if (queryStr != null)
            { diclist.Add("queryStr", queryStr); }
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 100);
        }


        #region app管理
        /// <summary>
        /// 激活码验机
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ActivateProduct(string key)
        {
            // Checks an activation code through the portal app.
            string para = string.Empty;
            para += "?appName=portal";
            para += "&controllerName=order";
            para += "&actionName=activateProduct";
            DataTable dt = new DataTable();
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("activationCode", key);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }
        #endregion

        /// <summary>
        /// 查询会员升级规则信息
        /// </summary>
        /// <param name="gradeid"></param>
        /// <returns></returns>
        public static string QryVipScoreRule(string gradeid)
        {
            // Upgrade rules for one member type id, sent as vipTypeId.
            string para = string.Empty;
            para += "?appName=o2o";
            para += "&controllerName=vipInterface";
            para += "&actionName=qryVipScoreRule";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("vipTypeId", gradeid);

            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 查询出入库订单信息
        /// </summary>
        /// <returns></returns>
        public static string QueryOrderPages(int status, string startTime, string endtime, int page, int row)
        {
            // Stock order page query. page, rows and orderType are ints and appear as JSON
            // numbers, while the dates are quoted strings.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=storeWS";
            para += "&actionName=queryOrderPages";

            // The dates must be non-null strings, because ParamToStringObj calls GetType() on
            // every value.
            Dictionary<string, object> diclist = new Dictionary<string, object>();
            diclist.Add("startDate", startTime);
            diclist.Add("orderType", status);
            diclist.Add("endDate", endtime);
            diclist.Add("page", page);
            diclist.Add("rows", row);

            para = para + "&paramsJson=" + ParamToStringObj(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);         

        }
        /// <summary>
        /// 查询盘点订单信息
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endtime"></param>
        /// <param name="page"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public static string QueryCheckPagers(string startTime, string endtime, int page, int row)
        {
            // Same paging layout as QueryOrderPages, but without orderType.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=storeWS";
            para += "&actionName=queryCheckPagers";

            Dictionary<string, object> diclist = new Dictionary<string, object>();
            diclist.Add("startDate", startTime);
            diclist.Add("endDate", endtime);
            diclist.Add("page", page);
            diclist.Add("rows", row);

            para = para + "&paramsJson=" + ParamToStringObj(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 查询进销记录
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endtime"></param>
        /// <param name="page"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public static string QueryStoreAccountPager(string startTime, string endtime, int page, int row)
        {
            // Stock account history with the same date and paging fields as QueryCheckPagers.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=storeWS";
            para += "&actionName=queryStoreAccountPager";

            Dictionary<string, object> diclist = new Dictionary<string, object>();
            diclist.Add("startDate", startTime);
            diclist.Add("endDate", endtime);
            diclist.Add("page", page);
            diclist.Add("rows", row);
            para = para + "&paramsJson=" + ParamToStringObj(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }
        /// <summary>
        /// 查询库存
        /// </summary>
        /// <param name="page"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public static string QueryStorePager(int page, int row, string barcode)
        {
            // barCode is included only when non-empty. page and rows are always sent as numbers.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=storeWS";
            para += "&actionName=queryStorePager";

            Dictionary<string, object> diclist = new Dictionary<string, object>();
            diclist.Add("page", page);
            diclist.Add("rows", row);
            if (!string.IsNullOrEmpty(barcode))
            {
                diclist.Add("barCode", barcode);
            }
            para = para + "&paramsJson=" + ParamToStringObj(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 获取小规格商品的库存
        /// </summary>
        /// <param name="beforeNum"></param>
        /// <param name="afterNum"></param>
        /// <returns></returns>
        public static string GoodsPackageIn(int beforeId,decimal beforeNum, int afterId,decimal afterNum)
        {
            // Moves stock between two goods. Both quantities are decimals and appear as JSON
            // numbers.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=storeWS";
            para += "&actionName=goodsPackageIn";

            Dictionary<string, object> diclist = new Dictionary<string, object>();
            diclist.Add("num1", beforeNum);
            diclist.Add("num2", afterNum);
            diclist.Add("goodsId1", beforeId);
            diclist.Add("goodsId2", afterId);
            // empId comes from the logged-in cashier.
            diclist.Add("empId", PosTrade.CurrUserLogin.CurrentUserRight.CashierID);
            para = para + "&paramsJson=" + ParamToStringObj(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);

        }
        /// <summary>
        /// 获取大规格商品的库存
        /// </summary>
        /// <param name="beforeNum"></param>
        /// <param name="afterNum"></param>
        /// <returns></returns>
        public static string GoodsPackageOut(int beforeId, decimal beforeNum, int afterId, decimal afterNum)
        {
            // Same request shape as GoodsPackageIn, with the opposite action.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=storeWS";
            para += "&actionName=goodsPackageOut";

            Dictionary<string, object> diclist = new Dictionary<string, object>();
            diclist.Add("num1", beforeNum);
            diclist.Add("num2", afterNum);
            diclist.Add("goodsId1", beforeId);
            diclist.Add("goodsId2", afterId);
            diclist.Add("empId", PosTrade.CurrUserLogin.CurrentUserRight.CashierID);
            para = para + "&paramsJson=" + ParamToStringObj(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 字典转成字符串
        /// </summary>
        /// <param name="diclist"></param>
        /// <returns></returns>
        private static string ParamToStringObj(Dictionary<string, object> diclist)
        {
            // Each column takes the runtime type of its value, so ints and decimals serialize as
            // JSON numbers and strings stay quoted. A null value makes GetType() throw.
            DataTable dt = new DataTable();
            foreach (KeyValuePair<string, object> kvp in diclist)
            {
                dt.Columns.Add(kvp.Key, kvp.Value.GetType());
            }
            DataRow dr = dt.NewRow();
            foreach (KeyValuePair<string, object> kvp in diclist)
            {
                dr[kvp.Key] = kvp.Value;
            }
            dt.Rows.Add(dr);

            // The one-row table serializes as [{...}].
            string str = JsonConvert.SerializeObject(dt);
            // Every [ and ] in the whole text is removed, not only the outer pair, so a value
            // containing brackets loses them as well. This is why SaveCheckOrder and
            // SaveStoreOrder insert their arrays after this step.
            return str.Replace("[", "").Replace("]", "");
        }

        /// <summary>
        /// 获取redis
        /// </summary>
        /// <returns></returns>
        public static string GetRedis()
        {
            // Reads the cache entry written by SetRedis, posted as a form body.
            string para = string.Empty;
            para += "appName=pos";
            para += "&controllerName=api/cache";
            para += "&actionName=get";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            // Must match SetRedis's key exactly: same prefix, tenant and branch code.
            diclist.Add("key", "PRINTERINFOw" + PosTrade.CurrUserLogin.PosTenant + PosTrade.CurrUserLogin.BranchCode);
            para = para + "&paramsJson=" + ParamToString(diclist);
            return PosService.WebPost(para, PosServiceConfig.PosServices, 10000);
        }

        /// <summary>
        /// 获取小票logo
        /// </summary>
        /// <param name="branchid"></param>
        /// <returns></returns>
        public static string GetLogo(string branchid)
        {
            // Tenant lookup by the given id, posted as a form body.
            string para = string.Empty;
            para += "appName=bs";
            para += "&controllerName=tenant";
            para += "&actionName=findTenant";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("id", branchid);
            para = para + "&paramsJson=" + ParamToString(diclist);
            return PosService.WebPost(para, PosServiceConfig.PosServices, 10000);
        }

        //安装完成回调函数
        public static string AutoInitCallBack(string sPosCode)
        {
            // Sends the device code after installation, as a form body.
            string para = string.Empty;
            para += "appName=bs";
            para += "&controllerName=pos";
            para += "&actionName=autoInitCallBack";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("deviceCode", sPosCode);
            para = para + "&paramsJson=" + ParamToString(diclist);
            return PosService.WebPost(para, PosServiceConfig.PosServices, 10000);
        }

        /// <summary>
        /// 获取最大流水号
        /// </summary>
        /// <returns></returns>
        public static string GetMaxLsNo()
        {
            // Asks for the highest sale code, with business fixed to 1.
            string para = string.Empty;
            para += "appName=rest";
            para += "&controllerName=posWebService";
            para += "&actionName=getMaxSaleCode";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("business", "1");
            para = para + "&paramsJson=" + ParamToString(diclist);
            return PosService.WebPost(para, PosServiceConfig.PosServices, 10000);
        }

        /// <summary>
        /// Creates a stored-value order for a member. Branch and tenant ids come from the session,
        /// vipId and store are passed as given, and the request is posted as a form body.
        /// </summary>
        public static string addPosStoreOrder(string vipId,string store)
        {
            string para = string.Empty;
            para += "appName=o2o";
            para += "&controllerName=vipInterface";
            para += "&actionName=addPosStoreOrder";


            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("branchId", PosTrade.CurrUserLogin.BranchId.ToString());
            diclist.Add("tenantId", PosTrade.CurrUserLogin.PosTenantId.ToString());
            diclist.Add("vipId", vipId);
            diclist.Add("store", store);

            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebPost(para, PosServiceConfig.PosServices, 10000);
        }
         /// <summary>
         /// 清除本地测试数据
         /// </summary>
         /// <returns></returns>
        public static string clearData()
        {
            // Clears sale data on the server. No arguments are sent.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=posWebService";
            para += "&actionName=clearSaleData";
            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }

        /// <summary>
        /// 银联二维码支付
        /// </summary>
        /// <returns></returns>
        public static string ScPay(string sOrderCode, string sGoodsInfo, string sAmount, string sScancodeType,string sAuthCode,string sUserDesc)
        { 
            // QR-code payment through out/pay/passiveScancodePay. Amount and scan type are passed
            // as given.
            string para = string.Empty;
            para += "?appName=out";
            para += "&controllerName=pay";
            para += "&actionName=passiveScancodePay";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("orderCode", sOrderCode);
            diclist.Add("goodsInf", sGoodsInfo);
            diclist.Add("amount", sAmount);
            diclist.Add("scancodeType", sScancodeType);
            diclist.Add("authCode", sAuthCode);
            // The sUserDesc argument goes under the key useDesc.
            diclist.Add("useDesc", sUserDesc);
            para = para + "&paramsJson=" + ParamToString(diclist);
            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }

        /// <summary>
        /// 汇付二维码支付
        /// </summary>
        /// <returns></returns>
        public static string HZFScanPay(string sOrderCode, string sGoodsInfo, string sAmount, string sScancodeType, string sAuthCode,string goodsmsgListstr)
        {
            // Scan payment through the HZF action. The terminal and cashier codes from the session
            // identify who takes the payment.
            string para = string.Empty;
            para += "?abc=out";
            para += "&appName=out";
            para += "&controllerName=pay";
            para += "&actionName=HZFScanPay";
            Dictionary<string, string> diclist = new Dictionary<string, string>();            
            diclist.Add("posCode", PosTrade.CurrUserLogin.PosCode);
            diclist.Add("empCode", PosTrade.CurrUserLogin.CurrentUserRight.CashierCode);
            diclist.Add("orderCode", sOrderCode);
            diclist.Add("goodsInf", sGoodsInfo);
            diclist.Add("amount", sAmount);
            diclist.Add("authCode", sAuthCode);
            // title and expireTime are the same on every call. goodsJson is the caller's goods
            // list text, quoted as one string value.
            diclist.Add("title", "订单支付");            
            diclist.Add("goodsJson", goodsmsgListstr);
            diclist.Add("expireTime", "1440");
            para = para + "&paramsJson=" + ParamToString(diclist);
            return PosService.WebPost(para, PosServiceConfig.PosServices, 100000);
        }

       
        /// <summary>
        /// 银联二维码查询
        /// </summary>
        /// <param name="sOrderCode"></param>
        /// <returns></returns>
        public static string QueryScPay(string sOrderCode)
        {
            // Query by order code. WebGet gets 6 as its third argument here and in HZFPayQuery.
            string para = string.Empty;
            para += "?appName=out";
            para += "&controllerName=pay";
            para += "&actionName=umpayQuery";
          
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("orderCode", sOrderCode);
            para = para + "&paramsJson=" + ParamToString(diclist);
            return PosService.WebGet(para, PosServiceConfig.PosServices, 6);
        }

        /// <summary>
        /// HZF查询
        /// </summary>
        /// <param name="sOrderCode"></param>
        /// <returns></returns>
        public static string HZFPayQuery(string sOrderCode)
        {
            // HZF query by order code, with terminal and cashier codes taken from the session.
            string para = string.Empty;
            para += "?appName=out";
            para += "&controllerName=pay";
            para += "&actionName=HZFPayQuery";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("posCode", PosTrade.CurrUserLogin.PosCode);
            diclist.Add("empCode", PosTrade.CurrUserLogin.CurrentUserRight.CashierCode);
            diclist.Add("orderCode", sOrderCode);
            para = para + "&paramsJson=" + ParamToString(diclist);
            return PosService.WebGet(para, PosServiceConfig.PosServices, 6);
        }

        /// <summary>
        /// 银联二维码撤销
        /// </summary>
        /// <param name="sOrderCode"></param>
        /// <returns></returns>
        public static string CancelScOrder(string sOrderCode)
        {
            // Cancels a QR order. Only orderCode is sent.
            string para = string.Empty;
            para += "?appName=out";
            para += "&controllerName=pay";
            para += "&actionName=cancalOrder";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("orderCode", sOrderCode);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }

        /// <summary>
        /// HZF撤销
        /// </summary>
        /// <param name="sOrderCode"></param>
        /// <returns></returns>
        public static string HZFCancel(string sOrderCode,string sRefundAmount)
        {
            // HZF cancellation. Unlike the refund calls, it converts the amount before sending.
            string para = string.Empty;
            para += "?appName=out";
            para += "&controllerName=pay";
            para += "&actionName=HZFCancel";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("posCode", PosTrade.CurrUserLogin.PosCode);
            diclist.Add("empCode", PosTrade.CurrUserLogin.CurrentUserRight.CashierCode);

            // A missing amount is sent as "0".
            if (string.IsNullOrEmpty(sRefundAmount))
            {
                sRefundAmount = "0";
            }
            else
            {
                // Converts yuan to fen: "12.34" gives "1234". Convert.ToInt32 rounds half to even,
                // so "0.125" gives 12 and "0.135" gives 14. Text that is not a number throws
                // FormatException.
                sRefundAmount = Convert.ToInt32(Convert.ToDecimal(sRefundAmount) * 100).ToString();  //元转化为分
            }
            diclist.Add("refundAmount", sRefundAmount);

            diclist.Add("orderCode", sOrderCode);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }
        /// <summary>
        /// 银联退款
        /// </summary>
        /// <param name="sOrderCode"></param>
        /// <param name="sRefundAmount"></param>
        /// <param name="sRefundNo"></param>
        /// <returns></returns>
        public static string RefundScOrder(string sOrderCode,string sRefundAmount, string sRefundNo)
        {
            // Refund of a QR order. Amount and refund number pass through unchanged, unlike in
            // HZFCancel.
            string para = string.Empty;
            para += "?appName=out";
            para += "&controllerName=pay";
            para += "&actionName=umpayRefund";


            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("orderCode", sOrderCode);
            diclist.Add("refundAmount", sRefundAmount);
            diclist.Add("refundNo", sRefundNo);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }


        /// <summary>
        /// HZF退款
        /// </summary>
        /// <param name="sOrderCode"></param>
        /// <returns></returns>
        public static string HZFRefund(string sOrderCode, string sRefundAmount, string sRefundNo)
        {
            // HZF refund with terminal and cashier codes. refundAmount is passed unchanged.
            string para = string.Empty;
            para += "?appName=out";
            para += "&controllerName=pay";
            para += "&actionName=HZFRefund";


            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("posCode", PosTrade.CurrUserLogin.PosCode);
            diclist.Add("empCode", PosTrade.CurrUserLogin.CurrentUserRight.CashierCode);
            diclist.Add("orderCode", sOrderCode);
            diclist.Add("refundAmount", sRefundAmount);
            diclist.Add("refundNo", sRefundNo);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }

        /// <summary>
        /// 银联退款查询
        /// </summary>
        /// <param name="sRefundNo"></param>
        /// <returns></returns>
        public static string QueryRefundScOrder(string sRefundNo)
        {
            // Refund status, looked up by refund number.
            string para = string.Empty;
            para += "?appName=out";
            para += "&controllerName=pay";
            para += "&actionName=umpayRefundQuery";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("refundNo", sRefundNo);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }

        /// <summary>
        /// POS收单对账
        /// </summary>
        /// <param name="settleDate"></param>
        /// <returns></returns>
        public static string PosPaySettle(string settleDate)
        {
            // Settlement request for a date, posted as a form body with the settle date as given.
            string para = string.Empty;
            para += "acn=bar";
            para = para + "&settleDate=" + settleDate;
            return PosService.WebPost(para, PosServiceConfig.PosServices, 100000);
        }


        /// <summary>
        /// 查询库存商品
        /// </summary>
        /// <returns></returns>
        public static string SelectGoods(int goodsType, string queryStr, int page, int pageSize)
        {
            // Goods library search. goodsType, page and pageSize are ints; queryStr must be
            // non-null for ParamToStringObj.
            string para = string.Empty;
            para += "?appName=goods";
            para += "&controllerName=libGoods";
            para += "&actionName=findLibGoods";

            Dictionary<string, object> diclist = new Dictionary<string, object>();
            diclist.Add("goodsType", goodsType);
            diclist.Add("queryStr", queryStr);
            diclist.Add("page", page);
            diclist.Add("pageSize", pageSize);

            para = para + "&paramsJson=" + ParamToStringObj(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices);
        }
        /// <summary>
        /// 新增库存商品
        /// </summary>
        /// <returns></returns>
        public static string SaveGoods(Goods goods)
        {
            // Adds goods together with a menu entry through rest/goods. Tenant and branch ids come
            // from the session.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=goods";
            para += "&actionName=addGoodsAndMenu";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("tenantId", PosTrade.CurrUserLogin.PosTenantId.ToString());
            diclist.Add("branchId", PosTrade.CurrUserLogin.BranchId.ToString());
            diclist.Add("categoryId", goods.catid.ToString());
            diclist.Add("goodsName", goods.goodsname);
            diclist.Add("mnemonic", goods.mnemonic);
            diclist.Add("barCode", goods.barcode);
            // combinationType here and unitRelation below are the same fixed values on every call.
            diclist.Add("combinationType", "0");
            diclist.Add("goodsUnitId", goods.goodsunitid.ToString());
            diclist.Add("salePrice", goods.saleprice.ToString("0.00"));
            diclist.Add("vipPrice", goods.memprice.ToString("0.00"));
            // shippingPrice1 repeats the sale price.
            diclist.Add("shippingPrice1", goods.saleprice.ToString("0.00"));
            diclist.Add("purchasingPrice", goods.takeoutprice.ToString("0.00"));
            diclist.Add("goodsStatus", goods.goodsstatus.ToString());
            diclist.Add("isForPoints", goods.isdsc == null ? "0" : Convert.ToBoolean(goods.isdsc) == true ? "1" : "0");

            diclist.Add("isTakeout", Convert.ToBoolean(goods.istakeout) ? "1" : "0");
            diclist.Add("isStore", goods.isstore == null ? "0" : Convert.ToBoolean(goods.isstore) == true ? "1" : "0");
            // In this overload toweigh goes through Convert.ToBoolean, so any non-zero number
            // gives 1 and zero gives 0.
            diclist.Add("isWeigh", Convert.ToBoolean(goods.toweigh) ? "1" : "0");
            diclist.Add("isPricetag", goods.ispricetag == null ? "0" : Convert.ToBoolean(goods.ispricetag) == true ? "1" : "0");
            diclist.Add("isRecommended", Convert.ToBoolean(goods.ishotgood) ? "1" : "0");
            diclist.Add("isNewgood", Convert.ToBoolean(goods.isnewgood) ? "1" : "0");
            diclist.Add("isChangeprice", Convert.ToBoolean(goods.ischangeprice) ? "1" : "0");
            diclist.Add("unitRelation", "1");
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }
        
        /// <summary>
        /// 检查会员条件
        /// </summary>
        /// <returns></returns>
        public static string CheckMemberByPage(string queryStr,string typeId,string status,string page,string rows)
        {
            // Member list page query. All filters, including page and rows, are passed as strings.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=vip";
            para += "&actionName=qryVipList";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("tenantId", PosTrade.CurrUserLogin.PosTenantId.ToString());
            diclist.Add("branchId", PosTrade.CurrUserLogin.BranchId.ToString());
            diclist.Add("queryStr", queryStr);
            diclist.Add("typeId", typeId);
            diclist.Add("status", status);
            diclist.Add("page", page);
            diclist.Add("rows", rows);

            para = para + "&paramsJson=" + ParamToString(diclist);           
            return PosService.WebGet(para, PosServiceConfig.PosServices,100);
        }


        
        /// <summary>
        /// Sends a message text to the message URL with acn=posMessage. The message is appended as
        /// given.
        /// </summary>
        public static string GetRespones(string message)
        {
            string para = string.Empty;
            para += "?acn=posMessage";
            para = para + "&message=" + message;
            return PosService.WebGet(para, PosServiceConfig.PosApiMessageUrl);
        }

        /// <summary>
        /// 查授权卡Code
        /// </summary>
        /// <param name="holderId"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string getAuthCardCode(string holderId, string key)
        {
            // Finds an employee holder's authorization card. The id is quoted in the payload,
            // which is AES-encrypted and URL-encoded for a GET.
            string payload = " { \"holderId\":\"" + holderId + "\"}";
            string para = string.Empty;
            para += "?acn=findCardByEmpId";
            para = para + "&data=" + System.Web.HttpUtility.UrlEncode(AESUtils.AesEncrypt(payload, key));
            return PosService.WebGet(para, PosServiceConfig.RsaUrl, 10);
        }
        #region 无授权初始化
        /// <summary>
        /// 查管理卡Code
        /// </summary>
        /// <returns></returns>
        public static string getMasterCardCode()
        {
            // Master card lookup with no payload and no key.
            string para = string.Empty;
            para += "?acn=findMasterCard";
            return PosService.WebGet(para, PosServiceConfig.RsaUrl,10);
        }

        /// <summary>
        /// 初始化管理卡
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="tenantCode"></param>
        /// <param name="posCode"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string initMasterCardNoAuth(string cardId, string tenantCode, string posCode, string key)
        {
            // Master card setup without an SMS code: the same payload as InitMasterCard minus
            // authCode, posted under its own action.
            string payload = " { \"cardId\":\"" + cardId + "\",";
            payload = payload + "  \"tenantCode\":\"" + tenantCode + "\",";
            payload = payload + "  \"posCode\":\"" + posCode + "\"}";
            string para = string.Empty;
            para += "acn=initMasterCardNoAuthCode";
            para = para + "&data=" + System.Web.HttpUtility.UrlEncode(AESUtils.AesEncrypt(payload, key));
            return PosService.WebPost(para, PosServiceConfig.RsaUrl, 10000);
        }

        #endregion

        /// <summary>
        /// 参数上传
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string uploadPosSysConfig(string data)
        {
            string para = string.Empty;
            WXLog.Info("参数上传接口开始。");
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("branchId", PosTrade.CurrUserLogin.BranchId.ToString());
            dic.Add("tenantId", PosTrade.CurrUserLogin.PosTenantId.ToString());
            dic.Add("employeeId", PosTrade.CurrUserLogin.CurrentUserRight.CashierID.ToString());
            dic.Add("data", data);
            dic.Add("type", "wpos");
            // The body starts directly with paramsJson= because it is the only form field. Branch,
            // tenant, cashier id and the data text are all quoted inside.
            para = para + "paramsJson=" + ParamToString(dic);
            return PosService.WebPost(para, PosServiceConfig.PosConfig, 10000);
        }

        /// <summary>
        /// 参数恢复
        /// </summary>
        /// <param name="recoverCode"></param>
        /// <returns></returns>
        public static string recoverPosSysConfig(string recoverCode)
        {
            // Restores configuration by recover code, with type fixed to wpos.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=posWebService";
            para += "&actionName=recoverPosSysConfig";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("recoverCode", recoverCode);
            diclist.Add("type", "wpos");

            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices,10);
        }

        /// <summary>
        /// 查询次数卡类型
        /// </summary>
        /// <returns></returns>
        public static string TimesAllCard()
        {
            // Times-card types for this branch. cardKind 3 is fixed, and page, id and rows are
            // sent as empty strings.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=card";
            para += "&actionName=listCardTypes";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("branchId", PosTrade.CurrUserLogin.BranchId.ToString());
            diclist.Add("tenantId", PosTrade.CurrUserLogin.PosTenantId.ToString());
            diclist.Add("cardKind", "3");
            diclist.Add("page", "");
            diclist.Add("id", "");
            diclist.Add("rows", "");
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }
        
        /// <summary>
        /// 购买次数卡
        /// </summary>
        /// <param name="vipid"></param>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static string BuyTimesCard(string vipid, string cardCode, string typeId,string phone)
        {
            // Buys a times card for a member. cardCode and phone are added only when non-empty.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=card";
            para += "&actionName=createTimesCard";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("branchId", PosTrade.CurrUserLogin.BranchId.ToString());
            diclist.Add("tenantId", PosTrade.CurrUserLogin.PosTenantId.ToString());
            diclist.Add("cardKind", "3");
            diclist.Add("vipId", vipid);
            if (!string.IsNullOrEmpty(cardCode))
            {
                diclist.Add("cardCode", cardCode);
            }
            diclist.Add("typeId", typeId);
            if(!string.IsNullOrEmpty(phone))
            { 
                diclist.Add("phone", phone); 
            }
            // createBy names the current cashier.
            diclist.Add("createBy", PosTrade.CurrUserLogin.CurrentUserRight.CashierName);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }

        /// <summary>
        /// 会员查看次数卡
        /// </summary>
        /// <param name="vipid"></param>
        /// <param name="cardCode"></param>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static string FromVipCheckTimesCard(string vipid, string cardCode, string typeId, string phone)
        {
            // Lists a member's times cards. Unlike BuyTimesCard, every key is sent even when
            // empty, and cardId and memo are always empty.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=card";
            para += "&actionName=listCardAccounts";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("branchId", PosTrade.CurrUserLogin.BranchId.ToString());
            diclist.Add("tenantId", PosTrade.CurrUserLogin.PosTenantId.ToString());
            diclist.Add("cardId", "");
            diclist.Add("vipId", vipid);
            diclist.Add("cardCode", cardCode);
            diclist.Add("typeId", typeId);
            diclist.Add("memo", "");
            diclist.Add("phone", phone);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }

        /// <summary>
        /// 使用或者退次数卡
        /// </summary>
        /// <param name="data">
        ///        var data=[];
        ///        for(var s=0;s<Cards.length;s++)
        ///        {
        ///        	var param={
        ///        		id: Cards[s].id,
        ///        		amounts: Cards[s].selectNum,
        ///        		accountType: business
        ///        	}
        ///        	data.push(param);
        ///        }
        /// </param>
        /// <param name="business">1请使用 2退回</param>
        /// <returns></returns>
        public static string UpdateOrRefundCheckTimesCard(string data, string business, string remark)
        {
            // Uses or returns times-card counts. data is the caller's JSON array text and is
            // quoted into paramsJson as one string value.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=card";
            para += "&actionName=updateCardAccount ";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("branchId", PosTrade.CurrUserLogin.BranchId.ToString());
            diclist.Add("tenantId", PosTrade.CurrUserLogin.PosTenantId.ToString());            
            diclist.Add("data", data);
            diclist.Add("business", business);
            diclist.Add("createBy", PosTrade.CurrUserLogin.CurrentUserRight.CashierName);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }

        /// <summary>
        /// 查询会员标签
        /// </summary>
        /// <returns></returns>
        public static string qryMemberLabel()
        {
            // Label and group list for this branch and tenant.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=vipInterface";
            para += "&actionName=qryLabelAndGroup";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("branchId", PosTrade.CurrUserLogin.BranchId.ToString());
            diclist.Add("tenantId", PosTrade.CurrUserLogin.PosTenantId.ToString());           
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }

        /// <summary>
        /// Adds a member label to a group. Label name and code are passed as given, and the current
        /// cashier is recorded as userName.
        /// </summary>
        public static string addMemberLabel(string groupId,string labelCode,string labelName)
        {
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=vipInterface";
            para += "&actionName=addLabelFromPos";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("branchId", PosTrade.CurrUserLogin.BranchId.ToString());
            diclist.Add("tenantId", PosTrade.CurrUserLogin.PosTenantId.ToString());
            diclist.Add("labelName", labelName);
            diclist.Add("labelCode", labelCode);
            diclist.Add("userName", PosTrade.CurrUserLogin.CurrentUserRight.CashierName);
            diclist.Add("groupId", groupId);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }


        /// <summary>
        /// Label codes within one group for this branch.
        /// </summary>
        public static string qryMemberLabelCode(string groupId)
        {
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=vipInterface";
            para += "&actionName=qryLabelCode";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("branchId", PosTrade.CurrUserLogin.BranchId.ToString());
            diclist.Add("tenantId", PosTrade.CurrUserLogin.PosTenantId.ToString());
            diclist.Add("groupId", groupId);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }

        /// <summary>
        /// 修改会员标签
        /// </summary>
        /// <param name="vipId"></param>
        /// <param name="labelId"></param>
        /// <returns></returns>
        public static string updateMemberLabel(string vipId, string labelId)
        {
            // Sets a member's label. The member id goes under the key id.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=vipInterface";
            para += "&actionName=updateVipLabel";
            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("branchId", PosTrade.CurrUserLogin.BranchId.ToString());
            diclist.Add("tenantId", PosTrade.CurrUserLogin.PosTenantId.ToString());
            diclist.Add("id", vipId);
            diclist.Add("labelId", labelId); 
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }


        /// <summary>
        /// 使用优惠券或者购卡券
        /// </summary>        
        /// <param name="cardcode"></param>
        /// <param name="YHQamount"></param>
        /// <returns></returns>
        public static string useCardForCt(string cardcode, decimal YHQamount)
        {
            // Uses a coupon or card. The decimal amount is converted with ToString, so 10m gives
            // "10" and 10.50m gives "10.50".
            string para = string.Empty;
            para += "?appName=o2o";
            para += "&controllerName=dietPromotionInterface";
            para += "&actionName=useCardForCt";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("cardCode", cardcode);
            diclist.Add("amount", YHQamount.ToString());
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }

        /// <summary>
        /// 查询优惠券的状态,若已使用，则返回优惠券状态为失效
        /// </summary>
        /// <param name="cardcode"></param>
        /// <returns></returns>
        public static string QueryCardState(string cardcode)
        {
            // Coupon state, looked up by card code.
            string para = string.Empty;
            para += "?appName=o2o";
            para += "&controllerName=cardCoupons";
            para += "&actionName=getVipCardByCode";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("cardCode", cardcode);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }

        /// <summary>
        /// POS单独备份优惠券
        /// </summary>
        /// <returns></returns>
        public static string backupCard(string cardcode)
        {
            // Backs up one coupon by code.
            string para = string.Empty;
            para += "?appName=o2o";
            para += "&controllerName=dietPromotionInterface";
            para += "&actionName=backupCard";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("cardCode", cardcode);
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }

        #region 储值记录
        /// <summary>
        /// 会员储值记录
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="vipId"></param>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <param name="storeType"></param>
        /// <param name="newData"></param>
        /// <returns></returns>
        public static string checkVipStory(string startDate="", string endDate="", string vipId="", string page="",string rows="", string storeType="",string newData="")
        {
            // Stored-value history. Each optional filter is added only when non-empty, while
            // branch and tenant are always sent.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=vip";
            para += "&actionName=listVipStore";

            // The dictionary is typed as object, but every value added is a string, so all appear
            // quoted.
            Dictionary<string, object> diclist = new Dictionary<string, object>();
            if (!string.IsNullOrEmpty(startDate))
            {
                diclist.Add("startDate", startDate);
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                diclist.Add("endDate", endDate);
            }
            diclist.Add("branchId", PosTrade.CurrUserLogin.BranchId.ToString());
            diclist.Add("tenantId", PosTrade.CurrUserLogin.PosTenantId.ToString());
            if (!string.IsNullOrEmpty(vipId))
            {
                diclist.Add("vipId", vipId);
            }
            if (!string.IsNullOrEmpty(page))
            {
                diclist.Add("page", page);
            }
            if (!string.IsNullOrEmpty(rows))
            {
                diclist.Add("rows", rows);
            }
            if (!string.IsNullOrEmpty(storeType))
            {
                diclist.Add("storeType", storeType);
            }
            if (!string.IsNullOrEmpty(newData))
            {
                diclist.Add("newData", newData);
            }
            para = para + "&paramsJson=" + ParamToStringObj(diclist);
            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }


        /// <summary>
        /// Stored-value history for one member and one rule detail, through the same listVipStore
        /// action as checkVipStory. All four values are sent and must be non-null for
        /// ParamToStringObj.
        /// </summary>
        public static string searchVipStory(string vipId,string ruleDetailId)
        {
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=vip";
            para += "&actionName=listVipStore";

            Dictionary<string, object> diclist = new Dictionary<string, object>();
            diclist.Add("ruleDetailId", ruleDetailId);
            diclist.Add("branchId", PosTrade.CurrUserLogin.BranchId.ToString());
            diclist.Add("tenantId", PosTrade.CurrUserLogin.PosTenantId.ToString());
            diclist.Add("vipId", vipId);
            para = para + "&paramsJson=" + ParamToStringObj(diclist);
            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }



        /// <summary>
        /// Corrects a stored-value history entry. The session supplies branch name, ids and
        /// cashier, and storeFrom is fixed to 0.
        /// </summary>
        public static string correctStoreHistory(string vipId,string currAmount,string storeHistoryId,string payType, string remark="")
        {
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=vip";
            para += "&actionName=correctStoreHistory";

            Dictionary<string, object> diclist = new Dictionary<string, object>();
            diclist.Add("vipId", vipId);
            diclist.Add("currAmount", currAmount);
            diclist.Add("storeHistoryId", storeHistoryId);
            diclist.Add("payType", payType);
            diclist.Add("branchName", PosTrade.CurrUserLogin.BranchName.ToString());
            diclist.Add("branchId", PosTrade.CurrUserLogin.BranchId.ToString());
            diclist.Add("tenantId", PosTrade.CurrUserLogin.PosTenantId.ToString());
            diclist.Add("createBy", PosTrade.CurrUserLogin.CurrentUserRight.CashierName);
            diclist.Add("remark", remark);
            diclist.Add("storeFrom", "0");
            para = para + "&paramsJson=" + ParamToStringObj(diclist);
            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }

        /// <summary>
        /// Online-pay variant of correctStoreHistory that also sends a channel code derived from
        /// payType.
        /// </summary>
        public static string correctStoreHistoryOnlinePay(string vipId, string currAmount, string storeHistoryId, string payType, string remark = "")
        {
            // payType "3" maps to ZFB, "5" to HZF and any other value to WX, so "1" gives WX. A
            // null payType throws on Equals.
            string type = "WX";
            if (payType.Equals("3"))
            {
                type = "ZFB";
            }
            else if (payType.Equals("5"))
            {
                type = "HZF";
            }
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=vip";
            para += "&actionName=correctStoreHistoryOnlinePay";

            Dictionary<string, object> diclist = new Dictionary<string, object>();
            diclist.Add("vipId", vipId);
            diclist.Add("currAmount", currAmount);
            diclist.Add("type", type);
            diclist.Add("storeHistoryId", storeHistoryId);
            diclist.Add("payType", payType);
            diclist.Add("branchName", PosTrade.CurrUserLogin.BranchName.ToString());
            diclist.Add("branchId", PosTrade.CurrUserLogin.BranchId.ToString());
            diclist.Add("tenantId", PosTrade.CurrUserLogin.PosTenantId.ToString());
            diclist.Add("createBy", PosTrade.CurrUserLogin.CurrentUserRight.CashierName);
            diclist.Add("remark", remark);
            // Only the HZF channel adds the terminal and cashier codes.
            if (type == "HZF")
            { 
                diclist.Add("posCode", PosTrade.CurrUserLogin.PosCode);
                diclist.Add("empCode", PosTrade.CurrUserLogin.CurrentUserRight.CashierCode);
            }
            
            para = para + "&paramsJson=" + ParamToStringObj(diclist);
            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }
        #endregion

        /// <summary>
        /// DisableAutoPull
        /// </summary>
        /// <returns></returns>
        public static string DisableAutoPull()
        {
            // Turns off automatic pulls. The request goes to the separate AutoPull URL.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=pos";
            para += "&actionName=disableAutoPull";
            return PosService.WebGet(para, PosServiceConfig.AutoPull);
        }

        #region 电子发票相关接口

        /// <summary>
        /// 获取电子发票公参
        /// </summary>
        /// <returns></returns>
        public static string GetInvoiceParams()
        {
            // A fresh nonce is generated and stored on ElectronicInvoiceUtil. GetSpInvoiceUrl,
            // ApplyElecInvoice and GetGoodsInfo read that stored value, so this call must run
            // first.
            ElectronicInvoiceUtil.Nonce_str = ElectronicInvoiceUtil.GetNewNonce_str();
            string para = string.Empty;

            Dictionary<string, object> diclist = new Dictionary<String, object>();
            diclist.Add("app_version", ElectronicInvoiceUtil.App_version);
            diclist.Add("nonce_str", ElectronicInvoiceUtil.Nonce_str);
            diclist.Add("manufacturer", ElectronicInvoiceUtil.Manufacturer); //厂商
            diclist.Add("device_type", ElectronicInvoiceUtil.Device_type);//设备型号
            diclist.Add("sn", ElectronicInvoiceUtil.ElectronicInvoiceSn);
            // The body is the bare JSON object with no key= prefix, sent through NewWebPost.
            para = para + ParamToStringObj(diclist);
            return PosService.NewWebPost(para, ElectronicInvoiceUtil.InvoiceParamsUrl, 10000);
        }

        /// <summary>
        /// Requests the invoice URL using the stored nonce and the token in
        /// ElectronicInvoiceUtil.InvoiceParamsObject, which must already be set.
        /// </summary>
        public static string GetSpInvoiceUrl()
        {
            string para = string.Empty;

            Dictionary<string, object> diclist = new Dictionary<String, object>();
            diclist.Add("app_version", ElectronicInvoiceUtil.App_version);
            diclist.Add("nonce_str", ElectronicInvoiceUtil.Nonce_str);
            diclist.Add("sn", ElectronicInvoiceUtil.ElectronicInvoiceSn);
            diclist.Add("token", ElectronicInvoiceUtil.InvoiceParamsObject.token); 

            para = para + ParamToStringObj(diclist);
            return PosService.NewWebPost(para, ElectronicInvoiceUtil.SpInvoiceUrlUrl, 10000);
        }

        /// <summary>
        /// 调用航征接口开始申请发票
        /// </summary>
        /// <returns></returns>
        public static string ApplyElecInvoice()
        {
            string para = string.Empty;
             

            // Invoice application. It sends device data, the token, the first goods line's number,
            // unit price and count, and the full goods list.
            Dictionary<string, object> diclist = new Dictionary<string, object>();
            diclist.Add("app_version", ElectronicInvoiceUtil.App_version);
            diclist.Add("nonce_str", ElectronicInvoiceUtil.Nonce_str);
            diclist.Add("sn", ElectronicInvoiceUtil.ElectronicInvoiceSn);
            diclist.Add("manufacturer", ElectronicInvoiceUtil.Manufacturer); //厂商
            diclist.Add("device_type", ElectronicInvoiceUtil.Device_type);//设备型号
            diclist.Add("token", ElectronicInvoiceUtil.InvoiceParamsObject.token);
            // Index 0 requires InvoiceGoodlist to hold at least one entry; an empty list throws
            // here.
            diclist.Add("goods_no", ElectronicInvoiceUtil.InvoiceGoodlist[0].goods_no);//小票号
            diclist.Add("goods_unit_price", ElectronicInvoiceUtil.InvoiceGoodlist[0].goods_unit_price);
            diclist.Add("goods_count", ElectronicInvoiceUtil.InvoiceGoodlist[0].goods_count);             

            // order_no is optional and left out when empty.
            if (!string.IsNullOrEmpty(ElectronicInvoiceUtil.orderNo))
            {
                diclist.Add("order_no", ElectronicInvoiceUtil.orderNo); //订单号
            }
            
            diclist.Add("amount", ElectronicInvoiceUtil.amount);
            diclist.Add("goods_list", ElectronicInvoiceUtil.InvoiceGoodlist);

            // InvoiceParamToStringObj keeps every bracket, so the goods_list array survives
            // intact. ParamToStringObj would have stripped its brackets.
            para = para + InvoiceParamToStringObj(diclist);

            // Removes the outer array pair, so "[{...}]" becomes "{...}".
            para = para.Substring(1, para.Length - 2);
            
            return PosService.NewWebPost(para, ElectronicInvoiceUtil.ApplyElecInvoice, 10000);
        }

        /// <summary>
        /// 调用航信获取商品信息
        /// </summary>
        /// <returns></returns>
        public static string GetGoodsInfo()
        {
            // goods_version is fixed, and the request reuses the stored nonce.
            string goods_version = "V1.0";//暂时传固定值
            string para = string.Empty;

            Dictionary<string, object> diclist = new Dictionary<string, object>();
            diclist.Add("app_version", ElectronicInvoiceUtil.App_version);
            diclist.Add("nonce_str", ElectronicInvoiceUtil.Nonce_str);
            diclist.Add("sn", ElectronicInvoiceUtil.ElectronicInvoiceSn);
            diclist.Add("goods_version", goods_version); 
            
            para = para + ParamToStringObj(diclist);
            return PosService.NewWebPost(para, ElectronicInvoiceUtil.GetGoodsInfoUrl, 10000);
        }
         

        /// <summary>
        /// 航信模糊查询
        /// </summary>
        /// <returns></returns>
        public static string FuzzyQuery()
        {
            // This request is form-encoded key=value text, unlike the JSON bodies of the other
            // invoice calls. It uses its own fixed version, nonce and query name.
            string app_version = "1.0.1";
            string nonce_str = "5K8264ILTKCH16CQ2502SI8ZNMTM";
            string query_name = "航天信息";
            string para = string.Empty;
            para = para + "app_version=" + app_version;
            para = para + "&nonce_str=" + nonce_str;
            para = para + "&sn=" + ElectronicInvoiceUtil.ElectronicInvoiceSn;
            para = para + "&query_name=" + query_name ;
            return PosService.NewWebPost(para, ElectronicInvoiceUtil.FuzzyQueryUrl, 10000);
        }

        /// <summary>
        /// 发票字典转成字符串
        /// </summary>
        /// <param name="diclist"></param>
        /// <returns></returns>
        private static string InvoiceParamToStringObj(Dictionary<string, object> diclist)
        {
            // Same table construction as ParamToStringObj, including the rule that no value may be
            // null.
            DataTable dt = new DataTable();
            foreach (KeyValuePair<string, object> kvp in diclist)
            {
                dt.Columns.Add(kvp.Key, kvp.Value.GetType());
            }
            DataRow dr = dt.NewRow();
            foreach (KeyValuePair<string, object> kvp in diclist)
            {
                dr[kvp.Key] = kvp.Value;
            }
            dt.Rows.Add(dr);

            // Returns the serialized array unchanged. ApplyElecInvoice trims the outer brackets
            // itself.
            return JsonConvert.SerializeObject(dt);
        }
        #endregion

        public static string GetMessage()
        {
            // Message fetch with acn=posMessage and no message text, unlike GetRespones.
            string para = string.Empty;
            para += "?acn=posMessage";
            return PosService.WebGet(para, PosServiceConfig.PosApiMessageUrl);
        }

        /// <summary>
        /// 根据id查询所有商品
        /// </summary>
        /// <param name="dietOrderInfoIds"></param>
        /// <returns></returns>
        public static string obtainDietOrderInfos(string dietOrderInfoIds)
        {
            // Orders for a list of ids, passed as one string, with tenant and branch from the
            // session.
            string para = string.Empty;
            para += "?appName=o2o";
            para += "&controllerName=dietOrderInterface";
            para += "&actionName=obtainDietOrderInfos";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            diclist.Add("tenantId", PosTrade.CurrUserLogin.PosTenantId.ToString());
            diclist.Add("branchId", PosTrade.CurrUserLogin.BranchId.ToString());
            diclist.Add("dietOrderInfoIds", dietOrderInfoIds);
            para = para + "&paramsJson=" + ParamToString(diclist);
            return PosService.WebGet(para, PosServiceConfig.PosServices, 100);
        }

        /// <summary>
        /// 模糊查询员工  开台专用
        /// </summary>
        /// <param name="guideName"></param>
        /// <returns></returns>
        public static string QueryGuide(string guideName)
        {
            // An empty or null guideName leaves the dictionary empty, so paramsJson is {}.
            string para = string.Empty;
            para += "?appName=rest";
            para += "&controllerName=employee";
            para += "&actionName=queryGuide";

            Dictionary<string, string> diclist = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(guideName))
            {
                diclist.Add("guideName", guideName);
            }
            para = para + "&paramsJson=" + ParamToString(diclist);

            return PosService.WebGet(para, PosServiceConfig.PosServices, 10);
        }
     
    }
}
