/*
 * Registers a new member at the till from a form that collects name, sex, birthday, phone, grade,
 * email, an optional physical card number, an optional top-up amount or times-card purchase, and
 * member tags. btnOK_Click runs a staged flow whose progress lives in _currCreatVipStage: card
 * verification, a phone lookup followed by a save or a card reissue, card initialisation, then
 * payment and top-up, after which it resets its state and closes with DialogResult.OK and the
 * result in Tag. A one-shot timer loads the store-value rules, and txtPay_TextChanged uses them
 * through GetAdaptRule to fill the gift amount. The right-hand panel1 is shared by the tag picker
 * (showMemberTag) and the times-card picker (metroButton5_Click). Their selections are kept in
 * labelList and checkTimerCardID, which the save and payment steps later read. Changing the card
 * number clears the stage, json and vipid so the next click starts over.
 */
using MetroFramework.Controls;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.Components.UserDefined.Drawing;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosMember.Controller.Until;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace belbebex.wpos.App.POS.PosMember
{
    using PosMember = belbebex.wpos.App.DAL.CSPos.PosMember;

    public partial class FrmMemberCreate : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Top-up rules from GetStoreRule, sorted by payLimit from highest to lowest. The field
        /// stays null until the rules load, and btnRule_Click and GetAdaptRule both check for that.
        /// </summary>
        private List<StoreRuleDetail> _storeRuleDetails;
        /// <summary>
        /// 1 when the male box was last checked and 2 for female. The value is passed as-is to
        /// SaveVip and UpdateVip.
        /// </summary>
        private int _sex = 1; //默认为男   

        private PosMemberBC _posMemberBc;

        private PosMemberUtil _posMembers;

        private List<PosMemberGrade> _posMemberGrades;

        /// <summary>
        /// True once a card number is set, either from SetInit's vipcode or from the card entry
        /// dialog. It turns on card verification and InitUserCard, and it makes the card number
        /// rather than the phone the recorded cardno.
        /// </summary>
        private bool _isUserCard;

        private PosMember _posMember;

        /// <summary>
        /// Copied from the selected payment just before the background print task starts, so
        /// print() reads a stable value.
        /// </summary>
        string payWayName = "";
        private int id;

        public bool isPay = false;

        /// <summary>
        /// Progress marker for btnOK_Click: 0 nothing done, 1 card checked, 2 member saved, 3 card
        /// initialised, 4 top-up done. It survives between clicks. If card initialisation fails
        /// after a save, the stage stays at 2 and json keeps the save reply, so the next click
        /// skips the save and retries only the card step.
        /// </summary>
        private int _currCreatVipStage = 0;
        /// <summary>
        /// Raw reply of SaveVip, kept across clicks together with the stage. An empty string means
        /// nothing was saved on this pass, and btnOK_Click then returns early.
        /// </summary>
        string json = "";

        /// <summary>
        /// Server id of the member being created, read from the save reply or from an existing
        /// member during a reissue. PayResult and VipStore both need it, so it must be set before
        /// any payment starts.
        /// </summary>
        private int vipid = 0;

        /// <summary>
        /// Consumption password from FrmMemberSetPwd, passed to SaveVip and UpdateVip. It is empty
        /// when no password was set.
        /// </summary>
        string vipPwd = string.Empty;//会员消费密码
        PosConfigBC _posConfigBc;

        /// <summary>
        /// dAmount, dstore and code are snapshots for print(), which runs on a Task after
        /// btnOK_Click has moved on.
        /// </summary>
        decimal dAmount;
        decimal dstore;
        string code = "";

        private bool issuretel;

        /// <summary>
        /// Set to true only after HandleExistAndUserCardVip binds the card. btnOK_Click then
        /// records the new card locally with status 1.
        /// </summary>
        private bool _reissueCardInit;

        /// <summary>
        /// Taken once when the form is constructed, in yyyyMMddHHmmss form. Every VipStore call
        /// made from this form instance receives the same value.
        /// </summary>
        string token = DateTime.Now.ToString("yyyyMMddHHmmss");
        /// <summary>
        /// Id of the times card picked in the right panel. Empty means an ordinary top-up. A
        /// non-empty value switches VipStore to BuyTimesCard, turns off gift matching and changes
        /// the receipt type.
        /// </summary>
        private string checkTimerCardID = string.Empty;
        /// <summary>
        /// Filled by ButtonClick when a times card is selected, stamped with a purchase date on
        /// success, and handed to the receipt printer.
        /// </summary>
        private TimesCardInfo timesCardInfo = new TimesCardInfo();

        /// <summary>
        /// Maps a tag group id to the single label id chosen in that group. The values are later
        /// joined with commas for SaveVip and updateMemberLabel.
        /// </summary>
        Dictionary<string, string> labelList = new Dictionary<string, string>();
        Dictionary<string, string> groupANDlabel = new Dictionary<string, string>();//分组和标签Item1对应Item2

        /// <summary>
        /// Scratch list that showMemberTag rebuilds for each group and sorts by labelID, which sets
        /// the order of that group's buttons.
        /// </summary>
        private List<Label> lableInfo = new List<Label>();

        public FrmMemberCreate()
        {
            // The designer call creates the controls and starts timer1, whose first tick loads the
            // store rules. SetInit fills the combos and the tag panel afterwards.
            InitializeComponent();

            _posMemberBc = new PosMemberBC();
            labelList = new Dictionary<string, string>();
        }

        List<PosPayment> payWayList = new List<PosPayment>();
        /// <summary>
        /// Prepares the form before it is shown. It builds the tag panel, binds the allowed payment
        /// methods and member grades, checks the male box, and sets card mode from vipcode. It also
        /// disables the amount box without the top-up right and shows the keyboard button only on
        /// one Windows version. The stage is reset to 0 so a fresh create always starts at card
        /// verification.
        /// </summary>
        public void SetInit(string vipcode = null)
        {
            
            showMemberTag();
            // Only payments marked isStore == 1 with paymentstatus other than 1 are offered, and
            // the listed codes are left out. The chosen item's paymentcode later drives PayResult
            // and changeType.
            payWayList = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.isStore == 1 && p.paymentcode!="HYQB" && p.paymentcode != "YHQ" && p.paymentcode != "MYQ" && p.paymentcode != "MTTG" && p.paymentcode != "CKZF" && p.paymentcode != "JF" && p.paymentstatus!=1).ToList();
            if (payWayList != null)
            {
                this.txtPayType.DataSource = payWayList;
                this.txtPayType.DisplayMember = "paymentname";
                this.txtPayType.ValueMember = "paymentcode";
            }
            _currCreatVipStage = 0;
            
            // Grades are bound with id as the value. btnRule_Click and GetAdaptRule compare
            // SelectedValue.ToString() with each rule's pointedVipType, so the id must stay the
            // ValueMember.
            _posMemberGrades = _posMemberBc.GetPosMemberGradesfromLocal();
            txtClass.DataSource = _posMemberGrades;
            txtClass.DisplayMember = "gradename";
            txtClass.ValueMember = "id";

            FormMain m = new FormMain();
            if (m.Text == "")
            {
                txtClass.Enabled = true;
            }
            else
            {
                this.txtClass.Enabled = false;
            }

           



            _posMember = new PosMember();
            // Checking this box raises metroCheckBox1_CheckStateChanged, which sets _sex to 1 and
            // clears the female box.
            checkBoxMan.CheckState = CheckState.Checked;

            // A supplied vipcode puts the form in card mode and shows the number on metroButton1.
            // Setting that Text also raises metroButton1_TextChanged, which clears the stage, json
            // and vipid.
            if (!string.IsNullOrEmpty(vipcode))
            {
                _isUserCard = true;
                this.metroButton1.Text = vipcode;
            }
            else
            {
                _isUserCard = false;
                this.metroButton1.Text = "点击此处录入实体卡会员";
            }
            // Without the top-up right the amount box stays empty. btnOK_Click then skips both
            // PayResult and the top-up.
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.chuzhi))
            {
                this.txtPay.Enabled = false;
            }

            // The on-screen keyboard button is shown only on Win32NT with version 6.1 and hidden
            // on every other system.
            Version vs = Environment.OSVersion.Version;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && ((vs.Major == 6 && vs.Minor == 1))) //系统为WIN7
            {
                this.metroBtnKey.Visible = true;
            }
            else
            {
                this.metroBtnKey.Visible = false;
            }

        }
        string orderNumber = "";

        /// <summary>
        /// 处理支付
        /// </summary>
        /// <returns></returns>
        private bool PayResult()
        {
            // Returns true when money for txtPay has been taken by the selected method. For WX,
            // ZFB and HZF it also leaves the provider trade number in orderNumber for VipStore.
            bool bRt = false;
            // With no selection an empty PosPayment is used. Its code matches neither CSH nor any
            // branch below, so it gets a store order and then succeeds through the final else.
            PosPayment m = this.txtPayType.SelectedItem != null ? (PosPayment)this.txtPayType.SelectedItem : new PosPayment();
            orderNumber = "";
            // Cash needs no server order and no dialog, so orderNumber stays empty.
            if (m.paymentcode == "CSH")
            {
                bRt = true;
            }
            else
            {
                // Non-cash methods first register a store order for vipid. The storeNo it returns
                // is what the payment dialogs charge against, so vipid must already hold the
                // member's id.
                string json = PosApi.addPosStoreOrder(vipid.ToString(), this.txtPay.Text.Trim());//写一条储值订单数据
                WXLog.Debug("新增pos储值订单：" + json);
                JObject jo = PosApi.JsonToJobject(json);
                if (!(bool)jo["isSuccess"])
                {
                    ShowDialog("储值订单创建失败");
                }
                if ((bool)jo["isSuccess"])
                {
                    JObject data = (JObject)jo["data"];
                    string storeNo = (string)data["storeNo"];
                    if (storeNo == null)
                    {
                        ShowDialog("储值订单创建失败");
                    }

                    // Each scanning method opens PaymentInfoDialog in a different mode (WX 1, ZFB
                    // 0, HZF 2). Only an OK result copies tradeNo into orderNumber and reports
                    // success.
                    if (storeNo != null)
                    {
                        if (m.paymentcode == "WX")
                        {
                            //微信支付
                            HistLsPayDetailEntityInfo payInfo = new HistLsPayDetailEntityInfo();
                            PaymentInfoDialog payment = new PaymentInfoDialog(1, false);
                            payment.pay = Convert.ToDecimal(this.txtPay.Text);
                            payment.TmpPayInfo = payInfo;
                            payment.storeNo = storeNo;
                            payment.SetInit();
                            DialogResult dialogResult = payment.ShowDialog();
                            if (payment != null)
                            {
                                payment.Dispose();
                                if (dialogResult == DialogResult.OK)
                                {
                                    orderNumber = payment.tradeNo;
                                    bRt = true;
                                }
                            }
                        }
                        else if (m.paymentcode == "ZFB")
                        {  //支付宝扫码支付
                            HistLsPayDetailEntityInfo payInfo = new HistLsPayDetailEntityInfo();
                            var payInfoDialog = new PaymentInfoDialog(0, false);
                            payInfoDialog.TmpPayInfo = payInfo;
                            payInfoDialog.pay = Convert.ToDecimal(this.txtPay.Text);
                            payInfoDialog.storeNo = storeNo;
                            payInfoDialog.SetInit();
                            DialogResult dialogResult = payInfoDialog.ShowDialog();
                            if (payInfoDialog != null)
                            {
                                payInfoDialog.Dispose();
                                if (dialogResult == DialogResult.OK)
                                {
                                    orderNumber = payInfoDialog.tradeNo;
                                    bRt = true;
                                }
                            }
                        }
                        else if (m.paymentcode == "HZF")
                        {
                            HistLsPayDetailEntityInfo payInfo = new HistLsPayDetailEntityInfo();
                            PaymentInfoDialog payment = new PaymentInfoDialog(2, false);
                            payment.pay = Convert.ToDecimal(this.txtPay.Text);
                            payment.storeNo = storeNo;
                            payment.TmpPayInfo = payInfo;
                            payment.SetInit();
                            DialogResult dialogResult = payment.ShowDialog();
                            {
                                if (payment != null)
                                {
                                    payment.Dispose();
                                    if (dialogResult == DialogResult.OK)
                                    {
                                        orderNumber = payment.tradeNo;
                                        bRt = true;
                                    }
                                    else
                                    {
                                        bRt = false;
                                    }
                                }
                            }
                        }
                        else if (m.paymentcode == "JF")
                        {
                            HistLsPayDetailEntityInfo payInfo = new HistLsPayDetailEntityInfo();
                            MemberPointPay point = new MemberPointPay();
                            point.TmpPayInfo = payInfo;
                            point.Tag = this.txtPay.Text;
                            point.SetInit();
                            DialogResult dialogResult = point.ShowDialog();
                            if (point != null)
                            {
                                point.Dispose();
                                if (dialogResult == DialogResult.OK)
                                {
                                    PosMember member = point._posMember;
                                    decimal pay  = Convert.ToDecimal(point.Tag);
                                    string json1 = PosApi.AddVipScore(false, pay.ToString(), "", member.id);
                                    JObject look = PosApi.JsonToJobject(json1);

                                    if ("SUCCESS".Equals((string)look["Result"]) || "SUCCESS".Equals((string)look["result"]))
                                    {
                                        bRt = true;
                                    }
                                    else
                                    {
                                        bRt = false;
                                    }
                                    
                                }
                                else
                                {
                                    bRt = false;
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // Any other method with a valid store order, such as a card payment,
                            // is treated as paid without a dialog.
                            bRt = true;
                        }
                       
                    }


                }
            }
            return bRt;
        }

        /// <summary>
        /// Validates the inputs, then continues the creation flow from whatever stage the last
        /// click reached. Each validation shows a message and returns without changing the stage.
        /// The Enter key also reaches this handler through FrmMemberCreate_KeyDown.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // When the option IsCreateWithoutCardMember is 1, a card number is required. The
            // placeholder text counts as no card.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCreateWithoutCardMember == 1)
            {
                if (string.IsNullOrEmpty(this.metroButton1.Text.Trim()) || this.metroButton1.Text.Trim().Equals("点击此处录入实体卡会员"))
                {
                    FrmConfirmDialog confirm = new FrmConfirmDialog();
                    confirm.SetInit("会员卡不能为空", false);
                    confirm.ShowDialog();
                    btnOK.Enabled = true;
                    return;
                }
            }

            if (string.IsNullOrEmpty(txtName.Text))
            {
                FrmConfirmDialog confirm = new FrmConfirmDialog();
                confirm.SetInit("会员姓名不能为空", false);
                confirm.ShowDialog();
                btnOK.Enabled = true;
                return;
            }

            // A member without a card must give a phone number. The phone is both the duplicate
            // lookup key and the cardno recorded for the trade.
            if (string.IsNullOrEmpty(this.metroButton1.Text.Trim()) || this.metroButton1.Text.Trim().Equals("点击此处录入实体卡会员"))
            {
                if (string.IsNullOrEmpty(txtTel.Text))
                {
                    FrmConfirmDialog confirm = new FrmConfirmDialog();
                    confirm.SetInit("无卡会员，手机号为必填项", false);
                    confirm.ShowDialog();
                    btnOK.Enabled = true;
                    return;
                }
            }


            // A phone that is entered must be exactly 11 characters after trimming, so a 10-digit
            // entry is rejected. IsHandset is not applied here.
            if (!string.IsNullOrEmpty(txtTel.Text) && txtTel.Text.Trim().Length != 11)
            {
                FrmConfirmDialog confirm = new FrmConfirmDialog();
                confirm.SetInit("手机号当前输入不合法", false);
                confirm.ShowDialog();
                btnOK.Enabled = true;
                return;
            }

            if (string.IsNullOrEmpty(txtClass.Text))
            {
                FrmConfirmDialog confirm = new FrmConfirmDialog();
                confirm.SetInit("类别不能为空", false);
                confirm.ShowDialog();
                return;
            }

            // Names longer than 8 characters are refused. The check counts characters, so 9
            // characters of any script fail.
            if (this.txtName.Text.Length > 8)
            {
                FrmConfirmDialog confirm = new FrmConfirmDialog();
                confirm.SetInit("会员姓名不能超过八个字符", false);
                confirm.ShowDialog();
                btnOK.Enabled = true;
                return;
            }
            // An empty amount skips both checks and, later, the top-up. A non-empty amount must
            // parse as a decimal and not exceed 999999, so 999999.5 is rejected and 999999 passes.
            if (!string.IsNullOrEmpty(txtPay.Text))
            {
                var intm = this.txtPay.Text.Trim();
                decimal payAmount;
                if (!decimal.TryParse(intm, out payAmount))
                {
                    FrmConfirmDialog confirm = new FrmConfirmDialog();
                    confirm.SetInit("金额请输入纯数字", false);
                    confirm.ShowDialog();
                    btnOK.Enabled = true;
                    return;
                }
                if (payAmount > 999999)
                {
                    FrmConfirmDialog confirm = new FrmConfirmDialog();
                    confirm.SetInit("储值金额超限", false);
                    confirm.ShowDialog();
                    btnOK.Enabled = true;
                    return;
                }
            }

            object selectedValue = txtClass.SelectedItem;

            // The selected grade's id is sent to SaveVip or UpdateVip.
            int gradeId = ((PosMemberGrade)selectedValue).id;


            try
            {
                // Stage 0 checks the card. A SUCCESS from VerifyUserCard means the card is already
                // bound, and creation is refused. A failure whose Message contains 请求超时 asks the
                // cashier to check the network. Any other failure is taken to mean the card is
                // free.
                if (_currCreatVipStage == 0)
                {
                    if (this._isUserCard)
                    {
                        string jsonSearch = PosApi.VerifyUserCard(this.metroButton1.Text.Trim(), CurrUserLogin.SecretKey);
                        JObject joSearch = PosApi.JsonToJobject(jsonSearch);

                        if ("SUCCESS".Equals((string)joSearch["Result"]) || "SUCCESS".Equals((string)joSearch["result"]))
                        {
                            FrmConfirmDialog confirm = new FrmConfirmDialog();
                            confirm.SetInit("该会员卡号已存在！请使用空卡创建新会员！", false);
                            confirm.ShowDialog();
                            btnOK.Enabled = true;
                            return;
                        }
                        else
                        {
                            try
                            {
                                string messge = (string)joSearch["Message"];
                                if (!string.IsNullOrEmpty(messge))
                                {
                                    if (messge.Contains("请求超时"))
                                    {
                                        FrmConfirmDialog confirm = new FrmConfirmDialog();
                                        confirm.SetInit("请检查当前网络！", false);
                                        confirm.ShowDialog();
                                        btnOK.Enabled = true;
                                        return;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                WXLog.Debug("网络异常原因：" + ex.ToString());
                            }
                        }
                    }
                    
                    // The stage advances whether or not a card was given, so a later click does
                    // not verify the card again.
                    _currCreatVipStage = 1;//如果有实体卡之前的验证后就需要往上跳，如果没有也需要往上跳
                    WXLog.Debug("当前会员创建阶段：完成实体卡创建");
                }

                if (_currCreatVipStage == 1)
                {
                    // Stage 1 looks the phone up. A null result means no member was found or the
                    // lookup failed, and both cases go on to create a new member.
                    PosMember m = CheckVipExist(this.txtTel.Text.Trim());

                    //这子代码作对会员信息进行处理
                    //如果会员不存在创建时候需要写入会员标签
                    if (m == null)
                    {
                        // Joins the chosen label ids in the dictionary's enumeration order. For
                        // example, {"3":"12","5":"20"} becomes "12,20".
                        string label  = "";
                        if (labelList.Count >0)
                        {
                            int intIndex = 0;
                            foreach (KeyValuePair<string, string> kvp in labelList)//循环遍历字典
                            {
                                if (intIndex == 0)
                                {
                                    label = kvp.Value;//生成查询参数
                                }
                                else
                                {
                                    label = label + "," + kvp.Value;
                                }
                                intIndex++;
                            }
                        }//处理会员标签
                        // The reply is kept in the json field, not a local, so it can be re-read
                        // on a retry at stage 2.
                        json = PosApi.SaveVip(gradeId, this.txtName.Text, _sex, dateBirthDay.Value.ToString("yyyy-MM-dd HH:mm:ss"), this.txtTel.Text, this.txtEmail.Text, 0, CurrUserLogin.CurrentUserRight.CashierName, vipPwd, label);
                    }
                    else
                    {
                        // The phone already belongs to a member. The first button (OK) clears the
                        // phone and returns at stage 1 so the cashier can enter another number.
                        // The second button (Cancel) starts a card reissue onto the existing
                        // member.
                        _posConfigBc = new PosConfigBC();
                        DialogResult dialogResult = DialogResult.Abort;
                        FrmConfirmDialog dialog = new FrmConfirmDialog();
                        dialog.StartPosition = FormStartPosition.CenterScreen;
                        dialog.SetselectInit("手机号重复！您录入的手机号已经关联会员，请检查录入内容，或者对关联该手机号的会员进行会员卡补办操作。\r\n 注：卡补办后会员关联的原卡将不能使用，请谨慎操作！", "确认", "卡补办", 50, 27);
                        dialogResult = dialog.ShowDialog();
                        if (dialogResult == DialogResult.OK)
                        {
                            this.txtTel.Text = "";
                            return;
                        }
                        else if (dialogResult == DialogResult.Cancel)
                        {
                            // A reissue only goes ahead in card mode. Without a card number
                            // nothing is bound, json is still empty, and the empty-json check
                            // below returns.
                            string sInPut = "";
                            sInPut = this._isUserCard ? this.metroButton1.Text.Trim() : "";
                            //发生卡补办流程
                            //1.查询该会员是否已在会员中心存在会员卡
                            //1.1.如果存在会员卡则将会员卡删除，手机号码作为新卡弹出，
                            //1.2.如果不存在则将当前会员信息赋值给POSMEMBER进行操装，后续的走修改会员流程
                            if (sInPut != null && sInPut != "")
                            {
                                // If the member already has a card on the server, that card is
                                // deleted there and saved locally with status 0. The member's
                                // details are then updated from the form, keeping the chosen
                                // grade, before the new card is bound.
                                string json = PosApi.checkCard(m.id, CurrUserLogin.SecretKey);
                                JObject jo = PosApi.JsonToJobject(json);

                                if ("SUCCESS".Equals((string)jo["Result"]) || "SUCCESS".Equals((string)jo["result"]))
                                {
                                    string card = (string)jo["Card"];
                                    JObject jocard = PosApi.JsonToJobject(card);
                                    string code = (string)jocard["code"];
                                    //进行会员卡删除操作
                                    string jsonDele = PosApi.DeleCard(code, CurrUserLogin.AuthCard, CurrUserLogin.SecretKey);
                                    //同时将会员卡存入会员卡表并标记为未发布
                                    _posConfigBc.SaveCardInfo(code, m.phone1, 0);

                                    m.vipname = this.txtName.Text;
                                    m.sex = _sex;
                                    m.birthday = dateBirthDay.Value.ToString("yyyy-MM-dd HH:mm:ss");
                                    m.email = this.txtEmail.Text;
                                    m.status = 0;
                                    m.createby = CurrUserLogin.CurrentUserRight.CashierName;
                                    m.phone1 = this.txtTel.Text.Trim();
                                    //保留会员等级修改

                                    string json3 = PosApi.UpdateVip(m.id, gradeId, m.vipname, m.sex.GetValueOrDefault(), m.birthday, m.phone1, m.email, 0, CurrUserLogin.CurrentUserRight.CashierName, vipPwd);

                                    //存在修改完了以后，进入处理卡的流程进行处理
                                    HandleExistAndUserCardVip(m, sInPut);//该方法既能处理手机号已存在又能处理卡号已存在的方法



                                    // The new card number is saved locally with status 1 only when
                                    // HandleExistAndUserCardVip managed to bind it.
                                    if (_reissueCardInit) _posConfigBc.SaveCardInfo(sInPut, m.phone1, 1);
                                    return;
                                }
                                else
                                {
                                    HandleExistAndUserCardVip(m, sInPut);//该方法既能处理手机号已存在又能处理卡号已存在的方法


                                    if (_reissueCardInit) _posConfigBc.SaveCardInfo(sInPut, m.phone1, 1);
                                    return;
                                }
                            }
                        }
                    }
                }

                // Nothing was saved on this pass, for example after a reissue was declined, so
                // there is nothing to finish.
                if (json == "")
                {
                    return;
                }

                {
                    JObject saveReply = PosApi.JsonToJobject(json);
                    // Only the lowercase result key is checked for the save reply. Any other value
                    // goes to the failure messages at the end.
                    if ("SUCCESS".Equals((string)saveReply["result"]))
                    {
                        _currCreatVipStage = 2;
                        WXLog.Debug("当前会员创建阶段：完成会员信息创建");

                        if (_currCreatVipStage == 2)
                        {
                            JObject jsonstr = (JObject)saveReply["data"];
                            // The new member's id is needed by the card binding and by PayResult.
                            vipid = PosConvert.GetValueByObj(jsonstr, "id");

                            if (this._isUserCard)
                            {
                                string userCardInitJson = PosApi.InitUserCard(this.metroButton1.Text.Trim(), CurrUserLogin.AuthCard, vipid.ToString(), CurrUserLogin.SecretKey);
                                JObject userCardInit = PosApi.JsonToJobject(userCardInitJson);
                                string userCardInitResult = (string)userCardInit["Result"];
                                // On a failed binding the stage stays at 2 and json is kept. The
                                // next OK click skips the save and tries InitUserCard again with
                                // the same vipid.
                                if (userCardInitResult != "SUCCESS")
                                {
                                    string wrongInfo = (string)userCardInit["Message"];

                                    btnOK.Enabled = true;
                                    FrmConfirmDialog dialog = new FrmConfirmDialog();
                                    dialog.SetInit("会员卡初始失败:" + wrongInfo, false);
                                    dialog.ShowDialog();

                                    return;
                                }
                            }

                            _currCreatVipStage = 3;
                            WXLog.Debug("当前会员创建阶段：完成实体卡创建【有无实体卡：" + _isUserCard.ToString() + "】");
                        }

                        // Stage 3 handles the optional top-up or times-card purchase, then builds
                        // the result and resets the flow.
                        if (_currCreatVipStage == 3)
                        {
                            bool isSuccess = true;
                            PosMember m = new PosMember();

                            PosPayment p = this.txtPayType.SelectedItem != null ? (PosPayment)this.txtPayType.SelectedItem : new PosPayment();

                            // PayResult runs only when an amount was entered. The top-up only
                            // happens if the payment succeeded.
                            if (!string.IsNullOrEmpty(this.txtPay.Text) && PayResult())
                            {
                                // Empty or blank amounts are normalised to "0" so the string
                                // conversions below do not fail.
                                if (string.IsNullOrEmpty(this.txtPay.Text.Trim()))
                                {
                                    this.txtPay.Text = "0";
                                }
                                if (string.IsNullOrEmpty(this.txtgive.Text.Trim()))
                                {
                                    this.txtgive.Text = "0";
                                }
                                string storeMoney = this.txtPay.Text.Trim();
                                string giveMoney = this.txtgive.Text.Trim();
                                string manualgivemoney = "";
                                // A manual gift is sent only when the gift box is editable and its
                                // value differs from the rule's amount. With a rule giving 20,
                                // typing 30 sends "30", while leaving "20.00" sends "" because
                                // 20.00 equals 20.
                                if (this.txtgive.ReadOnly == false)
                                {
                                    if (currGiveAmount != Convert.ToDecimal(this.txtgive.Text))
                                    {
                                        manualgivemoney = this.txtgive.Text != "" ? Convert.ToDecimal(this.txtgive.Text).ToString() : "0";
                                    }
                                }
                                string json2 = string.Empty;
                                // No times card selected means an ordinary top-up. Otherwise the
                                // card is bought for the member, tagged with the card number in
                                // card mode.
                                if (string.IsNullOrEmpty(checkTimerCardID))
                                {
                                    json2 = PosApi.VipStore(vipid.ToString(), storeMoney, p.id.ToString(), manualgivemoney, changeType(p.paymentcode), token, orderNumber);//会员储值
                                }
                                else
                                {
                                    WXLog.Info("此卡购买流程");
                                    json2 = PosApi.BuyTimesCard(vipid.ToString(), _isUserCard ? this.metroButton1.Text.Trim() : "", checkTimerCardID, txtTel.Text);
                                }
                                JObject j2 = PosApi.JsonToJobject(json2);
                                // Success is accepted from either a result of SUCCESS or isSuccess
                                // true.
                                if ("SUCCESS".Equals((string)j2["result"]) || "TRUE".Equals(j2["isSuccess"].ToString().ToUpper()))
                                {
                                    if (!string.IsNullOrEmpty(checkTimerCardID))
                                    {
                                        timesCardInfo.purchaseTime = CurrentDateTime.Now.ToString("yyyy-MM-dd");
                                        WindowsControl.ShowTextWindows("购买次卡成功！");
                                    }
                                    // The member is read back from the server so the receipt and
                                    // the returned member show the balance after the top-up.
                                    string jsonLook = PosApi.QryVipById(vipid.ToString());
                                    JObject joLook = PosApi.JsonToJobject(jsonLook);
                                    JObject jsonstrLook = (JObject)joLook["data"];

                                    
                                    m = DowloadBaseDate.JsonToPosMember(jsonstrLook);
                                    // The receipt and trade record use the card number in card
                                    // mode and the phone otherwise.
                                    if (_isUserCard)
                                    {
                                        code = this.metroButton1.Text.Trim();
                                    }
                                    else
                                    {
                                        code = txtTel.Text.Trim();
                                    }

                                    VipTradeHistory tradeHistory = new VipTradeHistory();
                                    tradeHistory.localid = Guid.NewGuid().ToString();
                                    tradeHistory.cardno = code;
                                    tradeHistory.vipcode = m.vipcode;
                                    tradeHistory.vipname = m.vipname;
                                    tradeHistory.payamount = Convert.ToDecimal(this.txtPay.Text.Trim());
                                    tradeHistory.tradedate = DateTime.Now;
                                    tradeHistory.tradetype = 3;
                                    tradeHistory.id = m.id;
                                    tradeHistory.makeid = CurrUserLogin.CurrentUserRight.CashierID;
                                    tradeHistory.paywaycode = p.paymentcode;
                                    tradeHistory.createby = CurrUserLogin.CurrentUserRight.CashierCode;
                                    tradeHistory.createat = DateTime.Now;
                                    tradeHistory.lastupdateat = DateTime.Now;
                                    tradeHistory.lastupdateby = CurrUserLogin.CurrentUserRight.CashierCode;
                                    tradeHistory.storetype = "1";
                                    // Shift totals in memory grow by both the stored amount and
                                    // the gift, while the local total below records only the
                                    // stored amount.
                                    CurrUserLogin.CurrReadAllOpt.ChuzhiTotal += Convert.ToDecimal(storeMoney);
                                    CurrUserLogin.CurrReadAllOpt.ZengsongTotal += Convert.ToDecimal(giveMoney);
                                    bool flagStore = _posMemberBc.InsertVipTrade(tradeHistory);
                                    bool flagADdstore = _posMemberBc.AddChuzhiTotal(ServiceLocator.CurrentUser.LoginName, ServiceLocator.CurrentUser.LoginTime, Convert.ToDecimal(storeMoney), 0, 0); //储值销售额
                                    WXLog.Debug("会员编码：" + ServiceLocator.CurrentUser.LoginName + ",时间：" + DateTime.Now.ToString() + "充值金额：" + storeMoney + flagADdstore);



                                    // These fields are copied before the Task starts because
                                    // print() reads them from another thread. The receipt is
                                    // printed only if the local trade row was inserted.
                                    dAmount = Convert.ToDecimal(storeMoney);
                                    dstore = Convert.ToDecimal(m.vipstore);
                                    payWayName = p.paymentname;

                                    if (flagStore)
                                    {
                                        Task t = new Task(print);
                                        t.Start();
                                    }

                                    // false marks that m already holds the re-read member. It
                                    // stays true when there was no top-up or it failed, and m is
                                    // then built from the save reply instead.
                                    isSuccess = false;
                                    _currCreatVipStage = 4;
                                    WXLog.Debug("当前会员创建阶段：完成会员储值【存在储值】");
                                }
                                else
                                {
                                    isSuccess = true;
                                    string mes = j2["Message"] == null || j2["Message"].ToString() == "" ? j2["message"].ToString() : j2["Message"].ToString();
                                    FrmConfirmDialog confirm = new FrmConfirmDialog();
                                    if (string.IsNullOrEmpty(checkTimerCardID))
                                    {
                                        confirm.SetInit("会员储值失败:" + mes, false);
                                    }
                                    else
                                    {
                                        confirm.SetInit("次卡购买失败:" + mes, false);
                                    }
                                    confirm.ShowDialog();
                                }
                            }

                            if (isSuccess)
                            {
                                JObject IM = (JObject)saveReply["data"];
                                m = DowloadBaseDate.JsonToPosMember(IM);

                            }

                            // The member and its local grade are returned to the caller through
                            // Tag. Tag is set only when the grade is found locally.
                            m.localid = Guid.NewGuid().ToString();
                            _posMembers = new PosMemberUtil();
                            _posMembers.posMember = m;
                            _posMembers.posMemberGrade = _posMemberBc.GetPosMemberGrade(m.gradeid);
                            if (_posMembers.posMemberGrade != null)
                            {
                                this.Tag = _posMembers;
                            }



                            // The state is cleared so the next member created from this form
                            // starts at card verification.
                            _currCreatVipStage = 0;
                            json = "";
                            vipid = 0;
                            WXLog.Debug("当前会员创建阶段：完成创建会员流程【状态初始化为0】");

                            // Setting DialogResult on a modal form makes it close once this
                            // handler returns. Close() below does the same explicitly.
                            this.DialogResult = DialogResult.OK;

                            // The chosen labels are sent again for the member's id through
                            // updateMemberLabel, in the same comma-joined form used by SaveVip.
                            string memberLabel = "";
                            if (labelList.Count > 0)
                            {
                                int labelIndex = 0;
                                foreach (KeyValuePair<string, string> kvp in labelList)
                                {
                                    if (labelIndex == 0)
                                    {
                                        memberLabel = kvp.Value;
                                    }
                                    else
                                    {
                                        memberLabel = memberLabel + "," + kvp.Value;
                                    }
                                    labelIndex++;
                                }
                                PosApi.updateMemberLabel(m.id.ToString(), memberLabel);
                            }
                        }


                        this.Close();
                    }
                    else
                    {
                        // The save was rejected. In card mode the message asks the cashier to
                        // press OK again.
                        WXLog.Debug("当前会员创建阶段：创建电子会员失败");
                        if (this._isUserCard)
                        {
                            FrmConfirmDialog confirm = new FrmConfirmDialog();
                            confirm.SetInit("实体卡数据写入成功，但会员信息创建失败！请再次点击确定重试", false);
                            confirm.ShowDialog();
                        }
                        else
                        {
                            FrmConfirmDialog confirm = new FrmConfirmDialog();
                            confirm.SetInit("会员创建失败，请核查相关输入会员信息", false);
                            confirm.ShowDialog();
                        }
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception shows its message and closes the form, which ends the flow at
                // whatever stage it reached.
                btnOK.Enabled = true;
                ShowDialog(ex.Message + "请重新刷会员卡新建会员");
                this.Close();
            }

        }
        /// <summary>
        /// Turns a payment code into the pay type number VipStore expects: CSH 1, CRD 2, ZFB 3, WX
        /// 4, HZF 5, anything else 6. For example, "WX" gives "4".
        /// </summary>
        private string changeType(string paymentCode) {
            string typeNo = "1";
            if (paymentCode.Equals("CSH")) {
                typeNo = "1";
            } else if (paymentCode.Equals("CRD")) {
                typeNo = "2";
            } else if (paymentCode.Equals("ZFB")) {
                typeNo = "3";
            } else if (paymentCode.Equals("WX")) {
                typeNo = "4";
            }else if(paymentCode.Equals("HZF"))
            {
                typeNo = "5";
            }
            else {
                typeNo = "6";
            }
            return typeNo;
        }


        /// <summary>
        /// 异步打印小票
        /// </summary>
        private void print()
        {
            PosPrintController printContr = new PosPrintController();
            if (string.IsNullOrEmpty(checkTimerCardID))
            {
                printContr.VipPrintTotal(code, dAmount, 0, dstore, payWayName, false, null, false,"",0,null);
            }
            else
            {
                printContr.VipPrintTotal(code, dAmount, 0, dstore, payWayName, true, timesCardInfo, false,"",0,null);
            }
           

        }

        /// <summary>
        /// 处理手机号已存在和实体卡号已存在的情况下的操作
        /// </summary>
        /// <param name="posmember"></param>
        private void HandleExistAndUserCardVip(PosMember posmember, string sInPut)
        {
            try
            {
                _reissueCardInit = false;
                //1.1首先对会员卡进行写入操作
                string userCardInitJson = PosApi.InitUserCard(sInPut, CurrUserLogin.AuthCard, posmember.id.ToString(), CurrUserLogin.SecretKey);
                JObject userCardInit = PosApi.JsonToJobject(userCardInitJson);
                string userCardInitResult = (string)userCardInit["Result"];
                if (userCardInitResult != "SUCCESS")
                {
                    string wrongInfo = (string)userCardInit["Message"];

                    btnOK.Enabled = true;
                    FrmConfirmDialog dialog = new FrmConfirmDialog();
                    dialog.SetInit("会员卡初始失败:" + wrongInfo, false);
                    dialog.ShowDialog();

                    return;
                }

                _reissueCardInit = true;
                bool isSuccess = true;
                PosMember m = new PosMember();


                //这里先判断是否存储充值，如果存储充值就充值，如果没有充值就略过这个步骤直接判定为需要创建的步骤
                vipid = Convert.ToInt32(posmember.id);
                if (!string.IsNullOrEmpty(this.txtPay.Text) && PayResult())
                {
                    PosPayment p = this.txtPayType.SelectedItem != null ? (PosPayment)this.txtPayType.SelectedItem : new PosPayment();

                    string storeMoney = this.txtPay.Text.Trim();
                    // A blank gift counts as "0" toward the shift total. No manual gift is sent on
                    // this path.
                    string giveMoney = string.IsNullOrEmpty(this.txtgive.Text.Trim()) ? "0" : this.txtgive.Text.Trim();
                    string json2 = string.Empty;
                    if (string.IsNullOrEmpty(checkTimerCardID))
                    {
                        json2 = PosApi.VipStore(posmember.id.ToString(), storeMoney, p.id.ToString(), "", changeType(p.paymentcode), token, orderNumber);//会员储值
                    }
                    else
                    {
                        WXLog.Info("次卡购买流程");
                        json2 = PosApi.BuyTimesCard(posmember.id.ToString(), sInPut, checkTimerCardID, posmember.phone1);
                    }
                    JObject j2 = PosApi.JsonToJobject(json2);
                    if ("SUCCESS".Equals((string)j2["result"]) || "TRUE".Equals(j2["isSuccess"].ToString().ToUpper()))
                    {
                        if (!string.IsNullOrEmpty(checkTimerCardID))
                        {
                            timesCardInfo.purchaseTime = CurrentDateTime.Now.ToString("yyyy-MM-dd");
                            WindowsControl.ShowTextWindows("购买次卡成功！");
                        }
                        string jsonLook = PosApi.QryVipById(posmember.id.ToString());
                        JObject joLook = PosApi.JsonToJobject(jsonLook);
                        // If the read-back fails, isSuccess stays true and the member passed in is
                        // returned instead of the refreshed one.
                        if ("SUCCESS".Equals((string)joLook["result"]))
                        {
                            JObject jsonstrLook = (JObject)joLook["data"];
                            m = DowloadBaseDate.JsonToPosMember(jsonstrLook);
                            string code = "";
                            if (this._isUserCard)
                            {
                                code = this.metroButton1.Text.Trim();
                            }
                            else
                            {
                                code = this.txtTel.Text.Trim();
                            }

                            VipTradeHistory tradeHistory = new VipTradeHistory();
                            tradeHistory.localid = Guid.NewGuid().ToString();
                            tradeHistory.cardno = code;
                            tradeHistory.vipcode = m.vipcode;
                            tradeHistory.vipname = m.vipname;
                            tradeHistory.payamount = Convert.ToDecimal(this.txtPay.Text.Trim());
                            tradeHistory.tradedate = DateTime.Now;
                            tradeHistory.tradetype = 3;
                            tradeHistory.id = m.id;
                            tradeHistory.makeid = CurrUserLogin.CurrentUserRight.CashierID;
                            tradeHistory.paywaycode = p.paymentcode;
                            tradeHistory.createby = CurrUserLogin.CurrentUserRight.CashierCode;
                            tradeHistory.createat = DateTime.Now;
                            tradeHistory.lastupdateat = DateTime.Now;
                            tradeHistory.lastupdateby = CurrUserLogin.CurrentUserRight.CashierCode;
                            CurrUserLogin.CurrReadAllOpt.ChuzhiTotal += Convert.ToDecimal(storeMoney);
                            CurrUserLogin.CurrReadAllOpt.ZengsongTotal += Convert.ToDecimal(giveMoney);
                            _posMemberBc.InsertVipTrade(tradeHistory);
                            bool flagADdstore = _posMemberBc.AddChuzhiTotal(ServiceLocator.CurrentUser.LoginName, ServiceLocator.CurrentUser.LoginTime, Convert.ToDecimal(storeMoney), 0, 0); //储值销售额
                            WXLog.Debug("会员编码：" + ServiceLocator.CurrentUser.LoginName + ",时间：" + DateTime.Now.ToString() + "充值金额：" + storeMoney + flagADdstore);

                            // Unlike stage 3, the receipt here is printed on the calling thread
                            // and without checking the trade insert.
                            PosPrintController printContr = new PosPrintController();
                            if (string.IsNullOrEmpty(checkTimerCardID))
                            {
                                printContr.VipPrintTotal(code, Convert.ToDecimal(storeMoney), 0, Convert.ToDecimal(m.vipstore), p.paymentname, false, null, false,"",0,null);//写入储值打印记录
                            }
                            else
                            {
                                printContr.VipPrintTotal(code, Convert.ToDecimal(storeMoney), 0, Convert.ToDecimal(m.vipstore), p.paymentname, true, timesCardInfo, false, "",0,null);
                            }

                            isSuccess = false;
                        }

                    }
                    else
                    {
                        isSuccess = true;
                        string mes = (string)j2["Message"];
                        FrmConfirmDialog confirm = new FrmConfirmDialog();
                        if (string.IsNullOrEmpty(checkTimerCardID))
                        {
                            confirm.SetInit("会员储值失败:" + mes, false);
                        }
                        else
                        {
                            confirm.SetInit("此卡购买失败:" + mes, false);
                        }
                        confirm.ShowDialog();
                    }
                }
                if (isSuccess)
                {
                    // With no successful top-up, a copy of the existing member is returned.
                    m = PosApi.CopyToT<PosMember>(posmember, new PosMember());
                }
                m.localid = Guid.NewGuid().ToString();
                _posMembers = new PosMemberUtil();
                _posMembers.posMember = m;
                _posMembers.posMemberGrade = _posMemberBc.GetPosMemberGrade(m.gradeid);
                if (_posMembers.posMemberGrade != null)
                {
                    this.Tag = _posMembers;
                }

                // Closes the modal form after the click handler finishes. btnOK_Click returns
                // right after this call.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception e)
            {
                btnOK.Enabled = true;
                ShowDialog(e.Message);
            }
        }




        /// <summary>
        /// 1.首先调会员中心制接口，如果存在，则返回信息。不存在则
        /// 2.写入会员信息返回会员编码
        /// 3.找到会员。这里需要判断，如果会员存在，则双出提示（手机号已重复，您录入的手机号已经关联会员，请检查录入内容，或者录入新手机号。）
        /// 4.用卡储值
        /// 储值成功后
        /// 返回会员信息
        /// </summary>
        /// <returns></returns>
        private PosMember CheckVipExist(string sVipCode)
        {
            PosMember m = new PosMember();

            string jsonSearch = PosApi.FindVipByCondition(sVipCode);
            JObject joSearch = PosApi.JsonToJobject(jsonSearch);

            if ("SUCCESS".Equals((string)joSearch["result"]))
            {
                JArray jsonstr = (JArray)joSearch["data"];
                if (jsonstr.Count > 0)
                {
                    m = DowloadBaseDate.JsonToPosMember((JObject)jsonstr[0]);
                    return m;
                }
                else
                {
                    return null;
                }

            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Accepts 11-digit strings that start with 1 followed by 3, 4, 5, 7 or 8, so a number
        /// whose second digit is 6 fails all three patterns. The form's own phone check uses only
        /// the length.
        /// </summary>
        public bool IsHandset(string str_handset)
        {
            if (Regex.IsMatch(str_handset, @"^1[34578][01379]\d{8}$"))
            {
                return true;
            }
            else if (Regex.IsMatch(str_handset, @"^1[34578][01256]\d{8}$"))
            {
                return true;
            }
            else if (Regex.IsMatch(str_handset, @"^(134[012345678]\d{7}|1[34578][0123456789]\d{8})$"))
            {
                return true;
            }
            else
            {
                return false;
            }

        }


        /// <summary>
        /// Requires a local part of letters, digits, _ . or -, then @, one or more dot-ended
        /// labels, and a final part of 2 to 5 letters or digits.
        /// </summary>
        public bool IsEmail(string str_Email)
        {
            return Regex.IsMatch(str_Email, @"^([a-zA-Z0-9_\.\-])+\@(([a-zA-Z0-9\-])+\.)+([a-zA-Z0-9]{2,5})+$");
        }


        /// <summary>
        /// Male and female act as a pair. Checking one clears the other and sets _sex. Unchecking
        /// does nothing, so both boxes can be clear while _sex keeps its last value.
        /// </summary>
        private void metroCheckBox1_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.checkBoxMan.CheckState == CheckState.Checked)
            {
                this.checkBoxFemale.CheckState = CheckState.Unchecked;
                _sex = 1;

            }
        }

        private void metroCheckBox2_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.checkBoxFemale.CheckState == CheckState.Checked)
            {
                this.checkBoxMan.CheckState = CheckState.Unchecked;
                _sex = 2;
            }
        }

        /// <summary>
        /// A message-box helper that takes the text. It is an overload beside Form.ShowDialog(), so
        /// calls with a string argument resolve here.
        /// </summary>
        private void ShowDialog(string text)
        {
            string str_message = text;
            FrmConfirmDialog confirm = new FrmConfirmDialog();
            confirm.SetInit(str_message, false);
            confirm.ShowDialog();
        }

        /// <summary>
        /// Lists the rules that apply to the selected grade and the current time. A rule applies
        /// when its pointedVipType equals the grade id or is empty, and when now lies between its
        /// start and end or both are ZeroTime, meaning no limit. Each rule is shown as
        /// 充{payLimit}元赠{presentLimit}元 plus its gift text.
        /// </summary>
        private void btnRule_Click(object sender, EventArgs e)
        {
            string result = "";
            if (_storeRuleDetails != null)
            {
                List<StoreRuleDetail> details = _storeRuleDetails.FindAll(v => v.pointedVipType == txtClass.SelectedValue.ToString() || v.pointedVipType == "").ToList();
                DateTime currTime = CurrentDateTime.Now;
                var selectResult = details.FindAll(v => (v.startTime <= currTime && v.endTime >= currTime) || (v.startTime == CurrentDateTime.ZeroTime && v.endTime == CurrentDateTime.ZeroTime)).ToList();
                if (selectResult != null)
                {
                    foreach (StoreRuleDetail m in selectResult)
                    {

                        result += "充" + m.payLimit + "元赠" + m.presentLimit + "元 " + m.giveMessage + "；";
                    }
                }

                string message = result;
                FrmConfirmDialog confirm = new FrmConfirmDialog();
                confirm.SetInit(message, false);
                confirm.ShowDialog();
            }
            else
            {
                string message = "未定义储值规则！";
                FrmConfirmDialog confirm = new FrmConfirmDialog();
                confirm.SetInit(message, false);
                confirm.ShowDialog();
            }
        }

        /// <summary>
        /// Loads the top-up rules from the server. Rows are read only when vipStoreRule.off is
        /// "false", then sorted and the amount box unlocked. The gift box becomes editable only
        /// when fixedStore is "false". Any exception while parsing shows the failure message
        /// instead.
        /// </summary>
        public void GetStoreRule()
        {
            List<StoreRuleDetail> storeRuleDetails = new List<StoreRuleDetail>();
            string responseString = PosApi.qryStoreRuleWeb(CurrUserLogin.PosTenant);
            JObject responseObj = PosApi.JsonToJobject(responseString);
            try
            {
                JObject jsonMap = (JObject)responseObj["jsonMap"];
                string storeOr = jsonMap["vipStoreRule"]["off"] != null ? jsonMap["vipStoreRule"]["off"].ToString() : "";
                if (storeOr.ToUpper().Equals("FALSE"))
                {
                    JArray userRows = new JArray();
                    userRows = (JArray)jsonMap["rows"];
                    if (userRows != null && userRows.Count > 0)
                    {
                        foreach (JToken user in userRows)
                        {
                            JObject jsonItem = (JObject)user;
                            StoreRuleDetail smd = new StoreRuleDetail();
                            smd.id = PosConvert.GetValueByObj(jsonItem, "id");
                            smd.payLimit = PosConvert.GetValueByObjDec(jsonItem, "payLimit");
                            smd.presentLimit = PosConvert.GetValueByObjDec(jsonItem, "presentLimit");
                            smd.isDeleted = (bool)jsonItem["isDeleted"];
                            smd.pointedVipType = jsonItem["pointedVipType"].ToString();
                            smd.startTime = jsonItem["startTime"] != null && jsonItem["startTime"].ToString() != "" ? Convert.ToDateTime(jsonItem["startTime"].ToString()) : CurrentDateTime.ZeroTime;
                            smd.endTime = jsonItem["endTime"] != null && jsonItem["endTime"].ToString() != "" ? Convert.ToDateTime(jsonItem["endTime"].ToString()) : CurrentDateTime.ZeroTime;


                            string afterStoreType = jsonItem["afterStoreType"].ToString();

                            //0：不赠送 1：赠送积分 2：赠送优惠券
                            if (afterStoreType.Equals("0"))
                            {
                                smd.giveMessage = "";
                            }
                            else if (afterStoreType.Equals("1"))
                            {
                                smd.giveMessage = " + " + jsonItem["afterStoreData"].ToString() + " 积分";
                            }
                            else if (afterStoreType.Equals("2"))
                            {
                                smd.giveMessage = " + " + jsonItem["afterStoreDataName"].ToString() + " 优惠券";
                            }

                            storeRuleDetails.Add(smd);
                        }
                        // Sorting from the highest payLimit down lets GetAdaptRule take the first
                        // rule it meets as the best one.
                        _storeRuleDetails = storeRuleDetails != null ? storeRuleDetails.OrderByDescending(p => p.payLimit).ToList() : new List<StoreRuleDetail>();

                        this.txtPay.ReadOnly = false;
                        this.txtPay.Focus();
                    }
                    else
                    {
                        FrmConfirmDialog confirm = new FrmConfirmDialog();
                        confirm.SetInit("获取储值规则失败，请稍后再试", false);
                        confirm.ShowDialog();
                        if (confirm != null)
                        {
                            confirm.Dispose();
                        }
                    }
                }
                string fixedStoreOr = jsonMap["vipStoreRule"]["fixedStore"] != null ? jsonMap["vipStoreRule"]["fixedStore"].ToString() : "";
                if (fixedStoreOr.ToUpper().Equals("FALSE"))
                {
                    this.txtgive.ReadOnly = false;
                }
                else
                {
                    this.txtgive.ReadOnly = true;
                }
            }
            catch
            {
                FrmConfirmDialog confirm = new FrmConfirmDialog();
                confirm.SetInit("获取储值规则失败，请稍后再试", false);
                confirm.ShowDialog();
                if (confirm != null)
                {
                    confirm.Dispose();
                }
            }
        }

        /// <summary>
        /// Picks the highest-threshold rule the amount reaches. With rules at 500, 200 and 100, an
        /// entry of 300 skips 500 and returns the 200 rule, while 50 returns null. A non-numeric
        /// entry shows a message and returns null.
        /// </summary>
        private StoreRuleDetail GetAdaptRule(string pay)
        {
            StoreRuleDetail details = null;
            decimal pMoney = 0.00M;
            try
            {
                pMoney = Convert.ToDecimal(pay);
            }
            catch (Exception)
            {
                FrmConfirmDialog confirm = new FrmConfirmDialog();
                confirm.SetInit("金额请输入纯数字", false);
                confirm.ShowDialog();
                return null;
            }
            if (_storeRuleDetails != null)
            {
                List<StoreRuleDetail> NPV = _storeRuleDetails.FindAll(v => v.pointedVipType == txtClass.SelectedValue.ToString() || v.pointedVipType == "").ToList();
                DateTime currTime = CurrentDateTime.Now;

                List<StoreRuleDetail> selectResult = NPV.FindAll(v => (v.startTime <= currTime && v.endTime >= currTime) || (v.startTime == CurrentDateTime.ZeroTime && v.endTime == CurrentDateTime.ZeroTime)).ToList();
                if (selectResult != null)
                {
                    foreach (StoreRuleDetail m in selectResult)
                    {

                        if (pMoney >= m.payLimit)
                        {
                            details = m;
                            break;
                        }
                    }
                }
            }
            return details;
        }
        /// <summary>
        /// Gift amount of the last matched rule, used by btnOK_Click to tell a typed gift from the
        /// rule's own. It is not cleared when a later amount matches no rule.
        /// </summary>
        decimal currGiveAmount;

        /// <summary>
        /// 充值金额匹配赠送金额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPay_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtPay.Text) && string.IsNullOrEmpty(checkTimerCardID))
            {
                var v = GetAdaptRule(this.txtPay.Text);
                if (v != null)
                {
                    currGiveAmount = v.presentLimit;
                    this.txtgive.Text = v.presentLimit.ToString("0.00");
                }
                else
                {
                    this.txtgive.Text = "0.00";
                }
            }
        }

        /// <summary>
        /// The designer starts this timer with a 500 ms interval. Disabling it first makes the
        /// rules load only once.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            GetStoreRule();
        }

        /// <summary>
        /// The card entry dialog's result sets card mode. Cancelling returns to the placeholder
        /// text, and either change of Text resets the flow through metroButton1_TextChanged.
        /// </summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {


            CardNoPutIn card = new CardNoPutIn();
            var result = card.ShowDialog();
            if (result == DialogResult.OK)
            {
                this._isUserCard = true;
                metroButton1.Text = card.Tag.ToString();
            }
            else
            {
                this._isUserCard = false;
                metroButton1.Text = "点击此处录入实体卡会员";
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.issuretel = false;
            this.Close();
        }

        /// <summary>
        /// A different card makes any saved reply or member id stale, so the flow restarts at card
        /// verification.
        /// </summary>
        private void metroButton1_TextChanged(object sender, EventArgs e)
        {
            _currCreatVipStage = 0;
            json = "";
            vipid = 0;
        }

        /// <summary>
        /// After a password is accepted the button is disabled, so the password can be set only
        /// once on this form.
        /// </summary>
        private void metroButton2_Click(object sender, EventArgs e)
        {
            FrmMemberSetPwd m = new FrmMemberSetPwd(false, null);
            var result = m.ShowDialog();
            if (result == DialogResult.OK)
            {
                vipPwd = m.firtPwd;
                this.metroButton2.Text = "已设置密码：******";
                this.metroButton2.Enabled = false;
            }
        }


        /// <summary>
        /// 回车确认键、esc取消键按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMemberCreate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.Return)
            {
                this.btnOK_Click(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// 菜单启动软键盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroBtnKey_Click(object sender, EventArgs e)
        {
            string str_ExePath = Path.Combine(SystemFilePath.DirRoot, "ScreenKeyboard.exe");
            if (File.Exists(str_ExePath))
            {
                Process[] Processes;
                Processes = Process.GetProcessesByName("ScreenKeyboard");
                for (int i = 0; i < Processes.Count(); i++)
                {
                    bool processFlag = Processes[i].ProcessName.Equals("ScreenKeyboard");
                    if (processFlag)
                    {
                        Processes[i].Kill();
                    }
                }
                using (Process p1 = Process.Start(str_ExePath))
                {

                }
            }
        }

        /// <summary>
        /// Closing the form also ends every ScreenKeyboard process it may have started.
        /// </summary>
        private void FrmMemberCreate_FormClosing(object sender, FormClosingEventArgs e)
        {
            Process[] Processes;
            Processes = Process.GetProcessesByName("ScreenKeyboard");
            for (int i = 0; i < Processes.Count(); i++)
            {
                bool processFlag = Processes[i].ProcessName.Equals("ScreenKeyboard");
                if (processFlag)
                {
                    Processes[i].Kill();
                }
            }
        }

        /// <summary>
        /// Lets only digits and backspace into the gift box, so a typed gift is always a whole
        /// number.
        /// </summary>
        private void txtgive_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')//这是允许输入退格键
            {
                if ((e.KeyChar < '0') || (e.KeyChar > '9'))//这是允许输入0-9数字
                {
                    e.Handled = true;
                }
            }
        }



        /// <summary>
        /// Shows the purchasable times cards in panel1. The buttons are built on a background
        /// thread and each is added through panel1.Invoke so the control collection is changed on
        /// the UI thread.
        /// </summary>
        private void metroButton5_Click(object sender, EventArgs e)
        {
            panel1.Controls.Clear();
            metroButton5.ForeColor = Color.White;
            metroButton5.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            metroButton6.BackColor = Color.WhiteSmoke;
            metroButton6.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
            string timerCardjson = PosApi.TimesAllCard();
            JObject timerCardJobject = PosApi.JsonToJobject(timerCardjson);
            string isSuccess = timerCardJobject["isSuccess"].ToString().ToUpper();
            if (isSuccess == "TRUE")
            {
                var jsonStr = (JArray)timerCardJobject["jsonMap"]["rows"];
                Thread timerCardThread = new Thread(() =>
                {

                    // With panel1 at 500 px, (500 - 10) / 230 gives 2 cards per row. Five cards
                    // give rowPanels 2, so the outer loop allows three rows.
                    int rowCount = (panel1.Width - 10) / 230;
                    int rowPanels = jsonStr.Count() / rowCount;
                    int selectIndex = 0;
                    for (int j = 0; j < rowPanels + 1; j++)
                    {
                        for (int i = 0; i < rowCount; i++)
                        {
                            if (selectIndex >= jsonStr.Count())
                            {
                                break;
                            }
                            //首先需要判断操作是否已经存在过期时间，则需要进行过滤
                            DateTime MachTime = new DateTime();
                            try
                            {
                                // Interval types 1 and 2 count as not expired. Other cards expire
                                // at their endTime, and an unreadable endTime also counts as not
                                // expired.
                                if (jsonStr[selectIndex]["tmIntervalType"].ToString() == "1")
                                {
                                    MachTime = CurrentDateTime.Now.AddDays(1);
                                }
                                else if (jsonStr[selectIndex]["tmIntervalType"].ToString() == "2")
                                {
                                    MachTime = CurrentDateTime.Now.AddDays(1);
                                }
                                else
                                {
                                    MachTime = Convert.ToDateTime(jsonStr[selectIndex]["endTime"].ToString());
                                }
                            }
                            catch
                            {
                                MachTime = CurrentDateTime.Now.AddDays(1);
                            }

                            //如果有效期不满足需求则需要遍历下一个数据
                            if (MachTime <= CurrentDateTime.Now)
                            {
                                selectIndex++;
                                i -= 1;
                                if (selectIndex >= jsonStr.Count())
                                {
                                    break;
                                }
                                continue;
                            }
                            // Each button shows three text parts: the type name at the top, the
                            // goods name and number of uses in the middle, and the price at the
                            // bottom.
                            List<MutilColor> mutilColors = new List<MutilColor>();
                            MetroButton timerCardControl = new MetroButton();
                            timerCardControl.IsMutilColors = true;
                            MutilColor mutilColor2 = new MutilColor();
                            mutilColor2.Text = jsonStr[selectIndex]["typeName"].ToString();
                            mutilColor2.Alignment = ContentAlignment.TopCenter;
                            mutilColor2.DefaultColor = Color.Black;
                            mutilColor2.DisableColor = Color.White;
                            mutilColor2.HoverColor = Color.White;
                            mutilColor2.PressColor = Color.White;
                            mutilColor2.FontSize = MetroFramework.MetroButtonSize.Small;
                            mutilColors.Add(mutilColor2);


                            MutilColor mutilColor0 = new MutilColor();
                            mutilColor0.Text = jsonStr[selectIndex]["tmGoodsName"].ToString() + " X " + jsonStr[selectIndex]["tmTotalTimes"].ToString();
                            mutilColor0.Alignment = ContentAlignment.MiddleLeft;
                            mutilColor0.DefaultColor = Color.Black;
                            mutilColor0.DisableColor = Color.White;
                            mutilColor0.HoverColor = Color.White;
                            mutilColor0.PressColor = Color.White;
                            mutilColor0.FontSize = MetroFramework.MetroButtonSize.Small;
                            mutilColors.Add(mutilColor0);

                            MutilColor mutilColor = new MutilColor();
                            mutilColor.Text = "￥" + jsonStr[selectIndex]["tmPrice"].ToString();
                            mutilColor.Alignment = ContentAlignment.BottomLeft;
                            mutilColor.DefaultColor = Color.Black;
                            mutilColor.DisableColor = Color.White;
                            mutilColor.HoverColor = Color.White;
                            mutilColor.PressColor = Color.White;
                            mutilColor.FontSize = MetroFramework.MetroButtonSize.Tall;
                            mutilColors.Add(mutilColor);

                            timerCardControl.MutilColors = mutilColors;

                            timerCardControl.Width = 220;
                            timerCardControl.Height = 100;
                            timerCardControl.DoubleText = true;
                            // A card at column i and row j is placed at x = 10(1+i) + 220i and y =
                            // 15(1+j) + 100j. For example, column 1 of row 1 sits at (240, 130).
                            timerCardControl.Location = new System.Drawing.Point(10 * (1 + i) + timerCardControl.Width * i, 15 * (1 + j) + timerCardControl.Height * j);
                            timerCardControl.BackColor = System.Drawing.Color.FromArgb(233, 233, 233);
                            timerCardControl.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
                            timerCardControl.UseCustomForeColor = true;
                            timerCardControl.UseCustomBackColor = true;
                            timerCardControl.FontSize = MetroFramework.MetroButtonSize.Medium;
                            timerCardControl.FontWeight = MetroFramework.MetroButtonWeight.Bold;
                            // The JSON row is kept on the button for ButtonClick to read.
                            timerCardControl.Tag = jsonStr[selectIndex];
                            timerCardControl.Click += new EventHandler(ButtonClick);
                            panel1.Invoke(new MethodInvoker(() =>
                            {
                                panel1.SuspendLayout();
                                panel1.Controls.Add(timerCardControl);
                                panel1.ResumeLayout();
                            }));
                            selectIndex++;
                        }
                        if (selectIndex >= jsonStr.Count())
                        {
                            break;
                        }
                    }
                });
                timerCardThread.Start();
            }
        }

        /// <summary>
        /// Rebuilds the tag picker, which keeps earlier choices from labelList, and swaps the tab
        /// colours.
        /// </summary>
        private void metroButton6_Click(object sender, EventArgs e)
        {
            showMemberTag();
            metroButton6.ForeColor = Color.White;
            metroButton6.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            metroButton5.BackColor = Color.WhiteSmoke;
            metroButton5.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
        }

        /// <summary>
        /// Makes the times cards a single choice that toggles on each click. Every button's colours
        /// are reset and the other cards are unchecked before the clicked one is flipped.
        /// </summary>
        private void ButtonClick(object sender, EventArgs e)
        {
            MetroButton metroButton = sender as MetroButton;
            JObject timerCard = (JObject)metroButton.Tag;
            string nowID = timerCard["id"].ToString();
            string price = timerCard["tmPrice"].ToString();
            foreach (var control in metroButton.Parent.Controls)
            {
                if (control is MetroButton)
                {
                    MetroButton metroBtn = control as MetroButton;                    
                    metroBtn.BackgroundImage = null;
                    metroBtn.BackColor = Color.FromArgb(233, 233, 233);
                    metroBtn.ForeColor = Color.FromArgb(93, 93, 93);

                    JObject timerCards = (JObject)metroBtn.Tag;
                    string id = timerCards["id"].ToString();
                    if (id != nowID)
                    {
                        metroBtn.IsChecked = false;
                    }
                }
            }

            if (metroButton.IsChecked)
            {
                metroButton.BackColor = Color.FromArgb(233, 233, 233);
                metroButton.ForeColor = Color.FromArgb(93, 93, 93);
                metroButton.IsChecked = false;
                checkTimerCardID = "";
                this.txtPay.ReadOnly = false;
                this.txtgive.ReadOnly = false;
                this.txtPay.Text = "";
                this.txtgive.Text = "";
            }
            else
            {
                // checkTimerCardID is set before txtPay.Text, so the TextChanged handler skips
                // rule matching for the card price. The amount and gift boxes are locked while the
                // card is selected.
                metroButton.IsChecked = true;
                metroButton.BackColor = Color.FromArgb(228, 108, 10);
                metroButton.ForeColor = Color.White;
                checkTimerCardID = nowID;
                try
                {
                    // An unreadable price or use count is recorded as 0 for the receipt.
                    timesCardInfo.tmPrice = Convert.ToDecimal(price);
                }
                catch
                {
                    timesCardInfo.tmPrice = 0.00M;
                }
                try
                {

                    timesCardInfo.tmTotalTimes = Convert.ToInt32(timerCard["tmTotalTimes"].ToString());
                }
                catch
                {
                    timesCardInfo.tmTotalTimes = 0;
                }

                timesCardInfo.tmGoodsName = timerCard["tmGoodsName"].ToString();
                timesCardInfo.tmGoodsId = timerCard["tmGoodsId"].ToString();
                timesCardInfo.typeId = nowID;

                timesCardInfo.typeName = timerCard["typeName"].ToString();
                this.txtPay.ReadOnly = true;
                this.txtgive.ReadOnly = true;
                this.txtPay.Text = price;
                this.txtgive.Text = "";
            }


        }

        /// <summary>
        /// Rebuilds panel1 as a one-column table, with a header row and a row of buttons for each
        /// tag group. A group's buttons are its labels in labelID order followed by an add button.
        /// Any exception is ignored, leaving whatever was built so far.
        /// </summary>
        private void showMemberTag()
        {
            try
            {
                bool isShow = false;
                panel1.Controls.Clear();
                TableLayoutPanel panel = new TableLayoutPanel();
                panel1.Controls.Add(panel);
                panel.AutoScroll = true;
                panel.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
                panel.ColumnCount = 1;
                panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
                panel.Dock = DockStyle.Fill;
                panel.Location = new Point(0, 0);
                panel.Name = "showTagTable";
                panel.Size = new Size(500, 467);
                panel.TabIndex = 0;
                string label = PosApi.qryMemberLabel();
                JObject labelResult = PosApi.JsonToJobject(label);
                if (labelResult["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                {
                    JArray jsonstr = (JArray)labelResult["data"];
                    if (jsonstr.Count > 0)
                    {
                        for (int i = 0; i < jsonstr.Count; i++)
                        {

                            MetroLabel metroLabel = new MetroLabel();
                            metroLabel.Width = 220;
                            metroLabel.Height = 39;
                            metroLabel.Text = jsonstr[i]["groupName"].ToString();
                            metroLabel.Dock = DockStyle.Left;
                            metroLabel.BackColor = Color.Transparent;
                            metroLabel.FontSize = MetroFramework.MetroLabelSize.Medium;
                            metroLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
                            metroLabel.Tag = jsonstr[i]["groupId"].ToString();

                            panel.RowCount += 1;
                            panel.RowStyles.Add(new RowStyle(SizeType.Absolute, metroLabel.Height));
                            panel.Controls.Add(metroLabel, 0, panel.RowCount - 1);

                            JArray jsonLabels = jsonstr[i]["label"] == null || jsonstr[i]["label"].ToString() == "" ? new JArray() : (JArray)jsonstr[i]["label"];
                            lableInfo.Clear();
                            foreach (JToken labels in jsonLabels)
                            {
                                Label legend = new Label();
                                legend.labelID = labels["labelId"] == null ? 0 : Convert.ToInt16(labels["labelId"].ToString());
                                legend.labelName = labels["labelName"].ToString();
                                lableInfo.Add(legend);

                            }

                            lableInfo = lableInfo.OrderBy(p => p.labelID).ToList();
                            // With the table's 500 px width, (500 - 10) / 120 gives 4 buttons per
                            // row.
                            int rowCount = (panel.Width - 10) / 120;
                            int rowPanels = jsonLabels.Count() / rowCount;
                            int labelIndex = 0;
                            MetroLabel labelPanel = new MetroLabel();
                            for (int j = 0; j < rowPanels + 1; j++)
                            {
                                for (int k = 0; k < rowCount; k++)
                                {
                                    // The loop runs one slot past the last label to place the add
                                    // button. With 3 labels, slots 0 to 2 hold labels and slot 3
                                    // holds the add button. With 4 labels, the add button starts a
                                    // second row.
                                    if (labelIndex <= jsonLabels.Count())
                                    {
                                        if (labelIndex == jsonLabels.Count())
                                        {
                                            MetroButton addLabel = new MetroButton();
                                            addLabel.Width = 110;
                                            addLabel.Height = 39;
                                            addLabel.Text = "添加";
                                            addLabel.Location = new System.Drawing.Point(10 * (1 + k) + addLabel.Width * k, 15 * (1 + j) + addLabel.Height * j);
                                            addLabel.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                            addLabel.BackColor = Color.WhiteSmoke;
                                            addLabel.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                            addLabel.UseCustomForeColor = true;
                                            addLabel.UseCustomBackColor = true;
                                            addLabel.FontSize = MetroFramework.MetroButtonSize.Medium;
                                            addLabel.FontWeight = MetroFramework.MetroButtonWeight.Bold;
                                            addLabel.Tag = jsonstr[i]["groupId"].ToString();
                                            addLabel.Click += new EventHandler(tagbtnAdd_Click);
                                            labelPanel.Controls.Add(addLabel);
                                            labelIndex++;

                                        }
                                        else
                                        {
                                            MetroButton labelBtn = new MetroButton();
                                            labelBtn.Width = 110;
                                            labelBtn.Height = 39;
                                            labelBtn.DoubleText = true;
                                            labelBtn.Text = lableInfo[labelIndex].labelName.ToString();
                                            labelBtn.Location = new System.Drawing.Point(10 * (1 + k) + labelBtn.Width * k, 15 * (1 + j) + labelBtn.Height * j);

                                            // Checked labels are restored from labelList so
                                            // choices survive a rebuild. isShow turns true the
                                            // first time a label is drawn while labelList is
                                            // empty, and every later label then takes plain
                                            // colours.
                                            if (labelList.Count > 0 && !isShow)
                                            {

                                                if (labelList.Keys.Contains(jsonstr[i]["groupId"].ToString()))
                                                {
                                                    if (this.labelList[jsonstr[i]["groupId"].ToString()] == lableInfo[labelIndex].labelID.ToString())
                                                    {
                                                        labelBtn.IsChecked = true;
                                                        labelBtn.ForeColor = Color.White;
                                                        labelBtn.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                                    }
                                                    else
                                                    {
                                                        labelBtn.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                                        labelBtn.BackColor = Color.WhiteSmoke;
                                                        labelBtn.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                                    }
                                                }
                                                else
                                                {
                                                    labelBtn.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                                    labelBtn.BackColor = Color.WhiteSmoke;
                                                    labelBtn.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                                }
                                            }
                                            else
                                            {
                                                isShow = true;
                                                labelBtn.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                                labelBtn.BackColor = Color.WhiteSmoke;
                                                labelBtn.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                            }
                                            
                                            labelBtn.UseCustomForeColor = true;
                                            labelBtn.UseCustomBackColor = true;
                                            labelBtn.FontSize = MetroFramework.MetroButtonSize.Medium;
                                            labelBtn.FontWeight = MetroFramework.MetroButtonWeight.Bold;
                                            // The Tag is group id, X, label id, for example
                                            // "3X12". tagbtn_Click splits on X to update
                                            // labelList.
                                            labelBtn.Tag = jsonstr[i]["groupId"].ToString() + "X" + lableInfo[labelIndex].labelID.ToString();
                                            labelBtn.Click += new EventHandler(tagbtn_Click);
                                            labelPanel.Controls.Add(labelBtn);
                                            labelIndex++;
                                        }
                                    }
                                }
                            }

                            // Each group's row is 60 px per button row, so 3 labels give 60 and 4
                            // labels give 120.
                            labelPanel.Height = (rowPanels + 1) * 60;
                            panel.RowCount += 1;
                            panel.RowStyles.Add(new RowStyle(SizeType.Absolute, labelPanel.Height));
                            panel.Controls.Add(labelPanel, 0, panel.RowCount - 1);
                            labelPanel.Dock = DockStyle.Fill;
                        }
                    }
                    else
                    {
                        // With no tag groups, only a hint is shown directly in panel1.
                        MetroLabel metroLabel = new MetroLabel();
                        metroLabel.Width = panel1.Width - 20;
                        metroLabel.Height = 39;
                        metroLabel.Text = "当前无会员标签信息，请登录云平台，添加标签组后使用";
                        metroLabel.Dock = DockStyle.Left;
                        metroLabel.BackColor = Color.Transparent;
                        metroLabel.FontSize = MetroFramework.MetroLabelSize.Small;
                        metroLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
                        metroLabel.Location = new System.Drawing.Point(10, panel1.Height / 6);
                        panel1.Controls.Add(metroLabel);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps one label per group. Every button in the same group panel is reset, and the add
        /// button's Tag has no X, so it is always unchecked. The clicked label then toggles:
        /// unchecking removes its group from labelList, and checking maps the group to this label.
        /// </summary>
        private void tagbtn_Click(object sender, EventArgs e)
        {
            MetroButton metroButton = sender as MetroButton;

            string isNew = (string)metroButton.Tag;
            List<string> labels = (isNew.Split('X')).ToList();

            //这里需要遍历，移除与自己不相同的选中状态
            foreach (var control in metroButton.Parent.Controls)
            {
                if (control is MetroButton)
                {
                    MetroButton metroBtn = control as MetroButton;
                    metroBtn.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                    metroBtn.BackColor = Color.WhiteSmoke;
                    metroBtn.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
                    string groupLabels = (string)metroBtn.Tag;
                    List<string> labelI = (groupLabels.Split('X')).ToList();
                    if (labelI.Count == 2 && labels.Count == 2)
                    {
                        if (labelI[1] != labels[1])
                        {
                            metroBtn.IsChecked = false;
                        }
                    }
                    else
                    {
                        metroBtn.IsChecked = false;
                    }
                }
            }

            if (metroButton.IsChecked)
            {
                metroButton.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                metroButton.BackColor = Color.WhiteSmoke;
                metroButton.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
                metroButton.IsChecked = false;
                List<string> labelItem = metroButton.Tag.ToString().Split('X').ToList();
                if (labelItem.Count == 2)
                {
                    if (labelList.Keys.Contains(labelItem[0].Trim()))
                    {
                        labelList.Remove(labelItem[0].Trim());
                    }
                }

            }
            else
            {
                metroButton.ForeColor = Color.White;
                metroButton.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                metroButton.IsChecked = true;
                List<string> labelItem = metroButton.Tag.ToString().Split('X').ToList();
                if (labelItem.Count == 2)
                {
                    if (labelList.Keys.Contains(labelItem[0].Trim()))
                    {
                        labelList[labelItem[0].Trim()] = labelItem[1].Trim();
                    }
                    else
                    {
                        labelList.Add(labelItem[0].Trim(), labelItem[1].Trim());
                    }

                }
            }

        }

        /// <summary>
        /// Gets a code for the group, asks for the new label's name and creates it on the server.
        /// On success the tag panel is rebuilt, which keeps the current labelList choices.
        /// </summary>
        private void tagbtnAdd_Click(object sender, EventArgs e)
        {
            MetroButton metroButton = sender as MetroButton;
            string info = PosApi.qryMemberLabelCode(metroButton.Tag.ToString());
            JObject memberLabelList = PosApi.JsonToJobject(info);
            if (memberLabelList["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                string tagName = memberLabelList["data"].ToString();
                string labelName = "";
                FrmMemberAddLabel addLabel = new FrmMemberAddLabel();
                var result = addLabel.ShowDialog();
                if (result == DialogResult.OK)
                {
                    labelName = addLabel.Tag.ToString();
                    string addInfo = PosApi.addMemberLabel(metroButton.Tag.ToString(), tagName, labelName);
                    JObject memberAddLabel = PosApi.JsonToJobject(addInfo);
                    if (memberAddLabel["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                    {
                        string wrongInfo = "添加标签成功！";
                        FrmConfirmDialog confirm = new FrmConfirmDialog();
                        confirm.SetInit(wrongInfo, false);
                        confirm.ShowDialog();
                        showMemberTag();
                    }
                    else
                    {
                        string wrongInfo = "添加标签失败！" + memberAddLabel["error"].ToString();
                        FrmConfirmDialog confirm = new FrmConfirmDialog();
                        confirm.SetInit(wrongInfo, false);
                        confirm.ShowDialog();
                    }
                }
            }
            else
            {
                string wrongInfo = "添加标签失败！";
                FrmConfirmDialog confirm = new FrmConfirmDialog();
                confirm.SetInit(wrongInfo, false);
                confirm.ShowDialog();
            }
        }

        private void changePayTypeFrom()
        {
        }
    }
}
