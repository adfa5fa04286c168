/*
 * Collects a member card number, phone number or other short keyed value, working in one of two
 * modes chosen by VipSysType. In mode 0, the keypad confirm key, the query button and the
 * consumer-card key call GetVipInfo. GetVipInfo checks the cloud API with both the raw and a
 * stripped form of the text, then falls back to the local _posMemberBc lookup. In mode 1, the text
 * is stripped of ';' and '?' delimiters and looked up through OracleHelper, and the matching row
 * is copied into PosConfig.eFutureMember. The caller reads the outcome from DialogResult (OK,
 * Abort for a new member, Yes for recharge), together with Tag, vipcode and vipCardCode. When
 * blICCard is set, timer1 polls a card reader through GetCarNo, and _forceOpen blocks closing
 * until a read finishes.
 */
using System;
using System.Windows.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.POS.PosMember.Controller.Until;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.SystemSetting.Card;
using belbebex.wpos.App.Components.SystemSetting;
using MetroFramework;
using MetroFramework.Controls;
using System.Collections.Generic;
using System.Data;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosConfig;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using System.Drawing;
using belbebex.wpos.App.Components.Util;
using System.Threading;
using MetroFramework.Forms;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;

namespace belbebex.wpos.App.Components.PosMember.View
{
    public partial class FrmMemberPutIn : MetroForm
    {
        #region 变量

        int id;
        decimal vipstore;
        /// <summary>
        /// Set from the typed text only on the add-member (Abort) and recharge (Yes) exits, so the
        /// caller can carry the number into the next form.
        /// </summary>
        public string vipcode;

        private PosMemberBC _posMemberBc;

        /// <summary>
        /// Rebuilt on every GetVipInfo call and returned from it, so the instance a caller holds is
        /// replaced by the next lookup.
        /// </summary>
        private PosMemberUtil _posMembers;
        private string tel = "";
        /// <summary>
        /// Enter handling in metroTextBox1_KeyDown also checks the value 1, which runs a mode-1
        /// query that only displays the result and never closes the form.
        /// </summary>
        public int _sign; //按键标识 0 会员窗体 2 孤清箱 3 备用金 4 修改桌台
        /// <summary>
        /// These three values are compared with _sign. Any of them makes Enter return the raw text
        /// in Tag, not a member object.
        /// </summary>
        private int _Gu_Qing = 2;
        private int _BeiYongJin = 3;
        private int _ZhuoHao = 4;
        private int scss = 60;

        /// <summary>
        /// FormClosing aborts every thread in this list that is still alive. The constructor
        /// creates the list so that the loop never meets null.
        /// </summary>
        List<Thread> _threads;
        /// <summary>
        /// Both the factory and the reader are created again on every GetCarNo read.
        /// </summary>
        private CardFactory _CardFactory;
        private ICard _ICard;
        /// <summary>
        /// 是否强制打开窗口直到刷卡为止
        /// </summary>
        public bool _forceOpen;
        /// <summary>
        /// Filled with posMember.idcode only on the recharge exit, alongside vipcode.
        /// </summary>
        public string vipCardCode = "";

        /// <summary>
        /// GetVipInfo resets this to true and sets it to false only when the cloud record's status
        /// is not "0". Callers test "!iscanuse &amp;&amp; vipInfo == null" to tell a disabled
        /// member apart from one that was simply not found.
        /// </summary>
        private bool iscanuse = true;//会员是否可用

        #endregion 变量

        #region 构造
        public FrmMemberPutIn()
        {
            InitializeComponent();
            // The query button's border is switched on here, after the designer settings have been
            // applied.
            btnQuery.IsShowBorder = true;

            _threads = new List<Thread>();
        }
        #endregion 构造

        #region 事件

