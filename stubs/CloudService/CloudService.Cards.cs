// Stand-in for the cloud's card security (PosServiceConfig.RsaUrl) and its SMS code (SmsUrl), part of the cloud
// service stand-in (CloudService.cs). Each shop gets an RSA key pair and an AES key, made on first use and kept in
// the data file under cardSecurity/<tenantCode> with the shop's cards (master, auth and user cards) and the last
// SMS code, which is kept there instead of being sent.
// The crypto path is the one the POS (009 PosApi, RSAUtils, AESUtils) takes: RSA answers the public key;
// AES takes {tenantCode,posCode,now} encrypted with it (PKCS#1) and answers the shop's AES key encrypted with
// the private key (PKCS#1 block type 1), which RSAPrivateKeyCrypto.Decrypt opens with the public key; the card
// actions send their JSON AES-encrypted (ECB, PKCS7) with that key.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Numeric = System.Numerics.BigInteger;

namespace CloudService
{
    public partial class CloudServer
    {
        private JObject CardSecurity(string acn, NameValueCollection p, JObject pos)
        {
            JObject shop = CardShop(pos);
            switch (acn)
            {
                case "RSA": return RsaKey(shop);
                case "AES": return AesKey(shop, pos, p["data"]);
                case "sendAuthCode":
                    shop["smsCode"] = new Random().Next(100000, 1000000).ToString();
                    shop["smsCodeAt"] = Now();
                    Save();
                    return new JObject { ["result"] = "SUCCESS", ["message"] = "" };
            }
            JObject card = acn == "findMasterCard" ? new JObject() : Decrypted(shop, p["data"]);
            if (card == null) return CardReply(false, "密钥错误，请重新授权");
            JArray cards = (JArray)shop["cards"];
            JObject found = card["cardId"] == null ? null : Card(shop, (string)card["cardId"]);
            switch (acn)
            {
                case "findCardByHolderId": return CardReply(Card(shop, null, "user", (string)card["holderId"]), "会员没有会员卡");
                case "findCardByEmpId": return CardReply(Card(shop, null, "auth", (string)card["holderId"]), "该员工没有授权卡");
                case "findMasterCard": return CardReply(Card(shop, null, "master"), "没有母卡");
                case "initMasterCard":
                case "initMasterCardNoAuthCode":
                    if ((string)card["tenantCode"] != (string)pos["tenantCode"]) return CardReply(false, "商户号不符");
                    if (acn == "initMasterCard")
                    {
                        // The code sendAuthCode kept: used once.
                        if (string.IsNullOrEmpty((string)card["authCode"]) || (string)card["authCode"] != (string)shop["smsCode"]) return CardReply(false, "短信验证码错误");
                        shop["smsCode"] = null;
                    }
                    else if (Card(shop, null, "master") != null) return CardReply(false, "母卡已存在");
                    if (found != null && (string)found["type"] != "master") return CardReply(false, "该卡已被使用");
                    foreach (JObject old in cards.Children<JObject>().Where(x => (string)x["type"] == "master")) old["isDeleted"] = true;
                    return NewCard(shop, card, "master", "", null);
                case "initAuthCard":
                    JObject master = Card(shop, (string)card["masterCardId"]);
                    if (master == null || (string)master["type"] != "master") return CardReply(false, "母卡无效");
                    JObject employee = Row("Employee", (string)card["employeeCode"], "code");
                    if (employee == null) return CardReply(false, "员工不存在");
                    if (found != null && (string)found["type"] != "auth") return CardReply(false, "该卡已被使用");
                    return NewCard(shop, card, "auth", (string)employee["id"], new JObject { ["masterCardId"] = master["code"], ["employeeCode"] = card["employeeCode"] });
                case "verifyAuthCard": return CardReply(found != null && (string)found["type"] == "auth" ? found : null, "授权卡无效");
                case "initUserCard":
                    if (Card(shop, (string)card["authCardId"], "auth") == null) return CardReply(false, "授权卡无效，请重新授权");
                    JObject vip = Row("Vip", (string)card["vipId"]);
                    if (vip == null) return CardReply(false, "会员不存在");
                    if (found != null) return CardReply(false, "该卡已被使用");
                    if (Card(shop, null, "user", (string)vip["id"]) != null) return CardReply(false, "该会员已有会员卡");
                    vip["cardCode"] = card["cardId"];
                    vip["lastUpdateAt"] = Now();
                    return NewCard(shop, card, "user", (string)vip["id"], new JObject { ["authCardId"] = card["authCardId"] });
                case "verifyUserCard":
                    if (found == null || (string)found["type"] != "user") return CardReply(false, "会员卡不存在");
                    JObject reply = CardReply(found, null);
                    reply["Vip"] = found["holderId"];
                    return reply;
                case "deleCard":
                    if (Card(shop, (string)card["authCardId"], "auth") == null) return CardReply(false, "授权卡无效，请重新授权");
                    if (found == null || (string)found["type"] != "user") return CardReply(false, "会员卡不存在");
                    found["isDeleted"] = true;
                    found["lastUpdateAt"] = Now();
                    JObject holder = Row("Vip", (string)found["holderId"]);
                    if (holder != null && (string)holder["cardCode"] == (string)found["code"])
                    {
                        holder["cardCode"] = "";
                        holder["lastUpdateAt"] = Now();
                    }
                    Save();
                    return CardReply(found, null);
            }
            return null;
        }

