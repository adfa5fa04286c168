// Part of the cloud service stand-in (CloudService.cs): the member actions the POS's member screens send through
// /api/proxy (controllerName/actionName) beyond member create, look-up and top-up: store rules, points,
// stored-value history and its corrections, card return, labels, times cards and coupons. Each works on the
// data file's tables (VipStoreRule, VipStoreRuleDetail, VipStore, VipLabelGroup, VipLabel, VipStoreOrder,
// CardType, CardAccount, Coupon beside Vip and VipType).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudService
{
    public partial class CloudServer
    {
        /// <summary>The member actions of the proxy; null for the others.</summary>
        private JObject MemberProxy(string action, JObject para, JObject pos)
        {
            switch (action.Trim())
            {
                case "vipInterface/qryStoreRuleWeb":
                    // The shop's top-up rule (off, fixedStore) and its live rule lines.
                    JObject rule = Tables("VipStoreRule").FirstOrDefault() ?? new JObject { ["off"] = true, ["fixedStore"] = true };
                    return new JObject { ["isSuccess"] = true, ["jsonMap"] = new JObject { ["vipStoreRule"] = rule.DeepClone(), ["rows"] = new JArray(StoreRules(null).Select(x => x.DeepClone())) } };
                case "vipInterface/qryVipScoreRule":
                    JObject type = Row("VipType", (string)para["vipTypeId"]);
                    return type == null ? Result(false, "会员类型不存在") : Result(true, null, type);
                case "vip/addVipScore":
                    // bookType 3 gives points, 2 takes them.
                    JObject vip = Row("Vip", (string)para["vipId"]);
                    if (vip == null) return Result(false, "会员不存在");
                    decimal points = Decimal(para["amount"]) * ((int)para["bookType"] == 3 ? 1 : -1);
                    if (Decimal(vip["remainingScore"]) + points < 0) return Result(false, "会员积分不足");
                    vip["remainingScore"] = Decimal(vip["remainingScore"]) + points;
                    if (points > 0) vip["sumScore"] = Decimal(vip["sumScore"]) + points;
                    vip["lastUpdateAt"] = Now();
                    para["createAt"] = Now();
                    Put("VipScore", para, null);
                    Save();
                    return Result(true, null, vip);
                case "vip/refundCard":
                    // The member's card comes back: its stored value is paid out (inputAmount) and cleared, the card dropped.
                    vip = Tables("Vip").FirstOrDefault(x => new[] { "cardCode", "vipCode", "phone" }.Any(k => !string.IsNullOrEmpty((string)x[k]) && (string)x[k] == (string)para["cardCode"]));
                    if (vip == null) return Result(false, "会员不存在");
                    if (Decimal(para["inputAmount"]) > Decimal(vip["vipStore"])) return Result(false, "退款金额超过会员余额");
                    StoreHistory(vip, 5, -Decimal(vip["vipStore"]), 0m, para, null);
                    vip["vipStore"] = 0m;
                    JObject card = Card(CardShop(pos), null, "user", (string)vip["id"]);
                    if (card != null) card["isDeleted"] = true;
                    vip["cardCode"] = "";
                    Save();
                    return Result(true, null, vip);
                case "frontTenantEatOrderTakeout/checkVipCodeForPos":
                    // A member's dynamic code ("wx" + digits) names the member by its phone.
                    vip = Row("Vip", (string)para["vipCode"], "phone");
                    return vip != null && ((string)para["code"] ?? "").Contains((string)para["vipCode"]) ? Result(true, null, vip) : Result(false, "会员码无效");
                case "vipInterface/addPosStoreOrder":
                    if (Row("Vip", (string)para["vipId"]) == null) return Result(false, "会员不存在");
                    para["id"] = NextId("VipStoreOrder");
                    para["storeNo"] = "S" + DateTime.Now.ToString("yyyyMMddHHmmss") + para["id"];
                    para["createAt"] = Now();
                    Put("VipStoreOrder", para, null);
                    Save();
                    return Result(true, null, para);
                case "vip/listVipStore":
                    // A page of the stored-value history, filtered by member, type, date, and top-up rule.
                    DateTime from = Time((string)para["startDate"]), to = para["endDate"] == null ? DateTime.MaxValue : Time((string)para["endDate"]);
                    List<JObject> history = Tables("VipStore").Where(x => (string)x["storeCode"] != null
                        && new[] { "vipId", "storeType", "ruleDetailId" }.All(k => string.IsNullOrEmpty((string)para[k]) || (string)x[k] == (string)para[k])
                        && Time((string)x["createAt"]) >= from && Time((string)x["createAt"]) <= to).Reverse().ToList();
                    int rows = string.IsNullOrEmpty((string)para["rows"]) ? history.Count : int.Parse((string)para["rows"]);
                    int page = string.IsNullOrEmpty((string)para["page"]) ? 1 : int.Parse((string)para["page"]);
                    return new JObject { ["isSuccess"] = true, ["jsonMap"] = new JObject { ["total"] = history.Count, ["rows"] = new JArray(history.Skip((page - 1) * rows).Take(rows)) } };
                case "vip/correctStoreHistory":
                case "vip/correctStoreHistoryOnlinePay":
                    // A top-up taken back: its paid and given amounts leave the balance, the row is marked corrected.
                    JObject top = Row("VipStore", (string)para["storeHistoryId"]);
                    vip = Row("Vip", (string)para["vipId"]);
                    if (top == null || vip == null || (string)top["vipId"] != (string)vip["id"]) return Result(false, "储值记录不存在");
                    if ((bool?)top["correctFlag"] == true) return Result(false, "该记录已冲正");
                    decimal back = Decimal(top["payAmount"]) + Decimal(top["giftAmount"]);
                    if (back > Decimal(vip["vipStore"])) return Result(false, "会员余额不足，无法冲正");
                    top["correctFlag"] = true;
                    StoreHistory(vip, 2, -Decimal(top["payAmount"]), -Decimal(top["giftAmount"]), para, top["paymentId"]);
                    vip["vipStoreTotal"] = Decimal(vip["vipStoreTotal"]) - back;
                    Save();
                    return Result(true, null, vip);
                case "vipInterface/vipStoreCorrectForPos":
                    // A refunded sale's member-wallet payment goes back to the member's stored value (once per refund order).
                    vip = Row("Vip", (string)para["vipId"]);
                    if (vip == null) return Result(false, "会员不存在");
                    if (Tables("VipStore").Any(x => (string)x["refundOrderCode"] == (string)para["refundOrderCode"] && (string)x["storeType"] == "4")) return Result(true, null, vip);
                    StoreHistory(vip, 4, Decimal(para["amount"]), 0m, para, null)["refundOrderCode"] = para["refundOrderCode"];
                    Save();
                    return Result(true, null, vip);
                case "vipInterface/qryLabelAndGroup":
                    return new JObject { ["isSuccess"] = true, ["data"] = new JArray(Tables("VipLabelGroup").Select(g => new JObject
                    {
                        ["groupId"] = g["id"], ["groupName"] = g["groupName"],
                        ["label"] = new JArray(Tables("VipLabel").Where(x => (string)x["groupId"] == (string)g["id"]).Select(x => new JObject { ["labelId"] = x["id"], ["labelName"] = x["labelName"] }))
                    })) };
                case "vipInterface/qryLabelCode":
                    // The next label code of the group: its code and a running number.
                    JObject group = Row("VipLabelGroup", (string)para["groupId"]);
                    if (group == null) return Result(false, "标签组不存在");
                    return new JObject { ["isSuccess"] = true, ["data"] = (string)group["groupCode"] + (Tables("VipLabel").Count(x => (string)x["groupId"] == (string)group["id"]) + 1).ToString("D3") };
                case "vipInterface/addLabelFromPos":
                    if (Row("VipLabelGroup", (string)para["groupId"]) == null) return new JObject { ["isSuccess"] = false, ["error"] = "标签组不存在" };
                    if (string.IsNullOrEmpty((string)para["labelName"]) || Tables("VipLabel").Any(x => (string)x["groupId"] == (string)para["groupId"] && (string)x["labelName"] == (string)para["labelName"]))
                        return new JObject { ["isSuccess"] = false, ["error"] = "标签名为空或已存在" };
                    JObject label = Put("VipLabel", new JObject { ["id"] = NextId("VipLabel"), ["groupId"] = int.Parse((string)para["groupId"]), ["labelCode"] = para["labelCode"], ["labelName"] = para["labelName"], ["createBy"] = para["userName"], ["createAt"] = Now() }, null);
                    Save();
                    return Result(true, null, label);
                case "vipInterface/updateVipLabel":
                    vip = Row("Vip", (string)para["id"]);
                    if (vip == null) return Result(false, "会员不存在");
                    string[] ids = ((string)para["labelId"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    vip["labelId"] = string.Join(",", ids);
                    vip["labelName"] = string.Join(",", ids.Select(x => (string)(Row("VipLabel", x) ?? new JObject())["labelName"]).Where(x => x != null));
                    vip["lastUpdateAt"] = Now();
                    Save();
                    return Result(true, null, vip);
                case "card/listCardTypes":
                    return new JObject { ["isSuccess"] = true, ["jsonMap"] = new JObject { ["rows"] = new JArray(Tables("CardType").Where(x => !(bool)x["isDeleted"])) } };
                case "card/createTimesCard":
                    // A times card of the type bought for the member: its goods and times to use.
                    JObject cardType = Row("CardType", (string)para["typeId"]);
                    vip = Row("Vip", (string)para["vipId"]);
                    if (cardType == null || vip == null) return Result(false, "次卡类型或会员不存在");
                    JObject account = Put("CardAccount", new JObject
                    {
                        ["id"] = NextId("CardAccount"), ["vipId"] = vip["id"], ["typeId"] = cardType["id"], ["typeName"] = cardType["typeName"], ["cardCode"] = para["cardCode"] ?? vip["vipCode"],
                        ["tmGoodsName"] = cardType["tmGoodsName"], ["tmTotalTimes"] = cardType["tmTotalTimes"], ["tmRemainTimes"] = cardType["tmTotalTimes"], ["tmPrice"] = cardType["tmPrice"],
                        ["createBy"] = para["createBy"], ["createAt"] = Now()
                    }, null);
                    Save();
                    return Result(true, null, account);
                case "card/listCardAccounts":
                    List<JObject> accounts = Tables("CardAccount").Where(x => new[] { "vipId", "cardCode", "typeId" }.All(k => string.IsNullOrEmpty((string)para[k]) || (string)x[k] == (string)para[k])).ToList();
                    return new JObject { ["isSuccess"] = accounts.Count > 0, ["message"] = accounts.Count > 0 ? "" : "没有次卡", ["data"] = new JObject { ["rows"] = new JArray(accounts) } };
                case "card/updateCardAccount":
                    // business 1 uses times (amounts) of each card named in data; any other gives them back.
                    JArray uses = JArray.Parse((string)para["data"]);
                    int sign = (string)para["business"] == "1" ? -1 : 1;
                    foreach (JToken use in uses)
                    {
                        JObject times = Row("CardAccount", (string)use["id"]);
                        int left = times == null ? -1 : (int)times["tmRemainTimes"] + sign * (int)use["amounts"];
                        if (left < 0 || left > (int)times["tmTotalTimes"]) return Result(false, "次卡剩余次数不足");
                    }
                    foreach (JToken use in uses)
                    {
                        JObject times = Row("CardAccount", (string)use["id"]);
                        times["tmRemainTimes"] = (int)times["tmRemainTimes"] + sign * (int)use["amounts"];
                        times["lastUpdateAt"] = Now();
                    }
                    Save();
                    return Result(true, null);
                case "dietPromotionInterface/useCardForCt":
                case "dietPromotionInterface/backupCard":
                    // A coupon used (status 1) on a sale or given back (status 0).
                    JObject coupon = Row("Coupon", (string)para["cardCode"], "cardCode");
                    bool spend = action.EndsWith("useCardForCt");
                    if (coupon == null) return Result(false, "卡券不存在");
                    if ((int)coupon["status"] != (spend ? 0 : 1)) return Result(false, spend ? "该卡券已使用!" : "该卡券尚未使用!");
                    coupon["status"] = spend ? 1 : 0;
                    coupon["lastUpdateAt"] = Now();
                    Save();
                    return Result(true, null, coupon);
            }
            return null;
        }

        /// <summary>The live top-up rule lines, for a member type (those for all types too) when given.</summary>
        private IEnumerable<JObject> StoreRules(string vipType)
        {
            return Tables("VipStoreRuleDetail").Where(x => !(bool)x["isDeleted"] && (vipType == null || (string)x["pointedVipType"] == "" || (string)x["pointedVipType"] == vipType)
                && (string.IsNullOrEmpty((string)x["endTime"]) || Time((string)x["endTime"]) >= DateTime.Now) && Time((string)x["startTime"]) <= DateTime.Now);
        }

        /// <summary>vipStoreV2 with no bonus typed: the top-up rule that fits the amount gives it (named in para's ruleDetailId).</summary>
        private decimal StoreRuleGift(JObject vip, JObject para)
        {
            // A rule of effectTimes 1 gives once per member.
            JObject fits = StoreRules((string)vip["typeId"]).Where(x => Decimal(x["payLimit"]) <= Decimal(para["amount"])
                && ((string)x["effectTimes"] != "1" || !Tables("VipStore").Any(h => (string)h["vipId"] == (string)vip["id"] && (string)h["ruleDetailId"] == (string)x["id"]))).OrderByDescending(x => Decimal(x["payLimit"])).FirstOrDefault();
            para["ruleDetailId"] = fits == null ? null : fits["id"];
            return fits == null ? 0m : Decimal(fits["presentLimit"]);
        }

        /// <summary>A member as its look-ups send it: with its type's fields (typeName, discountRate, pointsFactor, ...) beside its own.</summary>
        private JObject WithType(JObject vip)
        {
            JObject found = (JObject)vip.DeepClone();
            foreach (JProperty field in (Row("VipType", (string)vip["typeId"]) ?? new JObject()).Properties())
                if (found[field.Name] == null) found[field.Name] = field.Value;
            return found;
        }

        /// <summary>A stored-value history row (storeType 1 top-up, 2 correction, 3 sale, 4 refund, 5 card return); pay and gift change the balance
        /// (taken out: below 0), vipOperStore is the balance after them, as 卡务 reads it (原余额 vipOperStore - payAmount - giftAmount).</summary>
        private JObject StoreHistory(JObject vip, int storeType, decimal pay, decimal gift, JObject para, JToken paymentId)
        {
            vip["vipStore"] = Decimal(vip["vipStore"]) + pay + gift;
            vip["lastUpdateAt"] = Now();
            // A top-up adds to the member's gift total and names its pay type (会员退卡 shows both).
            if (storeType == 1) { vip["giftAmountTotal"] = Decimal(vip["giftAmountTotal"]) + gift; vip["lastStorePayType"] = para["payType"] ?? "1"; }
            int id = NextId("VipStore");
            return Put("VipStore", new JObject
            {
                ["id"] = id, ["storeCode"] = "CZ" + DateTime.Now.ToString("yyyyMMddHHmmss") + id, ["storeType"] = storeType.ToString(), ["vipId"] = vip["id"], ["vipCode"] = vip["vipCode"],
                ["vipName"] = vip["vipName"], ["phone"] = vip["phone"], ["cardCode"] = vip["cardCode"] ?? "", ["payAmount"] = pay, ["giftAmount"] = gift, ["vipOperStore"] = vip["vipStore"],
                ["vipStore"] = vip["vipStore"], ["payType"] = para["payType"] ?? "1", ["paymentId"] = paymentId ?? para["paymentId"], ["correctFlag"] = false, ["ruleDetailId"] = para["ruleDetailId"], ["token"] = para["token"],
                ["createBy"] = para["createBy"], ["createAt"] = Now()
            }, null);
        }
    }
}
