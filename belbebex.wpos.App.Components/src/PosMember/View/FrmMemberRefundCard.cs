/*
 * Runs a member card refund dialog. The operator swipes a card or types a card number or phone
 * number, the form looks the member up, fills read-only fields with totals and balance, and
 * pre-fills the refund amount with the whole current balance. A lookup starts from
 * metroCheck_Click (the query button, the Enter key, or the Shown event when a card number is
 * passed in) or from timer1, whose 500 ms ticks poll an IC card reader while the number box is
 * empty. With VipSysType 0 the member comes from the PosApi calls in GetVipInfo, and refund
 * permission comes from the member's grade; with VipSysType 1 two OracleHelper queries only fill
 * the name. btnOK_Click relies on the state the lookup leaves in _posMember, isAllowRefund,
 * passwordForTrading and giveAmoutTotal before it calls VipRefundCard, prints a receipt and
 * records the operator total. Editing the number box blanks every shown field, so OK is refused
 * until a lookup fills the name again.
 */
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using System.Diagnostics;
using belbebex.wpos.App.Components.PosWeb;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO.Ports;
using belbebex.wpos.App.Components.SystemSetting.Card;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.POS.PosMember;

namespace belbebex.wpos.App.Components.PosMember.View
{
    public partial class FrmMemberRefundCard : MetroForm
    {

        /// <summary>
        /// Used after a successful refund to add the refunded amount and the card balance to the
        /// operator's running totals through AddChuzhiTotal.
        /// </summary>
        private PosMemberBC _posMemberBc;
        /// <summary>
        /// Set by each VipSysType 0 lookup, and null when that lookup finds no one. btnOK_Click
        /// reads idcode, vipcode, vipstore, vipstoretotal and remainingscore from it.
        /// </summary>
        private DAL.CSPos.PosMember _posMember;
        /// <summary>
        /// Created empty in the constructor. On closing, any thread in this list that is still
        /// alive is aborted.
        /// </summary>
        private List<Thread> _threads;
        /// <summary>
        /// Both reader objects are created anew on each poll in GetCarNo that reaches the reader.
        /// </summary>
        private CardFactory _CardFactory;
        private SystemSetting.ICard _ICard;
        /// <summary>
        /// While true, FormClosing cancels the close. Each pass of GetCarNo that reads the reader
        /// resets it to false.
        /// </summary>
        public bool _forceOpen;
        /// <summary>
        /// Starts false and is set only from the grade's allowRefund flag. btnOK_Click refuses the
        /// refund while it is false.
        /// </summary>
        private bool isAllowRefund;

        string json = "";
        int id;
        int vipid;
        int scss = 60;
        /// <summary>
        /// When cardNum is given, the reader poll in GetCarNo does nothing, because it polls only
        /// while the number box is empty.
        /// </summary>
        public FrmMemberRefundCard(string cardNum = null)
        {
            InitializeComponent();
            _threads = new List<Thread>();
            _posMemberBc = new PosMemberBC();
            if (!String.IsNullOrEmpty(cardNum))
            {
                this.metrotbNum.Text = cardNum;
                // The lookup runs on the UI thread once the form is first shown.
                this.Shown += (s, ev) =>
                {
                    this.metroCheck_Click(this.metroCheck, EventArgs.Empty);
                };
            }
        }

