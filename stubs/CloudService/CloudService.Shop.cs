// Stand-in for the cloud service (see CloudService.cs): the shop's back-office actions that the POS's screens call.
// Areas and tables are kept as the POS downloads them (BranchArea, BranchTable); the shop's validity date and logo,
// the POS's settings backup, its sale numbers, the goods library and the guides are read from the data file.
// Product activation is a licence check: it always refuses.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudService
{
    public partial class CloudServer
    {
        private readonly Random random = new Random();

        private JObject Shop(string action, JObject para, JObject pos)
        {
            switch (action)
            {
                case "settingWebService/addOrUpdateArea": return SaveArea(para);
                case "settingWebService/addOrUpdateTable": return SaveTable(para);
                case "settingWebService/delArea": return Deleted("BranchArea", (string)para["id"]);
                case "settingWebService/delTable": return Deleted("BranchTable", (string)para["id"]);
                case "settingWebService/delPayment":
                    string[] ids = ((string)para["ids"]).Split(',');
                    if (ids.Any(id => Row("Payment", id) == null)) return Refused("支付方式不存在");
                    foreach (string id in ids) Deleted("Payment", id);
                    return Done();
                case "tenant/branch":
                    JObject branch = Row("Branch", (string)pos["branchCode"], "code");
                    return new JObject { ["result"] = "SUCCESS", ["data"] = branch["limitDate"] };
                case "tenant/findTenant":
                    return Result(true, null, new JObject { ["tenant"] = Row("Tenant", (string)para["id"]) });
                case "posWebService/getMaxSaleCode":
                    return new JObject { ["isSuccess"] = true, ["data"] = SaleRows("Sale", pos).Select(x => (string)x["saleCode"]).DefaultIfEmpty("").Max() };
                case "posWebService/clearSaleData":
                    foreach (string table in new[] { "Sale", "SaleDetail", "SalePayment" }) foreach (JObject row in SaleRows(table, pos).ToList()) row.Remove();
                    Save();
                    return Done();
                case "posWebService/recoverPosSysConfig":
                    JObject config = Tables("PosConfig").LastOrDefault(x => (string)x["recoverCode"] == (string)para["recoverCode"] && (string)x["type"] == (string)para["type"]);
                    return config == null ? Refused("恢复码不存在") : Result(true, null, new JObject { ["recoverCode"] = config["recoverCode"], ["data"] = config["data"] });
                case "libGoods/findLibGoods":
                    string query = (string)para["queryStr"] ?? "";
                    JObject found = Page(new JObject { ["page"] = para["page"], ["rows"] = para["pageSize"] },
                        Tables("LibGoods").Where(x => (string)x["barCode"] == query || ((string)x["name"]).Contains(query)));
                    found["result"] = "true";
                    return found;
                case "goods/addGoodsAndMenu": return AddGoods(para);
                case "employee/queryGuide":
                    string name = (string)para["guideName"] ?? "";
                    return Result(true, null, new JObject { ["rows"] = new JArray(Tables("Employee").Where(x => !(bool)x["isDeleted"] && ((string)x["name"]).Contains(name))) });
                case "pos/disableAutoPull":
                    pos["isPullLog"] = 0;
                    Save();
                    return Result(true, null);
                case "order/activateProduct":
                    return new JObject { ["success"] = "false", ["msg"] = "activateProduct,error-msg:失败,error-message:激活码无效" };
            }
            return null;
        }

        /// <summary>posConfig: the POS's settings backup, kept under a new recovery code that recoverPosSysConfig reads back.</summary>
        private JObject UploadPosConfig(JObject para)
        {
            string code;
            do code = random.Next(100000, 1000000).ToString(); while (Row("PosConfig", code, "recoverCode") != null);
            para["recoverCode"] = code;
            para["createAt"] = Now();
            Put("PosConfig", para, null);
            Save();
            return Result(true, null, new JObject { ["recoverCode"] = code });
        }

        /// <summary>addGoodsAndMenu (the sale screen's quick goods record): a goods of the category and unit sent, with a new code; downloaded as Goods.</summary>
        private JObject AddGoods(JObject para)
        {
            JObject category = Row("Category", (string)para["categoryId"]), unit = Row("GoodsUnit", (string)para["goodsUnitId"]);
            if (category == null || unit == null) return Refused("分类或单位不存在");
            if (Tables("Goods").Any(x => (string)x["barCode"] == (string)para["barCode"] && !(bool)x["isDeleted"])) return Refused("条码已存在");
            int id = NextId("Goods");
            JObject goods = new JObject
            {
                ["id"] = id, ["orderId"] = id, ["categoryId"] = category["id"], ["goodsCode"] = (string)category["catCode"] + id.ToString("D2"), ["goodsName"] = para["goodsName"],
                ["barCode"] = para["barCode"], ["mnemonic"] = para["mnemonic"], ["salePrice"] = Decimal(para["salePrice"]), ["vipPrice"] = Decimal(para["vipPrice"]),
                ["vipPrice2"] = Decimal(para["vipPrice"]), ["purchasingPrice"] = Decimal(para["purchasingPrice"]), ["goodsUnitId"] = unit["id"], ["goodsUnitName"] = unit["unitName"],
                ["takeoutPrice"] = Decimal(para["salePrice"]), ["pointsValue"] = 0, ["isTemp"] = false, ["goodsDesc"] = "", ["parentId"] = 0, ["standardName"] = "",
                ["weighPlu"] = "", ["photo"] = "0", ["createBy"] = "pos", ["createAt"] = Now(), ["lastUpdateBy"] = "pos", ["isDeleted"] = false
            };
            foreach (string flag in new[] { "isForPoints", "isTakeout", "isStore", "isWeigh", "isPricetag", "isRecommended", "isNewgood", "isChangeprice" }) goods[flag] = (string)para[flag] == "1";
            goods["isDsc"] = goods["isForPoints"];
            // The form sends goodsStatus 1 for a goods in use; the till reads 0 as on sale and 1 as 停售.
            goods["goodsStatus"] = (string)para["goodsStatus"] == "1" ? 0 : 1;
            Put("Goods", goods, null);
            Save();
            return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true, ["data"] = goods.DeepClone() };
        }

        /// <summary>addOrUpdateArea: name, and id for a change; an area is downloaded as BranchArea.</summary>
        private JObject SaveArea(JObject para)
        {
            string name = ((string)para["name"] ?? "").Trim();
            if (name == "" || Tables("BranchArea").Any(x => (string)x["name"] == name && (string)x["id"] != (string)para["id"] && !(bool)x["isDeleted"])) return Refused("区域名称为空或已存在");
            JObject area = para["id"] == null ? null : Row("BranchArea", (string)para["id"]);
            if (para["id"] != null && area == null) return Refused("区域不存在");
            if (area == null)
            {
                int id = NextId("BranchArea");
                area = Put("BranchArea", new JObject { ["id"] = id, ["code"] = id.ToString("D2"), ["memo"] = "", ["createAt"] = Now(), ["isDeleted"] = false }, null);
            }
            area["name"] = name;
            area["lastUpdateAt"] = Now();
            Save();
            return Result(true, null, area);
        }

        /// <summary>addOrUpdateTable: name, num (seats), status (1 in use); a new one also code and areaId. A table is downloaded as BranchTable.</summary>
        private JObject SaveTable(JObject para)
        {
            JObject table = para["id"] == null ? null : Row("BranchTable", (string)para["id"]);
            if (para["id"] != null && table == null) return Refused("桌台不存在");
            if (table == null)
            {
                JObject area = Row("BranchArea", (string)para["areaId"]);
                if (area == null || (bool)area["isDeleted"]) return Refused("区域不存在");
                if (Tables("BranchTable").Any(x => (string)x["code"] == (string)para["code"] && !(bool)x["isDeleted"])) return Refused("桌台编号已存在");
                table = Put("BranchTable", new JObject
                {
                    ["id"] = NextId("BranchTable"), ["branchAreaId"] = area["id"], ["code"] = para["code"], ["memo"] = "", ["type"] = 0, ["createAt"] = Now(), ["isDeleted"] = false
                }, null);
            }
            table["name"] = para["name"];
            table["num"] = (int)para["num"];
            table["status"] = (int)para["status"];
            table["lastUpdateAt"] = Now();
            Save();
            return Result(true, null, table);
        }

        /// <summary>Marks the row deleted, so the POS downloads the change.</summary>
        private JObject Deleted(string table, string id)
        {
            JObject row = Row(table, id);
            if (row == null) return Refused("数据不存在");
            row["isDeleted"] = true;
            row["lastUpdateAt"] = Now();
            Save();
            return Done();
        }

        private static JObject Done()
        {
            return new JObject { ["isSuccess"] = true, ["result"] = "SUCCESS", ["Message"] = "" };
        }

        private static JObject Refused(string message)
        {
            return new JObject { ["isSuccess"] = false, ["result"] = "FAILURE", ["Message"] = message, ["error"] = message };
        }

        /// <summary>The rows of a journal table that this POS uploaded.</summary>
        private IEnumerable<JObject> SaleRows(string table, JObject pos)
        {
            return Tables(table).Where(x => (string)x["posCode"] == (string)pos["posCode"]);
        }
    }
}
