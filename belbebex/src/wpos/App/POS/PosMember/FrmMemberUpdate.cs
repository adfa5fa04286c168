/*
 * Holds one member-edit dialog in which a cashier loads a member by typed code or card, edits the
 * profile, picks one label per label group, and either tops up stored value under the store's
 * rules or buys a times card. The caller sets Tag and calls SetInit. SetInit resolves the card
 * code, fills the fields through GetVipInfo, builds the label view and payment list, and arms
 * timer1, whose first tick loads and filters the store rules. Typing an amount picks a gift
 * through GetAdaptRule. OK runs validation, UpdateVip, the label update and PayResult, then
 * VipStore or BuyTimesCard, and finally saveMemberInfo, which records history and prints on a pool
 * task. Success is published through Tag, DialogResult and the shared CurVipCardNum. When IC cards
 * are on, timer2 polls the reader while the code box is empty, and _forceOpen blocks closing until
 * its first tick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.Components.PosTrade;
using static belbebex.wpos.App.Components.PosTrade.CurrUserLogin;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosWeb;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.POS.PosMember.Controller.Until;
using System.Threading;
using System.Threading.Tasks;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.SystemSetting.Card;
using Logger = belbebex.wpos.App.Common.Log;
using System.IO;
using System.Diagnostics;
using belbebex.wpos.App.Configuration;
using System.Windows;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Components.PosPrintUtil;

namespace belbebex.wpos.App.POS.PosMember
{
    public partial class FrmMemberUpdate : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Every rule parsed by GetStoreRule, kept in descending payLimit order.
        /// txtClass_SelectedIndexChanged checks Count to know whether rules have loaded yet.
        /// </summary>
        private List<StoreRuleDetail> _storeRuleDetails = new List<StoreRuleDetail>();
        /// <summary>
        /// The rules usable right now: those matching the selected grade, inside their time window,
        /// and not yet used up if they are one-time. It is rebuilt in place by timer1_Tick and
        /// txtClass_SelectedIndexChanged, and read by GetAdaptRule and btnRule_Click.
        /// </summary>
        private List<StoreRuleDetail> _isCanUseStoreRuleDetails = new List<StoreRuleDetail>();
        private int scss = 60;
        /// <summary>
        /// Sex code sent to UpdateVip: 1 for the male box, 2 for the female box. It starts at 1 and
        /// is overwritten by GetVipInfo and by the checkbox handlers.
        /// </summary>
        private int _sex = 1;
        /// <summary>
        /// Local data access used for the grade list, the member lookup by text, grade lookup by
        /// id, and saving the trade history row and session totals.
        /// </summary>
        PosMemberBC _posMemberBc;
        /// <summary>
        /// Result object built after a successful save. It becomes this.Tag, which the caller reads
        /// once DialogResult is OK.
        /// </summary>
        PosMemberUtil _posMembers;
        /// <summary>
        /// Grades loaded from local storage in SetInit and bound to txtClass, with gradename shown
        /// and id as the value.
        /// </summary>
        List<PosMemberGrade> _posMemberGrades;
        /// <summary>
        /// While true, FormClosing cancels every close and btnCancel_Click does nothing. Load sets
        /// it when IC cards are enabled, and timer2_Tick clears it.
        /// </summary>
        public bool _forceOpen = false;
        /// <summary>
        /// On closing, every thread in this list that is still alive is aborted.
        /// </summary>
        List<Thread> _threads;

        /// <summary>
        /// Amount of the current top-up as printed on the receipt. saveMemberInfo sets it from
        /// txtPay before starting the print task.
        /// </summary>
        decimal payed = 1;
        /// <summary>
        /// Balance before the top-up, taken from the balance label in saveMemberInfo and printed by
        /// print().
        /// </summary>
        decimal pretotal = 1;
        /// <summary>
        /// Balance after the top-up, as returned in the store reply, passed to the printer.
        /// </summary>
        decimal total = 1;
        /// <summary>
        /// Display name of the chosen payment method, set only when a receipt is about to print.
        /// </summary>
        string payWayName = "";
        /// <summary>
        /// Member or card number printed on the receipt: the code box text, or vipcardCode when
        /// that holds a real card code.
        /// </summary>
        string code = "";
        /// <summary>
        /// Created once per dialog, so the first VipStore call and its retry both send the same
        /// token.
        /// </summary>
        private string token = DateTime.Now.ToString("yyyyMMddHHmmssffff");
        /// <summary>
        /// Trading password chosen through the password dialog, sent with UpdateVip on OK. It stays
        /// empty when no new password was set.
        /// </summary>
        string vipPwd=string.Empty;
        /// <summary>
        /// Member id as text, taken from the card check reply or the local lookup. It is passed to
        /// QryVipById and to searchVipStory for one-time rules.
        /// </summary>
        string vipid = "";
        /// <summary>
        /// True after VerifyUserCard succeeds. It drops the phone requirement, keeps the typed card
        /// code in the box, and makes the history row use that code as the card number.
        /// </summary>
        bool _isUseCard = false;
        /// <summary>
        /// Card code from the QryVipById reply. An empty value or "0" means saveMemberInfo prints
        /// the code box text instead.
        /// </summary>
        string vipcardCode = "";
        /// <summary>
        /// Numeric member id from QryVipById, sent with UpdateVip, the label update, the store
        /// order, VipStore and BuyTimesCard. It stays 0 until a member has been loaded.
        /// </summary>
        int id = 0;
        string codevalue = string.Empty;
        /// <summary>
        /// Id of the times card chosen in ButtonClick. Empty means the normal top-up flow; any
        /// value makes OK call BuyTimesCard and print() use the times-card receipt.
        /// </summary>
        string checkTimerCardID = string.Empty;
        /// <summary>
        /// Details of the chosen times card, filled in ButtonClick and stamped with the purchase
        /// date after a successful purchase, then handed to the printer.
        /// </summary>
        TimesCardInfo timesCardInfo = new TimesCardInfo();
        /// <summary>
        /// Chosen labels as groupId → labelId, at most one label per group. OK joins the values and
        /// sends them to updateMemberLabel.
        /// </summary>
        Dictionary<string, string> labelList = new Dictionary<string, string>();
        List<string> labelNameList = new List<string>();
        /// <summary>
        /// Ids of the labels the member already has, parsed in GetVipInfo. showMemberTag uses them
        /// to pre-check buttons while labelList is still empty.
        /// </summary>
        List<string> labeIDList = new List<string>();
        /// <summary>
        /// Trade number returned by the QR payment dialog. PayResult resets it to empty, and it
        /// stays empty for cash and for methods that show no dialog.
        /// </summary>
        string orderNumber = "";
        /// <summary>
        /// Scratch list that showMemberTag clears and refills for each label group, sorted by
        /// labelId.
        /// </summary>
        List<Label> lableInfo = new List<Label>();
        /// <summary>
        /// Passing false hides the password button, so vipPwd stays empty and UpdateVip is sent
        /// with an empty password.
        /// </summary>
        public FrmMemberUpdate(bool isshow)
        {
            InitializeComponent();
            if (!isshow)
            {
                metroButton2.Visible = false;
            }
            _posMemberBc = new PosMemberBC();        
            _threads = new List<Thread>();
            labelList = new Dictionary<string, string>();
            // Clears the shared top-up result so a caller does not read a balance left over from
            // an earlier dialog.
            CurrUserLogin.CurrReadAllOpt.CurVipCardNum.vipStore = 0;
            CurrUserLogin.CurrReadAllOpt.CurVipCardNum.isSuccess = false;
        }
        /// <summary>
        /// Trading password field from the member reply. It starts as an empty string, which is not
        /// null, so SetInit marks the password button as set unless GetVipInfo stores a null here.
        /// </summary>
        string pwd = "";
        /// <summary>
        /// Card code that GetVipInfo verifies in place of the typed text when it is not empty.
        /// </summary>
        string idcode = "";
        /// <summary>
        /// Payment methods offered for top-up, filtered in SetInit and bound to txtPayType.
        /// </summary>
        List<PosPayment> payWayList = new List<PosPayment>();
        /// <summary>
        /// The caller must set Tag before this call, because Tag is read here. The call order
        /// inside matters: the code box and the grade list must be filled before GetVipInfo reads
        /// the box and selects the member's grade, and labels are drawn after GetVipInfo has parsed
        /// the member's label ids.
        /// </summary>
        public void SetInit(string vipcode, string vipcardCode = null)
        {
            // Must come before GetVipInfo, which skips the card check and the local lookup when
            // this box is empty.
            txtCode.Text = vipcode;

            _posMemberGrades = _posMemberBc.GetPosMemberGradesfromLocal();
            // Binding the grade list fires txtClass_SelectedIndexChanged. That handler does
            // nothing until rules exist, so this early event is harmless.
            txtClass.DataSource = _posMemberGrades;
            txtClass.DisplayMember = "gradename";
            txtClass.ValueMember = "id";
           
            // Any Tag that is not a PosMember gives null here, and idcode is then cleared.
            DAL.CSPos.PosMember tmpObj = this.Tag as DAL.CSPos.PosMember;
            // Null vipcardCode falls back to the member passed in Tag. The value "0" leaves idcode
            // as it was, and any other value is used as the card code.
            if (string.IsNullOrEmpty(vipcardCode))
            {


                if (tmpObj != null && tmpObj.id > 0)
                {
                    if (!string.IsNullOrEmpty(tmpObj.idcode))
                    {
                        idcode = tmpObj.idcode;
                    }
                    else
                    {
                        idcode = "";
                    }

                }
                else {
                    idcode = "";
                }
            }

            else if (vipcardCode != "0")
            {
                idcode = vipcardCode;
            }
            // Loads the member with the idcode chosen above. Its reply also fills pwd and
            // labeIDList, which the next steps read.
            GetVipInfo();
            // Store rules are loaded on the first timer1 tick, after the dialog has started, not
            // inside SetInit.
            timer1.Enabled = true;
            // pwd was just set from the member reply by GetVipInfo.
            if (pwd != null)
            {
                metroButton2.Text = "已设置密码："+"******";
            }
            // Drawn after GetVipInfo so labeIDList already holds the member's label ids on this
            // first draw.
            showMemberTag();
            // Only methods flagged for top-up (isStore == 1) are offered, without status 1.
            // Wallet, coupon, group-buy, stored-value and points codes are excluded so a balance
            // cannot be topped up from itself.
            payWayList = CurrReadAllOpt.PayInfoList.FindAll(p => p.isStore == 1&& p.paymentcode != "HYQB" && p.paymentcode != "YHQ" && p.paymentcode != "MYQ" && p.paymentcode != "MTTG" && p.paymentcode != "CKZF" && p.paymentcode != "JF" && p.paymentstatus != 1).ToList();
            // FindAll returns a list that may be empty, so this branch is taken whenever
            // PayInfoList exists.
            if (payWayList != null)
            {
                txtPayType.DataSource = payWayList;
                txtPayType.DisplayMember = "paymentname";
                txtPayType.ValueMember = "paymentcode";
            }
           
            codevalue = vipcode;
            // Shows a border around the balance label, which is a label rather than an input box.
            txtStore.IsShowBorder = true;
            // Grade can be changed only when no member is attached to the current sale.
            if (CurrUserLogin.CurrSaleTradeInfo.VipID  == 0)
            {
                txtClass.Enabled = true;
                
            }
            else
            {

                txtClass.Enabled = false;
            }
            // Without the stored-value right, the amount box is disabled, so only profile edits
            // can be saved.
            if (!CurrentUserRight.GetCashierRight(AuthorityRight.chuzhi, false))
            {
                txtPay.Enabled = false;
            }
            // Version reports the major and minor numbers compared below, for example 6.1 on the
            // platform this check allows.
            Version osVersion = Environment.OSVersion.Version;
            // The on-screen keyboard button appears only on Windows NT 6.1.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && osVersion.Major == 6 && osVersion.Minor == 1)
            {
                metroBtnKey.Visible = true;
            }
            else
            {
                metroBtnKey.Visible = false;
            }
        }
        /// <summary>
        /// Collects the money for a top-up or times-card purchase and returns whether it was
        /// received. It may create a server order and show a modal payment dialog. btnOK_Click
        /// calls it only after UpdateVip succeeded and only when the amount box is not empty.
        /// </summary>
        private bool PayResult()
        {
            bool payResult = false;
            // With no selection, an empty PosPayment stands in. Its paymentcode is not "CSH", so
            // it takes the server order path.
            PosPayment tmpPayMethod = txtPayType.SelectedItem != null ? (PosPayment)txtPayType.SelectedItem : new PosPayment();
            // Reset on each call so a trade number from an earlier attempt is never sent with this
            // one.
            orderNumber = "";
            // Cash needs no server order and no payment dialog. orderNumber stays empty for it.
            if (tmpPayMethod.paymentcode == "CSH")
            {
                payResult = true;
            }
            else
            {
                // Every non-cash method first creates a server store order. If that fails or
                // returns no storeNo, payResult stays false and no top-up is sent.
                String ordResult = PosApi.addPosStoreOrder(id.ToString(), txtPay.Text.Trim());
                Common.WXLog.Debug("新增pos储值订单："+ordResult);
                var ordResultJObject = PosApi.JsonToJobject(ordResult);
                // A reply without isSuccess throws on this cast. btnOK_Click catches that and
                // shows the message.
                if ((bool)ordResultJObject["isSuccess"])
                {
                    var ordResultdata = (JObject)ordResultJObject["data"];
                    // storeNo is handed to the payment dialog so the QR payment is tied to this
                    // server order.
                    string storeNo = (string)ordResultdata["storeNo"];
                    if (storeNo != null)
                    {
                        if (tmpPayMethod.paymentcode == "WX")
                        {
                            var payinfo = new HistLsPayDetailEntityInfo();
                            // The first constructor argument selects the QR payment kind: 1 here,
                            // 0 for ZFB and 2 for HZF. The dialog's tradeNo becomes the order
                            // number passed to VipStore.
                            PaymentInfoDialog paymentInfoDialog = new PaymentInfoDialog(1, false);
                            // Amount text was already parsed and range-checked in btnOK_Click, so
                            // this conversion succeeds for any amount that passed there.
                            paymentInfoDialog.pay = Convert.ToDecimal(txtPay.Text);
                            paymentInfoDialog.TmpPayInfo = payinfo;
                            paymentInfoDialog.storeNo = storeNo;
                            paymentInfoDialog.SetInit();
                            // Blocks until the payment dialog closes. Only an OK result counts as
                            // paid.
                            DialogResult dr = paymentInfoDialog.ShowDialog();
                            if (paymentInfoDialog != null)
                            {
                                paymentInfoDialog.Dispose();
                                if (dr == DialogResult.OK)
                                {
                                    // This trade number goes to VipStore on the first attempt and
                                    // again on a retry.
                                    orderNumber = paymentInfoDialog.tradeNo;//微信支付产生的订单号
                                    payResult = true;
                                }
                                else
                                {
                                    payResult = false;
                                }
                            }
                        }
                        else if (tmpPayMethod.paymentcode == "ZFB")
                        {
                            var payinfo = new HistLsPayDetailEntityInfo();
                            // Kind 0 is used for this method, with the same order, amount and
                            // result handling as the branch above.
                            PaymentInfoDialog payinfoPositive = new PaymentInfoDialog(0, false);
                            payinfoPositive.pay = Convert.ToDecimal(txtPay.Text);
                            payinfoPositive.storeNo = storeNo;
                            payinfoPositive.TmpPayInfo = payinfo;
                            payinfoPositive.SetInit();
                            DialogResult dr = payinfoPositive.ShowDialog();
                            if (payinfoPositive != null)
                            {
                                payinfoPositive.Dispose();
                                if (dr == DialogResult.OK)
                                {
                                    orderNumber = payinfoPositive.tradeNo;//支付宝支付产生的订单号
                                    payResult = true;
                                }
                                else
                                {
                                    payResult = false;
                                }
                            }
                        }
                        else if (tmpPayMethod.paymentcode == "HZF")
                        {
                            var payinfo = new HistLsPayDetailEntityInfo();
                            // Kind 2, handled the same way as the two QR branches above, including
                            // taking tradeNo as the order number.
                            PaymentInfoDialog payinfoPositive = new PaymentInfoDialog(2, false);
                            payinfoPositive.pay = Convert.ToDecimal(txtPay.Text);
                            payinfoPositive.storeNo = storeNo;
                            payinfoPositive.TmpPayInfo = payinfo;
                            payinfoPositive.SetInit();
                            DialogResult dr = payinfoPositive.ShowDialog();
                            if (payinfoPositive != null)
                            {
                                payinfoPositive.Dispose();
                                if (dr == DialogResult.OK)
                                {
                                    orderNumber = payinfoPositive.tradeNo;
                                    payResult = true;
                                }
                                else
                                {
                                    payResult = false;
                                }
                            }
                        }
                        else if (tmpPayMethod.paymentcode == "JF")
                        {
                            // Point payment: the amount goes in through the dialog's Tag and comes
                            // back through it after the dialog closes.
                            var payinfo = new HistLsPayDetailEntityInfo();
                            MemberPointPay memberPointPay = new MemberPointPay();
                            memberPointPay.TmpPayInfo = payinfo;
                            try
                            {
                                // An amount that cannot be parsed opens the point dialog with 0.
                                memberPointPay.Tag = Convert.ToDecimal(txtPay.Text);
                            }
                            catch
                            {
                                memberPointPay.Tag = 0;
                            }
                            memberPointPay.SetInit();
                            DialogResult dr = memberPointPay.ShowDialog();
                            if (memberPointPay != null)
                            {
                                // The member is taken from the point dialog before disposal and
                                // used for AddVipScore, rather than this dialog's member.
                                DAL.CSPos.PosMember _posMember = memberPointPay._posMember;
                                memberPointPay.Dispose();
                                if (dr == DialogResult.OK)
                                {
                                    // Points are charged for the amount the point dialog returns,
                                    // which can differ from the typed amount.
                                    decimal payAmount = Convert.ToDecimal(memberPointPay.Tag);
                                    var vipScore = PosApi.AddVipScore(false, payAmount.ToString(),"", _posMember.id);
                                    var vipScoreJObject = PosApi.JsonToJobject(vipScore);
                                    // Accepts the result key in either capitalisation.
                                    if ("SUCCESS".Equals((string)vipScoreJObject["Result"]) ||
                                    "SUCCESS".Equals((string)vipScoreJObject["result"]))
                                    {
                                        payResult = true;
                                    }
                                    else {
                                        payResult = false;
                                    }
                                }
                                else
                                {
                                    payResult = false;
                                }
                            }
                        } 


                        else
                        {
                            // Other methods, such as CRD, count as paid once the server order
                            // exists, without any dialog.
                            payResult = true;
                        }
                    }
                }
            }
            return payResult;
        }
        /// <summary>
        /// Also reached by Enter through FrmMemberUpdate_KeyDown. The order is validation, the
        /// profile update, labels, payment, store or card purchase, local record and print, then
        /// publishing the result. Each later step runs only when the profile update succeeded.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {


            // Each validation failure re-enables OK and returns without closing the dialog.
            if (string.IsNullOrEmpty(txtName.Text))
            {
                FrmConfirmDialog formConfirm2 = new FrmConfirmDialog();
                formConfirm2.SetInit("会员姓名不能为空", false);
                formConfirm2.ShowDialog();
                btnOK.Enabled = true;
                return;
            }
            // A member without a verified card must have a phone number.
            if (!_isUseCard && string.IsNullOrEmpty(txtTel.Text))
            {
                // Example: a card member with no phone passes this check, while a member found by
                // typed code with no phone is stopped here.
                FrmConfirmDialog formConfirm2 = new FrmConfirmDialog();
                formConfirm2.SetInit("无卡会员，手机号为必填项", false);
                formConfirm2.ShowDialog();
                btnOK.Enabled = true;
                return;
            }
            // Only the length is checked: 11 characters after trimming.
            if (!string.IsNullOrEmpty(txtTel.Text) && txtTel.Text.Trim().Length != 11)
            {
                // Example: "1391234567" (10 characters) fails, while any 11 characters pass,
                // because only length is tested.
                FrmConfirmDialog formConfirm2 = new FrmConfirmDialog();
                formConfirm2.SetInit("手机号当前输入不合法", false);
                formConfirm2.ShowDialog();
                btnOK.Enabled = true;
                return;
            }
            // SelectedItem is null when the grade list is empty or nothing is selected.
            if (txtClass.SelectedItem == null)
            {
                FrmConfirmDialog formConfirm2 = new FrmConfirmDialog();
                formConfirm2.SetInit("类别不能为空", false);
                formConfirm2.ShowDialog();
                btnOK.Enabled = true;
                return;
            }
            // Counts characters of any kind, so eight Chinese characters pass and a ninth fails.
            if (txtName.Text.Length > 8)
            {
                FrmConfirmDialog formConfirm2 = new FrmConfirmDialog();
                formConfirm2.SetInit("会员姓名不能超过八个字符", false);
                formConfirm2.ShowDialog();
                btnOK.Enabled = true;
                return;
            }

            string payText;
            decimal payAmount;
            // An empty amount means a profile-only edit. Otherwise it must be in (0, 999999]. Text
            // that is not a number throws here, outside the try block.
            if (!String.IsNullOrEmpty(txtPay.Text))
            {
                payText = txtPay.Text.Trim();
                // Example: "100.5" becomes 100.5 and passes both checks, while "1000000" fails the
                // upper limit below.
                payAmount = Convert.ToDecimal(payText);
                if (payAmount > 999999)
                {
                    FrmConfirmDialog formConfirm2 = new FrmConfirmDialog();
                    formConfirm2.SetInit("储值金额超限", false);
                    formConfirm2.ShowDialog();
                    btnOK.Enabled = true;
                    return;
                }
                else if (payAmount <= 0)
                {
                    FrmConfirmDialog formConfirm2 = new FrmConfirmDialog();
                    // Example: "0" shows the zero message and "-5" shows the negative message.
                    // Both keep the dialog open.
                    if (payAmount == 0)
                    {
                        formConfirm2.SetInit("储值金额不能等于0", false);
                    }
                    else
                    { 
                        formConfirm2.SetInit("储值金额不能为负", false);
                    }
                    formConfirm2.ShowDialog();
                    btnOK.Enabled = true;
                    return;
                }
            }
            object class_cmb = txtClass.SelectedItem;
            // The cast holds because the combo box is bound to the PosMemberGrade list and the
            // item was checked for null above.
            var grade = (PosMemberGrade)class_cmb;
            var gradeid = grade.id;
            try
            {
                // The birthday is sent with a zero time part, and the cashier name is recorded as
                // the editor. An empty vipPwd means no new password was chosen.
                var jsonData = PosApi.UpdateVip(id,  gradeid, txtName.Text, _sex, dateBirthDay.Value.ToString("yyyy-MM-dd HH:mm:ss"), txtTel.Text, txtEmail.Text, 0, CurrentUserRight.CashierName,vipPwd);

                var jsonRtObj = PosApi.JsonToJobject(jsonData);
                // Only the lowercase result key is checked here. Any other reply goes to the error
                // branch and shows the server message.
                if ("SUCCESS".Equals((string)jsonRtObj["result"]))
                {
                    // Despite the name, this collects label ids. Example: labelList {g1→5, g2→9}
                    // gives "5,9".
                    var gradeId = string.Empty;
                    // Labels are sent as comma-joined label ids, one per group, only when at least
                    // one is selected. Dictionary order decides the order of the ids.
                    if (labelList.Count > 0)
                    {
                        int i = 0;
                        foreach (KeyValuePair<string, string> p in labelList)
                        {
                            if (i == 0)
                            {
                                gradeId = p.Value;
                            }
                            else
                            {
                                gradeId = gradeId + "," + p.Value;
                            }
                            i++;
                        }
                        // The reply of the label update is not read, so a failed label update does
                        // not stop the top-up.
                        PosApi.updateMemberLabel(id.ToString(), gradeId);
                    }
                    var hasAmount = false;
                    var posMember = new DAL.CSPos.PosMember();
                    var jsonMap = (JObject)jsonRtObj["data"];
                    // Member built from the UpdateVip reply. Its balance is replaced below with
                    // the figure from the store reply.
                    posMember =  Components.PosWeb.Util.DownloadData.DowloadBaseDate.JsonToPosMember(jsonMap);
                    // The same selection PayResult uses, read again for the method id and type
                    // code sent with VipStore.
                    var tmpPayMethod = txtPayType.SelectedItem != null ? (PosPayment)txtPayType.SelectedItem : new PosPayment();
                    // PayResult runs only after the profile update has succeeded. A declined
                    // payment leaves hasAmount false and skips the top-up.
                    if (!string.IsNullOrEmpty(txtPay.Text) && PayResult())
                    {
                        // Stays empty when the gift box is read-only. In that case the server
                        // applies its own rule.
                        string giveMoney = "";
                        // The gift amount is sent only when txtgive is editable, which means
                        // fixedStore was "FALSE". When it is read-only, giveMoney stays empty. A
                        // typed value that differs from the rule's gift is sent as typed.
                        if (!txtgive.ReadOnly && currGiveAmount != Convert.ToDecimal(txtgive.Text))
                        {
                            // Example: the rule gives 10 and the cashier typed 15, so "15" is
                            // sent.
                            giveMoney = txtgive.Text != "" ? Convert.ToDecimal(txtgive.Text).ToString() : "0";

                        }
                        else if (!txtgive.ReadOnly && currGiveAmount == Convert.ToDecimal(txtgive.Text))
                        {
                            giveMoney = currGiveAmount.ToString(); ;
                        }
                        var vipInfoStore = "";
                        if (string.IsNullOrEmpty(checkTimerCardID))
                        {
                            // The payment code is turned into the numeric type by changeType. The
                            // token, made once per dialog, and orderNumber identify this top-up.
                            vipInfoStore = PosApi.VipStore(id.ToString(), txtPay.Text, tmpPayMethod.id.ToString(), giveMoney, changeType(tmpPayMethod.paymentcode), token, orderNumber);
                        }
                        else
                        {
                            Common.WXLog.Info("次卡购买流程");
                            // The card is bought by id together with the member's trimmed phone.
                            // The price was collected by PayResult, and no amount or gift is sent.
                            vipInfoStore = PosApi.BuyTimesCard(id.ToString(), "", checkTimerCardID, txtTel.Text.Trim());
                        }
                        // Both VipStore and BuyTimesCard replies go through the same parser and
                        // checks below.
                        var vipInfoStoreJo = PosApi.JsonToJobject(vipInfoStore);
                        // Top-up replies carry "result", while the times-card reply is also
                        // accepted through "isSuccess". Either one counts as success.
                        if ("SUCCESS".Equals((string)vipInfoStoreJo["result"]) ||
                          "TRUE".Equals(vipInfoStoreJo["isSuccess"].ToString().ToUpper()))
                        {

                            hasAmount = true;
                            // Only a plain top-up reads the new balance from the reply. If the
                            // value is missing or cannot be read, the stored balance falls back to
                            // 0, and that figure reaches the receipt.
                            if (string.IsNullOrEmpty(checkTimerCardID))
                            {
                                JObject vipInfoStoreData = (JObject)vipInfoStoreJo["data"];
                                try
                                {
                                    posMember.vipstore = (decimal)vipInfoStoreData["vipStore"];
                                }
                                catch (Exception ee)
                                {
                                    posMember.vipstore = 0;
                                }
                                // Records the local history, updates session totals and starts the
                                // receipt print for this top-up.
                                saveMemberInfo(posMember);

                            }
                            else {

                                // A times-card sale has no balance in its reply. The purchase date
                                // is stamped here so the receipt can print it.
                                timesCardInfo.purchaseTime = CurrentDateTime.Now.ToString("yyyy-MM-dd");
                                // The same local record and receipt as a top-up, but print() takes
                                // the times-card receipt path because checkTimerCardID is set.
                                saveMemberInfo(posMember);
                                WindowsControl.ShowTextWindows("购买次卡成功！");

                            }

                        }
                        else
                        {
                            hasAmount = false;
                            var message = (string)vipInfoStoreJo["Message"];
                            FrmConfirmDialog formConfirm = new FrmConfirmDialog();
                            // The one-argument form is used here because this prompt is answered
                            // with OK to retry. Any other answer leaves hasAmount false.
                            formConfirm.SetInit("会员储值失败,是否重试？");
                            DialogResult dialog = formConfirm.ShowDialog();
                            if (dialog == DialogResult.OK)
                            {
                                // The retry always goes through VipStore with the same token and
                                // order number. It accepts only "result" == "SUCCESS".
                                vipInfoStore = PosApi.VipStore(id.ToString(), txtPay.Text, tmpPayMethod.id.ToString(), giveMoney, changeType(tmpPayMethod.paymentcode), token, orderNumber);
                                vipInfoStoreJo = PosApi.JsonToJobject(vipInfoStore);

                                if ("SUCCESS".Equals((string)vipInfoStoreJo["result"]))
                                {
                                    hasAmount = true;
                                    JObject vipInfoStoreData = (JObject)vipInfoStoreJo["data"];
                                    try
                                    {
                                        // Same balance read as the first attempt, with 0 used when
                                        // the value cannot be read.
                                        posMember.vipstore = (decimal)vipInfoStoreData["vipStore"];
                                    }
                                    catch (Exception ee)
                                    {
                                        posMember.vipstore = 0;
                                    }
                                    saveMemberInfo(posMember);
                                }
                                else
                                {
                                    hasAmount = false;
                                    // The profile change has already been saved, so only the
                                    // top-up is reported as failed.
                                    FrmConfirmDialog formConfirm2 = new FrmConfirmDialog();
                                    formConfirm2.SetInit("会员储值失败！", false);
                                    formConfirm2.ShowDialog();
                                }
                            }
                        }
                    }
                    // Times-card sales have already shown their own message in the success branch.
                    // Only top-ups and plain edits report here.
                    if (string.IsNullOrEmpty(checkTimerCardID))
                    {
                        if (hasAmount)
                        {
                            WindowsControl.ShowTextWindows("会员信息修改成功！");
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(txtPay.Text))
                            {
                                // No amount was entered, so a plain profile edit counts as full
                                // success.
                                WindowsControl.ShowTextWindows("会员信息修改成功！");
                            }
                            else
                            {
                                WindowsControl.ShowTextWindows("会员信息修改成功,会员储值失败！");
                            }
                        }
                    }

                    // Packs the saved member and its local grade for the caller, which reads them
                    // through Tag.
                    _posMembers = new PosMemberUtil();
                    _posMembers.posMember = posMember;
                    // The grade comes from the local store by the id in the server reply. A grade
                    // missing locally leaves the result unpublished.
                    _posMembers.posMemberGrade = _posMemberBc.GetPosMemberGrade(posMember.gradeid);
                    if (_posMembers.posMemberGrade != null)
                    {
                        this.Tag = _posMembers;
                        // The shared balance and success flag are published only when the member's
                        // grade resolves locally. Otherwise DialogResult is left unset.
                        CurrUserLogin.CurrReadAllOpt.CurVipCardNum.vipStore = posMember.vipstore == null ? 0 : Convert.ToDecimal(posMember.vipstore);
                        // A caller checking isSuccess sees true only after this point. The
                        // constructor reset it to false.
                        CurrUserLogin.CurrReadAllOpt.CurVipCardNum.isSuccess = true;
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else
                {

                    // The server's message is shown when present, otherwise a generic failure
                    // text.
                    string errmsg = (string)jsonRtObj["message"];
                    if (string.IsNullOrEmpty(errmsg))
                        errmsg = "会员修改失败！";
                    btnOK.Enabled = true;
                    ShowDialog(errmsg);
                }
            }
            catch (System.Exception ex)
            {
                // Catches exceptions from the calls and reply parsing inside the try. Any server
                // step already completed stays done.
                btnOK.Enabled = true;
                ShowDialog(ex.Message);
            }
            // Every path past validation closes the form, including server failure and exceptions.
            // Only the validation returns above keep the dialog open.
            this.Close();
        }
        /// <summary>
        /// Maps a payment code to the numeric type that VipStore expects. Any code not listed, and
        /// an empty one, maps to "6". A null code throws.
        /// </summary>
        private string changeType(string paymentCode)
        {
            string type = "";
            if (paymentCode.Equals("CSH"))
            {
                type = "1";
            }
            else if (paymentCode.Equals("CRD"))
            {
                type = "2";
            }
            else if (paymentCode.Equals("ZFB"))
            {
                type = "3";
            }
            else if (paymentCode.Equals("WX"))
            {
                type = "4";
            }
            else if (paymentCode.Equals("HZF"))
            {
                type = "5";
            }
            else
            {
                type = "6";
            }
            return type;
        }
        /// <summary>
        /// Runs after a successful top-up or times-card purchase. It writes a local history row,
        /// adds to the session totals, and starts the receipt print when the row was saved. It
        /// reads the amount, gift and balance straight from the dialog's controls.
        /// </summary>
        private void saveMemberInfo(DAL.CSPos.PosMember posMember)
        {
            PosPayment tmpPayMethod = txtPayType.SelectedItem != null ? (PosPayment)txtPayType.SelectedItem : new PosPayment();
            // Example: typed code "A100" with vipcardCode "0" prints "A100"; with vipcardCode
            // "C55" it prints "C55".
            code = txtCode.Text;
            if (!string.IsNullOrEmpty(vipcardCode) && vipcardCode != "0")
            {
                code = vipcardCode;
            }           
            // These fields are read by print() on a pool thread. They must be set before the task
            // starts, and they hold the values of this top-up only.
            payed = Convert.ToDecimal(txtPay.Text);
            if (!string.IsNullOrEmpty(txtStore.Text))
            {
                // The balance label still shows the figure loaded by GetVipInfo, so this is the
                // balance before the top-up. Example: label 200, pay 100, reply balance 300 gives
                // pretotal 200 and total 300.
                pretotal = Convert.ToDecimal(txtStore.Text);
            }
            else
            {
                // An empty balance label, shown when the server sent -999, prints as a prior
                // balance of 0.
                pretotal = 0;
            }
            // For card members the card number is the code chosen above; otherwise it is the
            // member's vipcode from the reply. The gift is recorded from the gift box, and an
            // empty box counts as 0.
            var vipHistory = new VipTradeHistory()
            {
                localid = Guid.NewGuid().ToString(),
                cardno = _isUseCard == true ? code : posMember.vipcode,
                vipcode = posMember.vipcode,
                vipname = posMember.vipname,
                payamount = Convert.ToDecimal(txtPay.Text.Trim()),
                giftamount = !string.IsNullOrEmpty(txtgive.Text.Trim())
                   ? Convert.ToDecimal(txtgive.Text.Trim())
                   : 0,
                storetype = "1",
                tradedate = DateTime.Now,
                tradetype = 3,
                id = posMember.id,
                makeid = CurrentUserRight.CashierID,
                paywaycode = tmpPayMethod.paymentcode,
                createby = CurrentUserRight.CashierCode,
                createat = DateTime.Now,
                lastupdateat = DateTime.Now,
                lastupdateby = CurrentUserRight.CashierCode
            };
            // The session totals grow whether or not the local history insert below succeeds.
            CurrReadAllOpt.ChuzhiTotal += Convert.ToDecimal(txtPay.Text);
            // An empty gift box adds nothing to the gift total. This is the case for times cards,
            // whose gift box was emptied.
            if (!string.IsNullOrEmpty(txtgive.Text.Trim()))
            {
                CurrReadAllOpt.ZengsongTotal += Convert.ToDecimal(txtgive.Text.Trim());
            }
            // A receipt is printed only when the local history row was saved. A failed save is
            // only logged, because the server-side top-up has already gone through.
            bool vipFlag = _posMemberBc.InsertVipTrade(vipHistory);
            // Adds the amount to the stored session total for the logged-in user. The result is
            // only written to the log line below.
            bool retentionTotal = _posMemberBc.AddChuzhiTotal(Common.Locator.ServiceLocator.CurrentUser.LoginName, Common.Locator.ServiceLocator.CurrentUser.LoginTime, Convert.ToDecimal(txtPay.Text), 0, 0); ;
            WXLog.Debug("会员编码：" + Common.Locator.ServiceLocator.CurrentUser.LoginName + ",时间："
                + System.DateTime.Now.ToString() + "充值金额：" + txtPay.Text + retentionTotal);

            if (vipFlag == true)
            {
                payWayName = tmpPayMethod.paymentname;
                // The new balance from the store reply, or 0 when it could not be read.
                total = Convert.ToDecimal(posMember.vipstore);
                // Printing runs off the UI thread, so a slow printer does not block the dialog
                // from closing.
                Task task = new Task(print);
                // The task is not awaited, so OK carries on and may close the form while the
                // receipt prints.
                task.Start();
            }
            else
            {
                WXLog.Debug("充值成功，本地流水保存失败");
            }


        }
        /// <summary>
        /// Runs on a pool thread and reads only the fields saveMemberInfo set just before starting
        /// it. A non-empty checkTimerCardID adds the times-card details to the receipt.
        /// </summary>
        private void print()
        {
            PosPrintController posPrintController = new PosPrintController();
            if (string.IsNullOrEmpty(checkTimerCardID))
            {
                posPrintController.VipPrintTotal(code, payed, pretotal, total, payWayName);
            }
            else
            {
                posPrintController.VipPrintTotal(code, payed, pretotal, total, payWayName, true, timesCardInfo);

            }
        }
        //电话号码验证
        public bool IsHandset(string str_handset)
        {
            //验证规则：11位数字，以1开头，第二位数字是3、5、7、8其中之一，第三位数字是0、1、3、7、9其中之一，后面是8位任意数字
            if (Regex.IsMatch(str_handset, @"^1[3578][01379]\d{8}$"))
            {
                // Example: "13912345678" matches the first pattern: 1, then 3, then 9, then eight
                // digits.
                return true;
            }
            else if (Regex.IsMatch(str_handset, @"^1[34578][01256]\d{8}$"))
            {
                // Example: "15512345678" fails the first pattern, because its third digit 5 is not
                // in 0,1,3,7,9, but matches this one.
                return true;
            }
            else if (Regex.IsMatch(str_handset, @"^(134[012345678]\d{7}|1[34578][0123456789]\d{8})$"))
            {
                // The second alternative accepts 1, one of 3/4/5/7/8, and any nine digits, so it
                // also covers every number the two checks above accept.
                return true;
            }
            // Example: "16012345678" fails every pattern, because 6 is not allowed as the second
            // digit.
            return false;
        }
        //电子邮件验证
        public bool IsEmail(string str_Email)
        {
            if (System.Text.RegularExpressions.Regex.IsMatch(str_Email, @"^([a-zA-Z0-9_\.\-])+\@(([a-zA-Z0-9\-])+\.)+([a-zA-Z0-9]{2,5})+$"))
                return true;
            else
                return false;
        }

        /// <summary>
        /// The two checkboxes act as a pair. Checking one unchecks the other. Unchecking a box by
        /// hand leaves _sex at its last value.
        /// </summary>
        private void metroCheckBox1_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxMan.CheckState == CheckState.Checked)
            {
                // This fires the female box's handler, which does nothing because that box is now
                // unchecked.
                checkBoxFemale.CheckState = CheckState.Unchecked;
                _sex = 1;
            }
        }

        private void metroCheckBox2_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxFemale.CheckState == CheckState.Checked)
            {
                checkBoxMan.CheckState = CheckState.Unchecked;
                _sex = 2;
            }
        }

        /// <summary>
        /// Overload of ShowDialog that takes a string. It shows a message box dialog instead of
        /// showing this form.
        /// </summary>
        private void ShowDialog(string text)
        {
            FrmConfirmDialog formConfirm = new FrmConfirmDialog();
            formConfirm.SetInit(text,  false);
            formConfirm.ShowDialog();
        }

        /// <summary>
        /// Lists the rules usable for this member and grade, in descending payLimit order.
        /// </summary>
        private void btnRule_Click(object sender, EventArgs e)
        {
            // Example: a single rule 100→10 with no extra gift builds "充100元赠10元 ；".
            string message = "";
            if (_isCanUseStoreRuleDetails != null)
            {
                foreach (StoreRuleDetail s in _isCanUseStoreRuleDetails)
                {
                    message = message + "充" + s.payLimit + "元赠" + s.presentLimit + "元 " + s.giveMessage + "；";
                }
                FrmConfirmDialog formConfirm = new FrmConfirmDialog();
                formConfirm.SetInit(message, false);
                formConfirm.ShowDialog();
            }
            else
            {
                FrmConfirmDialog formConfirm = new FrmConfirmDialog();
                formConfirm.SetInit("未定义储值规则！", false);
                formConfirm.ShowDialog();
            }
        }
        /// <summary>
        /// Called once from timer1_Tick. It fills _storeRuleDetails from the server, unlocks the
        /// amount box when rules exist, and sets whether the gift box is editable. A missing
        /// jsonMap or vipStoreRule throws inside the try and shows the failure message.
        /// </summary>
        public void GetStoreRule()
        {
            List<StoreRuleDetail> storeRuleDetails = new List<StoreRuleDetail>();
            // Rules are requested for the current tenant on every call, with nothing cached
            // between dialogs.
            string storeRuleDetailsWeb = PosApi.qryStoreRuleWeb(CurrUserLogin.PosTenant);
            JObject storeRuleDetailsJo = PosApi.JsonToJobject(storeRuleDetailsWeb);


            try
            {
                JObject storeRuleDetailsJm = (JObject)storeRuleDetailsJo["jsonMap"];
                // Rules are parsed only when the server reports the rule switch "off" as "FALSE".
                // A missing flag counts as switched on, and no rules are loaded.
                string status = storeRuleDetailsJm["vipStoreRule"]["off"] != null ? storeRuleDetailsJm["vipStoreRule"]["off"].ToString() : "";
                if (status.ToUpper().Equals("FALSE"))
                {
                    JArray rowJa = new JArray();
                    // Rows may be missing or empty. Either case falls through to the failure
                    // message below.
                    rowJa = (JArray)storeRuleDetailsJm["rows"];
                    if (rowJa != null && rowJa.Count > 0)
                    {
                        foreach (JToken item in rowJa)
                        {
                            JObject storeRuleDetailsData = (JObject)item;
                            StoreRuleDetail tmpStoreRuleDetail = new StoreRuleDetail();
                            tmpStoreRuleDetail.id = PosConvert.GetValueByObj(storeRuleDetailsData, "id");
                            tmpStoreRuleDetail.payLimit = PosConvert.GetValueByObjDec(storeRuleDetailsData, "payLimit");
                            tmpStoreRuleDetail.presentLimit = PosConvert.GetValueByObjDec(storeRuleDetailsData, "presentLimit");
                            // effectTimes is kept as text and compared with "1" when filtering
                            // one-time rules.
                            tmpStoreRuleDetail.effectTimes = storeRuleDetailsData["effectTimes"].ToString();
                            tmpStoreRuleDetail.isDeleted = (bool)storeRuleDetailsData["isDeleted"];
                            // Compared with the selected grade's id as text when filtering. An
                            // empty value means the rule applies to every grade.
                            tmpStoreRuleDetail.pointedVipType = storeRuleDetailsData["pointedVipType"].ToString();
                            // An empty or missing start or end time becomes ZeroTime. ZeroTime on
                            // both ends is later read as "no time limit".
                            tmpStoreRuleDetail.startTime = storeRuleDetailsData["startTime"] != null && storeRuleDetailsData["startTime"].ToString() != "" ? Convert.ToDateTime(storeRuleDetailsData["startTime"].ToString()) : App.Common.CurrentDateTime.ZeroTime;
                            tmpStoreRuleDetail.endTime = storeRuleDetailsData["endTime"] != null && storeRuleDetailsData["endTime"].ToString() != "" ? Convert.ToDateTime(storeRuleDetailsData["endTime"].ToString()) : App.Common.CurrentDateTime.ZeroTime;


                            // afterStoreType 0 gives nothing extra, 1 adds points and 2 adds a
                            // coupon. Any other value leaves giveMessage unset.
                            string giveMsgitemType = storeRuleDetailsData["afterStoreType"].ToString();

                            if (giveMsgitemType.Equals("0"))
                            {
                                tmpStoreRuleDetail.giveMessage = "";
                            }
                            else if (giveMsgitemType.Equals("1"))
                            {
                                // Example: afterStoreData "50" gives " + 50 积分", which
                                // btnRule_Click appends to the rule text.
                                tmpStoreRuleDetail.giveMessage = " + " + storeRuleDetailsData["afterStoreData"].ToString() + " 积分";
                            }
                            else if (giveMsgitemType.Equals("2"))
                            {
                                tmpStoreRuleDetail.giveMessage = " + " + storeRuleDetailsData["afterStoreDataName"].ToString() + " 优惠券";
                            }

                            storeRuleDetails.Add(tmpStoreRuleDetail);
                        }

                        if (storeRuleDetails != null)
                        {
                            // Sorted by payLimit from high to low. GetAdaptRule takes the first
                            // rule whose payLimit the amount reaches, so this order makes it pick
                            // the highest threshold met. Example: rules 100→10 and 500→80 with a
                            // pay of 300 pick the 100 rule and give 10.
                            _storeRuleDetails = storeRuleDetails.OrderByDescending(p => p.payLimit).ToList(); ;
                        }
                        // Clears ReadOnly only. The amount box stays disabled when SetInit removed
                        // the stored-value right.
                        txtPay.ReadOnly = false;
                        txtPay.Focus();
                    }
                    else
                    {

                        // The rule switch is off but there are no rows, so no rules are loaded and
                        // the amount box keeps its read-only state.
                        FrmConfirmDialog formConfirm = new FrmConfirmDialog();
                        formConfirm.SetInit("获取储值规则失败，请稍后再试", false);
                        formConfirm.ShowDialog();
                        if (formConfirm != null)
                        {
                            formConfirm.Dispose();
                        }

                    }

                }
                // fixedStore "FALSE" lets the cashier edit the gift amount. Any other value,
                // including a missing one, locks it to the rule's value.
                string fixedStore = storeRuleDetailsJm["vipStoreRule"]["fixedStore"] != null ? storeRuleDetailsJm["vipStoreRule"]["fixedStore"].ToString() : "";

                if (fixedStore.ToUpper().Equals("FALSE"))
                {
                    txtgive.ReadOnly = false;
                }
                else
                {
                    txtgive.ReadOnly = true;
                }

            }
            catch
            {

                // Any parse or cast failure above lands here. Rules parsed before the failure are
                // discarded, since they were only in the local list.
                FrmConfirmDialog formConfirm = new FrmConfirmDialog();
                formConfirm.SetInit("获取储值规则失败，请稍后再试", false);
                formConfirm.ShowDialog();
                if (formConfirm != null)
                {
                    formConfirm.Dispose();
                }
            }

        }

        /// <summary>
        /// Returns the rule whose gift applies to the typed amount, or null. Example: usable rules
        /// 500→80 and 100→10 in that order. A pay of 300 skips 500 and matches 100, so the gift is
        /// 10. A pay of 50 matches neither and returns null.
        /// </summary>
        private StoreRuleDetail GetAdaptRule(string pay)
        {
            StoreRuleDetail reStoreRuleDetail = null;

            decimal payAmount = 0;
            try
            {
                // Text that is not a number shows the message and returns null, so
                // txtPay_TextChanged then shows a gift of 0.00.
                payAmount = Convert.ToDecimal(pay.ToString());
            }
            catch (Exception e)
            {
                FrmConfirmDialog formConfirm2 = new FrmConfirmDialog();
                formConfirm2.SetInit("金额请输入纯数字", false);
                formConfirm2.ShowDialog();
                return null;
            }
            if (_isCanUseStoreRuleDetails != null)
            {
                foreach (StoreRuleDetail subStoreRuleDetail in _isCanUseStoreRuleDetails)
                {
                    // Relies on the descending payLimit order set in GetStoreRule. The first match
                    // is the largest threshold not above payAmount. If no rule matches, this
                    // returns null and the caller shows a gift of 0.00.
                    if (payAmount >= subStoreRuleDetail.payLimit)
                    {
                        reStoreRuleDetail = subStoreRuleDetail;
                        break;

                    }
                }

            }
            return reStoreRuleDetail;

        }
        /// <summary>
        /// Gift of the last rule that matched. OK compares the typed gift with it. It keeps its
        /// earlier value when a later amount matches no rule.
        /// </summary>
        private decimal currGiveAmount;
        /// <summary>
        /// Runs on every change of the amount box, including ButtonClick's programmatic changes.
        /// Example: rules 500→80 and 100→10 with "500" typed shows "80.00". Clearing the box leaves
        /// the gift box as it was.
        /// </summary>
        private void txtPay_TextChanged(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtPay.Text))
            {
                StoreRuleDetail subStoreRuleDetail = GetAdaptRule(txtPay.Text);
                if (subStoreRuleDetail != null)
                {
                    currGiveAmount = subStoreRuleDetail.presentLimit;
                    // Two decimal places: a gift of 10 is shown as "10.00".
                    txtgive.Text = subStoreRuleDetail.presentLimit.ToString("0.00");
                }
                else
                {
                    txtgive.Text = "0.00";
                }

            }

        }

        /// <summary>
        /// The form has KeyPreview, so FrmMemberUpdate_KeyDown sees the same Enter first and runs
        /// btnOK_Click before this reload.
        /// </summary>
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                GetVipInfo();
            }
        }
        /// <summary>
        /// Resolves the member from idcode or the typed code, then queries the server and fills
        /// every profile field, the balance and the label lists. When the box is empty, both
        /// lookups are skipped and the query uses whatever vipid already holds.
        /// </summary>
        private void GetVipInfo()
        {
            if (!String.IsNullOrEmpty(txtCode.Text))
            {
                // Trimmed here for the card check only. The local lookup below uses the untrimmed
                // text.
                string vipCode = txtCode.Text.Trim();
                // A card code handed in through SetInit, or the member's idcode, overrides the
                // typed text for the card check.
                if (!string.IsNullOrEmpty(idcode))
                {
                    vipCode = idcode;
                }
                // A successful card check marks the member as using a card and takes the member id
                // from the reply. Otherwise the member is looked up locally by the typed text.
                string storeRuleDetailsWeb = PosApi.VerifyUserCard(vipCode, CurrUserLogin.SecretKey);
                JObject storeRuleDetailsJo = PosApi.JsonToJobject(storeRuleDetailsWeb);
                if ("SUCCESS".Equals((string)storeRuleDetailsJo["Result"]) ||
               "SUCCESS".Equals((string)storeRuleDetailsJo["result"]))
                {
                    // Member id as given by the card check. It replaces any earlier vipid.
                    vipid = (string)storeRuleDetailsJo["Vip"];
                    _isUseCard = true;
                }
                else
                {
                    _isUseCard = false;
                }
            }
            // Without a card, a member not found locally stops the load here, leaving the fields
            // as they were.
            if (!string.IsNullOrEmpty(txtCode.Text) && !_isUseCard)
            {
                // The lookup uses the box text, not idcode, so a card code that failed
                // verification is not used here.
                var posMemberBc = _posMemberBc.GetPosMembersbyText(txtCode.Text);
                if (posMemberBc.posMember != null)
                {

                    vipid = posMemberBc.posMember.id.ToString();

                }
                else {
                    string msg = "未查询到会员信息";
                    FrmConfirmDialog formConfirm = new FrmConfirmDialog();
                    formConfirm.SetInit(msg, false);
                    formConfirm.ShowDialog();
                    return;


                }
            }
            // Queries the server by vipid. A successful reply sets id, which every later server
            // call of this dialog uses.
            string realtimeQuery = PosApi.QryVipById(vipid);
            JObject realtimeQueryJo = PosApi.JsonToJobject(realtimeQuery);
            JObject storeRuleDetailsData0 = (JObject)realtimeQueryJo["data"];
            // Read before the result check. A reply without "data" throws here.
            vipcardCode = (string)storeRuleDetailsData0["vipCardCode"];
            if ("SUCCESS".Equals((string)realtimeQueryJo["result"]))
            {




                JObject storeRuleDetailsData = (JObject)realtimeQueryJo["data"];
                // Set only on a successful reply. Otherwise id keeps its earlier value, 0 for a
                // new dialog.
                id = (int)storeRuleDetailsData["id"];
                txtName.Text = (string)storeRuleDetailsData["vipName"];

                int sex = PosConvert.GetValueByObj(storeRuleDetailsData, "sex");
                if (2 == sex)
                {
                    _sex = 2;
                    // Checking a box fires its handler, which unchecks the other box.
                    checkBoxFemale.CheckState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    _sex = 1;
                    checkBoxMan.CheckState = System.Windows.Forms.CheckState.Checked;
                }

                // Birthdays that are missing or earlier than 1900-01-01 are shown as 1900-01-01.
                DateTime dt = Convert.ToDateTime("1900-01-01 00:00:00");
                if (!String.IsNullOrEmpty((string)storeRuleDetailsData["birthday"]))
                {
                    dt = Convert.ToDateTime((string)storeRuleDetailsData["birthday"]);
                    if (dt < Convert.ToDateTime("1900-01-01 00:00:00"))
                    {
                        dt = Convert.ToDateTime("1900-01-01 00:00:00");
                    }
                }
                dateBirthDay.Value = dt;

                txtTel.Text = (string)storeRuleDetailsData["phone"];
                // The type id is matched against the grade list's id values. Selecting it fires
                // txtClass_SelectedIndexChanged, which refilters the rules once they are loaded.
                int typeId = PosConvert.GetValueByObj(storeRuleDetailsData, "typeId");
                txtClass.SelectedValue = typeId;
                txtEmail.Text = (string)storeRuleDetailsData["email"];
                // Example: a balance of 120.5 is shown as "120.5". The label text is later read
                // back as the prior balance in saveMemberInfo.
                decimal amount = PosConvert.GetValueByObjDec(storeRuleDetailsData, "vipStore");
                string vipCode = (string)storeRuleDetailsData["vipCode"];
                // For card members the box keeps the card code that was typed, so saveMemberInfo
                // can record the card number.
                if (!_isUseCard)
                {
                    // Non-card members get the server's vipCode in the box, replacing whatever
                    // text they were found by.
                    txtCode.Text = vipCode;
                }
                // A balance of -999 from the server is shown as an empty balance.
                if (amount == -999)
                {
                    txtStore.Text = "";
                }
                else
                {
                    txtStore.Text = amount.ToString();
                }
                // Names and ids arrive as parallel comma-separated strings. showMemberTag uses the
                // id list to pre-check the member's existing labels.
                labelNameList = storeRuleDetailsData["labelName"].ToString().Split(',').ToList();
                labeIDList = storeRuleDetailsData["labelId"].ToString().Split(',').ToList();
                // A null here leaves the password button with its default text in SetInit.
                pwd = (string)storeRuleDetailsData["passwordForTrading"];
            }
        }

        /// <summary>
        /// Runs on the UI thread, so the rule request and any one-time rule checks block the dialog
        /// while they run. It loads the rules, then builds the usable list for the grade selected
        /// at that moment.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first, so the rules load once per dialog.
            timer1.Enabled = false;
            GetStoreRule();
            if (txtClass.SelectedValue != null)
            {
                _isCanUseStoreRuleDetails.Clear();
                if (_storeRuleDetails != null)
                {
                    // A rule applies when it names the selected grade or names no grade at all.
                    var storeRuleDetailsS = _storeRuleDetails.FindAll(v => v.pointedVipType == txtClass.SelectedValue.ToString() || v.pointedVipType == "").ToList();
                    // Example: a rule from the 1st to the 31st is live on the 15th and not on the
                    // next month's 1st.
                    DateTime currTime = App.Common.CurrentDateTime.Now;
                    // A rule is live inside its start/end window. A rule with both times at
                    // ZeroTime has no window and is always live; missing times were parsed to
                    // ZeroTime in GetStoreRule.
                    var storeRuleDetails = storeRuleDetailsS.FindAll(v => (v.startTime <= currTime && v.endTime >= currTime) || (v.startTime == App.Common.CurrentDateTime.ZeroTime && v.endTime == App.Common.CurrentDateTime.ZeroTime)).ToList();
                    if (storeRuleDetails != null)
                    {
                        foreach (StoreRuleDetail s in storeRuleDetails)
                        {
                            // effectTimes "1" marks a one-time rule. It stays usable only while
                            // searchVipStory returns no rows for this member and rule. A failed
                            // lookup leaves the rule out.
                            if (s.effectTimes == "1")
                            {
                                // One server request per one-time rule, asking whether this member
                                // has already used that rule.
                                string result = PosApi.searchVipStory(vipid, s.id.ToString());
                                JObject jo = PosApi.JsonToJobject(result);
                                if (jo["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                                {
                                    JObject json = (JObject)jo["jsonMap"];
                                    JArray dataJa = (JArray)json["rows"];
                                    if (dataJa.Count == 0)
                                    {
                                        _isCanUseStoreRuleDetails.Add(s);
                                    }
                                }
                            }
                            else
                            {
                                _isCanUseStoreRuleDetails.Add(s);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Fires every 500 ms from the moment the form is created, on the UI thread. A card read
        /// therefore blocks the dialog until the reader returns.
        /// </summary>
        public void timer2_Tick(object sender, EventArgs e)
        {
            GetNo();
            // The first tick ends the start-up hold, whether or not a card was read.
            _forceOpen = false;
        }

        private void GetNo()
        {

            // Polls the card reader only while the code box is empty and IC cards are enabled.
            // timer2 is stopped during the read so ticks do not overlap, and the last step
            // restarts it.
            if (string.IsNullOrEmpty(txtCode.Text.Trim()) &&  CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
               
                ThreadStart invokealert = null;
                ThreadStart buquanmessage = null;
                timer2.Enabled = false;
                // The reader is chosen by name through the factory on every poll.
                CardFactory cardFactory = new CardFactory();
                var cardRead = cardFactory.GetInstance("Urf_R330");

                string message = "";
                // On success, message holds the card number; otherwise it holds the reader's error
                // text.
                bool isSuccess = cardRead.ReadCard("", ref message);
                if (isSuccess)
                {
                    if (invokealert == null)
                    {
                        invokealert = delegate {
                            // Putting the number in the box stops further polling because the box
                            // is no longer empty. The member is loaded only when Enter is pressed
                            // in the box.
                            txtCode.Text = message;
                        };
                    }
                    this.Invoke(invokealert);
                    _forceOpen = false;
                }
                else
                {
                    if (buquanmessage == null)
                    {
                        buquanmessage = delegate
                        {
                            // Setting null empties the box, so the check below is always true here
                            // and polling resumes at 500 ms.
                            txtCode.Text = null;
                            if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                            {
                                timer2.Enabled = true;
                                timer2.Interval = 500;
                                _forceOpen = false;
                            }
                            // A missing reader stops both timers and puts a hint in the code box.
                            // That text is not empty, so polling does not resume on its own.
                            if (message == "未检测到设备")
                            {
                                txtCode.Text = "请连接设备并关闭重启该窗口";
                                _forceOpen = false;
                                timer2.Enabled = false;
                                timer3.Enabled = false;
                            }
                        };
                    }

                    this.Invoke(buquanmessage);
                }
                // Runs after both branches, so timer2 is switched on again after every read. Ticks
                // then do nothing while the box holds a card number or the hint text.
                ThreadStart starttimer2 = null;
                if (starttimer2 == null)
                {
                    starttimer2 = delegate
                    {
                        timer2.Enabled = true;
                    };

                }
                this.Invoke(starttimer2);
            }

        }

        /// <summary>
        /// Cancelling here also stops the close requested by the Cancel button's dialog result and
        /// by Escape. The clean-up below runs on every close attempt.
        /// </summary>
        private void FrmMemberUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // _forceOpen is set on Load when IC cards are enabled and cleared by the first timer2
            // tick. Until then, closing is refused.
            if (_forceOpen)
            {
                e.Cancel = true;
            }


            // Any on-screen keyboard process is killed on close, even when the close was cancelled
            // above.
            Process[] ProcessList = Process.GetProcessesByName("ScreenKeyboard");
            // The processes were found by this name, so each entry in the list passes this check.
            for (int iCount = 0; iCount < ProcessList.Count(); iCount++)
            {
                bool flag = ProcessList[iCount].ProcessName.Equals("ScreenKeyboard");
                if (flag)
                {
                    ProcessList[iCount].Kill();
                }
            }

            // Stops each listed thread that is still running before the form goes away.
            foreach (Thread t in _threads)
            {
                if (t.IsAlive)
                {
                    t.Abort();
                }
            }

        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel, so on a modal form clicking it asks
        /// the form to close even when this handler skips Close. FormClosing then refuses that
        /// close while _forceOpen is set.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel does nothing while the card-reader start-up hold is active.
            if (!_forceOpen)
            {
                this.Close();
                // The timers are stopped after Close, so timer2 does not poll the reader once the
                // dialog is gone.
                timer2.Enabled = false;
                timer3.Enabled = false;
            }
        }

        private void FrmMemberUpdate_Load(object sender, EventArgs e)
        {
            // Without IC cards there is no hold, and the dialog can be closed at once.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                // Holds the dialog open until timer2 has run at least once.
                _forceOpen = true;
                timer3.Interval = 1000;
                // Adds a second subscription beside the one made in InitializeComponent, so each
                // tick calls the empty handler twice.
                timer3.Tick += timer3_Tick;
                timer3.Start();
            }
        }

        /// <summary>
        /// Ticks every second once Load starts it, but does nothing.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the password dialog. Only an OK result stores the new password.
        /// </summary>
        private void metroButton2_Click(object sender, EventArgs e)
        {
            FrmMemberSetPwd memberSetPwd = new FrmMemberSetPwd(false, null);
            var dialogResult = memberSetPwd.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                // The new password is kept only in memory until OK sends it with UpdateVip. The
                // button is then locked so it cannot be set twice.
                vipPwd = memberSetPwd.firtPwd;
                // The same text SetInit shows when the member already has a password.
                metroButton2.Text = "已设置密码："+"******";
                metroButton2.Enabled = false;
            }
        }

        private void FrmMemberUpdate_Shown(object sender, EventArgs e)
        {
            // Selects the first method on display. If the filtered list is empty, this index is
            // out of range.
            txtPayType.SelectedIndex = 0;
            
        }

        /// <summary>
        /// With KeyPreview on, Enter anywhere on the form submits and Escape cancels.
        /// </summary>
        private void FrmMemberUpdate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(this, EventArgs.Empty);
            }
            // Enter submits even when focus is in another input, because KeyPreview gives the form
            // every key first.
            if (e.KeyCode == Keys.Enter)
            {
                btnOK_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Starts the on-screen keyboard from the application root folder. When the file is
        /// missing, nothing happens.
        /// </summary>
        private void metroBtnKey_Click(object sender, EventArgs e)
        {
            string exePath = System.IO.Path.Combine(SystemFilePath.DirRoot, "ScreenKeyboard.exe");
            // An existing keyboard process is killed before a new one starts, so only one runs.
            if (File.Exists(exePath))
            {
                Process[] ProcessList = Process.GetProcessesByName("ScreenKeyboard");
                for (int iCount = 0; iCount < ProcessList.Count(); iCount++)
                {
                    bool flag = ProcessList[iCount].ProcessName.Equals("ScreenKeyboard");
                    if (flag)
                    {
                        ProcessList[iCount].Kill();
                    }
                }
                // Disposing releases only this process handle. The keyboard keeps running until
                // FormClosing or the next click kills it.
                using (Process p = Process.Start(exePath)) { }
            }
        }

        private void txtClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also guards the event raised while SetInit binds the grade list, before any rule
            // exists.
            if (_storeRuleDetails.Count != 0)
            {
                _isCanUseStoreRuleDetails.Clear();
                // Same filtering as timer1_Tick, rerun because the usable rules depend on the
                // selected grade. It does nothing until the rules have been loaded once.
                var storeRuleDetailsS = _storeRuleDetails.FindAll(v => v.pointedVipType == txtClass.SelectedValue.ToString() || v.pointedVipType == "").ToList();
                DateTime currTime = App.Common.CurrentDateTime.Now;
                var storeRuleDetails = storeRuleDetailsS.FindAll(v => (v.startTime <= currTime && v.endTime >= currTime) || (v.startTime == App.Common.CurrentDateTime.ZeroTime && v.endTime == App.Common.CurrentDateTime.ZeroTime)).ToList();
                if (storeRuleDetails != null)
                {
                    foreach (StoreRuleDetail s in storeRuleDetails)
                    {
                        if (s.effectTimes == "1")
                        {
                            // Same one-time check as timer1_Tick, sending one request per such
                            // rule every time the grade changes.
                            string result = PosApi.searchVipStory(vipid, s.id.ToString());
                            JObject jo = PosApi.JsonToJobject(result);
                            if (jo["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                            {
                                JObject json = (JObject)jo["jsonMap"];
                                JArray dataJa = (JArray)json["rows"];
                                if (dataJa.Count == 0)
                                {
                                    _isCanUseStoreRuleDetails.Add(s);
                                }
                            }
                        }
                        else
                        {
                            _isCanUseStoreRuleDetails.Add(s);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decimal points are refused too. The designer limits the box to four characters, so the
        /// largest typed gift is 9999.
        /// </summary>
        private void txtgive_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) are allowed in the gift box.
            if (e.KeyChar != 8)
            {
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Redraws the label tab. labelList keeps the cashier's choices, so the redraw shows them
        /// checked.
        /// </summary>
        private void metroButton6_Click(object sender, EventArgs e)
        {
            showMemberTag();
            // The active tab gets orange with white text, and the other tab gets the reverse
            // colours.
            metroButton6.ForeColor = System.Drawing.Color.White;
            metroButton6.BackColor = Color.FromArgb(235,128,4);
            metroButton5.BackColor = Color.WhiteSmoke;
            metroButton5.ForeColor = Color.FromArgb(235, 128, 4);


        }

        private void metroButton5_Click(object sender, EventArgs e)
        {
            // Switching to the times-card tab clears the label buttons. labelList keeps the chosen
            // labels for OK.
            panel1.Controls.Clear();
            metroButton5.ForeColor = System.Drawing.Color.White;
            metroButton5.BackColor = Color.FromArgb(235, 128, 4);
            metroButton6.BackColor = Color.WhiteSmoke;
            metroButton6.ForeColor = Color.FromArgb(235, 128, 4);
            showTimesCardPanel();

           
        }
        /// <summary>
        /// 次卡购买功能布局
        /// </summary>
        private void showTimesCardPanel()
        {
            string timesAllCard = PosApi.TimesAllCard();
            JObject timesAllCardJo = PosApi.JsonToJobject(timesAllCard);
            // Nothing is drawn unless isSuccess is true, so the tab stays empty after a failed
            // request.
            string dataDya = timesAllCardJo["isSuccess"].ToString().ToUpper();
            if (dataDya == "TRUE")
            {
                JArray jArray = (JArray)timesAllCardJo["jsonMap"]["rows"];
                // Buttons are built on a worker thread and added through panel1.Invoke. Columns =
                // (panel width − 10) / 230, so a 500-wide panel gives 2. The x position is
                // 10·(1+j) + 220·j, which gives 10 and 240.
                Thread t = new Thread(delegate () {
                    int with = ((panel1.Width - 10) / 230);
                    // Number of full rows. The loop adds one row for the remainder. Example: 5
                    // cards and 2 per row gives 2, so the loop offers 3 rows of slots, and the
                    // count check returns after the fifth card.
                    int ColumnCount = (jArray.Count / with);
                    int flag = 0;
                    for (int i = 0; i < (ColumnCount + 1); i++)
                    {
                        for (int j = 0; j < with; j++)
                        {
                            if (flag >= jArray.Count())
                            {
                                // Stops the worker once every card has been placed or skipped.
                                return;
                            }
                            DateTime endtime;
                            try
                            {
                                // Interval types 1 and 2 are treated as not expiring. Other types
                                // use endTime, and an unreadable endTime also counts as not
                                // expired.
                                if ((string)jArray[flag]["tmIntervalType"] == "1")
                                {
                                    endtime = CurrentDateTime.Now.AddDays(1);
                                }
                                else if ((string)jArray[flag]["tmIntervalType"] == "2")
                                {
                                    endtime = CurrentDateTime.Now.AddDays(1);
                                }
                                else
                                {
                                    // Example: endTime yesterday is skipped below, and endTime
                                    // next week is shown.
                                    endtime = Convert.ToDateTime((string)jArray[flag]["endTime"]);

                                }
                            }
                            catch
                            {
                                endtime = CurrentDateTime.Now.AddDays(1);
                            }
                            // An expired card is skipped, and j is stepped back so the next card
                            // takes the same slot.
                            if (endtime <= CurrentDateTime.Now)
                            {
                                flag++;
                                // Stepping j back and then letting the loop add one means the next
                                // card reuses this column.
                                j--;
                                if (flag >= jArray.Count())
                                {
                                    return;
                                }
                            }
                            else {
                                List<Components.UserDefined.Drawing.MutilColor> mutilColors = new List<Components.UserDefined.Drawing.MutilColor>();
                                MetroFramework.Controls.MetroButton k = new MetroFramework.Controls.MetroButton();
                                k.IsMutilColors = true;
                                Components.UserDefined.Drawing.MutilColor m1 = new Components.UserDefined.Drawing.MutilColor();
                                m1.Text = (string)jArray[flag]["typeName"];
                                m1.Alignment = System.Drawing.ContentAlignment.TopCenter;
                                m1.DefaultColor = System.Drawing.Color.Black;
                                m1.DisableColor = System.Drawing.Color.White;
                                m1.HoverColor = System.Drawing.Color.White;
                                m1.PressColor = System.Drawing.Color.White;
                                m1.FontSize = MetroFramework.MetroButtonSize.Tall;
                                mutilColors.Add(m1);
                                Components.UserDefined.Drawing.MutilColor m2 = new Components.UserDefined.Drawing.MutilColor();
                                // Example: tmGoodsName "Wash" with tmTotalTimes "10" reads "Wash X
                                // 10".
                                m2.Text = (string)jArray[flag]["tmGoodsName"] + " X " + (string)jArray[flag]["tmTotalTimes"];
                                m2.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
                                m2.DefaultColor = System.Drawing.Color.Black;
                                m2.DisableColor = System.Drawing.Color.White;
                                m2.HoverColor = System.Drawing.Color.White;
                                m2.PressColor = System.Drawing.Color.White;
                                m2.FontSize = MetroFramework.MetroButtonSize.Tall;
                                mutilColors.Add(m2);
                                Components.UserDefined.Drawing.MutilColor m3 = new Components.UserDefined.Drawing.MutilColor();
                                m3.Text = "￥" + (string)jArray[flag]["tmPrice"];
                                m3.Alignment = System.Drawing.ContentAlignment.BottomLeft;
                                m3.DefaultColor = System.Drawing.Color.Black;
                                m3.DisableColor = System.Drawing.Color.White;
                                m3.HoverColor = System.Drawing.Color.White;
                                m3.PressColor = System.Drawing.Color.White;
                                m3.FontSize = MetroFramework.MetroButtonSize.Small;
                                mutilColors.Add(m3);
                                k.MutilColors = mutilColors;
                                k.Width = 220;
                                k.Height = 100;
                                k.DoubleText = true;
                                // Row positions are 15·(1+i) + 100·i: row 0 sits at 15 and row 1
                                // at 130.
                                k.Location = new System.Drawing.Point((10 * (1 + j) + (k.Width * j)), (15 * (1 + i) + (k.Height * i)));
                                k.BackColor = System.Drawing.Color.FromArgb(233, 233, 233);
                                k.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                k.UseCustomForeColor = true;
                                k.UseCustomBackColor = true;
                                k.FontSize = MetroFramework.MetroButtonSize.Tall;
                                k.FontWeight = MetroFramework.MetroButtonWeight.Regular;
                                // The whole card row is stored on the button. ButtonClick reads
                                // id, price, goods and count from it.
                                k.Tag = jArray[flag];
                                k.Click += new EventHandler(ButtonClick);
                                flag++;
                                // The button is added on the panel's UI thread, because the panel
                                // belongs to that thread.
                                panel1.Invoke(new MethodInvoker(delegate
                                {
                                    this.panel1.SuspendLayout();
                                    panel1.Controls.Add(k);
                                    panel1.ResumeLayout();
                                }));
                            }
                        }
                    }
                });
                t.Start();

            }

        }

        /// <summary>
        /// 次卡按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonClick(Object sender, EventArgs e)
        {
            MetroFramework.Controls.MetroButton button = sender as MetroFramework.Controls.MetroButton;
            // The Tag set in showTimesCardPanel holds the card's row, so this cast matches every
            // card button.
            Newtonsoft.Json.Linq.JObject jobject = (Newtonsoft.Json.Linq.JObject)button.Tag;
            string id = (string)jobject["id"];
            string tmPrice = (string)jobject["tmPrice"];

            // Only one card can be selected. The other buttons lose their check and colour, and
            // clicking the selected button again clears the choice.
            foreach (Object item in button.Parent.Controls)
            {
                if (item is MetroFramework.Controls.MetroButton)
                {
                    var k = item as MetroFramework.Controls.MetroButton;
                    // Every button, including the one clicked, is reset to the plain look. Only
                    // the clicked one is recoloured below.
                    k.BackgroundImage = null;
                    k.BackColor = Color.FromArgb(233, 233, 233);
                    k.ForeColor = Color.FromArgb(93, 93, 93);
                    JObject jObject = (JObject)k.Tag;
                    string Id = (string)jObject["id"];
                    // The clicked button keeps its check state here, so the test below still sees
                    // whether it was selected before this click.
                    if (Id != id)
                    {
                        k.IsChecked = false;
                    }
                }
            }

            // True means the card was already chosen, so this click clears the choice.
            if (button.IsChecked)
            {
                button.BackColor = Color.FromArgb(233, 233, 233);
                button.ForeColor = Color.FromArgb(93, 93, 93);
                button.IsChecked = false;
                // Clearing the card unlocks both amount boxes and returns the dialog to the top-up
                // flow.
                checkTimerCardID = "";
                txtPay.ReadOnly = false;
                txtgive.ReadOnly = false;
                txtPay.Text = "";
                // Emptying the amount leaves the gift box unchanged through txtPay_TextChanged, so
                // it is cleared here.
                txtgive.Text = "";
            }
            else
            {
                button.IsChecked = true;
                button.BackColor = Color.FromArgb(228, 108, 10);
                button.ForeColor = Color.White;
                // A selected card switches OK to BuyTimesCard. The price is locked into the amount
                // box, which keeps the non-empty amount check and the payment step.
                checkTimerCardID = id;
                try
                {
                    // A price that cannot be parsed is stored as 0 for the receipt, while the
                    // amount box still gets the raw text.
                    timesCardInfo.tmPrice = Convert.ToDecimal(tmPrice);
                }
                catch
                {
                    timesCardInfo.tmPrice = 0;
                }
                timesCardInfo.tmGoodsName = (string)jobject["tmGoodsName"];
                timesCardInfo.tmGoodsId = (string)jobject["tmGoodsId"];
                try
                {
                    // A count that cannot be parsed is stored as 0.
                    timesCardInfo.tmTotalTimes = Convert.ToInt32((string)jobject["tmTotalTimes"]);
                }
                catch
                {
                    timesCardInfo.tmTotalTimes = 0;
                }

                timesCardInfo.typeId = id;
                timesCardInfo.typeName = (string)jobject["typeName"];
                // The gift box is emptied and locked, so no gift amount is sent or recorded.
                txtPay.ReadOnly = true;
                txtgive.ReadOnly = true;
                // Setting the price fires txtPay_TextChanged, which may put a rule gift into the
                // gift box. The next line then empties it.
                txtPay.Text = tmPrice;
                txtgive.Text = "";
            }



        }


        /// <summary>
        /// 显示会员标签
        /// </summary>
        private void showMemberTag()
        {

            try
            {
                // Once set, every later label in the same redraw is drawn from labeIDList, even
                // after labelList has gained entries.
                bool flag = false;

                // Rebuilds the tag view from the server on each call. Any error leaves whatever
                // was drawn so far.
                panel1.Controls.Clear();

                TableLayoutPanel tableLayoutPanelTM = new TableLayoutPanel();
                // The table fills panel1, and each group adds two rows: its name and its button
                // block.
                panel1.Controls.Add(tableLayoutPanelTM);
                tableLayoutPanelTM.AutoScroll = true;
                tableLayoutPanelTM.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.None;
                tableLayoutPanelTM.ColumnCount = 1;
                tableLayoutPanelTM.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
                tableLayoutPanelTM.Dock = System.Windows.Forms.DockStyle.Fill;
                tableLayoutPanelTM.Location = new System.Drawing.Point(0, 0);
                tableLayoutPanelTM.Name = "showTagTable";
                tableLayoutPanelTM.Size = new System.Drawing.Size(500, 467);
                tableLayoutPanelTM.TabIndex = 0;
                // Labels are fetched from the server on every redraw, so labels added through
                // tagbtnAdd_Click appear at once.
                string qryMemberLabel = PosApi.qryMemberLabel();
                JObject qryMemberLabelJo = PosApi.JsonToJobject(qryMemberLabel);
                var dataDya = qryMemberLabelJo["isSuccess"].ToString().ToUpper();

                if (dataDya.Equals("TRUE"))
                {
                    JArray jArray = (JArray)qryMemberLabelJo["data"];
                    if (jArray.Count > 0)
                    {
                        for (int i = 0; i < jArray.Count; i++)
                        {

                            MetroFramework.Controls.MetroLabel typeLabel = new MetroFramework.Controls.MetroLabel();
                            typeLabel.Width = 220;
                            typeLabel.Height = 39;
                            typeLabel.Text = (string)jArray[i]["groupName"];
                            typeLabel.Dock = DockStyle.Left;
                            typeLabel.BackColor = Color.Transparent;
                            typeLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
                            typeLabel.FontWeight = MetroFramework.MetroLabelWeight.Regular;
                            // The group id kept on the name label is the key used in labelList.
                            typeLabel.Tag = jArray[i]["groupId"].ToString();

                            // Each group grows the table by one fixed-height row for its name.
                            tableLayoutPanelTM.RowCount += 1;
                            tableLayoutPanelTM.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, typeLabel.Height));
                            tableLayoutPanelTM.Controls.Add(typeLabel, 0, tableLayoutPanelTM.RowCount - 1);

                            // A missing or empty label list is treated as an empty group, which
                            // still gets its add button.
                            JArray jaLabelList = (object)jArray[i]["label"] == null || jArray[i]["label"].ToString() == "" ? new JArray() : (JArray)jArray[i]["label"];
                            lableInfo.Clear();
                            foreach (var jtoken in jaLabelList)
                            {
                                Label label = new Label();
                                // A missing labelId becomes 0, and the value must fit a 16-bit
                                // integer.
                                label.labelID = ((object)jtoken["labelId"]) == null ? 0 : Convert.ToInt16(jtoken["labelId"].ToString());
                                label.labelName = jtoken["labelName"].ToString();
                                lableInfo.Add(label);
                            }
                            // Labels are shown in ascending labelId order.
                            lableInfo = lableInfo.OrderBy(p=>p.labelID).ToList();
                            // Columns = (table width − 10) / 120, so a 500-wide table gives 4
                            // columns. One extra slot after the labels holds the "添加" button, and
                            // rows are sized as (count / columns + 1) · 60.
                            int with = ((tableLayoutPanelTM.Width - 10) / 120);
                            // Example: 5 labels in 4 columns gives 1 full row. The loop covers 2
                            // rows, which holds the 5 labels plus the add button, and the block
                            // height becomes 2 × 60 = 120.
                            int ColumnCount = (jaLabelList.Count / with);
                            int labelIndex = 0;
                            // A label control used only as a container for this group's buttons.
                            MetroFramework.Controls.MetroLabel subLabel = new MetroFramework.Controls.MetroLabel();
                            for (int j = 0; j < (ColumnCount + 1); j++)
                            {
                                for (int k = 0; k < with; k++)
                                {
                                    // Allows one slot past the last label for the add button.
                                    // Later slots stay empty.
                                    if (labelIndex <= jaLabelList.Count)
                                    {
                                        if (labelIndex == jaLabelList.Count)
                                        {
                                            MetroFramework.Controls.MetroButton m = new MetroFramework.Controls.MetroButton();
                                            m.Width = 110;
                                            m.Height = 39;
                                            m.Text = "添加";
                                            // Column positions are 10·(1+k) + 110·k: 10, 130, 250
                                            // and 370 for a four-column table.
                                            m.Location = new System.Drawing.Point((10 * (1 + k) + (m.Width * k)), (15 * (1 + j) + (m.Height * j)));
                                            m.BackColor = Color.FromArgb(235, 128, 4);
                                            // The second colour wins, so the add button is drawn
                                            // in WhiteSmoke with orange text.
                                            m.BackColor = Color.WhiteSmoke;
                                            m.ForeColor = Color.FromArgb(235, 128, 4);
                                            m.UseCustomForeColor = true;
                                            m.UseCustomBackColor = true;
                                            m.FontSize = MetroFramework.MetroButtonSize.Tall;
                                            m.FontWeight = MetroFramework.MetroButtonWeight.Regular;
                                            // The add button carries only the group id, with no X,
                                            // which tagbtn_Click uses to leave it unchecked.
                                            m.Tag = jArray[i]["groupId"].ToString();
                                            m.Click += new EventHandler(tagbtnAdd_Click);
                                            subLabel.Controls.Add(m);
                                            labelIndex++;
                                        }
                                        else
                                        {
                                            MetroFramework.Controls.MetroButton r = new MetroFramework.Controls.MetroButton();
                                            r.Width = 110;
                                            r.DoubleText = true;
                                            r.Height = 39;
                                            // lableInfo is sorted by labelId, so labelIndex walks
                                            // the group's labels in ascending id order.
                                            r.Text = lableInfo[labelIndex].labelName.ToString();
                                            r.Location = new System.Drawing.Point((10 * (1 + k) + (r.Width * k)), (15 * (1 + j) + (r.Height * j)));
                                            // The first time through, labelList is empty, so the
                                            // member's existing labels from labeIDList are checked
                                            // and copied into labelList. After that, the checked
                                            // state comes from labelList, keeping the cashier's
                                            // choices across redraws.
                                            if (labelList.Count > 0 && !flag)
                                            {
                                                // Checked only when this group's chosen labelId in
                                                // labelList equals this label's id.
                                                if (labelList.Keys.Contains(jArray[i]["groupId"].ToString())
                                                    && labelList[jArray[i]["groupId"].ToString()] == lableInfo[labelIndex].labelID.ToString())
                                                {
                                                    r.IsChecked = true;
                                                    r.ForeColor = System.Drawing.Color.White;
                                                    r.BackColor = Color.FromArgb(235, 128, 4);
                                                }
                                                else
                                                {
                                                    r.BackColor = Color.FromArgb(235, 128, 4);
                                                    r.BackColor = Color.WhiteSmoke;
                                                    r.ForeColor = Color.FromArgb(235, 128, 4);
                                                }
                                            }
                                            else
                                            {
                                                flag = true;
                                                if (labeIDList.Contains(lableInfo[labelIndex].labelID.ToString()))
                                                {
                                                    r.IsChecked = true;
                                                    r.ForeColor = System.Drawing.Color.White;
                                                    r.BackColor = Color.FromArgb(235, 128, 4);
                                                    if (labelList.Keys.Contains(jArray[i]["groupId"].ToString()))
                                                    {
                                                        // Keeps one label per group. When the member has two
                                                        // labels in one group, the later id in sort order
                                                        // wins.
                                                        labelList[jArray[i]["groupId"].ToString()] = lableInfo[labelIndex].labelID.ToString();
                                                    }
                                                    else
                                                    {
                                                        labelList.Add(jArray[i]["groupId"].ToString(), lableInfo[labelIndex].labelID.ToString());
                                                    }


                                                }
                                                else
                                                {
                                                    r.BackColor = Color.FromArgb(235, 128, 4);
                                                    r.BackColor = Color.WhiteSmoke;
                                                    r.ForeColor = Color.FromArgb(235, 128, 4);
                                                }
                                            }

                                            r.UseCustomForeColor = true;
                                            r.UseCustomBackColor = true;
                                            r.FontSize = MetroFramework.MetroButtonSize.Tall;
                                            r.FontWeight = MetroFramework.MetroButtonWeight.Regular;
                                            // The tag "groupId X labelId" is split back apart on
                                            // the letter X in tagbtn_Click.
                                            r.Tag = jArray[i]["groupId"].ToString() + "X" + lableInfo[labelIndex].labelID.ToString();
                                            r.Click += new EventHandler(tagbtn_Click);
                                            subLabel.Controls.Add(r);

                                            labelIndex++;
                                        }
                                    }

                                }
                            }
                            // 60 pixels per row of buttons, matching the row count used by the
                            // loops.
                            subLabel.Height = (ColumnCount + 1) * 60;
                            tableLayoutPanelTM.RowCount += 1;

                            tableLayoutPanelTM.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, subLabel.Height));
                            tableLayoutPanelTM.Controls.Add(subLabel, 0, tableLayoutPanelTM.RowCount - 1);
                            subLabel.Dock = DockStyle.Fill;
                        }
                    }
                    else
                    {
                        // The server returned no groups, so a hint replaces the table.
                        MetroFramework.Controls.MetroLabel l = new MetroFramework.Controls.MetroLabel();
                        l.Width = panel1.Width-20;
                        l.Height = 39;
                        l.Text = "当前无会员标签信息，请登录云平台，添加标签组后使用";
                        l.Dock = DockStyle.Left;
                        l.BackColor = Color.Transparent;
                        l.FontSize = MetroFramework.MetroLabelSize.Small;
                        l.FontWeight = MetroFramework.MetroLabelWeight.Regular;
                        l.Location = new System.Drawing.Point(panel1.Location.X-10,panel1.Height/6);
                        panel1.Controls.Add(l);

                    }
                }
            }catch(Exception e1)
            {

            }

        }

        /// <summary>
        /// 添加标签标签组点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tagbtnAdd_Click(Object sender, EventArgs e)
        {
            MetroFramework.Controls.MetroButton button = sender as MetroFramework.Controls.MetroButton;
            // The group id from the add button's Tag is sent, and the reply's data is used as the
            // group name.
            string qryMemberLabelCode = PosApi.qryMemberLabelCode(button.Tag.ToString());
            JObject qryMemberLabelCodeJo = PosApi.JsonToJobject(qryMemberLabelCode);
            var dataDya = qryMemberLabelCodeJo["isSuccess"].ToString().ToUpper();
            if (dataDya.Equals("TRUE"))  
            {
                string groupName = qryMemberLabelCodeJo["data"].ToString();
                string labelName = "";
                FrmMemberAddLabel frmMemberAddLabel = new FrmMemberAddLabel();
                DialogResult dialogResult = frmMemberAddLabel.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    // The add-label form returns the typed label name through its Tag.
                    labelName = frmMemberAddLabel.Tag.ToString();
                    string addMemberLabel = PosApi.addMemberLabel(button.Tag.ToString(), groupName, labelName);
                    JObject addMemberLabelJo = PosApi.JsonToJobject(addMemberLabel);

                    if (addMemberLabelJo["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                    {
                        string msg = "添加标签成功！";
                        FrmConfirmDialog formConfirm = new FrmConfirmDialog();
                        formConfirm.SetInit(msg, false);
                        formConfirm.ShowDialog();
                        // The redraw keeps the cashier's choices because labelList is left as it
                        // is.
                        showMemberTag();
                        return;
                    }
                    else
                    {
                        // The server's error text is appended to the failure message.
                        var errmsg = "添加标签失败！"+addMemberLabelJo["error"].ToString();
                        FrmConfirmDialog formConfirm2 = new FrmConfirmDialog();
                        formConfirm2.SetInit(errmsg, false);
                        formConfirm2.ShowDialog();
                        return;
                    }
                }
            }
            else
            {
                string msg = "添加标签失败！";
                FrmConfirmDialog formConfirm = new FrmConfirmDialog();
                formConfirm.SetInit(msg, false);
                formConfirm.ShowDialog();
            }
            
        }

        /// <summary>
        /// 标签组点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tagbtn_Click(Object sender, EventArgs e)
        {
            MetroFramework.Controls.MetroButton r = sender as MetroFramework.Controls.MetroButton;
            string tag = (string)r.Tag;
            // Example: Tag "12X34" splits into group "12" and label "34".
            List<string> Ids = tag.Split('X').ToList();
            // Only one label per group can be checked. labelList maps each groupId to its single
            // chosen labelId, and unchecking a label removes its group.
            foreach (Object item in r.Parent.Controls)
            {
                if (item is MetroFramework.Controls.MetroButton)
                {
                    var k = item as MetroFramework.Controls.MetroButton;
                    // The second colour wins, so every button in the block is reset to WhiteSmoke
                    // with orange text before the clicked one is recoloured.
                    k.BackColor = Color.FromArgb(235, 128, 4);
                    k.BackColor = Color.WhiteSmoke;
                    k.ForeColor = Color.FromArgb(235, 128, 4);
                    string g = (string)k.Tag;
                    var Id = g.Split('X').ToList();
                    if (Id.Count == 2 && Ids.Count == 2)
                    {
                        if (Id[1] != Ids[1])
                        {
                            k.IsChecked = false;
                        }
                    }
                    else
                    {
                        // The add button's Tag has no X, so it always lands here and stays
                        // unchecked.
                        k.IsChecked = false;
                    }
                }
            }

            // Reflects the state before this click, because the loop above never unchecks the
            // clicked button.
            if (r.IsChecked)
            {
                r.BackColor = Color.FromArgb(235, 128, 4);
                r.BackColor = Color.WhiteSmoke;
                r.ForeColor = Color.FromArgb(235, 128, 4);
                r.IsChecked = false;
                List<string> group = r.Tag.ToString().Split('X').ToList();
                if (group.Count == 2)
                {
                    if (labelList.Keys.Contains(group[0].Trim()))
                    {
                        // After this the group sends no label on OK, since the join in btnOK_Click
                        // reads only labelList.
                        labelList.Remove(group[0].Trim());
                    }
                }
            }
            else
            {
                r.ForeColor = System.Drawing.Color.White;
                r.BackColor = Color.FromArgb(235, 128, 4);
                r.IsChecked = true;
                List<string> group1 = r.Tag.ToString().Split('X').ToList();
                if (group1.Count == 2)
                {
                    if (labelList.Keys.Contains(group1[0].Trim()))
                    {
                        // Replaces the group's earlier choice. Example: group "12" moves from
                        // label "34" to "35".
                        labelList[group1[0].Trim()] = group1[1].Trim();
                    }
                    else
                    {
                        labelList.Add(group1[0].Trim(), group1[1].Trim());
                    }
                }
            }
        }
    }
}
