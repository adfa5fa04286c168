// Stand-in for the cloud service (see CloudService.cs): the stock actions (storeWS) of the POS's inventory screens.
// Purchase, return, stock-check and (un)packing orders change each goods' stock (GoodsStore: quantity and the
// average cost of what was bought) and write one stock movement per line (StoreAccount); the reports read them back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudService
{
    public partial class CloudServer
    {
        // StoreAccount occurType, as the POS's stock-movement report names them.
        private const int CheckType = 2, PurchaseType = 3, ReturnType = 4, PackInType = 8, PackOutType = 9, UnpackInType = 10, UnpackOutType = 11;

        private JObject Stock(string action, JObject para, JObject pos)
        {
            switch (action)
            {
                case "storeWS/saveStoreOrder": return SaveStock(para, pos, false);
                case "storeWS/saveCheckOrder": return SaveStock(para, pos, true);
                case "storeWS/goodsPackageIn": return Repack(para, pos, PackOutType, PackInType);
                case "storeWS/goodsPackageOut": return Repack(para, pos, UnpackOutType, UnpackInType);
                case "storeWS/queryOrderPages":
                    return Page(para, Lines("StoreOrder", para).Where(x => (int)x["orderType"] == (int)para["orderType"]).Select(x => new JObject
                    {
                        ["code"] = x["code"], ["barCode"] = x["barCode"], ["goodsName"] = x["goodsName"], ["unitName"] = x["unitName"], ["purchaseAmount"] = x["purchaseAmount"],
                        ["quantity"] = x["quantity"], ["amount"] = Decimal(x["purchaseAmount"]) * Decimal(x["quantity"]), ["empCode"] = x["empCode"], ["makeAt"] = x["makeAt"]
                    }));
                case "storeWS/queryCheckPagers":
                    return Page(para, Lines("CheckOrder", para).Select(x => new JObject
                    {
                        ["code"] = x["code"], ["barCode"] = x["barCode"], ["goodsName"] = x["goodsName"], ["unitName"] = x["unitName"], ["purchasePrice"] = x["purchasePrice"],
                        ["reallyQuantity"] = x["reallyQuantity"], ["checkQuantity"] = x["checkQuantity"], ["checkAmount"] = Decimal(x["checkQuantity"]) * Decimal(x["purchasePrice"]),
                        ["empCode"] = x["empCode"], ["makeAt"] = x["makeAt"]
                    }));
                case "storeWS/queryStoreAccountPager":
                    return Page(para, Tables("StoreAccount").Where(x => Between((string)x["occurAt"], para)).Select(x => Described((JObject)x.DeepClone(), (string)x["goodsId"])));
                case "storeWS/queryStorePager":
                    return StorePage(para);
            }
            return null;
        }

        /// <summary>saveStoreOrder (orderType 1 in, 2 returned) or saveCheckOrder (the counted quantity): each line changes the stock and is kept with its goods and cost.</summary>
        private JObject SaveStock(JObject para, JObject pos, bool check)
        {
            string table = check ? "CheckOrder" : "StoreOrder";
            int orderType = check ? 0 : (int)para["orderType"];
            para["id"] = NextId(table);
            para["code"] = (check ? "PD" : orderType == 1 ? "CG" : "TH") + DateTime.Now.ToString("yyyyMMdd") + ((int)para["id"]).ToString("D4");
            para["posCode"] = pos["posCode"];
            para["empCode"] = EmployeeCode(para["makeBy"]);
            para["createAt"] = para["makeAt"] = Now();
            foreach (JObject line in para["detailStr"].Children<JObject>())
            {
                JObject store = Store(line["goodsId"]);
                decimal before = Decimal(store["quantity"]);
                if (check)
                {
                    line["checkQuantity"] = Decimal(line["reallyQuantity"]) - before;
                    line["purchasePrice"] = Decimal(store["avgAmount"]);
                    Move(store, Decimal(line["checkQuantity"]), Decimal(store["avgAmount"]), CheckType, para);
                }
                else if (orderType == 1)
                {
                    Move(store, Decimal(line["quantity"]), Decimal(line["purchaseAmount"]), PurchaseType, para);
                }
                else
                {
                    Move(store, -Decimal(line["quantity"]), Decimal(line["purchaseAmount"]), ReturnType, para);
                }
            }
            Put(table, para, null);
            Save();
            return new JObject { ["isSuccess"] = true, ["Message"] = "", ["data"] = new JObject { ["id"] = para["id"] } };
        }

        /// <summary>goodsPackageIn/Out: num1 of goodsId1 leave the stock, num2 of goodsId2 come in at the cost of what left.</summary>
        private JObject Repack(JObject para, JObject pos, int outType, int inType)
        {
            decimal num1 = Decimal(para["num1"]), num2 = Decimal(para["num2"]);
            if (num1 <= 0 || num2 <= 0 || Row("Goods", (string)para["goodsId1"]) == null || Row("Goods", (string)para["goodsId2"]) == null)
            {
                return new JObject { ["result"] = "FAILURE", ["error"] = "商品或数量不正确" };
            }
            para["id"] = NextId("PackageOrder");
            para["code"] = (outType == PackOutType ? "DB" : "CB") + DateTime.Now.ToString("yyyyMMdd") + ((int)para["id"]).ToString("D4");
            para["posCode"] = pos["posCode"];
            para["empCode"] = EmployeeCode(para["empId"]);
            para["makeAt"] = Now();
            JObject from = Store(para["goodsId1"]), to = Store(para["goodsId2"]);
            decimal cost = num1 * Decimal(from["avgAmount"]);
            Move(from, -num1, Decimal(from["avgAmount"]), outType, para);
            Move(to, num2, cost / num2, inType, para);
            Put("PackageOrder", para, null);
            Save();
            return new JObject { ["result"] = "SUCCESS", ["data"] = new JObject { ["id"] = para["id"] } };
        }

        /// <summary>Changes a goods' stock by quantity at a unit cost: what comes in is averaged into its cost; one StoreAccount movement is kept.</summary>
        private void Move(JObject store, decimal quantity, decimal cost, int occurType, JObject order)
        {
            decimal before = Decimal(store["quantity"]);
            if (quantity > 0 && occurType != CheckType && before + quantity > 0)
            {
                store["avgAmount"] = Math.Round((Math.Max(before, 0m) * Decimal(store["avgAmount"]) + quantity * cost) / (Math.Max(before, 0m) + quantity), 4);
            }
            store["quantity"] = before + quantity;
            store["lastUpdateAt"] = Now();
            Put("StoreAccount", new JObject
            {
                ["id"] = NextId("StoreAccount"), ["orderCode"] = order["code"], ["goodsId"] = store["goodsId"], ["occurType"] = occurType, ["occurQuantity"] = quantity,
                ["occurIncurred"] = cost, ["occurAmount"] = quantity * cost, ["empCode"] = order["empCode"], ["occurAt"] = Now()
            }, null);
        }

        private JObject Store(JToken goodsId)
        {
            return Row("GoodsStore", (string)goodsId, "goodsId") ?? Put("GoodsStore", new JObject { ["goodsId"] = goodsId, ["quantity"] = 0m, ["avgAmount"] = 0m }, null);
        }

        /// <summary>queryStorePager: each goods' stock at its average cost, of one barCode when sent.</summary>
        private JObject StorePage(JObject para)
        {
            List<JObject> stock = Tables("GoodsStore").Select(x =>
            {
                JObject goods = Row("Goods", (string)x["goodsId"]) ?? new JObject();
                decimal avg = Decimal(x["avgAmount"]);
                return new JObject { ["barCode"] = goods["barCode"], ["goodsName"] = goods["goodsName"], ["unitName"] = goods["goodsUnitName"], ["avgAmount"] = avg, ["quantity"] = x["quantity"], ["storeAmount"] = avg * Decimal(x["quantity"]) };
            }).Where(x => string.IsNullOrEmpty((string)para["barCode"]) || (string)x["barCode"] == (string)para["barCode"]).ToList();
            JObject reply = Page(para, stock);
            reply["data"]["footer"] = new JObject { ["quantity"] = stock.Sum(x => Decimal(x["quantity"])), ["storeAmount"] = stock.Sum(x => Decimal(x["storeAmount"])) };
            return reply;
        }

        /// <summary>The lines of the orders of table made between startDate and endDate, each with its order's code, maker and time and its goods' names.</summary>
        private IEnumerable<JObject> Lines(string table, JObject para)
        {
            return Tables(table).Where(x => Between((string)x["makeAt"], para)).SelectMany(order => order["detailStr"].Children<JObject>().Select(line =>
            {
                JObject row = Described((JObject)line.DeepClone(), (string)line["goodsId"]);
                foreach (string key in new[] { "code", "orderType", "empCode", "makeAt" }) row[key] = order[key];
                return row;
            }));
        }

        private JObject Described(JObject row, string goodsId)
        {
            JObject goods = Row("Goods", goodsId) ?? new JObject();
            row["barCode"] = goods["barCode"];
            row["goodsName"] = goods["goodsName"];
            row["unitName"] = goods["goodsUnitName"];
            return row;
        }

        private static bool Between(string time, JObject para)
        {
            return Time(time) >= Time((string)para["startDate"]) && Time(time) <= Time((string)para["endDate"]);
        }

        /// <summary>A page (page/rows; all rows when they are not sent) of rows and their total, as the inventory reports read it.</summary>
        private static JObject Page(JObject para, IEnumerable<JObject> rows)
        {
            List<JObject> list = rows.ToList();
            int size = para["rows"] == null ? Math.Max(1, list.Count) : (int)para["rows"], page = para["page"] == null ? 1 : (int)para["page"];
            return new JObject { ["result"] = "SUCCESS", ["data"] = new JObject { ["total"] = list.Count, ["rows"] = new JArray(list.Skip((page - 1) * size).Take(size)) } };
        }

        private string EmployeeCode(JToken id)
        {
            return (string)(Row("Employee", (string)id) ?? new JObject())["code"];
        }
    }
}