        #region 数字键盘
        /// <summary>
        /// 处理会员号按键信息
        /// </summary>
        /// <param name="obj"></param>
        private void keyCodeSaleNewView1_Btn0Click(object obj)
        {
            // Mode 0 handles keypad keys. The block for mode 1 below is a separate check, but
            // because VipSysType has one value at a time, only one of the two blocks runs.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 0)
            {
                if (obj is MetroButton)
                {
                    // The confirm key is recognised by its button text, which includes the space,
                    // so renaming that button would stop the lookup from running.
                    if (obj.ToString().Contains("确 定"))//确认按键
                    {
                        //判断输入内容是非包含中文
                        string pattern = @"[\u4e00-\u9fa5]";
                        Regex r = new Regex(pattern);
                        Match m = r.Match(txtCode.Text);
                        if (m.Success)
                        {
                            string msg = "不允许输入汉字！";
                            var frmC = new FrmConfirmDialog();
                            frmC.SetInit(msg, false);
                            frmC.ShowDialog();
                            return;
                        }

                        // GetVipInfo may show its own authorization dialog and return null. In
                        // that case the code below falls through to the quick-create check.
                        PosMemberUtil vipInfo = GetVipInfo();
                        if (!iscanuse && vipInfo == null)
                        {
                            string msg = "该会员号不可用！";
                            var frmC = new FrmConfirmDialog();
                            frmC.SetInit(msg, false);
                            frmC.ShowDialog();
                            return;
                        }

                        if (vipInfo != null && vipInfo.posMember != null)
                        {
                            // Tag carries the whole PosMemberUtil, which holds the member, grade
                            // and label text, back to the caller together with DialogResult.OK.
                            this.Tag = vipInfo;
                            this.DialogResult = DialogResult.OK;

                            this.Close();
                            return;
                        }
                        else
                        {
                            // Quick card creation is offered only when an AuthCard value exists
                            // and the trimmed input is not empty. Otherwise a failed confirm does
                            // nothing visible.
                            if (!string.IsNullOrEmpty(CurrUserLogin.AuthCard) && !string.IsNullOrEmpty(this.txtCode.Text.Trim()))
                            {
                                MemberCreateQuickly();
                            }
                        }
                    }
                    // Reached for every key, including a confirm that did not close the form. The
                    // button's Tag holds a virtual-key code. txtCode gets focus first so that the
                    // synthesized press and release land in it. A Tag that is not numeric makes
                    // Convert.ToInt32 throw, which is logged and ignored.
                    try
                    {
                        txtCode.Focus();
                        var keycodeSale = Convert.ToInt32((obj as MetroButton).Tag.ToString());
                        PosPub.keybd_event((byte)keycodeSale, 0, 0, 0);
                        PosPub.keybd_event((byte)keycodeSale, 0, PosPub.KEYEVENTF_KEYUP, 0);
                    }
                    catch (Exception ex)
                    {
                        WXLog.Debug("按键enter出发" + ex);
                    }
                }
            }

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1)
            {
                // Looks up the customer row with the trimmed text. Column 0 is the status, and
                // only "0" counts as found.
                OracleHelper oh = new OracleHelper(1);

                string mzkcode = txtCode.Text.Trim();
                int index = mzkcode.IndexOf(';');
                int sign = mzkcode.IndexOf('?');
                int crIndex = mzkcode.IndexOf('\r');
                int n = mzkcode.Length;
                string m = "";
                if (index >= 0 && sign >= 0)
                {
                    // Length n - index - 2 drops everything up to the ';' and one trailing
                    // character, so this fits a swiped track whose '?' is last. For example,
                    // ";12345?" has n = 7 and index = 0, and Substring(1, 5) gives "12345".
                    m = mzkcode.Substring(index + 1, n - index - 2);
                }
                else
                {
                    // Without both delimiters, the whole trimmed text is used as the key.
                    m = mzkcode.Substring(0, n);
                }
                DataTable custdt = oh.findcust(m);
                // Reading Rows[0] requires findcust to return at least one row. This handler has
                // no try block, so an exception here is not caught in this handler.
                String custStatus = oh.ISO8859_GB2312(custdt.Rows[0][0].ToString());
                switch (custStatus)
                {
                    case "0":
                        // Columns 2, 4, 5, 6, 7, 9, 10 and 11 are copied into the shared
                        // PosConfig.eFutureMember, so later screens read the member from there
                        // rather than from Tag. Convert.ToSingle throws if column 9 is not
                        // numeric.
                        PosConfig.eFutureMember.CardNo = oh.ISO8859_GB2312(custdt.Rows[0][2].ToString());
                        PosConfig.eFutureMember.MemberName = oh.ISO8859_GB2312(custdt.Rows[0][4].ToString());
                        PosConfig.eFutureMember.CardStatus = oh.ISO8859_GB2312(custdt.Rows[0][5].ToString());
                        PosConfig.eFutureMember.CardMaxDate = oh.ISO8859_GB2312(custdt.Rows[0][6].ToString());
                        PosConfig.eFutureMember.CardTrack = oh.ISO8859_GB2312(custdt.Rows[0][7].ToString());
                        PosConfig.eFutureMember.MemberValue = Convert.ToSingle(oh.ISO8859_GB2312(custdt.Rows[0][9].ToString()));
                        PosConfig.eFutureMember.IsMember = oh.ISO8859_GB2312(custdt.Rows[0][10].ToString());
                        PosConfig.eFutureMember.IsAddValue = oh.ISO8859_GB2312(custdt.Rows[0][11].ToString());
                        DialogResult = DialogResult.OK;
                        this.Close();
                        break;

                    default:
                        // On any status other than "0", column 1 carries the message shown to the
                        // user.
                        string errMess = oh.ISO8859_GB2312(custdt.Rows[0][1].ToString());
                        FrmConfirmDialog fcdlog = new FrmConfirmDialog();
                        fcdlog.SetInit(errMess, false);
                        fcdlog.ShowDialog();
                        break;
                }
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="obj"></param>
        private void keyCodeSaleNewView1_btnCancelClick(object obj)
        {
            try
            {
                WXLog.Debug("卡号页面点击了【返回】按钮");
                // While _forceOpen is set, the cancel key is ignored, so the form stays up until
                // the card reader path clears the flag.
                if (!_forceOpen)
                {
                    this.Close();
                    // The timers are stopped after Close is called. For a modal dialog, Close only
                    // marks the form to close once this handler returns, so these lines still run.
                    this.timer1.Enabled = false;
                    this.timer2.Enabled = false;
                }
            }
            catch (Exception ee)
            {
                WXLog.Error("卡号页面点击【返回】按钮异常", ee);
            }
        }

        private void FrmMemberPutInNew_Load(object sender, EventArgs e)
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 0)
            {
                // In mode 0 the form's own return button is hidden, and the keypad's buttons are
                // used instead.
                btnReturn.Visible = false;
            }

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1)
            {
                // Mode 1 hides the add, recharge and keypad return keys, then moves the query
                // button below the text box (which ends at y 105). Its height becomes
                // btnAdd.Height × 1.5 + 6. For example, a height of 61 gives 97.5, which
                // Convert.ToInt32 rounds to even as 98.
                this.keyCodeSaleNewView1.btnAdd.Visible = false;
                this.keyCodeSaleNewView1.btnReChange.Visible = false;
                this.keyCodeSaleNewView1.btnReturn.Visible = false;
                btnQuery.Location = new Point(301, 112);
                btnQuery.Width = keyCodeSaleNewView1.btnAdd.Width;
                btnQuery.Height = Convert.ToInt32(keyCodeSaleNewView1.btnAdd.Height * 1.5 + 6);
                this.btnReturn.Visible = true;
                this.txtCode.Width = 370;
            }

