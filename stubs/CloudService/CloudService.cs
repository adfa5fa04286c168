// Stand-in for the cloud service that the POS (009 PosApi through PosService/PosServiceConfig) and the order
// monitor (004 PosApi) call: that service can't be had. It answers the actions the code sends, on 127.0.0.1,
// from a JSON data file it keeps: uploads are stored there and downloads are read from it.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudService
{
    public static class Program
    {
        /// <summary>CloudService.exe [port] [data file]; else the app settings Port and DataFile (beside the exe).</summary>
        public static void Main(string[] args)
        {
            string home = AppDomain.CurrentDomain.BaseDirectory;
            int port = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"] ?? "8700");
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(home, ConfigurationManager.AppSettings["DataFile"] ?? "cloud-data.json");
            string seed = Path.Combine(home, "demo-shop.json");
            using (CloudServer server = new CloudServer(port, dataFile, seed))
            {
                server.Start();
                Console.WriteLine("Cloud service stand-in on http://127.0.0.1:" + port + "/, data " + Path.GetFullPath(dataFile));
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }

    public partial class CloudServer : IDisposable
    {
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        private readonly HttpListener listener = new HttpListener();
        private readonly string dataFile;
        private readonly JObject data;
        private readonly Dictionary<string, JObject> tokens = new Dictionary<string, JObject>();
        private readonly Dictionary<string, List<KeyValuePair<string, DateTime>>> pending = new Dictionary<string, List<KeyValuePair<string, DateTime>>>();

        /// <summary>Keeps its data in dataFile, which starts as a copy of seedFile when it does not exist.</summary>
        public CloudServer(int port, string dataFile, string seedFile)
        {
            this.dataFile = dataFile;
            data = Load(File.Exists(dataFile) ? dataFile : seedFile);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    Handle(context);
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private static JObject Load(string file)
        {
            using (JsonTextReader reader = new JsonTextReader(new StreamReader(file, Encoding.UTF8)) { DateParseHandling = DateParseHandling.None })
            {
                return JObject.Load(reader);
            }
        }

        private void Save()
        {
            string temp = dataFile + ".tmp";
            File.WriteAllText(temp, data.ToString(Formatting.Indented), new UTF8Encoding(false));
            if (File.Exists(dataFile)) File.Delete(dataFile);
            File.Move(temp, dataFile);
        }

        private void Handle(HttpListenerContext context)
        {
            int status = 200;
            JObject reply;
            try
            {
                if (context.Request.Url.AbsolutePath == "/gateway/log/console")
                {
                    ReceiveLog(context);
                    return;
                }
                string raw = context.Request.RawUrl;
                int q = raw.IndexOf('?');
                NameValueCollection p = HttpUtility.ParseQueryString(q < 0 ? "" : raw.Substring(q + 1), Encoding.UTF8);
                if (context.Request.HttpMethod == "POST")
                {
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        p.Add(HttpUtility.ParseQueryString(reader.ReadToEnd(), Encoding.UTF8));
                    }
                }
                if (context.Request.Url.AbsolutePath.StartsWith("/files/"))
                {
                    ServeFile(context);
                    return;
                }
                string route = context.Request.Url.AbsolutePath.TrimEnd('/');
                route = route.Substring(route.LastIndexOf('/') + 1);
                lock (data)
                {
                    JObject pos = null;
                    if (route == "token")
                    {
                        reply = Token(p);
                        if (reply["access_token"] == null) status = 401;
                    }
                    else if ((pos = Authorized(context.Request.Headers["Authorization"])) == null)
                    {
                        status = 401;
                        reply = Failure("invalid token");
                    }
                    else
                    {
                        reply = Dispatch(route, p["acn"], p, pos);
                        if (reply == null)
                        {
                            status = 404;
                            reply = Failure("unknown action " + route + " " + p["acn"] + p["actionName"]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                status = 400;
                reply = Failure(ex.Message);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
            try
            {
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception) { } // the caller has gone: its timeout ran out
        }

        /// <summary>GET /files/name: a file from the "files" folder beside the data file (the live-update package the version action names).</summary>
        private void ServeFile(HttpListenerContext context)
        {
            string file = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(dataFile)), "files", Path.GetFileName(context.Request.Url.AbsolutePath));
            context.Response.StatusCode = File.Exists(file) ? 200 : 404;
            byte[] bytes = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
            context.Response.ContentType = "application/octet-stream";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private JObject Dispatch(string route, string acn, NameValueCollection p, JObject pos)
        {
            if (route == "rsa" || route == "sms") return CardSecurity(acn, p, pos);
            switch (route + ":" + acn)
            {
                case "version:windows": return Version();
                case "set:version": pos["version"] = p["version"]; Save(); return Success();
                case "message:status": return new JObject { ["Result"] = "SUCCESS", ["timestamp"] = Now(), ["isPullLog"] = pos["isPullLog"] ?? 0 };
                case "message:posMessage": return Messages(pos, p["message"]);
                case "data:check": return Check((string)pos["client_id"], JObject.Parse(p["json"]));
                case "data:download": return Download((string)pos["client_id"], string.IsNullOrEmpty(p["json"]) ? null : JObject.Parse(p["json"]));
                case "data:simuDownload": return SimuDownload(JObject.Parse(p["json"]));
                case "data:upload": return Upload(pos, JObject.Parse(p["json"]));
                case "saveTakeoutOrderByTelPOS:": return SaveOrder(pos, JObject.Parse(p["json"]));
                case "listOrderInfoByTelPOS:download":
                case "listOrderInfoByTelPOS:": return ListOrders(p);
                case "showOrderDetailByTelPOS:": return OrderDetail(p["dietOrderInfoId"]);
                case "changeOrderStatusByTelPOS:change":
                case "changePayStatusByTelPOS:change": return ChangeOrder(p);
                case "qryVipById:": JObject vip = Row("Vip", p["id"]); return vip == null ? Result(false, "会员不存在") : Result(true, null, WithType(vip));
                case "uploadVipGlide:": return VipGlide(p["token"], JArray.Parse(p["jsonData"]));
                case "vip:save": return SaveVip(pos, p);
                case "pay:bar": case "pay:wxpayScan": case "pay:query": case "pay:wxpayScanQuery": case "pay:cancel": case "pay:wxpayScanReverse": case "pay:wxpayCloseorder":
                case "pay:refund": case "pay:wxpayRefund": return Pay(acn, p);
                case "posConfig:": return UploadPosConfig(JObject.Parse(p["paramsJson"]));
                case "proxy:": return MemberProxy(p["controllerName"] + "/" + p["actionName"], JObject.Parse(p["paramsJson"] ?? "{}"), pos) ?? Proxy(p["controllerName"] + "/" + p["actionName"], JObject.Parse(p["paramsJson"] ?? "{}"), pos);
            }
            return null;
        }

        private JObject Token(NameValueCollection p)
        {
            JObject pos = ((JArray)data["pos"]).Children<JObject>().FirstOrDefault(x =>
                (string)x["client_id"] == p["client_id"] && (string)x["client_secret"] == p["client_secret"]);
            if (p["grant_type"] != "client_credentials" || pos == null) return new JObject { ["error"] = "invalid_client" };
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = pos;
            return new JObject { ["access_token"] = token, ["token_type"] = "bearer", ["expires_in"] = 7200, ["scope"] = "pos" };
        }

        private JObject Authorized(string header)
        {
            JObject pos;
            string token = header == null ? "" : header.Substring(header.IndexOf(' ') + 1);
            return tokens.TryGetValue(token, out pos) ? pos : null;
        }

        private JObject Version()
        {
            JObject version = (JObject)data["version"].DeepClone();
            version["Result"] = "SUCCESS";
            return version;
        }

        /// <summary>posMessage: the Message rows this POS has not acknowledged; with message= it acknowledges one (a receipt).</summary>
        private JObject Messages(JObject pos, string receipt)
        {
            JArray read = pos["readMessages"] as JArray;
            if (read == null) pos["readMessages"] = read = new JArray();
            if (receipt != null)
            {
                read.Add((string)JObject.Parse(receipt)["message"]["id"]);
                Save();
                return new JObject { ["result"] = "SUCCESS", ["message"] = "放入消息回执队列成功！" };
            }
            IEnumerable<JObject> unread = Tables("Message").Where(x => !read.Values<string>().Contains((string)x["id"]));
            return new JObject
            {
                ["result"] = "SUCCESS",
                ["message"] = Now(),
                ["data"] = new JArray(unread.Select(x => new JObject { ["message"] = x.DeepClone() }.ToString(Formatting.None)))
            };
        }

        /// <summary>check: json holds each table's last sync time; the tables with newer rows wait for download.</summary>
        private JObject Check(string client, JObject since)
        {
            List<KeyValuePair<string, DateTime>> tables = since.Properties()
                .Select(x => new KeyValuePair<string, DateTime>(x.Name, Time((string)x.Value)))
                .Where(x => Changed(x.Key, x.Value).Any()).ToList();
            pending[client] = tables;
            return new JObject { ["Result"] = "SUCCESS", ["NewData"] = tables.Count > 0 ? "true" : "false" };
        }

        /// <summary>download: pages over the tables the last check found; json names the page received last.</summary>
        private JObject Download(string client, JObject last)
        {
            List<KeyValuePair<string, DateTime>> tables;
            if (!pending.TryGetValue(client, out tables)) tables = new List<KeyValuePair<string, DateTime>>();
            int table = 0, begin = 0;
            if (last != null)
            {
                table = tables.FindIndex(x => x.Key == (string)last["LastTableName"]);
                begin = int.Parse((string)last["EndIndex"]);
                if (table < 0 || begin >= Changed(tables[table].Key, tables[table].Value).Count) { table++; begin = 0; }
            }
            if (table >= tables.Count) return new JObject { ["Result"] = "SUCCESS", ["NewData"] = "false" };
            List<JObject> rows = Changed(tables[table].Key, tables[table].Value);
            int end = Math.Min(rows.Count, begin + (int)data["pageSize"]);
            return new JObject
            {
                ["Result"] = "SUCCESS",
                ["NewData"] = end < rows.Count || table + 1 < tables.Count ? "true" : "false",
                ["TableName"] = tables[table].Key,
                ["BeginIndex"] = begin.ToString(),
                ["EndIndex"] = end.ToString(),
                ["Timestamp"] = Latest(rows),
                ["Data"] = new JArray(rows.Skip(begin).Take(end - begin))
            };
        }

        /// <summary>simuDownload: json {"Table":"last sync time"}; answers that table's newer rows at once.</summary>
        private JObject SimuDownload(JObject since)
        {
            JProperty table = since.Properties().First();
            List<JObject> rows = Changed(table.Name, Time((string)table.Value));
            return new JObject
            {
                ["Result"] = "SUCCESS",
                ["NewData"] = rows.Count > 0 ? "true" : "false",
                ["TableName"] = table.Name,
                ["Timestamp"] = Latest(rows),
                ["Data"] = new JArray(rows)
            };
        }

        /// <summary>upload: a journal {Sale:[],SaleDetail:[],SalePayment:[]}; rows are kept under their table name.</summary>
        private JObject Upload(JObject pos, JObject journal)
        {
            foreach (JProperty table in journal.Properties().Where(x => x.Value is JArray))
            {
                foreach (JObject row in table.Value.Children<JObject>())
                {
                    if (string.IsNullOrEmpty((string)row["posCode"])) row["posCode"] = pos["posCode"];
                    Put(table.Name, row, "localId", "saleCode");
                }
            }
            Save();
            return Success();
        }

        private JObject SaveOrder(JObject pos, JObject order)
        {
            JArray details = order["JsonMap"] as JArray ?? new JArray();
            order.Remove("JsonMap");
            order["id"] = NextId("OrderInfo");
            order["createAt"] = Now();
            if (string.IsNullOrEmpty((string)order["branchName"])) order["branchName"] = Tables("Branch").Select(x => x["name"]).FirstOrDefault();
            Put("OrderInfo", order, "id");
            int detailId = NextId("OrderDetail");
            foreach (JObject detail in details.Children<JObject>())
            {
                detail["id"] = detailId++;
                detail["orderInfoId"] = order["id"];
                Put("OrderDetail", detail, "id");
            }
            Save();
            return new JObject { ["success"] = "true", ["object"] = new JObject { ["id"] = order["id"] } };
        }

        /// <summary>Orders created between startDate and endDate (page/rows), or changed after lastUpdateAt. The order replies say success as the text "true", as their callers compare it.</summary>
        private JObject ListOrders(NameValueCollection p)
        {
            IEnumerable<JObject> orders = Tables("OrderInfo").Select(OrderReply);
            if (p["lastUpdateAt"] != null) orders = orders.Where(x => RowTime(x) > Time(p["lastUpdateAt"]));
            else orders = orders.Where(x => Time((string)x["createAt"]) >= Time(p["startDate"]) && Time((string)x["createAt"]) <= Time(p["endDate"]));
            List<JObject> list = orders.OrderBy(x => (int)x["id"]).ToList();
            int rows = int.Parse(p["rows"] ?? "100"), page = Math.Max(1, int.Parse(p["page"] ?? "1"));
            return new JObject
            {
                ["success"] = "true",
                ["jsonMap"] = new JObject { ["total"] = list.Count, ["rows"] = new JArray(list.Skip((page - 1) * rows).Take(rows)) }
            };
        }

        /// <summary>An order with each field the POS and the order monitor read as always there: the flags the data file leaves out false, its times (lastUpdateAt, allocationDate) its createAt.</summary>
        private static JObject OrderReply(JObject order)
        {
            JObject reply = (JObject)order.DeepClone();
            foreach (string flag in new[] { "isDeleted", "isFreeOfCharge", "isRefund", "isUsePrivilege" }) reply[flag] = reply[flag] ?? false;
            foreach (string time in new[] { "lastUpdateAt", "allocationDate" }) reply[time] = reply[time] ?? reply["createAt"];
            return reply;
        }

        private JObject OrderDetail(string id)
        {
            if (Row("OrderInfo", id) == null) return new JObject { ["success"] = false, ["msg"] = "订单不存在" };
            JArray list = new JArray(Tables("OrderDetail").Where(x => (string)x["orderInfoId"] == id).Select(x => new JObject
            {
                ["goodsId"] = x["goodsId"], ["goodsName"] = x["goodsName"], ["isPackage"] = x["isPackage"] ?? false, ["packageId"] = x["packageId"],
                ["isFreeOfCharge"] = x["isFreeOfCharge"] ?? false, ["price"] = x["salePrice"], ["quantity"] = x["quantity"], ["size"] = x["sizeName"],
                ["taste"] = x["tasteName"], ["tasteName"] = x["tasteName"], ["totalPrice"] = x["totalAmount"], ["remark"] = x["remark"] ?? "",
                ["status"] = x["status"] ?? 0, ["packageCode"] = x["retailLocalId"]
            }));
            return new JObject { ["success"] = "true", ["object"] = new JObject { ["dietOrderDetailShowVoList"] = list } };
        }

        /// <summary>order_status names a state (ORDERSTATUS_* sets orderStatus, PAYSTATUS_* payStatus) that the data file's orderStates numbers.</summary>
        private JObject ChangeOrder(NameValueCollection p)
        {
            JObject order = SetState(p["dietOrderInfoId"], p["order_status"]);
            if (order == null) return new JObject { ["success"] = false, ["msg"] = "订单或状态不存在" };
            if (p["discountAmount"] != null) order["discountamount"] = decimal.Parse(p["discountAmount"], CultureInfo.InvariantCulture);
            if (p["detailStatus"] != null)
            {
                foreach (JObject detail in Tables("OrderDetail").Where(x => (string)x["orderInfoId"] == (string)order["id"])) detail["status"] = int.Parse(p["detailStatus"]);
            }
            Save();
            return new JObject { ["success"] = "true", ["object"] = order.DeepClone() };
        }

        private JObject SetState(string id, string name)
        {
            JObject order = Row("OrderInfo", id);
            name = (name ?? "").Trim();
            JToken state = data["orderStates"][name];
            if (order == null || state == null) return null;
            order[name.StartsWith("PAYSTATUS") ? "payStatus" : "orderStatus"] = state;
            order["lastUpdateAt"] = Now();
            return order;
        }

        /// <summary>Member payments of a sale: HYQB takes the amount from the member's stored value, JF from the points.</summary>
        private JObject VipGlide(string token, JArray payments)
        {
            if (Tables("VipGlide").Any(x => (string)x["token"] == token)) return Result(true, null);
            foreach (JObject pay in payments.Children<JObject>())
            {
                JObject vip = Row("Vip", (string)pay["vipId"]);
                string field = ((string)pay["paymentCode"]).Contains("JF") ? "remainingScore" : "vipStore";
                if (vip == null) return Result(false, "会员不存在");
                if ((decimal)(vip[field] ?? 0) < decimal.Parse((string)pay["amount"], CultureInfo.InvariantCulture)) return Result(false, "会员余额不足");
            }
            foreach (JObject pay in payments.Children<JObject>())
            {
                JObject vip = Row("Vip", (string)pay["vipId"]);
                string field = ((string)pay["paymentCode"]).Contains("JF") ? "remainingScore" : "vipStore";
                // A stored-value payment is a row (消费) of the member's stored-value history.
                if (field == "vipStore") StoreHistory(vip, 3, -decimal.Parse((string)pay["amount"], CultureInfo.InvariantCulture), 0m, pay, pay["posPaymentId"]);
                else vip[field] = (decimal)(vip[field] ?? 0) - decimal.Parse((string)pay["amount"], CultureInfo.InvariantCulture);
                vip["lastUpdateAt"] = Now();
                pay["token"] = token;
                Put("VipGlide", pay, null);
            }
            Save();
            return Result(true, null);
        }

        /// <summary>save: a member made from the POS's form fields; with id= the member of that id is changed (createBy then names the editor).</summary>
        private JObject SaveVip(JObject pos, NameValueCollection p)
        {
            JObject vip = p["id"] == null ? null : Row("Vip", p["id"]);
            if (p["id"] != null && vip == null) return Result(false, "会员不存在");
            if (vip == null)
            {
                int id = NextId("Vip");
                vip = Put("Vip", new JObject
                {
                    ["id"] = id, ["vipCode"] = "V" + id.ToString("D4"), ["regDate"] = Now(), ["regSource"] = pos["posCode"], ["buyTimes"] = 0, ["sumConsume"] = 0m,
                    ["sumScore"] = 0m, ["remainingScore"] = 0m, ["vipStore"] = 0m, ["vipStoreTotal"] = 0m, ["sumFeed"] = 0m, ["memo"] = "", ["labelId"] = "", ["labelName"] = "",
                    ["createBy"] = p["createBy"], ["createAt"] = Now(), ["isDeleted"] = false
                }, null);
            }
            foreach (string key in new[] { "typeId", "sex", "status" }) if (p[key] != null) vip[key] = int.Parse(p[key]);
            foreach (string key in new[] { "vipName", "birthday", "phone", "email", "passwordForTrading", "labelId" }) if (p[key] != null) vip[key] = p[key];
            vip["lastUpdateBy"] = p["createBy"];
            vip["lastUpdateAt"] = Now();
            Save();
            return Result(true, null, vip);
        }

        /// <summary>The appName/controllerName/actionName routed calls: member look-up and list, member types, member top-up, inventory orders, takeout platform order actions.</summary>
        private JObject Proxy(string action, JObject para, JObject pos)
        {
            JObject served;
            if ((served = Shop(action, para, pos)) != null) return served;
            if ((served = Stock(action, para, pos)) != null) return served;
            if ((served = ProxyPay(action, para)) != null) return served;
            if (action == "vipInterface/vipStoreV2")
            {
                JObject vip = Row("Vip", (string)para["vipId"]);
                if (vip == null) return Result(false, "会员不存在");
                if (!Tables("VipStore").Any(x => !string.IsNullOrEmpty((string)para["token"]) && (string)x["token"] == (string)para["token"]))
                {
                    decimal gift = string.IsNullOrEmpty((string)para["inputPresent"]) ? StoreRuleGift(vip, para) : Decimal(para["inputPresent"]);
                    vip["vipStoreTotal"] = Decimal(vip["vipStoreTotal"]) + Decimal(para["amount"]) + gift;
                    StoreHistory(vip, 1, Decimal(para["amount"]), gift, para, null);
                    Save();
                }
                return Result(true, null, vip);
            }
            if (action == "vipInterface/findVipByCondition")
            {
                JObject found = Result(true, null);
                found["data"] = new JArray(Tables("Vip").Where(x => new[] { "vipCode", "phone", "cardCode" }.Any(k => (string)x[k] == (string)para["code"])).Select(WithType));
                return found;
            }
            if (action == "vip/qryVipList")
            {
                // A page (page/rows) of the members whose code, name or phone holds queryStr, of typeId and status when given; each with its type's name.
                string query = (string)para["queryStr"] ?? "";
                List<JObject> vips = Tables("Vip").Where(x => new[] { "vipCode", "vipName", "phone" }.Any(k => ((string)x[k] ?? "").Contains(query))
                    && new[] { "typeId", "status" }.All(k => string.IsNullOrEmpty((string)para[k]) || (string)x[k] == (string)para[k])).ToList();
                int rows = int.Parse((string)para["rows"]);
                JArray page = new JArray(vips.Skip((int.Parse((string)para["page"]) - 1) * rows).Take(rows));
                foreach (JObject vip in page) vip["typeName"] = (Row("VipType", (string)vip["typeId"]) ?? new JObject())["typeName"];
                return new JObject { ["isSuccess"] = true, ["jsonMap"] = new JObject { ["total"] = vips.Count, ["rows"] = page } };
            }
            if (action == "vipSettingWS/queryVipTypeList")
            {
                JObject types = Result(true, null);
                types["data"] = new JArray(Tables("VipType"));
                return types;
            }
            if (action == "vipGrade/eidtVipType") return new JObject { ["success"] = "0", ["object"] = Row("VipType", (string)para["id"]) };
            if (action == "settingWebService/addOrUpdatePayment")
            {
                // The back office's payment settings: a row added (next id) or the row of the id sent changed.
                JObject row = para["id"] == null ? null : Row("Payment", (string)para["id"]);
                if (row == null)
                {
                    int id = NextId("Payment");
                    row = new JObject { ["id"] = id, ["paymentCode"] = "P" + id, ["currencyId"] = 1, ["isOpenCashbox"] = 0, ["isStore"] = 1, ["isVoucher"] = 0, ["fixValue"] = 0, ["fixNum"] = 0, ["isDeleted"] = false };
                    row["createAt"] = Now();
                    Put("Payment", row, null);
                }
                foreach (var field in para) row[field.Key] = field.Value;
                row["lastUpdateAt"] = Now();
                Save();
                return new JObject { ["isSuccess"] = true, ["result"] = "SUCCESS", ["Message"] = "", ["data"] = row };
            }
            if (action == "baseWebService/updatePackage" || action == "baseWebService/delPackage")
            {
                // A set meal's header, groups and goods as the POS sends them (package.package: their JSON), kept by id; a deleted one is marked so.
                JObject row = Row("Package", (string)para["id"]) ?? Put("Package", new JObject { ["id"] = (int)para["id"], ["createAt"] = Now() }, null);
                if (para["package"] != null) row["package"] = JObject.Parse((string)para["package"]["package"]);
                row["isDeleted"] = action.EndsWith("delPackage");
                row["lastUpdateAt"] = Now();
                Save();
                return Result(true, null, row);
            }
            string platform = action.Substring(0, action.IndexOf('/'));
            if (action.EndsWith("/checkIsBind") && data["platforms"][platform] != null)
            {
                return Result(true, null, new JObject { ["isBind"] = data["platforms"][platform]["isBind"] });
            }
            JToken stateName = data["platformActions"][action];
            if (stateName == null) return null;
            JObject order = SetState((string)para["orderId"], (string)stateName);
            if (order == null) return Result(false, "订单不存在");
            Save();
            return Result(true, null, order);
        }

        private List<JObject> Changed(string table, DateTime since)
        {
            return Tables(table).Where(x => RowTime(x) > since).ToList();
        }

        private IEnumerable<JObject> Tables(string table)
        {
            JArray rows = data["tables"][table] as JArray;
            return rows == null ? Enumerable.Empty<JObject>() : rows.Children<JObject>();
        }

        private JObject Row(string table, string value, string key = "id")
        {
            return Tables(table).FirstOrDefault(x => (string)x[key] == value);
        }

        /// <summary>Adds row to table (stamped lastUpdateAt), replacing the row with the same keys when keys are given.</summary>
        private JObject Put(string table, JObject row, params string[] keys)
        {
            JArray rows = data["tables"][table] as JArray;
            if (rows == null) data["tables"][table] = rows = new JArray();
            row["lastUpdateAt"] = Now();
            JObject old = keys == null ? null : rows.Children<JObject>().FirstOrDefault(x => keys.All(k => JToken.DeepEquals(x[k], row[k])));
            if (old != null) old.Replace(row);
            else rows.Add(row);
            return row;
        }

        private int NextId(string table)
        {
            return Tables(table).Select(x => (int)x["id"]).DefaultIfEmpty(0).Max() + 1;
        }

        private DateTime RowTime(JObject row)
        {
            return Time((string)row["lastUpdateAt"] ?? (string)data["createdAt"]);
        }

        private static string Latest(List<JObject> rows)
        {
            return rows.Count == 0 ? Now() : rows.Select(x => (string)x["lastUpdateAt"]).Where(x => x != null).DefaultIfEmpty(Now()).Max();
        }

        private static DateTime Time(string text)
        {
            DateTime time;
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out time) ? time : DateTime.MinValue;
        }

        private static decimal Decimal(JToken token)
        {
            return string.IsNullOrEmpty((string)token) ? 0m : decimal.Parse((string)token, CultureInfo.InvariantCulture);
        }

        private static string Now()
        {
            return DateTime.Now.ToString(TimeFormat);
        }

        private static JObject Success()
        {
            return new JObject { ["Result"] = "SUCCESS", ["Message"] = "" };
        }

        private static JObject Failure(string message)
        {
            return new JObject { ["Result"] = "FAILURE", ["result"] = "FAILURE", ["success"] = false, ["isSuccess"] = false, ["Message"] = message };
        }

        private static JObject Result(bool ok, string message, JObject row = null)
        {
            JObject reply = new JObject { ["result"] = ok ? "SUCCESS" : "FAILURE", ["isSuccess"] = ok, ["message"] = message ?? "" };
            if (row != null) reply["data"] = row.DeepClone();
            return reply;
        }
    }
}
