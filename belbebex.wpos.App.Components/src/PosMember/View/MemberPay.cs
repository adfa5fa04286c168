/*
 * Runs the member-wallet payment step of checkout as a modal form. The cashier types, scans or
 * card-reads a member code into txtCode; the code is verified against the server, and the member's
 * stored balance and grade deposit are loaded. The balance is then settled against the amount due,
 * which the form's Tag carries in and, after a partial payment, carries back out. The first Enter
 * or card read loads the member and sets _status to 1, and the second Enter checks the trading
 * password and the balance and closes the form with OK or Cancel. Any edit of txtCode resets this
 * state. SetInit must run after Tag and TmpPayInfo are set, because recoveryData later restores
 * from the snapshots it takes.
 */
using MetroFramework.Controls;
using MetroFramework.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosPayOut.Controller;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.Components.SystemSetting.Card;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosMember;
using belbebex.wpos.App.POS.PosMember.Controller.Until;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosMember.View
{
    public partial class MemberPay : MetroForm
    {
        private int scss = 60;
        /// <summary>
        /// Trimmed txtCode text from the last GetVipInfo call. Later steps write "WX" into
        /// vipCardNo when it is empty or contains "wx", and the code itself otherwise.
        /// </summary>
        private string code = "";
        /// <summary>
        /// Set to false when GetVipInfo found the member through the local PosMemberBC lookup, and
        /// back to true on any txtCode edit. The second Enter uses FindVipByCondition when it is
        /// false and QryVipById when it is true.
        /// </summary>
        private bool iscardnoORphone = true;
        /// <summary>
        /// Payment record that this form fills with the member's id, code, name, card number and
        /// OldBalance. It must be assigned before SetInit, which snapshots it.
        /// </summary>
        public HistLsPayDetailEntityInfo TmpPayInfo;
        /// <summary>
        /// Member last loaded by GetVipInfo. Every later step reads the id, phone, grade, balance
        /// and idcode from here.
        /// </summary>
        public belbebex.wpos.App.DAL.CSPos.PosMember _posMember;
        /// <summary>
        /// Cart lines handed in by the caller. recoveryData rebuilds CurrRetailProdInfo from them
        /// when a second member replaces the first.
        /// </summary>
        List<RetailProdInfo> oldcurrRetailProdInfo = new List<RetailProdInfo>();

        /// <summary>
        /// 0 means no member is loaded yet, so Enter loads one. 1 means a member is loaded and its
        /// balance is shown, so Enter settles payment. txtCode_TextChanged resets it to 0.
        /// </summary>
        public int _status;
        /// <summary>
        /// Member's stored balance as a decimal. A stored value of -999 is turned into 0, and any
        /// failure while loading it also gives 0.
        /// </summary>
        private decimal _canPay;
        /// <summary>
        /// FormClosing aborts any thread in this list that is still alive.
        /// </summary>
        List<Thread> _threads;
        /// <summary>
        /// While true, FormClosing cancels the close and the on-screen cancel key does nothing.
        /// </summary>
        public bool _forceOpen;
        /// <summary>
        /// Copy of TmpPayInfo taken in SetInit. recoveryData restores TmpPayInfo from it.
        /// </summary>
        HistLsPayDetailEntityInfo oldtmpPayInfo = new HistLsPayDetailEntityInfo();
        private PosMemberBC _posMemberBc;
        /// <summary>
        /// recoveryData runs before loading each member after the first, so the cart and record
        /// changes made for the previous member are undone.
        /// </summary>
        private bool isFirst = true;
        /// <summary>
        /// Result of the trading-password check in the second Enter stage. Payment proceeds only
        /// while it is true.
        /// </summary>
        private bool ispwd;
        /// <summary>
        /// Member labels, separated by "、". They are shown in memberTagMtrLabel.
        /// </summary>
        private string memberLabel = "";
        private PayOutNewController paycontroller;
        /// <summary>
        /// Set true when an on-screen key is pressed while _status is 1. The password path resets
        /// it to false.
        /// </summary>
        private bool isKEYorDISK = false;
        /// <summary>
        /// Amount due, read from Tag in SetInit. txtCode_TextChanged and recoveryData put it back
        /// into Tag, which undoes a partial amount written there earlier.
        /// </summary>
        private decimal yuanTotolPrice;
        /// <summary>
        /// False when the server reports a member status other than "0". Loading the member still
        /// succeeds, but TxtCodeKeyDown refuses to pay.
        /// </summary>
        private bool iscanuse = true;
        /// <summary>
        /// Deposit of the member's grade, held back from the balance. The payable amount is _canPay
        /// - deposit.
        /// </summary>
        private decimal deposit = 0;
        FrmPayOutNew _frmPayOutNew;
        /// <summary>
        /// Text of the parent form's labWF label at creation. recoveryData writes it back.
        /// </summary>
        string _oldlabWF;
        private bool isChange;
        private string oldMember;

        /// <summary>
        /// Stores the controller, the parent form, the label text and the cart copy, and sets the
        /// collapsed layout with the name and phone labels hidden. If the current sale already
        /// carries a member, that member is loaded right away.
        /// </summary>
        public MemberPay(PayOutNewController paycontroller, FrmPayOutNew _frmPayOutNew, string oldlabWF, List<RetailProdInfo> _oldcurrRetailProdInfo)
        {
            this.InitializeComponent();
            this._threads = new List<Thread>();
            this.metrolblTel.Visible = false;
            this.metrolblName.Visible = false;
            this.metroLabel3.Location = new Point(7, 125);
            this.labCanUseMoney.Location = new Point(167, 120);
            this.pnlPayWay.Height = 181;
            this.Height = 594;
            this.paycontroller = paycontroller;
            this._frmPayOutNew = _frmPayOutNew;
            this._oldlabWF = oldlabWF;
            this.oldcurrRetailProdInfo = _oldcurrRetailProdInfo;
            // Without the secret key, the form shows an "authorise first" message and sets
            // DialogResult to Cancel. No member is loaded and card polling is not started.
            if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false))
            {
                string text = "请先获得授权后再操作！";
                FrmConfirmDialog dlg = new FrmConfirmDialog();
                dlg.SetInit(text, false);
                dlg.ShowDialog();
                base.DialogResult = DialogResult.Cancel;
            }
            else
            {
                // Starts card polling. timer1 calls GetNo every 500 ms.
                this.timer1.Enabled = true;
                if (CurrUserLogin.CurrSaleTradeInfo.VipID != 0)
                {
                    // Setting the text fires txtCode_TextChanged. SetInit has not run yet, so
                    // yuanTotolPrice is still 0 and Tag becomes 0 there.
                    this.txtCode.Text = CurrUserLogin.CurrSaleTradeInfo.VipCode;
                    if (!string.IsNullOrEmpty(this.txtCode.Text))
                    {
                        if (this.GetVipInfo())
                        {
                            try
                            {
                                this.memberTagMtrLabel.Text = memberLabel;
                                // A grade lookup counts only when "success" is "0" and "object" is
                                // non-empty. A missing, empty or unconvertible deposit leaves the
                                // deposit at 0.
                                string json = PosApi.checkVipType(this._posMember.gradeid);
                                JObject jsonObject = PosApi.JsonToJobject(json);
                                if ("0".Equals((string)jsonObject["success"]))
                                {
                                    JObject gradeJsonObject = (jsonObject["object"] != null && jsonObject["object"].ToString() != "") ? (JObject)jsonObject["object"] : null;
                                    if (gradeJsonObject != null)
                                    {
                                        try
                                        {
                                            this.deposit = (gradeJsonObject["deposit"] != null && gradeJsonObject["deposit"].ToString() != "") ? (decimal)gradeJsonObject["deposit"] : 0;
                                        }
                                        catch (Exception)
                                        {
                                            this.deposit = 0;
                                        }
                                    }
                                }
                                // Any exception in this block, including a non-numeric vipstore,
                                // falls to the catch and sets the balance to 0.
                                this._canPay = Convert.ToDecimal(this._posMember.vipstore);
                                if (this._canPay == -999) this._canPay = 0;
                                this.metrolblTel.Text = this._posMember.phone1;
                                this.metrolblName.Text = this._posMember.vipname + "：";
                                this.metrolblTel.Visible = true;
                                this.metrolblName.Visible = true;
                                this.metroLabel3.Location = new Point(7, 125);
                                this.labCanUseMoney.Location = new Point(167, 120);
                                this.pnlPayWay.Height = 181;
                                this.Height = 594;
                            }
                            catch (Exception)
                            {
                                this._canPay = 0;
                            }
                            // Shows two decimals, so 12.5 becomes "12.50元". _status stays 0 here,
                            // but TxtCodeKeyDown treats a filled txtCode plus a filled balance
                            // label as status 1.
                            this.labCanUseMoney.Text = this._canPay.ToString("0.00") + "元";
                        }
                        else
                        {
                            // Clears the code when the preset member cannot be loaded. The cashier
                            // then starts from an empty field.
                            this.txtCode.Text = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Must be called after Tag holds the amount due and TmpPayInfo is assigned. It focuses the
        /// input, resets _status, captures the amount and snapshots TmpPayInfo for recoveryData. It
        /// then switches the input language to the first installed layout whose name contains
        /// "美式键盘" (US keyboard). Any exception, such as a null TmpPayInfo, silently skips the
        /// remaining steps.
        /// </summary>
        public void SetInit()
        {
            try
            {
                this.txtCode.Focus();
                this._status = 0;
                this.yuanTotolPrice = Convert.ToDecimal(this.Tag);
                this.oldtmpPayInfo = this.TmpPayInfo.CopyToT<HistLsPayDetailEntityInfo>(new HistLsPayDetailEntityInfo());
                foreach (InputLanguage inputlanguage in InputLanguage.InstalledInputLanguages)
                {
                    if (inputlanguage.LayoutName.Contains("美式键盘"))
                    {
                        InputLanguage.CurrentInputLanguage = inputlanguage;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Verifies txtCode and loads _posMember, returning true only when a member was loaded. A
        /// code containing "wx" goes through CkeckVipCode and FindVipByCondition. Other codes go
        /// through VerifyUserCard and QryVipById. If verification does not report SUCCESS, a local
        /// PosMemberBC lookup is tried. On success it rewrites txtCode, which fires
        /// txtCode_TextChanged.
        /// </summary>
        private bool GetVipInfo()
        {
            //检查权限
            if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false))
            {
                string text = "请先获得授权后再操作！";
                FrmConfirmDialog dlg = new FrmConfirmDialog();
                dlg.SetInit(text, false);
                dlg.ShowDialog();
                return false;
            }
            bool flag = false;
            if (!string.IsNullOrEmpty(this.txtCode.Text))
            {
                this.iscanuse = true;
                string verifyUserCardResult = "";
                string verifyUserCardResults = "";
                code = this.txtCode.Text.Trim();
                bool isWX = false;
                string vipID = "";
                string wxid = "";
                // A "wx" code must be exactly 19 characters. Substring(8, 11) then takes indexes 8
                // to 18, which are the last 11 characters, as wxid.
                if (code.Contains("wx"))
                {
                    if (code.Length != 19)
                    {
                        string msg = "当前录入码长度不正确，请重新录入！";
                        FrmConfirmDialog dlg = new FrmConfirmDialog();
                        dlg.SetInit(msg, false);
                        dlg.ShowDialog();
                        return false;
                    }
                    wxid = code.Substring(8, 11);
                    try
                    {
                        // An exception from the check returns false without showing a dialog.
                        verifyUserCardResult = PosApi.CkeckVipCode(wxid, code);
                        isWX = true;
                    }
                    catch (Exception ex)
                    {
                        return false;
                    }
                }
                else
                {
                    // Strips leading characters that are not ASCII letters or digits. Only the
                    // front is stripped, so ";12345?" becomes "12345?". Both the stripped code and
                    // the raw code are then verified.
                    string cardCode = code;
                    char[] cs = cardCode.ToCharArray();
                    int regex = 0;
                    for (int i = 0; i < cs.Length; i++)
                    {
                        if ((cs[i] >= '0' && cs[i] <= '9') || (cs[i] >= 'A' && cs[i] <= 'Z') || (cs[i] >= 'a' && cs[i] <= 'z'))
                        {
                            break;
                        }
                        else
                        {
                            regex++;
                        }
                    }
                    cardCode = new string(Enumerable.Skip(cardCode, regex).ToArray());
                    verifyUserCardResults = PosApi.VerifyUserCard(cardCode, CurrUserLogin.SecretKey);
                    verifyUserCardResult = PosApi.VerifyUserCard(code, CurrUserLogin.SecretKey);
                }
                // Either key casing, "Result" or "result", is accepted. When the stripped check
                // returned text, success from either the stripped or the raw response is enough.
                JObject verifyUserCard = PosApi.JsonToJobject(verifyUserCardResult);
                bool success = false;
                if (!string.IsNullOrEmpty(verifyUserCardResults))
                {
                    JObject Results = PosApi.JsonToJobject(verifyUserCardResults);
                    success = "SUCCESS".Equals((string)Results["Result"]) || "SUCCESS".Equals((string)Results["result"]) || "SUCCESS".Equals((string)verifyUserCard["Result"]) || "SUCCESS".Equals((string)verifyUserCard["result"]);
                }
                else
                {
                    success = "SUCCESS".Equals((string)verifyUserCard["Result"]) || "SUCCESS".Equals((string)verifyUserCard["result"]);
                }
                if (success)
                {
                    // For a "wx" code the last entry of the data array becomes _posMember. txtCode
                    // is replaced by wxid and the method returns without setting vipID or the
                    // TmpPayInfo fields.
                    if (code.Contains("wx"))
                    {
                        string json = PosApi.FindVipByCondition(wxid);
                        JObject jsonObject = PosApi.JsonToJobject(json);
                        if ("SUCCESS".Equals((string)jsonObject["result"]) && jsonObject["data"] is JArray && ((JArray)jsonObject["data"]).Count > 0)
                        {
                            JArray jsonArray = (JArray)jsonObject["data"];
                            for (int i = 0; i < jsonArray.Count; i++)
                            {
                                JObject jsonObjectVipInfo = (JObject)jsonArray[i];
                                this._posMember = DowloadBaseDate.JsonToPosMember(jsonObjectVipInfo);
                            }
                            this.txtCode.Text = "";
                            this.txtCode.Text = wxid;
                            return true;
                        }
                        else
                        {
                            // Shows the lowercase "message" from the check response, or "Message"
                            // when that one is empty.
                            string value = (string)verifyUserCard["message"];
                            if (string.IsNullOrEmpty(value))
                            {
                                string msg = (string)verifyUserCard["Message"];
                                FrmConfirmDialog dlg = new FrmConfirmDialog();
                                dlg.SetInit(msg, false);
                                dlg.ShowDialog();
                            }
                            else
                            {
                                string msg = value;
                                FrmConfirmDialog dlg = new FrmConfirmDialog();
                                dlg.SetInit(msg, false);
                                dlg.ShowDialog();
                            }
                            return false;
                        }
                    }
                    if (!isWX)
                    {
                        // The member id comes from the raw-code response if that one succeeded,
                        // and otherwise from the stripped-code response.
                        vipID = "SUCCESS".Equals((string)verifyUserCard["Result"]) || "SUCCESS".Equals((string)verifyUserCard["result"]) ? (string)verifyUserCard["Vip"] : (string)PosApi.JsonToJobject(verifyUserCardResults)["Vip"];
                        try
                        {
                            // A non-numeric id throws here, and the exception is swallowed.
                            // TmpPayInfo.VipID then keeps its previous value.
                            this.TmpPayInfo.VipID = Convert.ToInt32(vipID);
                        }
                        catch (Exception ex)
                        {
                        }
                        this.TmpPayInfo.vipCardNo = code;
                    }
                    else
                    {
                        this.TmpPayInfo.vipCardNo = "WX";
                    }
                    //查询会员相关信息
                    if (string.IsNullOrEmpty(vipID))
                    {
                        return false;
                    }
                    //判断账单是否重复使用会员
                    foreach (var item in CurrUserLogin.CurrHistLsPayDetailEntityInfo)
                    {
                        if (vipID == item.VipID.ToString() && item.PayType.Contains("HYQB"))
                        {
                            string databack = "本次消费该会员已支付过一次，请使用现金支付或更换会员卡";
                            FrmConfirmDialog frmdialog = new FrmConfirmDialog();
                            frmdialog.SetInit(databack, false);
                            frmdialog.ShowDialog();
                            this.txtCode.Text = "";
                            return false;
                        }
                    }
                    // When the status is not "0" the member is still loaded, but iscanuse is set
                    // to false so TxtCodeKeyDown can refuse payment.
                    string queryVipById = PosApi.QryVipById(vipID);
                    JObject queryVipIdJson = PosApi.JsonToJobject(queryVipById);
                    if ("SUCCESS".Equals((string)queryVipIdJson["result"]))
                    {
                        string status = (string)queryVipIdJson["data"]["status"];
                        if (!status.Equals("0"))
                        {
                            //该会员卡不可用也可查询信息
                            this.iscanuse = false;
                        }
                        JObject data = (JObject)queryVipIdJson["data"];
                        this._posMember = DowloadBaseDate.JsonToPosMember(data);
                        // Rejoins comma-separated label names with "、", so "A,B,C" becomes
                        // "A、B、C".
                        string[] str = data["labelName"].ToString().Split(new char[] { ',' });
                        string vipLabel = "";
                        foreach (string strone in str)
                        {
                            if (string.IsNullOrEmpty(vipLabel))
                            {
                                vipLabel = strone;
                            }
                            else
                            {
                                vipLabel = vipLabel + "、" + strone;
                            }
                        }
                        this.memberLabel = vipLabel;
                        // Clearing and then resetting the text fires txtCode_TextChanged twice.
                        // Tag, _status and the labels are reset before the caller continues.
                        this.txtCode.Text = "";
                        this.txtCode.Text = code;
                        return true;
                    }
                    else
                    {
                        // A failed member query shows the server message. flag is still false, so
                        // the local lookup is skipped and the method returns false.
                        string msg = (string)queryVipIdJson["message"];
                        FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                        frmConfirmDialog.SetInit(msg, false);
                        frmConfirmDialog.ShowDialog();
                    }
                }
                else
                {
                    // Verification failed, so the local member lookup below is tried instead.
                    flag = true;
                }
                if (!string.IsNullOrEmpty(this.txtCode.Text))
                {
                    if (flag)
                    {
                        this._posMemberBc = new PosMemberBC();
                        // Looks up the untrimmed txtCode text locally. A member found this way
                        // sets iscardnoORphone to false, so the second Enter stage uses
                        // FindVipByCondition.
                        PosMemberUtil pmu = this._posMemberBc.GetPosMembersbyText(this.txtCode.Text);
                        if (pmu.posMember != null)
                        {
                            //判断账单是否重复使用会员
                            foreach (var item in CurrUserLogin.CurrHistLsPayDetailEntityInfo)
                            {
                                if (pmu.posMember.id.ToString() == item.VipID.ToString() && item.PayType.Contains("HYQB"))
                                {
                                    string databack = "本次消费该会员已支付过一次，请使用现金支付或更换会员卡";
                                    FrmConfirmDialog frmdialog = new FrmConfirmDialog();
                                    frmdialog.SetInit(databack, false);
                                    frmdialog.ShowDialog();
                                    this.txtCode.Text = "";
                                    return false;
                                }
                            }
                            this.iscardnoORphone = false;
                            this._posMember = pmu.posMember;
                            this.memberLabel = pmu.posMemberLable;
                            return true;
                        }
                        else
                        {
                            // If nothing is found, the code is cleared and the check's "message"
                            // is shown. When that is empty, "未查询到该卡信息" (card information not
                            // found) is shown instead.
                            this.txtCode.Text = "";
                            string value = (string)verifyUserCard["message"];
                            if (string.IsNullOrEmpty(value))
                            {
                                string msg = "未查询到该卡信息！";
                                FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                                frmConfirmDialog.SetInit(msg, false);
                                frmConfirmDialog.ShowDialog();
                            }
                            else
                            {
                                string msg = value;
                                FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                                frmConfirmDialog.SetInit(msg, false);
                                frmConfirmDialog.ShowDialog();
                            }
                        }
                    }
                }
                return false;

            }
            return false;
        }

        private void showLableAndTime()
        {
        }

        /// <summary>
        /// Enter is handled in two stages keyed by _status. Stage 0 loads the member and shows the
        /// balance. Stage 1 checks the trading password and the payable balance, then closes the
        /// form by setting DialogResult. Other keys are ignored.
        /// </summary>
        public void TxtCodeKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            decimal dMoney = Convert.ToDecimal(this.Tag);
            // An amount due of 0 or less shows a "cannot pay 0" message and cancels the form.
            if (dMoney > 0)
            {
                // A filled code together with a filled balance label counts as a loaded member.
                // This covers the member preloaded by the constructor.
                if (!string.IsNullOrEmpty(txtCode.Text) && !string.IsNullOrEmpty(labCanUseMoney.Text))
                {
                    this._status = 1;
                }
                if (this._status == 0)
                {
                    // Stage 0 calls GetVipInfo only while the balance label is empty. Otherwise a
                    // failed load leaves the form open at stage 0.
                    if (!string.IsNullOrEmpty(this.txtCode.Text) && string.IsNullOrEmpty(this.labCanUseMoney.Text) && (this.GetVipInfo()))
                    {
                        if (!this.iscanuse)
                        {
                            string msg = "该会员号不可用！";
                            FrmConfirmDialog dlg = new FrmConfirmDialog();
                            dlg.SetInit(msg, false);
                            dlg.ShowDialog();
                            return;
                        }
                        else
                        {
                            // From the second member on, the cart, Tag, labWF and TmpPayInfo are
                            // restored first. Changes made for the previous member do not carry
                            // over.
                            if (!this.isFirst)
                            {
                                this.recoveryData();
                            }
                            this.isFirst = false;
                            try
                            {
                                this.memberTagMtrLabel.Text = memberLabel;
                                string json = PosApi.checkVipType(this._posMember.gradeid);
                                JObject jsonObject = PosApi.JsonToJobject(json);
                                if ("0".Equals((string)jsonObject["success"]))
                                {
                                    JObject gradeJsonObject = (jsonObject["object"] != null && jsonObject["object"].ToString() != "") ? (JObject)jsonObject["object"] : null;
                                    if (gradeJsonObject != null)
                                    {
                                        try
                                        {
                                            this.deposit = (gradeJsonObject["deposit"] != null && gradeJsonObject["deposit"].ToString() != "") ? (decimal)gradeJsonObject["deposit"] : 0;
                                        }
                                        catch (Exception)
                                        {
                                            this.deposit = 0;
                                        }
                                    }
                                }
                                this._canPay = Convert.ToDecimal(this._posMember.vipstore);
                                if (this._canPay == -999) this._canPay = 0;
                                ThreadStart m = delegate
                                {
                                    this.metrolblTel.Text = this._posMember.phone1;
                                    this.metrolblName.Text = this._posMember.vipname + "：";
                                    this.metrolblTel.Visible = true;
                                    this.metrolblName.Visible = true;
                                    this.metroLabel3.Location = new Point(7, 125);
                                    this.labCanUseMoney.Location = new Point(167, 120);
                                    this.pnlPayWay.Height = 181;
                                    this.Height = 594;
                                };
                                // Runs the delegate synchronously. It shows the name and phone
                                // labels and fixes the panel and form heights.
                                this.Invoke(m);
                            }
                            catch (Exception)
                            {
                                this._canPay = 0;
                            }
                            this.labCanUseMoney.Text = this._canPay.ToString("0.00") + "元";
                            this._status = 1;

                            // Fills TmpPayInfo only if it has no member yet. vipCardNo becomes
                            // "WX" for an empty code or one containing "wx", and the code itself
                            // otherwise.
                            if (this.TmpPayInfo != null && this.TmpPayInfo.VipID == 0 && this._posMember.id > 0)
                            {
                                this.TmpPayInfo.VipID = this._posMember.id;
                                this.TmpPayInfo.vipCode = this._posMember.vipcode;
                                this.TmpPayInfo.VipName = this._posMember.vipname;
                                if (string.IsNullOrEmpty(code) || code.Contains("wx"))
                                {
                                    this.TmpPayInfo.vipCardNo = "WX";
                                }
                                else
                                {
                                    this.TmpPayInfo.vipCardNo = code;
                                }
                            }
                            // If the sale already has a payment total, the record is left as it
                            // is. Otherwise TmpPayInfo and this form go to the controller's
                            // recalculate.
                            if (CurrUserLogin.CurrSaleTradeInfo.TotalPay > 0) return;
                            this.paycontroller.recalculate(this.TmpPayInfo, this);
                            return;
                        }
                    }
                }
                else
                {
                    // Stage 1 for a member found locally. It queries by the trimmed text and reads
                    // passwordForTrading from the first entry returned.
                    if (!this.iscardnoORphone)
                    {
                        ThreadStart m = delegate
                        {
                            string json = PosApi.FindVipByCondition(this.txtCode.Text.Trim());
                            JObject jsonObject = PosApi.JsonToJobject(json);
                            if ("SUCCESS".Equals((string)jsonObject["result"]))
                            {
                                JArray jsonArray = (JArray)jsonObject["data"];
                                if (jsonArray.Count > 0)
                                {
                                    JObject jsonObjectVipInfo = (JObject)jsonArray[0];
                                    string pwd = (string)jsonObjectVipInfo["passwordForTrading"];
                                    // A member without a trading password passes straight away,
                                    // and the stage flags are reset.
                                    if (pwd == null)
                                    {
                                        this.ispwd = true;
                                        this.iscardnoORphone = true;
                                        this.isKEYorDISK = false;
                                        return;
                                    }
                                    else
                                    {
                                        // When the password dialog returns OK the check passes.
                                        // Otherwise TmpPayInfo gets the member, with the deposit
                                        // as OldBalance, and ispwd becomes false, so no payment
                                        // happens below.
                                        FrmMemberSetPwd ds = new FrmMemberSetPwd(true, pwd);
                                        DialogResult flag = ds.ShowDialog();
                                        if (flag == DialogResult.OK)
                                        {
                                            this.ispwd = true;
                                            this.iscardnoORphone = true;
                                            this.isKEYorDISK = false;
                                            return;
                                        }
                                        CurrUserLogin.CurrSaleTradeInfo.MobilePhone = this._posMember.phone1;
                                        this.ispwd = false;
                                        this.TmpPayInfo.VipID = this._posMember.id;
                                        this.TmpPayInfo.vipCode = this._posMember.vipcode;
                                        this.TmpPayInfo.VipName = this._posMember.vipname;
                                        this.TmpPayInfo.OldBalance = deposit;
                                        if (string.IsNullOrEmpty(code) || code.Contains("wx"))
                                        {
                                            this.TmpPayInfo.vipCardNo = "WX";
                                        }
                                        else
                                        {
                                            this.TmpPayInfo.vipCardNo = code;
                                        }

                                    }
                                }
                            }
                            else
                            {
                                // Shows the "Message" of a failed member query, prefixed with a
                                // failure notice.
                                FrmConfirmDialog ds1 = new FrmConfirmDialog();
                                ds1.SetInit("请查询会员信息失败。" + (jsonObject["Message"].ToString()), false);
                                ds1.ShowDialog();
                            }
                        };
                        this.Invoke(m);
                    }
                    else
                    {
                        // Stage 1 for a member verified by the server. It re-queries by member id
                        // and applies the same password rule: no password, or an OK from the
                        // dialog, passes.
                        string json = PosApi.QryVipById(this._posMember.id.ToString());
                        JObject jsonObject = PosApi.JsonToJobject(json);
                        if ("SUCCESS".Equals((string)jsonObject["result"]))
                        {
                            string pwd = (string)jsonObject["data"]["passwordForTrading"];
                            if (pwd == null)
                            {
                                this.ispwd = true;
                            }
                            else
                            {
                                FrmMemberSetPwd ds = new FrmMemberSetPwd(true, pwd);
                                DialogResult flag = ds.ShowDialog();
                                if (flag == DialogResult.OK)
                                {
                                    this.ispwd = true;
                                }
                                else
                                {
                                    this.ispwd = false;
                                }
                            }
                        }
                    }
                    // While ispwd is false the form stays open and no DialogResult is set.
                    if (this.ispwd)
                    {
                        // Partial payment: with a balance of 100, a deposit of 20 and 90 due, 80 <
                        // 90, so the cashier is asked whether to pay part of the bill. OK writes
                        // 80 into Tag for the caller and closes with OK. Any other answer closes
                        // with Cancel.
                        if (this._canPay - deposit < dMoney)
                        {
                            FrmConfirmDialog frm = new FrmConfirmDialog();
                            frm.SetInit("卡中余额不足，应支付" + dMoney + "元，卡中余额可支付" + (_canPay - deposit).ToString() + "元，押金" + deposit.ToString() + "元，是否使用卡中余额支付该账单部分金额？");
                            var flag = frm.ShowDialog();

                            if (DialogResult.OK == flag)
                            {
                                if (this.TmpPayInfo != null)
                                {
                                    this.TmpPayInfo.VipID = this._posMember.id;
                                    this.TmpPayInfo.vipCode = this._posMember.vipcode;
                                    this.TmpPayInfo.VipName = this._posMember.vipname;
                                    // On a partial payment OldBalance receives the deposit.
                                    this.TmpPayInfo.OldBalance = deposit;
                                    if (string.IsNullOrEmpty(code) || code.Contains("wx"))
                                    {
                                        this.TmpPayInfo.vipCardNo = "WX";
                                    }
                                    else
                                    {
                                        this.TmpPayInfo.vipCardNo = code;
                                    }
                                }
                                this.Tag = this._canPay - deposit;
                                base.DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                base.DialogResult = DialogResult.Cancel;
                            }
                        }
                        else
                        {
                            // Full payment: OldBalance is the balance minus the amount due, so 100
                            // − 60 gives 40. vipCardNo is the member's idcode, or "WX" when that
                            // is empty.
                            if (this.TmpPayInfo != null)
                            {
                                CurrUserLogin.CurrSaleTradeInfo.MobilePhone = this._posMember.phone1;
                                this.TmpPayInfo.VipID = this._posMember.id;
                                this.TmpPayInfo.vipCode = this._posMember.vipcode;
                                this.TmpPayInfo.VipName = this._posMember.vipname;
                                this.TmpPayInfo.OldBalance = Convert.ToDecimal(_posMember.vipstore) - dMoney;
                                if (string.IsNullOrEmpty(_posMember.idcode))
                                {
                                    this.TmpPayInfo.vipCardNo = "WX";
                                }
                                else
                                {
                                    this.TmpPayInfo.vipCardNo = _posMember.idcode;
                                }
                            }
                            base.DialogResult = DialogResult.OK;
                        }
                    }
                }
            }
            else
            {
                string value = "支付金额为0不能支付！";
                FrmConfirmDialog dlg = new FrmConfirmDialog();
                dlg.SetInit(value, false);
                dlg.ShowDialog();
                base.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Each on-screen key button carries a virtual key code in its Tag. A press and a release
        /// are sent through keybd_event, so the key reaches the focused control like real typing.
        /// Objects that are not MetroButtons are ignored.
        /// </summary>
        private void keyCodeSaleNewView1_Btn0Click(object obj)
        {
            if (!(obj is MetroButton))
            {
                return;
            }
            int keyInt = Convert.ToInt32((obj as MetroButton).Tag.ToString());
            PosPub.keybd_event((byte)keyInt, 0, 0, 0);
            PosPub.keybd_event((byte)keyInt, 0, PosPub.KEYEVENTF_KEYUP, 0);
            if (_status == 1) isKEYorDISK = true;
        }

        private void keyCodeSaleNewView1_btnCancelClick(object obj)
        {
            // Cancel works only while _forceOpen is false. It closes with Cancel and stops card
            // polling.
            if (!this._forceOpen)
            {
                base.DialogResult = DialogResult.Cancel;
                base.Close();
                this.timer1.Enabled = false;
            }
        }

        private void keyCodeSaleNewView1_btnClearClick(object obj)
        {
            // Clearing fires txtCode_TextChanged, which drops the loaded member state.
            this.txtCode.Text = "";
        }

        /// <summary>
        /// Overload that takes text and shows it through WindowsControl.ShowTextWindows.
        /// </summary>
        private void ShowDialog(string text)
        {
            WindowsControl.ShowTextWindows(this, text);
        }

        /// <summary>
        /// Puts focus back into txtCode, so keypad and scanner input land there.
        /// </summary>
        private void keyCodeSaleNewView1_btnCaptureChanged(object obj)
        {
            this.txtCode.Focus();
        }

        public void timer1_Tick(object sender, EventArgs e)
        {
            this.GetNo();
        }

        /// <summary>
        /// Polls the card reader only while txtCode is empty and the IC card option is on. timer1
        /// is stopped during the read and restarted at the end. A read runs on the "Urf_R330"
        /// instance from CardFactory. A successful read follows stage 0 of Enter, or the
        /// partial-payment prompt. A failed read clears the field.
        /// </summary>
        private void GetNo()
        {
            if (string.IsNullOrEmpty(this.txtCode.Text.Trim()) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                ThreadStart a = delegate
                {
                    this.timer1.Enabled = false;
                };
                this.Invoke(a);

                CardFactory ladybirdFactory = new CardFactory();
                ICard card = ladybirdFactory.GetInstance("Urf_R330");
                string cardno = "";
                bool flag = card.ReadCard("", ref cardno);



                if (flag)
                {
                    ThreadStart b = delegate
                    {
                        // Setting the card number fires txtCode_TextChanged, which resets _status
                        // to 0 before the check below.
                        this.txtCode.Text = cardno;
                        this._forceOpen = false;
                        decimal dMoney = Convert.ToDecimal(this.Tag);
                        if (dMoney > 0)
                        {
                            if (this._status == 0)
                            {
                                if (!string.IsNullOrEmpty(this.txtCode.Text) && this.GetVipInfo())
                                {
                                    try
                                    {
                                         string json = PosApi.checkVipType(this._posMember.gradeid);
                                         JObject jsonObject = PosApi.JsonToJobject(json);
                                         if ("0".Equals((string)jsonObject["success"]))
                                         {
                                             JObject gradeJsonObject = (jsonObject["object"] != null && jsonObject["object"].ToString() != "") ? (JObject)jsonObject["object"] : null;
                                             if (gradeJsonObject != null)
                                             {
                                                 try
                                                 {
                                                     this.deposit = (gradeJsonObject["deposit"] != null && gradeJsonObject["deposit"].ToString() != "") ? (decimal)gradeJsonObject["deposit"] : 0;
                                                 }
                                                 catch (Exception)
                                                 {
                                                     this.deposit = 0;
                                                 }
                                             }
                                         }
                                         this._canPay = Convert.ToDecimal(this._posMember.vipstore);
                                         if (this._canPay == -999) this._canPay = 0;
                                        ThreadStart k = delegate
                                        {
                                            this.metrolblTel.Text = this._posMember.phone1;
                                            this.metrolblName.Text = this._posMember.vipname + "：";
                                            this.metrolblTel.Visible = true;
                                            this.metrolblName.Visible = true;
                                        };
                                        this.Invoke(k);
                                         // Unlike Enter, this path calls recalculate after every
                                         // successful load, whatever the sale's payment total.
                                         this.paycontroller.recalculate(this.TmpPayInfo, this);
                                    }
                                    catch (Exception)
                                    {
                                        this._canPay = 0;
                                    }
                                    this.labCanUseMoney.Text = this._canPay.ToString("0.00") + "元";
                                    this._status = 1;
                                }
                            }
                            else
                            {
                                // Same partial-payment rule as Enter: balance − deposit compared
                                // with the amount due. Only an OK answer changes Tag and closes
                                // the form.
                                if (this._canPay - deposit < dMoney)
                                {
                                    FrmConfirmDialog frm = new FrmConfirmDialog();
                                    frm.SetInit("卡中余额不足，应支付" + dMoney + "元，卡中余额可支付" + (_canPay - deposit).ToString() + "元，押金" + deposit.ToString() + "元，是否使用卡中余额支付该账单部分金额？"); var result = frm.ShowDialog();
                                    if (DialogResult.OK == result)
                                    {
                                        this.Tag = this._canPay - deposit;
                                        base.DialogResult = DialogResult.OK;
                                    }
                                }
                            }
                        }
                    };
                    this.Invoke(b);
                }
                else
                {
                    ThreadStart b = delegate
                    {
                        this.txtCode.Text = null;
                        if (string.IsNullOrEmpty(this.txtCode.Text.Trim()))
                        {
                            this.timer1.Enabled = true;
                            this.timer1.Interval = 500;
                            this._forceOpen = false;
                        }
                        // If the reader reports "未检测到设备" (no device detected), txtCode shows
                        // "请关闭重启该窗口" (close and reopen this window) and both timers stop. timer1
                        // is switched back on below, but the field is now non-empty, so later
                        // ticks skip the read until it is cleared.
                        if (cardno == "未检测到设备")
                        {
                            this.txtCode.Text = "请关闭重启该窗口";
                            this._forceOpen = false;

                            this.timer1.Enabled = false;
                            this.timer2.Enabled = false;

                        }
                    };
                    this.Invoke(b);
                }

                ThreadStart c = delegate
                {
                    this.timer1.Enabled = true;
                };
                this.Invoke(c);


            }
        }

        private void FrmMemberPay_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is blocked while _forceOpen is true, whatever triggered it. This includes
            // Escape and the cancel key.
            if (this._forceOpen)
            {
                e.Cancel = true;
            }
            foreach (Thread item in this._threads)
            {
                if (item.IsAlive)
                {
                    item.Abort();
                }
            }
        }

        private void Memberpay_Load(object sender, EventArgs e)
        {
            this.showLableAndTime();

            // With the IC card option on, timer2 ticks every second.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                this.timer2.Interval = 1000;
                this.timer2.Tick += new EventHandler(this.timer2_Tick);
                this.timer2.Start();
            }
            // A sale that already has a member clears _forceOpen, so the form can be closed.
            if (CurrUserLogin.CurrSaleTradeInfo.VipID != 0)
            {
                this._forceOpen = false;
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        private void MemberPay_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape requests a close. FormClosing still refuses while _forceOpen is true.
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Any change of the code discards the loaded member. The labels are cleared, Tag goes back
        /// to the original amount, _status drops to 0 and the lookup route resets to the server
        /// one. GetVipInfo's own text rewrites trigger this as well.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            this.memberTagMtrLabel.Text = "";
            this.isChange = true;
            this.Tag = yuanTotolPrice;
            this.labCanUseMoney.Text = "";
            this.metrolblTel.Text = "";
            this._status = 0;
            this.iscardnoORphone = true;
        }

        /// <summary>
        /// Undoes a previous member's effects before another member is loaded. It restores Tag and
        /// the parent's labWF text, then refills CurrRetailProdInfo with CopyToT copies of the
        /// saved cart lines. Totals are recomputed from that cart, and TmpPayInfo is rebuilt from
        /// the SetInit snapshot.
        /// </summary>
        private void recoveryData()
        {
            this.Tag = yuanTotolPrice;
            this._frmPayOutNew.payOutKeyView1.labWF.Text = _oldlabWF;

            CurrUserLogin.CurrRetailProdInfo.Clear();
            foreach (var item in oldcurrRetailProdInfo)
            {
                CurrUserLogin.CurrRetailProdInfo.Add(item.CopyToT<RetailProdInfo>(new RetailProdInfo()));
            }
            PosCalculate.CalTotal(true, oldcurrRetailProdInfo, true, false);
            // Drops only member-wallet lines ("HYQB") whose PayTotal is 0. A "HYQB" line of 30 and
            // lines of other types stay.
            CurrUserLogin.CurrHistLsPayDetailEntityInfo.RemoveAll(v => v.PayTotal == 0 && v.PayType == "HYQB");
            this.TmpPayInfo = oldtmpPayInfo.CopyToT<HistLsPayDetailEntityInfo>(new HistLsPayDetailEntityInfo());
        }
    }
}
