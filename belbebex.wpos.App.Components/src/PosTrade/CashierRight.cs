/*
 * Models the current cashier's permissions and obtains an authorisation card for privileged
 * actions. The constructor fills in fixed default rights. A permission check either passes at once
 * or falls back to a grant dialog, which also records the code of the employee who granted it.
 * GetSecretKey uses that code to look up an employee id and asks the PosApi service for an
 * authorisation card in up to three stages: an existing card, a new card under an existing master
 * card, or a new master card and then a card. On success the secret key and card code are saved
 * through PosConfigBC.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.DAL.CSPos;


#endregion

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// Permission flags and authority codes for one cashier, plus state used by the grant dialog
    /// and the card request.
    /// </summary>
    [Serializable]
    public class CashierRight
    {
        /// <summary>
        /// Created again on each successful card path in GetSecretKey, just before the key and card
        /// are saved.
        /// </summary>
        private PosConfigBC _posConfigBc;

        /// <summary>
        /// Defaults are set here, so every new instance begins with the same fixed rights.
        /// </summary>
        public CashierRight()
        {
            GetCurrCashier();
        }

        public int CashierID { get; set; }
        public string CashierCode { get; set; }
        public string CashierName { get; set; }
        public string CashierPwd { get; set; }
        public Decimal HDscRate { get; set; }
        public Decimal HDscAmount { get; set; }
        public bool IsAdjGrant { get; set; }
        public bool IsReport { get; set; }
        public bool IsDiscount { get; set; }
        public bool IsLargess { get; set; }
        public bool IsReset { get; set; }
        public bool IsReturn { get; set; }
        public bool IsCancel { get; set; }
        public bool IsDelPlu { get; set; }
        public bool IsRemind { get; set; }
        public bool IsOpenDrawer { get; set; }
        public bool IsAdjPrice { get; set; }
        public bool IsExit { get; set; }
        public bool IsOrderFood { get; set; }
        public bool IsCanOrder { get; set; }
        public bool IsHandOver { get; set; }
        public bool IsClear { get; set; }
        public bool IsCheck { get; set; }

        public bool IsXiaoShouChaXun { get; set; }

        /// <summary>
        /// Right codes checked by GetCashierRight(string); GetCurrCashier leaves it empty.
        /// </summary>
        public List<string> Authority { get; set; }
        //当前收银员可授权员工

        private string currCanAuthorise = "";

        //获取当前收银员
        private void GetCurrCashier()
        {
            // Only these members get values; CashierID and CashierCode keep their defaults (0 and
            // null), and flags not listed here stay false.
            CashierName = "测试收款员";
            HDscRate = 100;
            HDscAmount = 0;
            IsAdjGrant = true;
            IsReport = true;
            IsDiscount = true;
            IsLargess = true;
            IsReset = true;
            IsReturn = true;
            IsCancel = true;
            IsDelPlu = true;
            IsRemind = true;
            IsOpenDrawer = true;
            IsAdjPrice = true;
            IsExit = true;
            Authority = new List<string>();
        }

        /// <summary>
        /// Returns true whatever the arguments are.
        /// </summary>
        public bool GetCashierRight(int ARight, bool CanShowIsGrant)
        {
            bool ok = true;
            return ok;
        }

        //检测收银员操作权限　
        public bool GetCashierRight(string right, bool CanShowIsGrant = true)
        {
            // This value skips every check, including the Authority lookup and the dialog.
            if (CurrUserLogin.Bussiness == "2")
            {
                return true;
            }
            // The match is an exact, case-sensitive string comparison against the granted codes.
            bool ok = Authority.Contains(right);
            if (ok == false)
            {
                // When CanShowIsGrant is false, a missing right simply returns false with no
                // dialog.
                if (CanShowIsGrant == true)
                {
                    FrmGrant grant = new FrmGrant(right);
                    grant.setInit();
                    DialogResult result = grant.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // Keeps the code entered in the dialog; GetSecretKey later uses it to find
                        // the granting employee.
                        currCanAuthorise = grant.txtCodeText;
                        ok = true;
                    }
                    else
                    {
                        ok = false;
                    }
                }
            }
            return ok;
        }

        /// <summary>
        /// Unlike GetCashierRight, this ignores Authority and always opens the dialog unless the
        /// value "2" short-circuits it.
        /// </summary>
        public bool showGrant(string right)
        {
            if (CurrUserLogin.Bussiness == "2")
            {
                return true;
            }
            bool isAuth = false;
            FrmGrant grant = new FrmGrant(right);
            grant.setInit();
            DialogResult result = grant.ShowDialog();
            if (result == DialogResult.OK)
            {
                currCanAuthorise = grant.txtCodeText;
                isAuth = true;
                isMemShouQuan = true;
            }
            else
            {
                isMemShouQuan = false;
                isAuth = false;
            }
            return isAuth;
        }

        /// <summary>
        /// Holds the result of the last showGrant dialog; it is left unchanged when showGrant
        /// returns early.
        /// </summary>
        public bool isMemShouQuan = false;

        /// <summary>
        ///     获取授权卡片
        /// </summary>
        public bool GetSecretKey(bool isCashier = false)
        {
            // A card already on record is reused unless isCashier forces a new request.
            if (!String.IsNullOrEmpty(CurrUserLogin.AuthCard) && !isCashier)
            {
                // 已存在授权卡
                return true;
            }
            // Cleared so that a code from an earlier grant cannot be used for this request.
            currCanAuthorise = "";
            string cashierId = "";
            // If the dialog is cancelled, no card is requested.
            if (!CurrUserLogin.CurrentUserRight.showGrant(AuthorityRight.vipCardAuthorize))
            {
                return false;
            }
            if (!String.IsNullOrEmpty(currCanAuthorise))
            {
                // Finds a non-deleted employee with the entered code, where a null isdeleted
                // counts as not deleted; for example, code "A1" with id 7 gives "7", and no match
                // gives an empty id.
                cashierId =
                    CurrUserLogin.CurrReadAllOpt.PosEmployeeList.Find(
                        v => v.code == currCanAuthorise && (v.isdeleted ?? false) == false) == null
                        ? ""
                        : CurrUserLogin.CurrReadAllOpt.PosEmployeeList.Find(
                            v => v.code == currCanAuthorise && (v.isdeleted ?? false) == false).id.ToString();
            }
            else
                cashierId = CurrUserLogin.CurrentUserRight.CashierID.ToString();
            // The key is fetched only when none is held yet; if getSecretKey fails, the empty key
            // is still sent on.
            if (String.IsNullOrEmpty(CurrUserLogin.SecretKey))
            {
                getSecretKey();
            }
            // First stage: ask for an existing card for this employee id.
            string dataJson = PosApi.getAuthCardCode(cashierId, CurrUserLogin.SecretKey);
            JObject json = PosApi.JsonToJobject(dataJson);
            // This stage upper-cases Result before comparing; the later stages compare against
            // "SUCCESS" exactly.
            if ("SUCCESS".Equals(((string) json["Result"]).ToUpper()))
            {
                _posConfigBc = new PosConfigBC();
                //获取授权卡成功
                JObject cardjson = PosApi.JsonToJobject(json["Card"].ToString());
                // The card code is read from the nested "Card" JSON, not built locally.
                CurrUserLogin.AuthCard = (String) cardjson["code"];
                _posConfigBc.SaveSecretKey(CurrUserLogin.SecretKey);
                _posConfigBc.SaveAuthCard(CurrUserLogin.AuthCard);
                return true;
            }
            // Second stage: look for an existing master card to issue a new card under.
            string masterjson = PosApi.getMasterCardCode();
            JObject mjson = PosApi.JsonToJobject(masterjson);
            if ("SUCCESS".Equals(((string) mjson["Result"]).ToUpper()))
            {
                //查询母卡成功
                JObject masterCardJson = PosApi.JsonToJobject(mjson["Card"].ToString());
                string masterCard = masterCardJson["code"].ToString();
                // The new card code is the concatenation of PosTenant, BranchCode and cashierId;
                // for example, "T", "B" and "7" give "TB7", and that string is stored as AuthCard
                // on success.
                string allowjson = PosApi.InitAuthCard(
                    CurrUserLogin.PosTenant + CurrUserLogin.BranchCode + cashierId, masterCard,
                    currCanAuthorise, CurrUserLogin.PosTenant, CurrUserLogin.PosCode,
                    CurrUserLogin.SecretKey);
                JObject sjson = PosApi.JsonToJobject(allowjson);
                string sResult = (String) sjson["Result"];
                if (sResult == "SUCCESS")
                {
                    _posConfigBc = new PosConfigBC();
                    //创建新授权卡成功
                    CurrUserLogin.AuthCard = CurrUserLogin.PosTenant + CurrUserLogin.BranchCode +
                                             cashierId;
                    _posConfigBc.SaveSecretKey(CurrUserLogin.SecretKey);
                    _posConfigBc.SaveAuthCard(CurrUserLogin.AuthCard);
                    return true;
                }
                else
                {
                    // The failure message from the service is logged, and no card is stored.
                    WXLog.Info("已有母卡创建新授权卡失败：" + (String) sjson["Message"]);
                    return false;
                }
            }
            else
            {
                // Third stage: no master card was found, so create one whose code is PosTenant
                // followed by PosTenantId.
                string nojson = PosApi.initMasterCardNoAuth(
                    CurrUserLogin.PosTenant + CurrUserLogin.PosTenantId, CurrUserLogin.PosTenant,
                    CurrUserLogin.PosCode, CurrUserLogin.SecretKey);
                JObject njson = PosApi.JsonToJobject(nojson);
                string nResult = (String) njson["Result"];
                if (nResult == "SUCCESS")
                {
                    // This card is keyed by BranchId rather than the employee id, and it passes
                    // the current cashier's CashierCode instead of the granted code.
                    string initjson = PosApi.InitAuthCard(
                        CurrUserLogin.PosTenant + CurrUserLogin.BranchCode + CurrUserLogin.BranchId,
                        CurrUserLogin.PosTenant + CurrUserLogin.PosTenantId,
                        CurrUserLogin.CurrentUserRight.CashierCode, CurrUserLogin.PosTenant,
                        CurrUserLogin.PosCode, CurrUserLogin.SecretKey);
                    JObject initObject = PosApi.JsonToJobject(initjson);
                    string initResult = (String) initObject["Result"];
                    if (initResult == "SUCCESS")
                    {
                        _posConfigBc = new PosConfigBC();
                        //授权卡创建成功
                        CurrUserLogin.AuthCard = CurrUserLogin.PosTenant + CurrUserLogin.BranchCode +
                                                 CurrUserLogin.BranchId;
                        // Both values are saved, so a later call finds AuthCard set and returns
                        // early.
                        _posConfigBc.SaveSecretKey(CurrUserLogin.SecretKey);
                        _posConfigBc.SaveAuthCard(CurrUserLogin.AuthCard);
                        return true;
                    }
                    else
                    {
                        WXLog.Info("创建母卡，再创建新授权卡失败：" + (String) initObject["Message"]);
                        //授权卡创建失败
                        return false;
                    }
                }
                else
                {
                    // Reached when the master card cannot be created, so no authorisation card can
                    // be issued.
                    WXLog.Info("没有母卡，新建母卡失败：" + (String) njson["Message"]);
                    //授权卡创建失败
                    return false;
                }
            }
        }

        /// <summary>
        ///     获取公钥
        /// </summary>
        private void getSecretKey()
        {
            // Two-step exchange: fetch an RSA exponent and modulus, send them with tenant and POS
            // codes to the Aes call, then decrypt the returned Data into SecretKey.
            try
            {
                string dataJson = PosApi.Rsa();
                JObject json = PosApi.JsonToJobject(dataJson);
                string result = (String) json["Result"];
                if (result == "SUCCESS")
                {
                    string exponent = (String) json["exponent"];
                    string modulus = (String) json["modulus"];
                    dataJson = PosApi.Aes(CurrUserLogin.PosTenant, CurrUserLogin.PosCode, exponent, modulus);
                    json = PosApi.JsonToJobject(dataJson);
                    result = (String) json["Result"];
                    if (result == "SUCCESS")
                    {
                        string secretKey = (String) json["Data"];
                        // Decryption uses the same exponent and modulus, so SecretKey is set only
                        // when both calls report success.
                        CurrUserLogin.SecretKey = RSAPrivateKeyCrypto.Decrypt(secretKey, exponent, modulus);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, which leaves SecretKey as it was.
                WXLog.Error("获取公钥时发生错误。", ex);
            }
        }
    }
}