            txtCode.Focus();
            // GetVipInfo's local fallback uses this object, so mode-0 lookups depend on Load
            // having run first.
            _posMemberBc = new PosMemberBC();
            //检测IC卡
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                // Closing stays blocked from here until GetCarNo gets a card or a failed read
                // clears the flag.
                _forceOpen = true;
                this.timer2.Interval = 1000;
                this.timer2.Tick += new EventHandler(timer2_Tick);
                this.timer2.Start();
            }
        }

        private void metroTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Used when the form is opened with _sign 1 in mode 1. It runs a customer lookup
                // through OracleHelper(1) and a card lookup through OracleHelper(2), then shows
                // FrmMemberShow if either one succeeds. It never closes this form.
                if (e.KeyCode == Keys.Enter && _sign == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1)
                {
                    OracleHelper oh = new OracleHelper(1);
                    string mzkcode = txtCode.Text.Trim();
                    int index = mzkcode.IndexOf(';');
                    int sign = mzkcode.IndexOf('?');
                    int n = mzkcode.Length;
                    string m = "";
                    if (index >= 0 && sign >= 0)
                    {
                        // The key for the customer lookup is derived exactly as in the keypad
                        // handler.
                        m = mzkcode.Substring(index + 1, n - index - 2);
                    }
                    else
                    {
                        m = mzkcode.Substring(0, n);
                    }
                    DataTable custdt = oh.findcust(m);
                    String custStatus = oh.ISO8859_GB2312(custdt.Rows[0][0].ToString());
                    String msg = oh.ISO8859_GB2312(custdt.Rows[0][1].ToString());

                    // The second lookup parses the text again. The only difference from the first
                    // parse is the handling of an embedded '\r'.
                    oh = new OracleHelper(2);
                    mzkcode = txtCode.Text.Trim();
                    index = mzkcode.IndexOf(';');
                    sign = mzkcode.IndexOf('?');
                    int crIndex = mzkcode.IndexOf('\r');
                    n = mzkcode.Length;
                    m = "";
                    // With no '\r', the key matches the customer lookup. If the text holds a '\r'
                    // after the '?', or holds a '\r' and no '?', the key is Substring(index + 1, n
                    // - 3). If a '\r' comes before the '?', m stays empty.
                    if (crIndex < 0)
                    {
                        if (index >= 0 && sign >= 0)
                        {
                            m = mzkcode.Substring(index + 1, n - index - 2);
                        }
                        else
                        {
                            m = mzkcode.Substring(0, n);
                        }
                    }
                    if (crIndex > sign)
                    {
                        m = mzkcode.Substring(index + 1, n - 3);
                    }
                    DataTable dt = oh.findmzk(m);
                    // Column 0 equal to "1" means the card exists. Any other value adds the
                    // card-not-found text to the message.
                    String msgRs = oh.ISO8859_GB2312(dt.Rows[0][0].ToString());
                    string strMsg = "";

                    if (msgRs != "1")
                    {
                        strMsg = "卡号不存在！";
                    }

                    // Either lookup succeeding opens the detail form. Customer fields fill code,
                    // name and score, and the card row fills the stored value from column 7.
                    if (custStatus == "0" || msgRs == "1")
                    {
                        var frmMS = new FrmMemberShow();
                        if (custStatus == "0")
                        {
                            frmMS.vipcode = oh.ISO8859_GB2312(custdt.Rows[0][2].ToString());
                            frmMS.vipname = oh.ISO8859_GB2312(custdt.Rows[0][4].ToString());
                            frmMS.vipscore = oh.ISO8859_GB2312(custdt.Rows[0][9].ToString());
                        }

                        if (msgRs == "1")
                        {
                            frmMS.vipStore = oh.ISO8859_GB2312(dt.Rows[0][7].ToString());
                        }

                        frmMS.SetInit();
                        frmMS.ShowDialog();
                    }
                    else
                    {
                        // Joins the customer lookup's own message with the card-not-found text
                        // when both lookups fail.
                        string message = msg + ",  " + strMsg;

                        var frmC = new FrmConfirmDialog();
                        frmC.SetInit(message, false);
                        frmC.ShowDialog();
                    }
                }

                if (e.KeyCode == Keys.Enter && _sign == 0)
                {
                    // Rejects only a fully empty box. Whitespace passes this check and is trimmed
                    // later.
                    if(string.IsNullOrEmpty(this.txtCode.Text))
                    {
                        belbebex.wpos.App.Components.Util.WindowsControl.ShowTextWindows("会员号/电话不能为空");
                        return;
                    }

                    // In mode 0, Enter with _sign 0 stops after the empty check. Member lookups in
                    // that mode go through the keypad, the query button and the consumer-card key.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1)
                    {
                        OracleHelper oh = new OracleHelper(1);
                        string mzkcode = txtCode.Text.Trim();
                        int index = mzkcode.IndexOf(';');
                        int sign = mzkcode.IndexOf('?');
                        int crIndex = mzkcode.IndexOf('\r');
                        int n = mzkcode.Length;
                        string m = "";
                        if (index >= 0 && sign >= 0)
                        {
                            m = mzkcode.Substring(index + 1, n - index - 2);
                        }
                        else
                        {
                            m = mzkcode.Substring(0, n);
                        }
                        DataTable custdt = oh.findcust(m);
                        string custStatus = oh.ISO8859_GB2312(custdt.Rows[0][0].ToString());
                        switch (custStatus)
                        {
                            case "0":
                                // Same column mapping into PosConfig.eFutureMember as the keypad
                                // confirm. Here the surrounding try block logs a bad row or a
                                // number that fails to convert, instead of letting it escape.
                                PosConfig.eFutureMember.CardNo = oh.ISO8859_GB2312(custdt.Rows[0][2].ToString());
                                PosConfig.eFutureMember.MemberName = oh.ISO8859_GB2312(custdt.Rows[0][4].ToString());
                                PosConfig.eFutureMember.CardStatus = oh.ISO8859_GB2312(custdt.Rows[0][5].ToString());
                                PosConfig.eFutureMember.CardMaxDate = oh.ISO8859_GB2312(custdt.Rows[0][6].ToString());
                                PosConfig.eFutureMember.CardTrack = oh.ISO8859_GB2312(custdt.Rows[0][7].ToString());
                                PosConfig.eFutureMember.MemberValue = Convert.ToSingle(oh.ISO8859_GB2312(custdt.Rows[0][9].ToString()));
                                PosConfig.eFutureMember.IsMember = oh.ISO8859_GB2312(custdt.Rows[0][10].ToString());
                                PosConfig.eFutureMember.IsAddValue = oh.ISO8859_GB2312(custdt.Rows[0][11].ToString());
                                DialogResult = DialogResult.OK;
                                this.Close();
                                break;

                            default:
                                string errMess = oh.ISO8859_GB2312(custdt.Rows[0][1].ToString());
                                FrmConfirmDialog fcdlog = new FrmConfirmDialog();
                                fcdlog.SetInit(errMess, false);
                                fcdlog.ShowDialog();
                                break;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    if (this._sign == this._Gu_Qing || this._sign == this._BeiYongJin || this._sign == this._ZhuoHao)
                    {
                        // Only the value 3 rejects empty input. With 2, empty text is accepted and
                        // Tag becomes an empty string.
                        if (this._sign == this._BeiYongJin && string.IsNullOrEmpty(this.txtCode.Text))
                        {
                            string message = "备用金不能为空";
                            var frmC = new FrmConfirmDialog();
                            frmC.SetInit(message, false);
                            frmC.ShowDialog();
                            return;
                        }

                        if (this._sign == this._ZhuoHao)
                        {
                            if (string.IsNullOrEmpty(this.txtCode.Text))
                            {
                                WindowsControl.ShowTextWindows("桌台不能为空");
                                return;
                            }

                            // The value 4 accepts one to three characters. For example, "12" is
                            // returned, and "1234" is refused.
                            if (this.txtCode.Text.Length > 3)
                            {
                                WindowsControl.ShowTextWindows("桌台长度大于三位");
                                return;
                            }
                        }

                        // The caller receives a string in Tag for these signs, whereas member
                        // lookups put a PosMemberUtil there, so the caller must read Tag according
                        // to the _sign it set.
                        this.Tag = this.txtCode.Text;
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
            }
            catch (Exception ee)
            {
                WXLog.Error("卡号输入时出错", ee);
            }
        }
        #endregion 数字键盘

        #region 新增会员
        private void keyCodeSaleNewView1_btnAddClick(object obj)
        {
            try
            {
                WXLog.Debug("卡号页面点击了【新增会员】按钮");
                // Blocked while _forceOpen is set, like the cancel key.
                if (!_forceOpen)
                {
                    vipcode = txtCode.Text;
                    // Abort tells the caller to open member creation with vipcode. No lookup is
                    // made, so vipcode can be any text, including empty.
                    DialogResult = DialogResult.Abort;
                    Close();
                    this.timer1.Enabled = false;
                }
            }
            catch (Exception ee)
            {
                WXLog.Error("新增会员异常", ee);
            }
        }

        #endregion 新增会员

        #region 会员储值
        private void keyCodeSaleNewView1_btnRechangeClick(object obj)
        {
            try
            {
                WXLog.Debug("卡号页面点击了【会员储值】按钮");
                // The checks run in order: authorization, then the recharge right, then non-empty
                // input. Each failure shows its message and stops.
                if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false))//授权判断
                {
                    string message = "请先获得授权后再操作！";
                    var frmC = new FrmConfirmDialog();
                    frmC.SetInit(message, false);
                    frmC.ShowDialog();
                    return;
                }
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.chuzhi, false))
                {
                    string message = "无此权限无法进行操作！";
                    var frmC = new FrmConfirmDialog();
                    frmC.SetInit(message, false);
                    frmC.ShowDialog();
                    return;
                }
                if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    string message = "请输入卡号！";
                    var frmC = new FrmConfirmDialog();
                    frmC.SetInit(message, false);
                    frmC.ShowDialog();
                    return;
                }

                PosMemberUtil vipInfo = GetVipInfo();
                if (!iscanuse && vipInfo == null)
                {
                    string msg = "该会员号不可用！";
                    var frmC = new FrmConfirmDialog();
                    frmC.SetInit(msg, false);
                    frmC.ShowDialog();
                    return;
                }

                // On success the caller gets DialogResult.Yes, with the typed text in vipcode and
                // the member's idcode in vipCardCode.
                if (vipInfo != null && vipInfo.posMember != null)
                {
                    vipcode = txtCode.Text;
                    vipCardCode = vipInfo.posMember.idcode;
                    DialogResult = DialogResult.Yes;
                    Close();
                }
                else
                {
                    string message = "未查询到会员信息！";
                    var frmC = new FrmConfirmDialog();
                    frmC.SetInit(message, false);
                    frmC.ShowDialog();
                }

                // Reached after both the success and the not-found paths, so card polling stays
                // off from then on.
                timer1.Enabled = false;
            }
            catch(Exception ee)
            {
                WXLog.Error("会员储值异常",ee);
            }
        }
        #endregion 会员储值

        #region 查询会员信息

        private void metroButton1_Click(object sender, EventArgs e)
        {
            // The emptiness check here does not trim, so a box holding only spaces goes on to the
            // lookups.
            if (string.IsNullOrEmpty(txtCode.Text))
            {
                string message = "请输入会员号或手机号";
                var frmC = new FrmConfirmDialog();
                frmC.SetInit(message, false);
                frmC.ShowDialog();
                return;
            }
            string pattern = @"[\u4e00-\u9fa5]";
            Regex r = new Regex(pattern);
            Match match = r.Match(txtCode.Text);
            if (match.Success)
            {
                string msg = "不允许输入汉字！";
                var frmC = new FrmConfirmDialog();
                frmC.SetInit(msg, false);
                frmC.ShowDialog();
                return;
            }

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 0)
            {
                PosMemberUtil vipInfo = GetVipInfo();
                if (!iscanuse && vipInfo == null)
                {
                    string msg = "该会员号不可用！";
                    var frmC = new FrmConfirmDialog();
                    frmC.SetInit(msg, false);
                    frmC.ShowDialog();
                    return;
                }

                if (vipInfo != null && vipInfo.posMember != null)
                {
                    // Defaults to an empty array, so the detail form still opens with no
                    // times-card rows when that call does not report success.
                    JArray coupons = new JArray();
                    string vipResultCoupons = PosApi.FromVipCheckTimesCard(vipInfo.posMember.id.ToString(), "", "", "");
                    JObject vipResultCouponsJErr = PosApi.JsonToJobject(vipResultCoupons);
                    // The value is compared as upper-case text, so a JSON boolean true, whose
                    // ToString is "True", and the string "true" both pass.
                    if (((JValue)vipResultCouponsJErr["isSuccess"]).ToString().ToUpper().Equals("TRUE"))
                    {
                        coupons = ((JArray)vipResultCouponsJErr["data"]["rows"]);
                    }

                    FrmMemberShow frmMS = new FrmMemberShow();
                    // Member details are shown only when a grade was resolved as well. A member
                    // without a grade gets the no-type message.
                    if (vipInfo.posMemberGrade != null)
                    {
                        frmMS.timesCards = coupons;
                        frmMS.Tag = vipInfo;
                        frmMS.SetInit();
                        frmMS.ShowDialog();
                    }
                    else
                    {
                        string message = "未查询到相应会员类型！";
                        var frmC = new FrmConfirmDialog();
                        frmC.SetInit(message, false);
                        frmC.ShowDialog();
                    }
                }
                else if (!string.IsNullOrEmpty(CurrUserLogin.AuthCard) && !string.IsNullOrEmpty(this.txtCode.Text.Trim()))
                {
                    MemberCreateQuickly();
                }
            }

            // Same two-lookup display as Enter with _sign 1. It shows details and never closes the
            // form.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1)
            {
                OracleHelper oh = new OracleHelper(1);

                string mzkcode = txtCode.Text.Trim();
                int index = mzkcode.IndexOf(';');
                int sign = mzkcode.IndexOf('?');
                int n = mzkcode.Length;
                string m = "";
                if (index >= 0 && sign >= 0)
                {
                    m = mzkcode.Substring(index + 1, n - index - 2);
                }
                else
                {
                    m = mzkcode.Substring(0, n);
                }
                DataTable custdt = oh.findcust(m);
                String custStatus = oh.ISO8859_GB2312(custdt.Rows[0][0].ToString());
                String msg = oh.ISO8859_GB2312(custdt.Rows[0][1].ToString());

                oh = new OracleHelper(2);
                mzkcode = txtCode.Text.Trim();
                index = mzkcode.IndexOf(';');
                sign = mzkcode.IndexOf('?');
                int crIndex = mzkcode.IndexOf('\r');
                n = mzkcode.Length;
                m = "";
                if (crIndex < 0)
                {
                    if (index >= 0 && sign >= 0)
                    {
                        m = mzkcode.Substring(index + 1, n - index - 2);
                    }
                    else
                    {
                        m = mzkcode.Substring(0, n);
                    }
                }
                if (crIndex > sign)
                {
                    m = mzkcode.Substring(index + 1, n - 3);
                }
                DataTable dt = oh.findmzk(m);
                String msgRs = oh.ISO8859_GB2312(dt.Rows[0][0].ToString());
                string strMsg = "";

                if (msgRs != "1")
                {
                    strMsg = "卡号不存在！";
                }

                if (custStatus == "0" || msgRs == "1")
                {
                    var frmMS = new FrmMemberShow();
                    if (custStatus == "0")
                    {
                        frmMS.vipcode = oh.ISO8859_GB2312(custdt.Rows[0][2].ToString());
                        frmMS.vipname = oh.ISO8859_GB2312(custdt.Rows[0][4].ToString());
                        frmMS.vipscore = oh.ISO8859_GB2312(custdt.Rows[0][9].ToString());
                    }

                    if (msgRs == "1")
                    {
                        frmMS.vipStore = oh.ISO8859_GB2312(dt.Rows[0][7].ToString());
                    }

                    frmMS.SetInit();
                    frmMS.ShowDialog();
                }
                else
                {
                    string message = msg + ",  " + strMsg;

                    var frmC = new FrmConfirmDialog();
                    frmC.SetInit(message, false);
                    frmC.ShowDialog();
                }
            }

        }
        #endregion 查询会员信息

        #region 快捷办卡

        private void MemberCreateQuickly()
        {
            // Both timers stop so the card poll cannot overwrite txtCode while the two dialogs are
            // open.
            this.timer1.Enabled = false;
            this.timer2.Enabled = false;
            FrmConfirmDialog fcdlog = new FrmConfirmDialog();
            fcdlog.SetInit("未查询到相关会员信息，是否需要进行快速办卡？", "前往办卡", "不是");
            DialogResult dtr = fcdlog.ShowDialog();

            if (dtr == DialogResult.OK)
            {
                FrmMemberCreateQuickly frmMCQ = new FrmMemberCreateQuickly();
                // The typed text is passed into the creation form, so the new member starts with
                // that number.
                frmMCQ.SetInit(this.txtCode.Text, true);
                DialogResult result = frmMCQ.ShowDialog();
                // After a successful creation the timers stay off. They are turned back on only
                // when the user declines or cancels.
                if (result == DialogResult.OK)
                {
                    string message = "会员新建成功";
                    var frmC = new FrmConfirmDialog();
                    frmC.SetInit(message, false);
                    frmC.ShowDialog();
                }
                else
                {
                    this.timer1.Enabled = true;
                    this.timer2.Enabled = true;
                }
            }
            else
            {
                this.timer1.Enabled = true;
                this.timer2.Enabled = true;
            }
        }
        #endregion 快捷办卡

        #region 返回
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Shown only in mode 1. Like the Escape key, it closes without setting a result, and
            // FormClosing cancels the close while _forceOpen is set.
            this.Close();
            this.timer1.Enabled = false;
            this.timer2.Enabled = false;
        }
        #endregion 返回

        #endregion 事件

        #region 方法
        private PosMemberUtil GetVipInfo()
        {

            // Authorization is checked before iscanuse is reset. When this check fails, iscanuse
            // keeps its value from the previous call.
            if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false))//授权判断
            {
                string message = "请先获得授权后再操作！";
                var frmC = new FrmConfirmDialog();
                frmC.SetInit(message, false);
                frmC.ShowDialog();
                return null;
            }
            iscanuse = true;
            _posMembers = new PosMemberUtil();
            string memberid = "";
            bool result = false;

            //云端获取
            if (!string.IsNullOrEmpty(txtCode.Text))
            {
                // Skips leading characters up to the first ASCII letter or digit. For example,
                // ";123?" has size 1 and becomes "123?". Text with no letter or digit becomes "".
                string vipcard = txtCode.Text;
                char[] tempChar = vipcard.ToCharArray();
                int size = 0;
                for (int i = 0; i < tempChar.Length; i++)
                {
                    //两种情况 数字 与已转义后的字母
                    if ((tempChar[i] >= '0' && tempChar[i] <= '9') || (tempChar[i] >= 'A' && tempChar[i] <= 'Z') || (tempChar[i] >= 'a' && tempChar[i] <= 'z'))
                    {
                        //说明这条编号正常
                        break;
                    }
                    size++;
                }
                vipcard = vipcard.Substring(size, vipcard.Length - size).ToString();

                // Two verifications are made: one with the stripped text and one with the trimmed
                // raw text. Either result of SUCCESS is enough.
                string vipResult = PosApi.VerifyUserCard(vipcard, CurrUserLogin.SecretKey);
                JObject vipResultJ = PosApi.JsonToJobject(vipResult);

                string vipResult2 = PosApi.VerifyUserCard(txtCode.Text.Trim(),CurrUserLogin.SecretKey);
                JObject vipResultJ2 = PosApi.JsonToJobject(vipResult2);

                if ("SUCCESS".Equals((string)vipResultJ2["Result"]) || "SUCCESS".Equals((string)vipResultJ["Result"]))
                {
                    // The member id comes from the raw-text response when it succeeded, otherwise
                    // from the stripped-text response.
                    memberid = "SUCCESS".Equals((string)vipResultJ2["Result"]) ? (string)vipResultJ2["Vip"] : (string)vipResultJ["Vip"];

                    string vipResult3 = PosApi.QryVipById(memberid);
                    JObject vipResult3J = PosApi.JsonToJobject(vipResult3);
                    // The detail response uses the lower-case key "result", while the verify
                    // responses use "Result".
                    if ("SUCCESS".Equals((string)vipResult3J["result"]))
                    {
                        string status = (string)vipResult3J["data"]["status"];
                        // Any status other than "0" marks the member unusable and returns null
                        // without trying the local store.
                        if (!status.Equals("0"))
                        {
                            iscanuse = false;
                            return null;
                        }

                        JObject vipInfo = ((JObject)vipResult3J["data"]);
                        _posMembers.posMember = DowloadBaseDate.JsonToPosMember(vipInfo);
                        _posMembers.posMemberGrade = DowloadBaseDate.JsonToMemberType(vipInfo);
                        // Joins the comma-separated labels with "、". For example, "a,b,c" becomes
                        // "a、b、c", and a single label stays as it is.
                        string[] labelNames = vipInfo["labelName"].ToString().Split(',');
                        string label = "";
                        foreach (var item in labelNames)
                        {
                            if (string.IsNullOrEmpty(label))
                            {
                                label = item;
                            }
                            else
                            {
                                label = label + "、" + item;
                            }
                        }
                        _posMembers.posMemberLable = label;
                        return _posMembers;
                    }
                }
                else
                {
                    // Set only when both verifications fail. If a verification succeeds but
                    // QryVipById does not, result stays false, the local lookup is skipped and
                    // null is returned.
                    result = true;
                }
            }

            //如果没有查到，再根据条码或者手机号查询
            if (!string.IsNullOrEmpty(txtCode.Text))
            {
                if (result)
                {
                    //云端又没有查到会员信息，那就到本地查找
                    _posMembers = _posMemberBc.GetPosMembersbyText(txtCode.Text);
                    if (_posMembers != null)
                    {
                        return _posMembers;
                    }
                    return null;
                }
            }
            return null;
        }
        #endregion 方法
        #region 定时取卡号
        /// <summary>
        /// The designer enables timer1 at 500 ms, so this tick fires from the moment the form is
        /// shown. GetCarNo reads the card only when blICCard is set.
        /// </summary>
        public void timer1_Tick(object sender, EventArgs e)
        {
            GetCarNo();
        }
        /// <summary>
        /// 取卡号
        /// </summary>
        private void GetCarNo()
        {
            // Polling happens only while the box is empty. Anything typed or already read pauses
            // it.
            if (string.IsNullOrEmpty(txtCode.Text.Trim()))
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
                {
                    ThreadStart threadS1 = null;
                    ThreadStart threadS2 = null;
                    ThreadStart threadS3 = null;
                    // A Windows Forms timer ticks on the UI thread, so each Invoke runs its
                    // delegate right away. timer1 stops here while the read runs.
                    this.Invoke(threadS1 = delegate
                    {
                        this.timer1.Enabled = false;
                    }
                    );
                    _CardFactory = new CardFactory();
                    _ICard = _CardFactory.GetInstance("Urf_R330");
                    string cardno = "";
                    // cardno comes back by reference. On failure it may carry a reader message,
                    // which is checked below.
                    bool isSuccess = _ICard.ReadCard("", ref cardno);//H330没有密码，传入空值
                    if (isSuccess)
                    {
                        char[] tempChar = cardno.ToCharArray();
                        int size = 0;
                        for (int i = 0; i < tempChar.Length; i++)
                        {
                            //两种情况 数字 与已转义后的字母
                            if ((tempChar[i] >= '0' && tempChar[i] <= '9') || (tempChar[i] >= 'A' && tempChar[i] <= 'Z') || (tempChar[i] >= 'a' && tempChar[i] <= 'z'))
                            {
                                //说明这条编号正常
                                break;
                            }
                            size++;
                        }
                        //取到可能符合条件的第一个索引
                        if (size > 0) size -= 1;

                        cardno = cardno.Substring(size, cardno.Length - size).ToString();

                        this.Invoke(threadS2 = delegate
                        {
                            this.txtCode.Text = cardno;
                        }
                        );
                        // A successful read releases the forced-open lock, so the form can be
                        // closed or confirmed.
                        _forceOpen = false;
                    }
                    else
                    {
                        this.Invoke(threadS3 = delegate
                        {
                            // After the text is cleared, the empty check is always true, so any
                            // failed read restarts polling at 500 ms and releases the lock.
                            this.txtCode.Text = null;//清空错误信息
                            if (string.IsNullOrEmpty(this.txtCode.Text.Trim()))
                            {
                                this.timer1.Enabled = true;
                                this.timer1.Interval = 500;
                                _forceOpen = false;
                            }
                            // When the reader reports that no device was found, the text box shows
                            // the reconnect prompt and both timers stop.
                            if (cardno == "未检测到设备")
                            {
                                this.txtCode.Text = "请连接设备并关闭重启该窗口";
                                this.timer1.Enabled = false;
                                _forceOpen = false;
                                this.timer2.Enabled = false;
                            }
                        }
                        );
                    }
                    // Every path re-enables timer1. After the no-device case, the prompt now fills
                    // txtCode, so the empty check at the top skips further reads until the prompt
                    // is cleared.
                    this.Invoke(threadS1 = delegate
                    {
                        this.timer1.Enabled = true;
                    }
                    );
                }
            }
        }
        #endregion

        private void FrmMemberPutIn_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this._forceOpen)
            {
                // Any close attempt is cancelled while _forceOpen is set. This covers the Close
                // calls that follow DialogResult.OK in the lookup handlers.
                e.Cancel = true;
            }

            foreach (Thread threadItem in _threads)
            {
                if (threadItem.IsAlive)
                {
                    threadItem.Abort();
                }
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {

        }

        private void FrmMemberPutIn_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so Escape reaches the form even while txtCode has
            // focus. The close is still subject to the _forceOpen check in FormClosing.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                this.timer1.Enabled = false;
                this.timer2.Enabled = false;
            }
        }

        private void keyCodeSaleNewView1_btnConsumerCardClick(object obj)
        {
            // The same empty-input and CJK checks as the query button come before any lookup.
            if (string.IsNullOrEmpty(txtCode.Text))
            {
                string message = "请输入会员号或手机号";
                var frmC = new FrmConfirmDialog();
                frmC.SetInit(message, false);
                frmC.ShowDialog();
                return;
            }
            string pattern = @"[\u4e00-\u9fa5]";
            Regex r = new Regex(pattern);
            Match m = r.Match(txtCode.Text);
            if (m.Success)
            {
                string msg = "不允许输入汉字！";
                var frmC = new FrmConfirmDialog();
                frmC.SetInit(msg, false);
                frmC.ShowDialog();
                return;
            }

            // Only mode 0 is handled, and no quick-create offer is made here.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 0)
            {
                PosMemberUtil vipInfo = GetVipInfo();
                if (!iscanuse && vipInfo == null)
                {
                    string msg = "该会员号不可用！";
                    var frmC = new FrmConfirmDialog();
                    frmC.SetInit(msg, false);
                    frmC.ShowDialog();
                    return;
                }

                if (vipInfo != null && vipInfo.posMember != null)
                {
                    JArray coupons = new JArray();
                    string vipResultCoupons = PosApi.FromVipCheckTimesCard(vipInfo.posMember.id.ToString(), "", "", "");
                    JObject vipResultCouponsJErr = PosApi.JsonToJobject(vipResultCoupons);
                    // The times-card form opens only when the call reports success. It gets the
                    // rows and the member id, and any other outcome shows the no-consumption
                    // message.
                    if (((JValue)vipResultCouponsJErr["isSuccess"]).ToString().ToUpper().Equals("TRUE"))
                    {
                        coupons = ((JArray)vipResultCouponsJErr["data"]["rows"]);
                        FrmMemberConsumerCard frmMCardinfo = new FrmMemberConsumerCard();
                        frmMCardinfo.SetInit(coupons, vipInfo.posMember.id);
                        frmMCardinfo.ShowDialog();
                    }
                    else
                    {
                        string msg = "当前会员未有次卡消费信息！";
                        var frmC = new FrmConfirmDialog();
                        frmC.SetInit(msg, false);
                        frmC.ShowDialog();
                        return;
                    }
                }
                else
                {
                    // This message also covers a failed authorization inside GetVipInfo, which
                    // returns null after showing its own dialog.
                    string msg = "未查询到当前会员信息！";
                    var frmC = new FrmConfirmDialog();
                    frmC.SetInit(msg, false);
                    frmC.ShowDialog();
                    return;
                }
            }
        }
    }
}