        /// <summary>
        /// Filled from the member JSON by GetVipInfo. When it is not empty, btnOK_Click asks for
        /// this password before refunding.
        /// </summary>
        string passwordForTrading = string.Empty;
        string giveAmoutTotal = "0";
        /// <summary>
        /// Payment code of the last top-up, as text. The lookup turns it into a label: codes 1 to 5
        /// each have their own label, and 0 or 6 show the "other" label.
        /// </summary>
        string lastPayWay = string.Empty;
        /// <summary>
        /// Runs its checks in a fixed order, and each failed check shows a dialog and returns
        /// before anything is sent. The checks are: a member name is shown, the card is refundable,
        /// an amount is entered, the amount is not above the balance, the trading password matches
        /// when one is set, and the network is up. Only after all of them pass does it call the
        /// refund API.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.mtbMemName.Text))
            {
                FrmConfirmDialog dig = new FrmConfirmDialog();
                dig.SetInit("请查询会员信息", false);
                dig.ShowDialog();
                return;
            }
            if (!this.isAllowRefund)
            {
                FrmConfirmDialog dig = new FrmConfirmDialog();
                dig.SetInit("当前会员卡不可退，请确认", false);
                dig.ShowDialog();
                return;
            }
            if (string.IsNullOrEmpty(this.mtbMemRefundAmount.Text.Trim()))
            {
                FrmConfirmDialog dig = new FrmConfirmDialog();
                dig.SetInit("退卡金额不能为空", false);
                dig.ShowDialog();
                return;
            }
            // vipstore is nullable, as the ?? 0 below shows. A null balance is counted as 0 here.
            if ((_posMember.vipstore ?? 0) < Convert.ToDecimal(this.mtbMemRefundAmount.Text))
            {
                // Example: with a balance of 100.00, an amount of 120 stops here, while 100
                // passes, so the full balance can be refunded.
                FrmConfirmDialog dig = new FrmConfirmDialog();
                dig.SetInit("退卡金额不能大于当前金额", false);
                dig.ShowDialog();
                return;
            }
            // The password dialog gets the stored password. Any result other than OK (cancel,
            // close or a wrong entry) ends the refund quietly.
            if (!string.IsNullOrEmpty(passwordForTrading))
            {
                FrmMemberSetPwd frmMemberSetPwd = new FrmMemberSetPwd(true, passwordForTrading);
                DialogResult dialogResult = frmMemberSetPwd.ShowDialog();
                if (dialogResult != DialogResult.OK)
                {
                    return;
                }
            }
            // The network is checked again right before the refund call, separately from the check
            // made during the lookup.
            if (!CurrUserLogin.CurrReadAllOpt.CheckNetStatus())
            {
                FrmConfirmDialog dig = new FrmConfirmDialog();
                dig.SetInit("当前网络延迟严重，请稍后再试", false);
                dig.ShowDialog();
                return;
            }
            try
            {
                // The second argument is passed as an empty string. The amount is sent as the box
                // text, while the printed entity below uses the trimmed text.
                string vipInfo = PosApi.VipRefundCard(_posMember.idcode, "", mtbMemRefundAmount.Text);
                JObject jvipInfo = PosApi.JsonToJobject(vipInfo);
                // Any one of three response shapes counts as success: Result or result equal to
                // "SUCCESS", or isSuccess whose text upper-cases to "TRUE" (a JSON true prints as
                // "True"). Any exception from reading these lands in the catch below.
                if ("SUCCESS".Equals((string)jvipInfo["Result"]) || "SUCCESS".Equals((string)jvipInfo["result"]) || "TRUE".Equals(jvipInfo["isSuccess"].ToString().ToUpper()))
                {
                    FrmConfirmDialog dialog = new FrmConfirmDialog();
                    dialog.SetInit("退卡成功！", false);
                    dialog.ShowDialog();
                    // The receipt uses the values loaded at lookup, so the balance printed is the
                    // balance before the refund. An empty gift total prints as "0".
                    var _memberPointAdjustEntity = new MemberEntity.MemberPointAdjustEntity
                    {
                        memberCode = this._posMember.vipcode,
                        memAllGive = giveAmoutTotal == "" ? "0" : giveAmoutTotal,
                        memAllRecharge = this._posMember.vipstoretotal.ToString(),
                        memCurrentBalance = _posMember.vipstore.ToString(),
                        memUserPoint = _posMember.remainingscore.ToString(),
                        memRefundAmount = mtbMemRefundAmount.Text.Trim()
                    };
                    PosPrintUtil.PosPrintController mController = new PosPrintUtil.PosPrintController();
                    mController.printPointAdjust("会员退卡", _memberPointAdjustEntity, true);

                    #region 记录操作员退卡金额和卡余额
                    // The arguments are the operator's login name and login time, 0, the card
                    // balance before the refund (null counts as 0), and the refunded amount.
                    _posMemberBc.AddChuzhiTotal(ServiceLocator.CurrentUser.LoginName, ServiceLocator.CurrentUser.LoginTime, 0, Convert.ToDecimal(_posMember.vipstore ?? 0), Convert.ToDecimal(this.mtbMemRefundAmount.Text));
                    #endregion
                    // The caller can read this flag as true after a successful refund.
                    // btnCancel_Click sets it to false.
                    CurrUserLogin.CurrReadAllOpt.isClearData = true;
                    this.Close();
                }
                else
                {
                    FrmConfirmDialog dialog = new FrmConfirmDialog();
                    // The error text is taken from the lower-case "message" key, or from "Message"
                    // when that key is null.
                    dialog.SetInit("会员退卡失败:" + (((string)jvipInfo["message"] == null) ? (string)jvipInfo["Message"] : (string)jvipInfo["message"]), false);
                    dialog.ShowDialog();
                }
            }
            catch (Exception exception)
            {
                // Errors from the API call, the JSON parsing, the printing or the total recording
                // all end here. The error text is shown, followed by a failure note, and the form
                // stays open.
                FrmConfirmDialog dialog = new FrmConfirmDialog();
                dialog.SetInit(exception.Message + "会员退卡失败！", false);
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the message box on a new thread of its own, so the caller returns at once without
        /// waiting for the box to close.
        /// </summary>
        private void ShowDialog(string text)
        {
            new Thread(() =>
            {
                string mText = text;
                FrmConfirmDialog dig = new FrmConfirmDialog();
                dig.SetInit(mText, false);
                dig.ShowDialog();
            }).Start();
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while a text box has focus. Escape
        /// sets DialogResult to Cancel, which ends a modal form without going through
        /// btnCancel_Click.
        /// </summary>
        private void FrmMemberPointAdjust_KeyDown(object sender, KeyEventArgs e)
        {
            MetroButton metroButton = new MetroButton();
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }

            // Enter means "query" while no member name is shown, and "refund" once one is shown.
            // For example, swipe, press Enter to look up, then press Enter again to refund.
            if (e.KeyCode == Keys.Return)
            {
                if (this.mtbMemName.Text.Trim() == "")
                {
                    this.metroCheck_Click(this, EventArgs.Empty);
                }
                else
                {
                    this.btnOK_Click(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 查询会员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroCheck_Click(object sender, EventArgs e)
        {
            #region 参数验证
            // Only a truly empty box is refused here. Whitespace-only text goes on to the lookup.
            if (string.IsNullOrEmpty(this.metrotbNum.Text))
            {
                FrmConfirmDialog dig = new FrmConfirmDialog();
                dig.SetInit("请输入会员号或手机号", false);
                dig.ShowDialog();
                return;
            }

            if (!CurrUserLogin.CurrReadAllOpt.CheckNetStatus())
            {
                FrmConfirmDialog dig = new FrmConfirmDialog();
                dig.SetInit("当前网络延迟严重，请稍后再试", false);
                dig.ShowDialog();
                return;
            }
            #endregion
            // VipSysType 0 and 1 are handled by two separate if blocks. Any other value makes the
            // query do nothing.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 0)
            {
                _posMember = GetVipInfo();
                if (_posMember != null)
                {
                    // A member whose status is non-zero is rejected before any field is filled, so
                    // the name stays empty and OK keeps refusing.
                    if (_posMember.status != 0)
                    {
                        string message = "该会员已停用！";
                        FrmConfirmDialog dig = new FrmConfirmDialog();
                        dig.SetInit(message, false);
                        dig.ShowDialog();

                        return;
                    }
                    {
                        // isAllowRefund becomes true only when the grade call returns success "0"
                        // with an object. Otherwise it stays false. A JSON false prints as
                        // "False", hence both spellings.
                        this.isAllowRefund = false;
                        // The grade is fetched by the member's gradeid. Only a reply with success
                        // "0" and a non-empty object can change isAllowRefund.
                        string gradeCard = PosApi.checkVipType(_posMember.gradeid);
                        JObject gradeReply = PosApi.JsonToJobject(gradeCard);
                        if ("0".Equals((string)gradeReply["success"]))
                        {
                            JObject grade = gradeReply["object"] == null || gradeReply["object"].ToString() == "" ? null : (JObject)gradeReply["object"];
                            if (grade != null)
                            {
                                if (grade["allowRefund"].ToString().Equals("False") || grade["allowRefund"].ToString().Equals("false"))
                                {
                                    this.isAllowRefund = false;
                                    FrmConfirmDialog dig = new FrmConfirmDialog();
                                    dig.SetInit("当前会员卡不可退，请确认", false);
                                    dig.ShowDialog();
                                    return;
                                }
                                else
                                {
                                    this.isAllowRefund = true;
                                }
                            }
                        }
                    }
                    // Fields are filled only after the grade check, so a card that cannot be
                    // refunded shows nothing.
                    mtbMemName.Text = _posMember.vipname.ToString();
                    mtbMemTel.Text = _posMember.phone1.ToString();
                    mtbMemAllRecharge.Text = _posMember.vipstoretotal.ToString();
                    mtbMemAllGive.Text = giveAmoutTotal;
                    mtbMemAllPoint.Text = _posMember.sumscore.ToString();
                    // Codes 1 to 5 each map to one label, and 0 or 6 map to the "other" label. Any
                    // other code leaves the field as it was.
                    if (lastPayWay == "1") {
                        mtbMemLastWay.Text = "现金";
                    }
                    if (lastPayWay == "2") {
                        mtbMemLastWay.Text = "银行卡";
                    }
                    if (lastPayWay == "3") {
                        mtbMemLastWay.Text = "支付宝";
                    }
                    if (lastPayWay == "4") {
                        mtbMemLastWay.Text = "微信";
                    }
                    if (lastPayWay == "5") {
                        mtbMemLastWay.Text = "惠支付";
                    }
                    if (lastPayWay == "0" || lastPayWay == "6") {
                        mtbMemLastWay.Text = "其他";
                    }
                    mtbMemUserPoint.Text = _posMember.remainingscore.ToString();
                    // The refund amount starts at the whole balance. If vipstore is null, its
                    // ToString gives an empty string, so both boxes are blank and OK reports an
                    // empty amount.
                    mtbMemRefundAmount.Text = _posMember.vipstore.ToString();
                    //记录该会员卡的原有余额
                    mtbMemCurrentBalance.Text = _posMember.vipstore.ToString();
                }
                else
                {
                    FrmConfirmDialog dig = new FrmConfirmDialog();
                    dig.SetInit("未查询到会员信息", false);
                    dig.ShowDialog();
                    return;
                }
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1)
            {
                // The first query, findcust, returns one row. Column 0 holds the result code,
                // column 1 the message and column 4 the name, each converted through
                // ISO8859_GB2312.
                OracleHelper db1 = new OracleHelper(1);

                string code = metrotbNum.Text.Trim();//刷卡或手机号
                // The length m - index - 2 drops everything up to the ';' and assumes '?' is the
                // last character. For example, ";12345?" has m = 7 and yields "12345".
                int index = code.IndexOf(';');
                int index2 = code.IndexOf('?');
                int m = code.Length;
                string rfm = "";
                if (index >= 0 && index2 >= 0)
                {
                    rfm = code.Substring(index + 1, m - index - 2);
                }
                else
                {

                    rfm = code.Substring(0, m);
                }

                DataTable dt = db1.findcust(rfm);
                string s_resault = db1.ISO8859_GB2312(dt.Rows[0][0].ToString());
                string s_resultmsg = db1.ISO8859_GB2312(dt.Rows[0][1].ToString());

                // The second query, findmzk, re-parses the same text with an extra rule for a
                // carriage return inside the code.
                OracleHelper db2 = new OracleHelper(2);

                code = metrotbNum.Text.Trim();//刷卡或手机号
                index = code.IndexOf(';');
                index2 = code.IndexOf('?');
                int index3 = code.IndexOf('\r');
                m = code.Length;
                rfm = "";
                // With no carriage return in the code, the slice is the same as for the first
                // query.
                if (index3 < 0)
                {
                    if (index >= 0 && index2 >= 0)
                    {
                        rfm = code.Substring(index + 1, m - index - 2);
                    }
                    else
                    {

                        rfm = code.Substring(0, m);
                    }
                }
                // This overrides the slice above whenever a carriage return comes after '?', or
                // whenever a carriage return is present with no '?' (index2 is -1). The slice
                // starts after ';' and is m - 3 characters long.
                if ((index3 > index2))
                {
                    rfm = code.Substring(index + 1, m - 3);

                }

                DataTable dt2 = db2.findmzk(rfm);
                string s_resault2 = db2.ISO8859_GB2312(dt2.Rows[0][0].ToString());
                string s_resultmsg2 = "";
                // A findmzk result of "1" means the card exists. Any other value adds the
                // not-found text to the message.
                if (s_resault2 != "1")
                {
                    s_resultmsg2 = "卡号不存在！";
                }
                // Either query succeeding shows the name from the findcust row. This branch does
                // not touch _posMember or isAllowRefund, so OK keeps whatever those hold.
                if (s_resault == "0" || s_resault2 == "1")
                {
                    mtbMemName.Text = db2.ISO8859_GB2312(dt.Rows[0][4].ToString());

                }
                else
                {
                    string messge = s_resultmsg + ",  " + s_resultmsg2;
                    FrmConfirmDialog dig = new FrmConfirmDialog();
                    dig.SetInit(messge, false);
                    dig.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Returns the member, or null. On success it also sets passwordForTrading, giveAmoutTotal
        /// and lastPayWay. It first verifies the text as a card; only when both card verifications
        /// fail does it search by condition, such as a phone number.
        /// </summary>
        private DAL.CSPos.PosMember GetVipInfo()
        {
            string vipId = "";
            bool card = false;
            if (!String.IsNullOrEmpty(this.metrotbNum.Text))
            {
                // 会员号
                string vipNumStr = this.metrotbNum.Text;
                // Counts the characters before the first ASCII letter or digit and cuts them off.
                // Example: "%;AB12?" gives n = 2 and "AB12?". Text with no letter or digit becomes
                // "".
                char[] cr = vipNumStr.ToCharArray();
                int n = 0;
                for (int i = 0; i < cr.Length; i++)
                {
                    if ((Convert.ToInt32(cr[i]) >= Convert.ToInt32('0') && Convert.ToInt32(cr[i]) <= Convert.ToInt32('9'))
                        || (Convert.ToInt32(cr[i]) >= Convert.ToInt32('A') && Convert.ToInt32(cr[i]) <= Convert.ToInt32('Z')
                        || (Convert.ToInt32(cr[i]) >= Convert.ToInt32('a') && Convert.ToInt32(cr[i]) <= Convert.ToInt32('z'))))
                    {
                        break;
                    }
                    n++;
                }

                vipNumStr = vipNumStr.Substring(n, vipNumStr.Length - n).ToString();

                // Both verifications pass the stored SecretKey along with the card text.
                string vipNumCard = PosApi.VerifyUserCard(vipNumStr, CurrUserLogin.SecretKey);
                JObject joVipNumCard = PosApi.JsonToJobject(vipNumCard);

                string vipNum = PosApi.VerifyUserCard(this.metrotbNum.Text.Trim(), CurrUserLogin.SecretKey);
                JObject jo = PosApi.JsonToJobject(vipNum);

                // Both the stripped and the raw text are verified, and either SUCCESS is enough.
                // The member id is read from the raw-text response jo when it succeeded, else
                // from the stripped-text response.
                if ("SUCCESS".Equals((string)jo["Result"]) || "SUCCESS".Equals((string)joVipNumCard["Result"]))
                {
                    vipId = "SUCCESS".Equals((string)jo["Result"]) ? (string)jo["Vip"] : (string)joVipNumCard["Vip"];

                    string vipStr = PosApi.QryVipById(vipId);
                    JObject jvipInfo = PosApi.JsonToJobject(vipStr);
                    #region 获取会员信息
                    // If the member fetch does not return SUCCESS, card stays false, so the
                    // condition search is skipped and the method returns null.
                    if ("SUCCESS".Equals((string)jvipInfo["result"]))
                    {
                        JObject jVip = (JObject)jvipInfo["data"];
                        this._posMember = DowloadBaseDate.JsonToPosMember(jVip);
                        this.passwordForTrading = jVip["passwordForTrading"] == null ? "" : jVip["passwordForTrading"].ToString();
                        this.giveAmoutTotal = jVip["giftAmountTotal"] == null ? "0" : jVip["giftAmountTotal"].ToString();
                        this.lastPayWay = jVip["lastStorePayType"] == null ? "0" : jVip["lastStorePayType"].ToString();
                        return _posMember;
                    }
                    #endregion
                }
                else
                {
                    // Neither verification succeeded, so the text is tried as a search condition
                    // instead.
                    card = true;
                }
            }

            if (!string.IsNullOrEmpty(this.metrotbNum.Text))
            {
                #region 判断是否是手机号
                if (card)
                {
                    // The search uses the raw, untrimmed text. When several members match, the
                    // first one in data is used.
                    string vip = PosApi.FindVipByCondition(metrotbNum.Text);
                    JObject jo = PosApi.JsonToJobject(vip);
                    if ("SUCCESS".Equals((string)jo["result"]))
                    {
                        JArray ja = jo["data"] == null || jo["data"].ToString() == "" ? null : (JArray)jo["data"];
                        if (ja != null && ja.Count > 0)
                        {
                            this._posMember = DowloadBaseDate.JsonToPosMember((JObject)ja[0]);
                            this.passwordForTrading = ((JObject)ja[0])["passwordForTrading"] == null ? "" : ((JObject)ja[0])["passwordForTrading"].ToString();
                            this.giveAmoutTotal = ((JObject)ja[0])["giftAmountTotal"] == null ? "0" : ((JObject)ja[0])["giftAmountTotal"].ToString();
                            this.lastPayWay = ((JObject)ja[0])["lastStorePayType"] == null ? "0" : ((JObject)ja[0])["lastStorePayType"].ToString();
                            return _posMember;
                        }
                    }
                }
                #endregion

            }
            return null;
        }


        /// <summary>
        /// Runs every 500 ms, the interval set in the designer, on the UI thread.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            GetCarNo();

        }


        /// <summary>
        /// Des:是否刷回会员卡并获取卡号
        /// </summary>
        private void GetCarNo()
        {
            bool b;
            // The reader is polled only while the number box is empty and the IC card option is
            // on. Otherwise the tick does nothing.
            if (String.IsNullOrEmpty(this.metrotbNum.Text.Trim()) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {

                // timer1 is switched off while the reader is read and the result handled, and the
                // final Invoke below switches it back on.
                this.Invoke(new ThreadStart(() =>
                {
                    this.timer1.Enabled = false;
                }));
                _CardFactory = new CardFactory();
                // The reader is chosen by the name "Urf_R330". ReadCard returns true on success
                // and writes the card number, or a status text, into cardno.
                _ICard = _CardFactory.GetInstance("Urf_R330");
                string cardno = "";
                b = _ICard.ReadCard("", ref cardno);//调用读卡
                if (b == true)
                {

                    ///去掉空格
                    char[] cr = cardno.ToCharArray();
                    // Like the loop in GetVipInfo, but one leading character is kept. Example: "
                    // 1234" gives n = 2, then 1, so the result is " 1234". GetVipInfo strips that
                    // character again for its first verification.
                    int n = 0;
                    for (int i = 0; i < cr.Length; i++)
                    {
                        if ((Convert.ToInt32(cr[i]) >= Convert.ToInt32('0') && Convert.ToInt32(cr[i]) <= Convert.ToInt32('9'))
                            || (Convert.ToInt32(cr[i]) >= Convert.ToInt32('A') && Convert.ToInt32(cr[i]) <= Convert.ToInt32('Z')
                            || (Convert.ToInt32(cr[i]) >= Convert.ToInt32('a') && Convert.ToInt32(cr[i]) <= Convert.ToInt32('z'))))
                        {
                            break;
                        }
                        n++;
                    }
                    if (n > 0)
                    {
                        n--;
                    }
                    cardno = cardno.Substring(n, cardno.Length - n).ToString();
                    this.Invoke(new ThreadStart(() =>
                    {
                        // Setting the text fires metrotbNum_TextChanged, which blanks the fields
                        // before the lookup below fills them.
                        this.metrotbNum.Text = cardno;

                        // Mirrors the VipSysType 0 query, but here status is not checked, a grade
                        // that cannot be refunded shows no dialog, and a member that is not found
                        // shows nothing.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 0)
                        {
                            _posMember = GetVipInfo();
                            if (_posMember != null)
                            {
                                this.mtbMemName.Text = _posMember.vipname.ToString();
                                this.mtbMemTel.Text = _posMember.phone1.ToString();
                                this.mtbMemAllRecharge.Text = _posMember.vipstoretotal.ToString();
                                mtbMemAllGive.Text = giveAmoutTotal;
                                this.mtbMemAllPoint.Text = _posMember.sumscore.ToString();
                                //PayMode
                                if(lastPayWay == "1") {
                                    mtbMemLastWay.Text = "现金";
                                }
                                if (lastPayWay == "2") {
                                    mtbMemLastWay.Text = "银行卡";
                                }
                                if (lastPayWay == "3") {
                                    mtbMemLastWay.Text = "支付宝";
                                }
                                if (lastPayWay == "4") {
                                    mtbMemLastWay.Text = "微信";
                                }
                                if (lastPayWay == "5") {
                                    mtbMemLastWay.Text = "惠支付";
                                }
                                if (lastPayWay == "0" || lastPayWay == "6") {
                                    mtbMemLastWay.Text = "其他";
                                }
                                this.mtbMemUserPoint.Text = _posMember.remainingscore.ToString();
                                this.mtbMemCurrentBalance.Text = this._posMember.vipstore.ToString();
                                this.mtbMemRefundAmount.Text = this._posMember.vipstore.ToString();
                                {
                                    string gradeCard = PosApi.checkVipType(_posMember.gradeid);
                                    JObject gradeReply = PosApi.JsonToJobject(gradeCard);
                                    if ("0".Equals((string)gradeReply["success"]))
                                    {
                                        JObject grade = gradeReply["object"] == null || gradeReply["object"].ToString() == "" ? null : (JObject)gradeReply["object"];
                                        if (grade != null)
                                        {
                                            if (grade["allowRefund"].ToString().Equals("False") || grade["allowRefund"].ToString().Equals("false"))
                                            {
                                                this.isAllowRefund = false;
                                            }
                                            else
                                            {
                                                this.isAllowRefund = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The same two Oracle queries and slicing rules as in metroCheck_Click.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1)
                        {
                            OracleHelper db1 = new OracleHelper(1);

                            string code = metrotbNum.Text.Trim();//刷卡或手机号
                            int index = code.IndexOf(';');
                            int index2 = code.IndexOf('?');
                            int m = code.Length;
                            string rfm = "";
                            if (index >= 0 && index2 >= 0)
                            {
                                rfm = code.Substring(index + 1, m - index - 2);
                            }
                            else
                            {

                                rfm = code.Substring(0, m);
                            }

                            DataTable dt = db1.findcust(rfm);
                            string s_resault = db1.ISO8859_GB2312(dt.Rows[0][0].ToString());
                            string s_resultmsg = db1.ISO8859_GB2312(dt.Rows[0][1].ToString());

                            OracleHelper db2 = new OracleHelper(2);

                            code = metrotbNum.Text.Trim();//刷卡或手机号
                            index = code.IndexOf(';');
                            index2 = code.IndexOf('?');
                            int index3 = code.IndexOf('\r');
                            m = code.Length;
                            rfm = "";
                            if (index3 < 0)
                            {
                                if (index >= 0 && index2 >= 0)
                                {
                                    rfm = code.Substring(index + 1, m - index - 2);
                                }
                                else
                                {

                                    rfm = code.Substring(0, m);
                                }
                            }
                            if ((index3 > index2))
                            {
                                rfm = code.Substring(index + 1, m - 3);

                            }

                            DataTable dt2 = db2.findmzk(rfm);
                            string s_resault2 = db2.ISO8859_GB2312(dt2.Rows[0][0].ToString());
                            string s_resultmsg2 = "";
                            if (s_resault2 != "1")
                            {
                                s_resultmsg2 = "卡号不存在！";
                            }
                            if (s_resault == "0" || s_resault2 == "1")
                            {
                                mtbMemName.Text = db2.ISO8859_GB2312(dt.Rows[0][4].ToString());

                            }
                            else
                            {
                                string messge = s_resultmsg + ",  " + s_resultmsg2;
                                FrmConfirmDialog dig = new FrmConfirmDialog();
                                dig.SetInit(messge, false);
                                dig.ShowDialog();
                            }
                        }
                    }));
                    _forceOpen = false;
                }
                else
                {
                    // A failed read clears the box. Because the box is then empty, polling resumes
                    // at 500 ms.
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.metrotbNum.Text = null;
                        if (String.IsNullOrEmpty(this.metrotbNum.Text.Trim()))
                        {
                            this.timer1.Enabled = true;
                            this.timer1.Interval = 500; //显示刷卡窗口时，启动读卡计时器
                            _forceOpen = false;
                        }

                        // When the reader reports no device, the box gets an instruction text.
                        // timer1 is switched back on below, but since the box is no longer empty,
                        // later ticks skip the reader.
                        if (cardno == "未检测到设备")
                        {
                            metrotbNum.Text = "请连接设备并关闭重启该窗口";
                            timer1.Enabled = false;
                            _forceOpen = false;
                            timer2.Enabled = false;
                        }
                    }));
                }
                // Runs on every path that reached the reader, whether the read succeeded or
                // failed.
                this.Invoke(new ThreadStart(() =>
                {
                    this.timer1.Enabled = true;
                }));
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The thread aborts and the ScreenKeyboard kills below run even when the close is
        /// cancelled.
        /// </summary>
        private void FrmMemberPointAdjust_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_forceOpen)
            {
                e.Cancel = true;
            }
            foreach (var thread in _threads)
            {
                if (thread.IsAlive)
                {
                    thread.Abort();
                }
            }
            // Every process named ScreenKeyboard is killed, including any started by
            // metroBtnKey_Click_1. The name check inside the loop repeats the filter already
            // applied by GetProcessesByName.
            Process[] Processes = Process.GetProcessesByName("ScreenKeyboard");
            if (Processes != null)
            {
                for (int i = 0; i < Processes.Length; i++)
                {
                    bool flag = Processes[i].ProcessName.Equals("ScreenKeyboard");
                    if (flag)
                    {
                        Processes[i].Kill();
                    }
                }
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The caller sees false after a cancel. The button is also the form's CancelButton
            // with DialogResult Cancel.
            CurrUserLogin.CurrReadAllOpt.isClearData = false;
            this.Close();
        }

        /// <summary>
        /// 会员号改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metrotbNum_TextChanged(object sender, EventArgs e)
        {
            // Blanking mtbMemName is what blocks OK until the next lookup fills it. _posMember,
            // isAllowRefund and the strings loaded by GetVipInfo are left as they are.
            this.mtbMemName.Text = "";
            this.mtbMemTel.Text = "";
            this.mtbMemAllRecharge.Text = "";
            this.mtbMemAllGive.Text = "";
            this.mtbMemAllPoint.Text = "";
            this.mtbMemLastWay.Text = "";
            this.mtbMemUserPoint.Text = "";
            this.mtbMemCurrentBalance.Text = "";
            this.mtbMemRefundAmount.Text = "";
        }

        private void metroBtnKey_Click_1(object sender, EventArgs e)
        {
            // The on-screen keyboard is started from the root directory only if the executable
            // exists there. Otherwise the click does nothing.
            string exePath = System.IO.Path.Combine(Configuration.SystemFilePath.DirRoot, "ScreenKeyboard.exe");
            if (System.IO.File.Exists(exePath))
            {
                Process[] Processes = Process.GetProcessesByName("ScreenKeyboard");
                if (Processes != null)
                {
                    for (int i = 0; i < Processes.Length; i++)
                    {
                        bool flag = Processes[i].ProcessName.Equals("ScreenKeyboard");
                        if (flag)
                        {
                            Processes[i].Kill();
                        }
                    }
                }
                // Any running copies are killed first, so only one keyboard runs. The using
                // disposes only the Process handle, and the keyboard keeps running.
                using (System.Diagnostics.Process.Start(exePath))
                {
                }
            }
        }

        /// <summary>
        /// Filters typed characters only: digits, one '.', and backspace (code 8). Example: "12.5"
        /// can be typed, but a second '.' after it is dropped.
        /// </summary>
        private void mtbMemRefundAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            //对.进行监听
            if (e.KeyChar == '.' && this.mtbMemRefundAmount.Text.IndexOf(".") != -1)
            {
                // A second '.' is rejected here. A first '.' then passes the range check below,
                // because that check exempts '.'.
                e.Handled = true;//不允许输入，相当于e.KeyChar=0;的效果
            }
            //只能输入数字和小数点
            if (e.KeyChar > 57 || e.KeyChar < 48)
            {
                if (e.KeyChar != '.' && e.KeyChar != (char)8)
                {
                    e.Handled = true;//不允许输入，相当于e.KeyChar=0;的效果
                }
            }
        }//限制文本框只能输入数字与小数点
    }
}