        /// <summary>The shop's card security entry, made with its RSA key pair and AES key on first use.</summary>
        private JObject CardShop(JObject pos)
        {
            JObject all = data["cardSecurity"] as JObject;
            if (all == null) data["cardSecurity"] = all = new JObject();
            string tenant = (string)pos["tenantCode"];
            JObject shop = all[tenant] as JObject;
            if (shop != null) return shop;
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
            {
                RSAParameters key = rsa.ExportParameters(false);
                byte[] aes = new byte[16];
                using (RandomNumberGenerator random = RandomNumberGenerator.Create()) random.GetBytes(aes);
                all[tenant] = shop = new JObject
                {
                    ["exponent"] = Unsigned(key.Exponent).ToString(), ["modulus"] = Unsigned(key.Modulus).ToString(),
                    ["rsaKey"] = rsa.ToXmlString(true), ["aesKey"] = Convert.ToBase64String(aes), ["smsCode"] = null, ["cards"] = new JArray()
                };
            }
            Save();
            return shop;
        }

        private static JObject RsaKey(JObject shop)
        {
            return new JObject { ["Result"] = "SUCCESS", ["Message"] = "", ["exponent"] = shop["exponent"], ["modulus"] = shop["modulus"] };
        }

        /// <summary>AES: data is {tenantCode,posCode,now} under the public key; answers the shop's AES key under the private key.</summary>
        private JObject AesKey(JObject shop, JObject pos, string cipher)
        {
            JObject request;
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString((string)shop["rsaKey"]);
                request = JObject.Parse(Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(cipher), false)));
                if ((string)request["tenantCode"] != (string)pos["tenantCode"] || (string)request["posCode"] != (string)pos["posCode"]) return CardReply(false, "商户号或POS号不符");
                RSAParameters key = rsa.ExportParameters(true);
                // PKCS#1 block type 1: 00 01 FF..FF 00 key, raised to the private exponent.
                byte[] text = Encoding.ASCII.GetBytes((string)shop["aesKey"]);
                byte[] block = new byte[key.Modulus.Length];
                block[1] = 1;
                for (int i = 2; i < block.Length - text.Length - 1; i++) block[i] = 0xFF;
                text.CopyTo(block, block.Length - text.Length);
                byte[] sealedKey = Numeric.ModPow(Unsigned(block), Unsigned(key.D), Unsigned(key.Modulus)).ToByteArray().Reverse().SkipWhile(b => b == 0).ToArray();
                byte[] padded = new byte[key.Modulus.Length];
                sealedKey.CopyTo(padded, padded.Length - sealedKey.Length);
                JObject reply = CardReply(true, null);
                reply["Data"] = Convert.ToBase64String(padded);
                return reply;
            }
        }

        /// <summary>A card action's JSON, AES-decrypted with the shop's key; null when it does not open with it.</summary>
        private static JObject Decrypted(JObject shop, string cipher)
        {
            if (string.IsNullOrEmpty(cipher)) return null;
            try
            {
                using (RijndaelManaged aes = new RijndaelManaged { Key = Convert.FromBase64String((string)shop["aesKey"]), Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 })
                {
                    byte[] bytes = Convert.FromBase64String(cipher);
                    return JObject.Parse(Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(bytes, 0, bytes.Length)));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>The shop's live card of the code given, or of the type (and holder) given.</summary>
        private static JObject Card(JObject shop, string code, string type = null, string holder = null)
        {
            return shop["cards"].Children<JObject>().FirstOrDefault(x => !(bool)x["isDeleted"] && (code == null || (string)x["code"] == code)
                && (type == null || (string)x["type"] == type) && (holder == null || (string)x["holderId"] == holder));
        }

        private JObject NewCard(JObject shop, JObject request, string type, string holder, JObject extra)
        {
            JObject card = Card(shop, (string)request["cardId"]);
            if (card == null) ((JArray)shop["cards"]).Add(card = new JObject { ["code"] = request["cardId"], ["type"] = type, ["createAt"] = Now(), ["isDeleted"] = false });
            card["holderId"] = holder;
            card["posCode"] = request["posCode"];
            if (extra != null) card.Merge(extra);
            card["lastUpdateAt"] = Now();
            Save();
            return CardReply(card, null);
        }

        /// <summary>The card replies: Result/Message as the card screens read them (result/message as some others do), the card as a JSON string.</summary>
        private static JObject CardReply(JObject card, string missing)
        {
            JObject reply = CardReply(card != null, card == null ? missing : null);
            if (card != null) reply["Card"] = card.ToString(Formatting.None);
            return reply;
        }

        private static JObject CardReply(bool ok, string message)
        {
            string result = ok ? "SUCCESS" : "FAILURE";
            return new JObject { ["Result"] = result, ["result"] = result, ["Message"] = message ?? "", ["message"] = message ?? "" };
        }

        /// <summary>A big-endian unsigned number.</summary>
        private static Numeric Unsigned(byte[] bigEndian)
        {
            return new Numeric(bigEndian.Reverse().Concat(new byte[] { 0 }).ToArray());
        }
    }
}
