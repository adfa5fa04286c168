/*
 * Runs a member point-payment dialog. The cashier types or swipes a card number, or enters a code
 * containing "wx". The member is looked up through PosApi, with a local PosMemberBC lookup as
 * fallback, and the member's remaining score is converted to money using the score rule of the
 * member's grade. The caller puts the amount owed in Tag before showing the form; when
 * DialogResult is OK, Tag holds the amount the points cover and TmpPayInfo holds the member id,
 * factor and balance. Enter in txtCode drives two steps: with _status 0 it loads the member and
 * fills the score fields, and the next Enter checks the trading password and settles. When IC-card
 * reading is enabled, timer1 polls the reader through GetNo and runs the same loading step, while
 * _forceOpen blocks closing until a read attempt has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.Components.SystemSetting.Card;
using belbebex.wpos.App.DAL.CSPos;

using belbebex.wpos.App.POS.PosMember;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.POS.PosMember.Controller.Until;
using belbebex.wpos.App.Components.Util;


namespace belbebex.wpos.App.Components.PosMember.View
{
    public partial class MemberPointPay : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Created on demand in GetVipInfo when the server check fails and the code is looked up
        /// locally instead.
        /// </summary>
        PosMemberBC _posMemberBc;
        private PosMemberUtil _posMemberUtil;
        /// <summary>
        /// Supplied by the caller. When it is not null, the settle step writes VipID, PointsFactor
        /// and the post-payment OldBalance into it.
        /// </summary>
        public HistLsPayDetailEntityInfo TmpPayInfo;
        /// <summary>
        /// 0 until a member has been loaded and its score shown; set to 1 after that, so the next
        /// Enter goes to the password and settle step.
        /// </summary>
        private int _status;
        private decimal _canUseScore;//积分总数
        private decimal _canPay;      //兑换金额
        /// <summary>
        /// The member found by GetVipInfo. Every later step reads id, phone1, remainingscore and
        /// gradeid from it, so it must be set before _status becomes 1.
        /// </summary>
        public belbebex.wpos.App.DAL.CSPos.PosMember _posMember = null;//会员
        private List<Thread> _threads;//刷卡线程
        /// <summary>
        /// While true, FormClosing cancels any close and the keypad cancel button does nothing.
        /// MemberPointPay_Load sets it when IC-card reading is on, and each card read attempt in
        /// GetNo clears it.
        /// </summary>
        public bool _forceOpen = false;


        int scss = 60;//倒计时浏览秒数
        /// <summary>
        /// Number of points that equals one unit of money. It stays 1 until GetJFExChange finds a
        /// rule with toSavePoints "1" and replaces it with scoreUsage.
        /// </summary>
        decimal pointsFactor = 1;//积分兑换比例
        /// <summary>
        /// Read from Tag in SetInit.
        /// </summary>
        private decimal PayTotal;

        /// <summary>
        /// Stays true for members found through the server. GetVipInfo sets it false when the
        /// member came from the local text lookup, which sends the second Enter to the phone-based
        /// password check.
        /// </summary>
        bool iscardnoORphone = true;
        /// <summary>
        /// Trimmed contents of txtCode at lookup time. The phone path uses it to decide what
        /// vipCardNo to record.
        /// </summary>
        string code = "";
        /// <summary>
        /// Set true when a keypad key is pressed after a member is loaded; the phone password path
        /// resets it to false.
        /// </summary>
        bool isKEYorDISK = false;
        /// <summary>
        /// Result of the trading password step. The settle block at the end of TxtCodeKeyDown runs
        /// only when this is true.
        /// </summary>
        bool ispwd = false;
        public MemberPointPay()
        {
            InitializeComponent();
            // Holds threads that FormClosing aborts if they are still alive.
            _threads = new List<Thread>();
        }

        /// <summary>
        /// Must run after Tag has been set to a boxed decimal; the cast throws for any other type.
        /// </summary>
        public void SetInit()
        {
            txtCode.Focus();
            PayTotal = (decimal)this.Tag;
        }

        /// <summary>
        /// Authorizes the session, looks the member up and stores it in _posMember. Returns true
        /// only when a member was found and has not already paid with the relevant pay type in the
        /// current sale. Any failure shows a dialog, or returns quietly, and leaves the caller at
        /// _status 0.
        /// </summary>
        private bool GetVipInfo()
        {
            #region 授权
            // Without a secret key no lookup is attempted; the dialog tells the cashier to get
            // authorization first.
            if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false))
            {
                string text = "请先获得授权后再操作！";
                FrmConfirmDialog dialog = new FrmConfirmDialog();
                dialog.SetInit(text, false);
                dialog.ShowDialog();
                return false;
            }
            #endregion
            // Set when the server check fails, so the code falls through to the local PosMemberBC
            // lookup further down.
            bool isUseScoreNull = false;
            if (!string.IsNullOrEmpty(txtCode.Text))
            {
                var jObject = "";
                var CheckVIPJObject = "";
                var iswx = false;
                code = txtCode.Text.Trim();
                string cardCode = "";
                string wxphone = "";
                // Codes containing "wx" are validated with PosApi.CkeckVipCode. All other codes go
                // to VerifyUserCard with the session's secret key.
                if (code.Contains("wx"))
                {
                    if (code.Length != 19)
                    {
                        string text = "当前录入码长度不正确，请重新录入！";
                        FrmConfirmDialog dialog = new FrmConfirmDialog();
                        dialog.SetInit(text, false);
                        dialog.ShowDialog();
                        return false;
                    }
                    // Takes the 11 characters starting at index 8 as wxphone. On a 19-character
                    // code these are characters 8 through 18, the tail of the code.
                    wxphone = code.Substring(8, 11);
                    try
                    {
                        jObject = PosApi.CkeckVipCode(wxphone, code);
                        iswx = true;
                    }
                    catch (Exception)
                    {
                        // A failed network or parse call ends the lookup silently, without a
                        // dialog.
                        return false;
                    }
                }
                else
                {
                    string hk = "＃＜＞＄￥％＆＊＋±－＝＼｜～＾" + "‘’“”〝〞〖〗【】〖〕〈〉《》〔〕｛｝「」『』〚〛﹝﹞";
                    char[] t = hk.ToCharArray();
                    int i = 0;
                    for (int j = 0; j < t.Length; j++)
                    {
                        if ((t[j] >= '0' && t[j] <= '9') || (t[j] >= 'A' && t[j] <= 'Z') || (t[j] >= 'a' && t[j] <= 'z'))
                        {
                            break;
                        }
                        i++;
                    }
                    hk = hk.Skip(i).ToString();
                    CheckVIPJObject = PosApi.VerifyUserCard(code, CurrUserLogin.SecretKey);
                    jObject = PosApi.VerifyUserCard(code, CurrUserLogin.SecretKey);
                }



                JObject joCheckVip = PosApi.JsonToJobject(jObject);
                bool success = false;
                // CheckVIPJObject is only filled on the card path, so there either response may
                // report SUCCESS. On the "wx" path only joCheckVip is checked. Both the "Result"
                // and "result" spellings are accepted.
                if (!string.IsNullOrEmpty(CheckVIPJObject))
                {
                    var CheckVIPJApi = PosApi.JsonToJobject(CheckVIPJObject);

                    success = "SUCCESS".Equals((string)CheckVIPJApi["Result"]) ||
                                          "SUCCESS".Equals((string)CheckVIPJApi["result"]) || "SUCCESS".Equals((string)joCheckVip["Result"]) ||
                                           "SUCCESS".Equals((string)joCheckVip["result"]);
                }
                else
                {
                    success = "SUCCESS".Equals((string)joCheckVip["Result"]) ||
                                           "SUCCESS".Equals((string)joCheckVip["result"]);
                }

                if (success)
                {

                    // On the "wx" path the member is found by phone. If the data array has several
                    // entries, the last one wins. The text box is then replaced with the phone
                    // number and locked, so a second Enter cannot change the code.
                    if (code.Contains("wx"))
                    {
                        string wxVip = PosApi.FindVipByCondition(wxphone);
                        JObject wxVipJsonVip = PosApi.JsonToJobject(wxVip);
                        if ("SUCCESS".Equals((string)wxVipJsonVip["result"]) && wxVipJsonVip["data"] is JArray)
                        {
                            var jsonVip = (JArray)wxVipJsonVip["data"];
                            for (int i = 0; i < jsonVip.Count; i++)
                            {
                                JObject jo = (JObject)jsonVip[i];
                                _posMember = DowloadBaseDate.JsonToPosMember(jo);
                            }
                            txtCode.Text = "";
                            txtCode.Text = wxphone;
                            txtCode.ReadOnly = true;
                            return true;
                        }
                        else
                        {
                            // The "message" field is shown when it is present; otherwise the
                            // "Message" field is shown.
                            var remessage = (string)joCheckVip["message"];
                            if (string.IsNullOrEmpty(remessage))
                            {
                                var Recode = (string)joCheckVip["Message"];
                                FrmConfirmDialog dialog = new FrmConfirmDialog();
                                dialog.SetInit(Recode, false);
                                dialog.ShowDialog();
                            }
                            else
                            {
                                var Recode = remessage;
                                FrmConfirmDialog dialog = new FrmConfirmDialog();
                                dialog.SetInit(Recode, false);
                                dialog.ShowDialog();
                            }
                            return false;
                        }
                    }



                    if (!iswx)
                    {
                        // The card-check response names the member in its "Vip" field. That value
                        // is compared with VipID and then used to download the full record.
                        cardCode = (string)joCheckVip["Vip"];

                    }

                    if (string.IsNullOrEmpty(cardCode))
                    {
                        return false;
                    }

                    // Blocks a second points payment by the same member in one sale: any existing
                    // pay detail with this VipID and a pay type containing "JF" rejects the card.
                    foreach (HistLsPayDetailEntityInfo info in CurrUserLogin.CurrHistLsPayDetailEntityInfo)
                    {
                        if (cardCode == info.VipID.ToString() && info.PayType.Contains("JF"))
                        {
                            FrmConfirmDialog dialog = new FrmConfirmDialog();
                            dialog.SetInit("本次消费该会员已支付过一次，请使用现金支付或更换会员卡", false);
                            dialog.ShowDialog();
                            return false;
                        }
                    }

                    

                    //下载会员
                    string QryVipById = PosApi.QryVipById(cardCode);
                    JObject viqJbject = PosApi.JsonToJobject(QryVipById);
                    // If this download does not succeed, isUseScoreNull is still false, so the
                    // method falls through to the final return false without showing a dialog.
                    if ("SUCCESS".Equals((string)viqJbject["result"]))
                    {
                        JObject joData = (JObject)viqJbject["data"];
                        _posMember = DowloadBaseDate.JsonToPosMember(joData);
                        return true;
                    }
                }
                else
                {
                    isUseScoreNull = true;
                }

                // Local fallback, reached only when the server check did not report SUCCESS.
                if (!string.IsNullOrEmpty(txtCode.Text))
                {
                    if (isUseScoreNull)
                    {
                        _posMemberBc = new PosMemberBC();
                        //判断是会员卡号还是联系电话
                        PosMemberUtil _posMemberUtil = _posMemberBc.GetPosMembersbyText(txtCode.Text);
                        //存在该会员信息
                        if (_posMemberUtil.posMember != null)
                        {
                            _posMember = _posMemberUtil.posMember;
                            // On this path the duplicate check looks for pay types containing
                            // "HYQB" instead of "JF", and it also clears the text box before
                            // returning.
                            foreach (HistLsPayDetailEntityInfo info in CurrUserLogin.CurrHistLsPayDetailEntityInfo)
                            {
                                if (_posMemberUtil.posMember.id == info.VipID && info.PayType.Contains("HYQB"))
                                {
                                    string text = "本次消费该会员已支付过一次，请使用现金支付或更换会员卡";
                                    FrmConfirmDialog dialog = new FrmConfirmDialog();
                                    dialog.SetInit(text, false);
                                    dialog.ShowDialog();
                                    txtCode.Text = "";
                                    return false;
                                }
                            }
                            // Marks the member as found locally. The second Enter then verifies
                            // the password through FindVipByCondition on the typed text instead of
                            // QryVipById.
                            iscardnoORphone = false;
                            return true;
                        }
                        // No local member either: the text is cleared and the server's "message"
                        // is shown, or a default not-found text when it is empty.
                        txtCode.Text = "";
                        var remessage = (string)joCheckVip["message"];
                        if (string.IsNullOrEmpty(remessage))
                        {
                            var Recode = "未查询到该卡信息！";
                            FrmConfirmDialog dialog = new FrmConfirmDialog();
                            dialog.SetInit(Recode, false);
                            dialog.ShowDialog();
                        }
                        else
                        {
                            var Recode = remessage;
                            FrmConfirmDialog dialog = new FrmConfirmDialog();
                            dialog.SetInit(Recode, false);
                            dialog.ShowDialog();
                        }
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Handles both Enter presses. A non-positive Tag amount makes Enter do nothing. With
        /// _status 0 it loads the member and shows the points and their money value. With _status 1
        /// it runs the password step for the path the member came from, then settles through Tag
        /// and DialogResult.
        /// </summary>
        private void TxtCodeKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                decimal pay = Convert.ToDecimal(this.Tag);
                if (pay > 0)
                {
                    if (_status == 0)
                    {
                        if (!string.IsNullOrEmpty(this.txtCode.Text))//刷会员卡  #双击回车
                        {
                            if (GetVipInfo())
                            {

                                try
                                {

                                    txtCode.ReadOnly = true;
                                    // A remainingscore of -999 is shown as zero points. If the
                                    // conversion or the rule query throws, both the points and the
                                    // payable amount become 0 instead of leaving stale values.
                                    _canUseScore = Convert.ToDecimal(_posMember.remainingscore);
                                    if (_canUseScore == -999)
                                    {
                                        _canUseScore = 0;
                                    }
                                    _canPay = GetJFExChange(_canUseScore);
                                }
                                catch (Exception)
                                {
                                    _canUseScore = 0;
                                    _canPay = 0;
                                }

                                txtCanUsePoint.Text = _canUseScore.ToString("0.00");
                                labCanUseMoney.Text = _canPay.ToString("0.00") + "元";
                                // From here the next Enter takes the password branch instead of
                                // looking the member up again.
                                _status = 1;
                            }
                        }
                    }
                    else if (!iscardnoORphone)
                    {
                        // This handler already runs on the UI thread, so Invoke runs the lambda
                        // synchronously and the flags it sets are visible to the ispwd check
                        // below.
                        ThreadStart process = () =>
                        {//根据手机号码找会员
                            string findVipJson = PosApi.FindVipByCondition(txtCode.Text.Trim());
                            JObject jo = PosApi.JsonToJobject(findVipJson);
                            if ("SUCCESS".Equals((string)jo["result"]))
                            {
                                JArray ja = (JArray)jo["data"];
                                if (ja.Count > 0)
                                {
                                    //是否设置过交易密码
                                    JObject jop = (JObject)ja[0];
                                    // A missing passwordForTrading on the first matching member
                                    // means no password is required, so the payment goes through
                                    // directly.
                                    string pwd_obj=(string)jop["passwordForTrading"];
                                    if (pwd_obj == null)
                                    {
                                        ispwd = true;
                                        iscardnoORphone = true;
                                        isKEYorDISK = false;
                                        return;
                                    }
                                    // The stored password is passed to FrmMemberSetPwd for
                                    // verification. OK means the cashier entered it correctly
                                    // enough for the dialog to accept.
                                    FrmMemberSetPwd frm = new FrmMemberSetPwd(true, pwd_obj);
                                    DialogResult dr = frm.ShowDialog();
                                    if (dr == DialogResult.OK)
                                    {
                                        //初始化
                                        ispwd = true;
                                        iscardnoORphone = true;
                                        isKEYorDISK = false;
                                        return;
                                    }
                                    else
                                    {
                                        //没有输入密码不进行积分兑换支付
                                        CurrUserLogin.CurrSaleTradeInfo.MobilePhone = _posMember.phone1;
                                        ispwd = false;
                                        if (TmpPayInfo != null)
                                        {
                                        TmpPayInfo.VipID = _posMember.id;
                                        TmpPayInfo.vipCode = _posMember.vipcode;
                                        TmpPayInfo.VipName = _posMember.vipname;
                                        TmpPayInfo.OldBalance = 0;
                                        // A code that is empty or contains "wx" is recorded as
                                        // card number "WX"; otherwise the typed code itself is
                                        // recorded.
                                        if (string.IsNullOrEmpty(code) || code.Contains("wx"))
                                        {
                                            TmpPayInfo.vipCardNo = "WX";
                                        }
                                        else
                                        {
                                            TmpPayInfo.vipCardNo = code;
                                        }
                                        }
                                    }
                                }
                            }
                        };
                        this.Invoke(process);
                    }
                    else
                    {
                        //刷卡
                        string vipJson = PosApi.QryVipById(_posMember.id.ToString());
                        JObject joVip = PosApi.JsonToJobject(vipJson);
                        if ("SUCCESS".Equals((string)joVip["result"]))
                        {
                            //是否设置过交易密码
                            string pwd_obj = (string)joVip["data"]["passwordForTrading"];
                            if (pwd_obj == null)
                            {
                                ispwd = true;
                            }
                            else
                            {
                                FrmMemberSetPwd frm = new FrmMemberSetPwd(true, pwd_obj);
                                DialogResult dr = frm.ShowDialog();
                                if (dr == DialogResult.OK)
                                {
                                    ispwd = true;
                                }
                                    //没有输入密码不进行积分兑换支付
                                else
                                {
                                    ispwd = false;
                                }
                            }
                        }
                    }
                    // Also reached right after the first Enter; on a fresh form ispwd is still
                    // false then, so that press only fills the fields.
                    if (ispwd )
                    {
                        // Partial payment when points cannot cover the bill. Example:
                        // remainingscore 500, factor 100 gives _canPay 5. With pay 8, the cashier
                        // confirms, Tag becomes 5 and OldBalance is 500 - 5 × 100 = 0.
                        if (_canPay < pay)
                        {
                            FrmConfirmDialog dialog = new FrmConfirmDialog();
                            dialog.SetInit("应支付" + pay + "元，积分可支付" + _canPay + "元，是否使用该积分支付该账单部分金额？");
                            DialogResult dr = dialog.ShowDialog();
                            if (DialogResult.OK == dr)
                            {
                                if (TmpPayInfo != null)
                                {
                                    CurrUserLogin.CurrSaleTradeInfo.MobilePhone = _posMember.phone1;
                                    TmpPayInfo.VipID = _posMember.id;
                                    TmpPayInfo.OldBalance = Convert.ToDecimal(_posMember.remainingscore) - _canPay * pointsFactor;
                                    TmpPayInfo.PointsFactor = pointsFactor;
                                }
                                this.Tag = _canPay;
                                DialogResult = DialogResult.OK;
                            }
                            else//用户不使用积分支付
                            {
                                // Declining the partial payment cancels the whole dialog, not just
                                // this step.
                                DialogResult = DialogResult.Cancel;
                            }
                        }
                        else
                        {
                            // Full payment. Example: remainingscore 500, factor 100 and pay 3 give
                            // OldBalance 500 - 3 × 100 = 200 and Tag 3.
                            if (TmpPayInfo != null)
                            {
                                CurrUserLogin.CurrSaleTradeInfo.MobilePhone = _posMember.phone1;
                                TmpPayInfo.PointsFactor = pointsFactor;
                                TmpPayInfo.VipID = _posMember.id;
                                TmpPayInfo.OldBalance = Convert.ToDecimal(_posMember.remainingscore) - pay * pointsFactor;
                            }
                            this.Tag = pay;
                            DialogResult = DialogResult.OK;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The keypad button's Tag holds a virtual-key code. It is sent as a key-down and key-up
        /// pair, so the digit reaches whichever control has focus, normally txtCode.
        /// </summary>
        private void keyCodeSaleNewView1_Btn0Click(object obj)
        {
            if (!(obj is MetroButton)) return;
            int key = Convert.ToInt32((obj as MetroButton).Tag.ToString());
            PosPub.keybd_event((Byte)key, 0, 0, 0);
            PosPub.keybd_event((Byte)key, 0, PosPub.KEYEVENTF_KEYUP, 0);
            if (_status == 1)
            {
                isKEYorDISK = true;
            }
        }

        private void keyCodeSaleNewView1_btnCancelClick(object obj)
        {
            // Ignored while _forceOpen is set, so the form cannot be dismissed before the card
            // reader has been tried.
            if (!_forceOpen)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
                timer1.Enabled = false;
            }
        }

        private void keyCodeSaleNewView1_btnClearClick(object obj)
        {
            txtCode.Text = "";
        }

        private void FrmMemberPay_Load(object sender, EventArgs e)
        {
            _posMemberBc = new PosMemberBC();
        }

        private void ShowDialog(string text)
        {
            WindowsControl.ShowTextWindows(this, text);
        }

        /// <summary>
        /// Keeps focus in txtCode so that synthesized keypad keys and Enter land there.
        /// </summary>
        private void keyCodeSaleNewView1_btnCaptureChanged(object obj)
        {
            txtCode.Focus();
        }

        #region 刷卡

        public void timer1_Tick(object sender, EventArgs e)
        {
            GetNo();
        }

        /// <summary>
        /// Runs on each 500 ms timer1 tick. It stops the timer, and only when txtCode is empty and
        /// IC cards are enabled does it read a card and start the timer again. Otherwise timer1
        /// stays off and polling ends.
        /// </summary>
        private void GetNo()
        {
            timer1.Enabled = false;
            //当ICCard 可用并且电话号码为空
            //判断ICCard配置是否可用
            if (string.IsNullOrEmpty(txtCode.Text.Trim()) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                this.Invoke((ThreadStart)(() =>
                {
                    timer1.Enabled = false;
                }));

                CardFactory cardfactory = new CardFactory();
                // ReadCard is called inside the tick on the UI thread, so the form waits until it
                // returns. The card number comes back through the ref parameter.
                ICard icard = cardfactory.GetInstance("Urf_R330");

                string cardno = "";
                bool iscorrect = icard.ReadCard("", ref cardno);

                if (iscorrect)
                {
                    //刷卡成功后自动下载会员信息
                    ThreadStart ts = () =>
                    {
                        txtCode.Text = cardno;
                        _forceOpen = false;
                        decimal pay = Convert.ToDecimal(this.Tag);
                        if (pay > 0)
                        {
                            if (_status == 0)
                            {
                                if (!string.IsNullOrEmpty(txtCode.Text))
                                {
                                    if (GetVipInfo())
                                    {
                                        try
                                        {
                                            _canUseScore = Convert.ToDecimal(_posMember.remainingscore);
                                            if (_canUseScore == -999)
                                            {
                                                _canUseScore = 0;
                                            }
                                            _canPay = GetJFExChange(_canUseScore);
                                        }
                                        catch (Exception)
                                        {
                                            _canUseScore = 0;
                                            _canPay = 0;
                                        }

                                        txtCanUsePoint.Text = _canUseScore.ToString("0.00");
                                        labCanUseMoney.Text = _canPay.ToString("0.00") + "元";
                                        _status = 1;
                                    }
                                }
                            }
                        }
                       
                    };
                    this.Invoke(ts);
                }
                else
                {
                    // A failed read clears the text and keeps polling at 500 ms. When cardno is
                    // the device-not-found text, both timers stop and txtCode shows a message
                    // asking for the window to be closed and reopened.
                    ThreadStart ts = () =>
                    {
                        txtCode.Text = null;
                        if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                        {
                            timer1.Enabled = true;
                            timer1.Interval = 500;
                            _forceOpen = false;
                        }
                        if (cardno == "未检测到设备")
                        {
                            txtCode.Text = "请关闭重启该窗口";
                            _forceOpen = false;
                            timer1.Enabled = false;
                            timer2.Enabled = false;
                        }
                    };
                    this.Invoke(ts);
                }
                // Restarts polling after every read attempt. The next tick stops again at once if
                // txtCode now holds text.
                this.Invoke((ThreadStart)(() => { timer1.Enabled = true; }));
            }
        }
        #endregion

        /// <summary>
        /// Queries the score rule for the member's grade. Only when toSavePoints is "1" does it set
        /// pointsFactor to scoreUsage, show the rate in metroLabel4 and return canUseScore /
        /// pointsFactor. Example: 350 points at 100 per unit returns 3.5. Any other result returns
        /// 0 and leaves pointsFactor unchanged.
        /// </summary>
        private decimal GetJFExChange(decimal canUseScore)
        {
            //会员积分兑换比例
            decimal qbmoney = 0;
            string VipScoreRuleJson = PosApi.QryVipScoreRule(_posMember.gradeid.ToString());
            JObject joscore = PosApi.JsonToJobject(VipScoreRuleJson);
            if ("SUCCESS".Equals((string)joscore["result"]))
            {
                JObject jsvalues = (JObject)joscore["data"];
                var usescore = (string)jsvalues["toSavePoints"];
                if (!string.IsNullOrEmpty(usescore) && usescore.Equals("1"))
                {
                    pointsFactor = PosConvert.GetValueByObjDec(jsvalues, "scoreUsage");
                    metroLabel4.Text = "每" + pointsFactor.ToString() + "分可抵扣1元";
                    qbmoney = canUseScore / pointsFactor;
                }
            }
            return qbmoney;
        }

        /// <summary>
        /// Refuses to close while _forceOpen is set; this also covers Escape and the cancel button.
        /// </summary>
        private void FrmMemberPoint_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_forceOpen)
            {
                e.Cancel = true;
            }

            foreach (Thread d in _threads)
            {
                if (d.IsAlive)
                {
                    d.Abort();
                }
            }
        }

        private void MemberPointPay_Load(object sender, EventArgs e)
        {
            // With IC cards enabled, _forceOpen is set at load so the dialog stays up until GetNo
            // has made a read attempt.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                _forceOpen = true;
                timer2.Interval = 1000;
                timer2.Tick += new EventHandler(timer2_Tick);
                timer2.Start();
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Once a member is loaded, the cashier can lower the points to spend. A value that does
        /// not parse, is zero or less, or exceeds the available score is reset to the full score
        /// with a warning. Otherwise _canPay is recomputed from the server rule for the new amount.
        /// </summary>
        private void txtCanUsePoint_TextChanged(object sender, EventArgs e)
        {
            if (_posMember != null)
            {
                decimal canpoint;
                decimal.TryParse(txtCanUsePoint.Text.Trim(), out canpoint);
                if (canpoint <= 0 || canpoint > _canUseScore)
                {
                    txtCanUsePoint.Text = _canUseScore.ToString("0.00");
                    string text = "兑换积分不足，请重新选择支付方式！";
                    FrmConfirmDialog dialog = new FrmConfirmDialog();
                    dialog.SetInit(text, false);
                    dialog.ShowDialog();
                    return;
                }
                _canPay = GetJFExChange(canpoint);
                labCanUseMoney.Text = _canPay.ToString("0.00") + "元";
            }
        }

        private void MemberPointPay_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape even when txtCode has focus; FormClosing still
            // blocks the close while _forceOpen is set.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }


    }
}
