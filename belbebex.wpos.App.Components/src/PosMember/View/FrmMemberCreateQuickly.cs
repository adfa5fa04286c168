/*
 * Collects a card number, member name, phone and grade, checks them, and then creates a member
 * through PosApi in stages tracked by _currCreatVipStage. SetInit must run before the OK button is
 * used, because it creates _posMemberBc and binds the grade list. Each OK click resumes from the
 * stored stage: stage 0 checks the card, stage 1 looks up the phone and saves the member, and
 * stage 2 binds the card and copies the member locally. If the phone is already registered, the
 * user can attach the card to the existing member instead.
 */
using MetroFramework.Forms;
using belbebex.wpos.App.Components.PosConfig;

using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosMember;
using belbebex.wpos.App.POS.PosMember.Controller.Until;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using belbebex.wpos.App.Components.PosMember.Until;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using MetroFramework.Controls;

namespace belbebex.wpos.App.Components.PosMember.View
{
    public partial class FrmMemberCreateQuickly : MetroForm
    {

        private List<StoreRuleDetail> _storeRuleDetails;
        private PosMemberBC _posMemberBc;
        private PosMemberUtil _posMembers;
        private List<PosMemberGrade> _posMemberGrades;
        private bool _isUserCard;
        private belbebex.wpos.App.DAL.CSPos.PosMember _posMember;
        private int id;
        public bool isPay = false;
        /// <summary>
        /// Creation stage: 0 means the card is not yet checked, 1 means the card is checked and the
        /// member is not yet saved, 2 means the member is saved, and 3 means the local copy is
        /// being written; a full success resets it to 0.
        /// </summary>
        private int _currCreatVipStage = 0;
        private int vipid = 0;
        /// <summary>
        /// Raw SaveVip response, kept across clicks so that a retry from stage 2 reuses it rather
        /// than saving the member again.
        /// </summary>
        private string json = "";
        /// <summary>
        /// Stays empty unless the password dialog returns OK; it is passed to both SaveVip and
        /// UpdateVip.
        /// </summary>
        private string vipPwd = string.Empty;

        private PosConfigBC _posConfigBc;

        public FrmMemberCreateQuickly()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the combo box to the grade list, using the gradename and id properties as display
        /// text and value. It also puts vipCode into the read-only card box and records whether a
        /// physical card is being issued.
        /// </summary>
        public void   SetInit(string vipCode,bool isUserCard)
        {
            this._posMemberBc = new PosMemberBC();

            this._posMemberGrades = this._posMemberBc.GetPosMemberGrades();
            this.metrocboClass.DataSource = this._posMemberGrades;
            this.metrocboClass.DisplayMember = "gradename";
            this.metrocboClass.ValueMember = "id";


        
            _posMember = new DAL.CSPos.PosMember();
            this.metrotbNum.Text = vipCode;
            _isUserCard = isUserCard;
        }

        /// <summary>
        /// Runs the field checks first, then resumes the staged creation at _currCreatVipStage.
        /// Every failure path shows a FrmConfirmDialog and leaves the stage where it is, so the
        /// next click retries only the unfinished part.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //校验卡号是否合法
            char[] num = metrotbNum.Text.Trim().ToCharArray();
            // Only the first character of the trimmed card number is checked, and it must be an
            // ASCII digit or letter: "#123" is rejected, while "A#12" passes. An empty card number
            // skips this check.
            if (num.Length > 0 && (num[0] < '0' || num[0] > '9'))
            {
                if ((num[0] < 'A' || num[0] > 'Z'))
                {
                    if ((num[0] < 'a' || num[0] > 'z'))
                    {
                        string msg1;
                        msg1 = "当前录入实体卡卡号前存在非法字符，请重新输入";

                        var frmErrorDialog = new FrmConfirmDialog();
                        frmErrorDialog.SetInit(msg1, false);
                        frmErrorDialog.ShowDialog();
                        return;
                    }
                }

            }
            // IsNullOrEmpty does not trim, so a name made only of spaces passes this check.
            if (string.IsNullOrEmpty(metrotbMemberName.Text))
            {
                var frmErrorDialog = new FrmConfirmDialog();
                frmErrorDialog.SetInit("会员姓名不能为空", false);
                frmErrorDialog.ShowDialog();
                btnOK.Enabled = true;
                return;
            }
            // A member without a card number must give a phone number.
            if (metrotbNum.Text.Trim() == "" && string.IsNullOrEmpty(metrotbTel.Text))
            {
                var frmErrorDialog = new FrmConfirmDialog();
                frmErrorDialog.SetInit("无卡会员，手机号为必填项", false);
                frmErrorDialog.ShowDialog();
                btnOK.Enabled = true;
                return;
            }
            // Only the trimmed length is checked, and it must be exactly 11 characters:
            // "1380013800" (10 characters) is rejected. IsHandset is not applied here.
            if (!string.IsNullOrEmpty(metrotbTel.Text) && metrotbTel.Text.Trim().Length != 11)
            {
                var frmErrorDialog = new FrmConfirmDialog();
                frmErrorDialog.SetInit("手机号当前输入不合法", false);
                frmErrorDialog.ShowDialog();
                btnOK.Enabled = true;
                return;
            }
            // Counts UTF-16 characters of the untrimmed text, so nine characters, including any
            // padding spaces, are rejected.
            if (metrotbMemberName.Text.Length > 8)
            {
                var frmErrorDialog = new FrmConfirmDialog();
                frmErrorDialog.SetInit("会员姓名不能超过八个字符", false);
                frmErrorDialog.ShowDialog();
                btnOK.Enabled = true;
                return;
            }
            // When no grade is selected, posGradeId stays 0.
            object memberGrade = this.metrocboClass.SelectedItem;
            int posGradeId = 0;
            if (memberGrade != null)
            {
                PosMemberGrade grade = (PosMemberGrade)memberGrade;
                posGradeId = grade.id;
            }
            try
            {
                // For a physical card, a SUCCESS reply means the card is already bound to a
                // member, so creation stops. Both "Result" and "result" keys are accepted.
                if (_currCreatVipStage == 0)
                {
                    if (_isUserCard)
                    {
                        var jsonCardExit = PosApi.VerifyUserCard(metrotbNum.Text.Trim(), CurrUserLogin.SecretKey);
                        JObject obj1 = PosApi.JsonToJobject(jsonCardExit);
                        if ("SUCCESS".Equals((string)obj1["Result"]) || "SUCCESS".Equals((string)obj1["result"]))
                        {
                            var frmErrorDialog = new FrmConfirmDialog();
                            frmErrorDialog.SetInit("该会员卡号已存在！请使用空卡创建新会员！", false);
                            frmErrorDialog.ShowDialog();
                            btnOK.Enabled = true;
                            return;
                        }
                    }
                    _currCreatVipStage = 1;
                    WXLog.Debug("当前会员快速办卡阶段：完成实体卡创建");
                }

                if (_currCreatVipStage == 1)
                {

                    // Looks up an existing member by the phone text. A non-null result sends the
                    // flow into the re-issue branch instead of creating a new member.
                    belbebex.wpos.App.DAL.CSPos.PosMember posmember = CheckVipExist(this.metrotbTel.Text.Trim());
                    

                    if (posmember == null)
                    {
                        // Stores the server response in json, which is parsed below and kept for a
                        // retry from stage 2.
                        json = PosApi.SaveVip(posGradeId, metrotbMemberName.Text, 1, "", this.metrotbTel.Text, "", 0,
                            CurrUserLogin.CurrentUserRight.CashierName,vipPwd,"");
                    }
                    else
                    {
                        // This branch always returns without advancing the stage. When no physical
                        // card is used, or the user declines, nothing else happens.
                        var frmConfirm = new FrmConfirmDialog();
                        frmConfirm.SetInit("该电话已被注册,是否注销原卡补办本卡！");
                        DialogResult dr = frmConfirm.ShowDialog();
                        if (dr == DialogResult.OK)
                        {
                            if (_isUserCard)
                            {
                                this._posConfigBc = new PosConfigBC();
                                //存储新卡并设置原卡为已注销状态
                                var card = PosApi.checkCard(posmember.id, CurrUserLogin.SecretKey);
                                JObject obj = PosApi.JsonToJobject(card);
                                if ("SUCCESS".Equals((string) obj["Result"]) ||
                                    "SUCCESS".Equals((string) obj["result"]))
                                {
                                    string cards = (string)obj["Card"];
                                    JObject jcard = PosApi.JsonToJobject(cards);
                                    String code = (string)jcard["code"];
                                    PosApi.DeleCard(code, CurrUserLogin.AuthCard, CurrUserLogin.SecretKey);
                                    _posConfigBc.SaveCardInfo(code, metrotbTel.Text.Trim(), 0);
                                    //注销原来会员卡
                                    PosApi.UpdateVip(posmember.id, posGradeId, posmember.vipname, (int)posmember.sex, posmember.birthday, posmember.phone1, posmember.email, 0,
                                     CurrUserLogin.CurrentUserRight.CashierName, vipPwd);
                                    

                                    HandleExistAndUserCardVip(posmember);
                                    if (this.DialogResult == DialogResult.OK)
                                        _posConfigBc.SaveCardInfo(metrotbNum.Text.Trim(), metrotbTel.Text.Trim(), 1);
                                }
                                else
                                {
                                    // The existing member has no card reported, so the new card is
                                    // bound directly.
                                    HandleExistAndUserCardVip(posmember);
                                    if (this.DialogResult == DialogResult.OK)
                                        _posConfigBc.SaveCardInfo(metrotbNum.Text.Trim(), metrotbTel.Text.Trim(), 1);
                                }


                            }
                        }
                        return;
                    }
                }
                // At stage 2 this parses the json saved by an earlier click. Only the lowercase
                // "result" key is checked here.
                JObject obj2 = PosApi.JsonToJobject(json);
                if ("SUCCESS".Equals((string)obj2["result"]))
                {
                    _currCreatVipStage = 2;
                    WXLog.Debug("当前会员快速办卡阶段：完成会员信息创建");
                    if (_currCreatVipStage == 2)
                    {
                        JObject jmember = (JObject)obj2["data"];
                        // The server's new member id, which the card is bound to.
                        vipid = PosConvert.GetValueByObj(jmember, "id");
                       
                        //初始化会员卡
                        if (_isUserCard)
                        {
                            // If binding fails, the method returns with the stage still at 2. The
                            // next OK click then skips the lookup and the save and retries only
                            // this call, using the stored json.
                            var card = PosApi.InitUserCard(this.metrotbNum.Text.Trim(), CurrUserLogin.AuthCard, vipid.ToString(), CurrUserLogin.SecretKey);
                            JObject obj = PosApi.JsonToJobject(card);
                            string result = (string)obj["Result"];
                            if (result != "SUCCESS")
                            {
                                string msg = (string)obj["Message"];
                                btnOK.Enabled = true;
                                var frmErrorDialog = new FrmConfirmDialog();
                                frmErrorDialog.SetInit("会员卡初始失败:" + msg, false);
                                frmErrorDialog.ShowDialog();
                                return;
                            }
                        }

                        // On a modal form this closes the dialog once the handler returns, even if
                        // the local insert below throws and is caught.
                        DialogResult = DialogResult.OK;

                        _currCreatVipStage = 3;
                        // The local copy comes from a fresh server lookup by phone when one is
                        // found; otherwise it is built from the save response's data. Each insert
                        // gets a new GUID as localid.
                        belbebex.wpos.App.DAL.CSPos.PosMember posmember = CheckVipExist(this.metrotbTel.Text.Trim());
                        if (posmember != null)
                        {
                            posmember.localid = Guid.NewGuid().ToString();
                            _posMemberBc.InsertMember(posmember);
                        }
                        else
                        {

                            var posMember = DowloadBaseDate.JsonToPosMember((JObject)obj2["data"]);
                            posMember.localid = Guid.NewGuid().ToString();
                            _posMemberBc.InsertMember(posMember);
                        }

                        WXLog.Debug("当前会员快速办卡阶段：完成实体卡创建【有无实体卡：" + _isUserCard+"】");
                        // Clears the stage, json and vipid so a reused instance starts from the
                        // card check again.
                        _currCreatVipStage = 0;
                        json = "";
                        vipid = 0;
                        WXLog.Debug("当前会员快速办卡阶段：完成创建会员流程【状态初始化为0】");
                    }

                }
                else
                {
                    // The save failed, so the stage stays at 1 and a retry repeats the lookup and
                    // the save but skips the card check.
                    string msg = (string)obj2["Message"];
                    btnOK.Enabled = true;
                    var frmErrorDialog = new FrmConfirmDialog();
                    frmErrorDialog.SetInit("会员新增失败：" + msg, false);
                    frmErrorDialog.ShowDialog();
                }
     
            }
            catch (Exception ex)
            {
                // An exception leaves the stage unchanged, so the next click resumes at the step
                // that threw.
                btnOK.Enabled = true;
                var frmErrorDialog = new FrmConfirmDialog();
                frmErrorDialog.SetInit(ex.Message + "请重新刷会员卡新建会员", false);
                frmErrorDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Binds the card number to an existing member id and sets DialogResult to OK only when the
        /// server replies SUCCESS. The caller reads DialogResult to decide whether to record the
        /// card. Errors are shown here and are not rethrown.
        /// </summary>
        private void HandleExistAndUserCardVip(belbebex.wpos.App.DAL.CSPos.PosMember posmember)
        {
            try
            {
                var card = PosApi.InitUserCard(this.metrotbNum.Text.Trim(), CurrUserLogin.AuthCard, posmember.id.ToString(), CurrUserLogin.SecretKey);
                JObject obj = PosApi.JsonToJobject(card);
                string result = (string)obj["Result"];
                if (result != "SUCCESS")
                {
                    string msg = (string)obj["Message"];
                    btnOK.Enabled = true;
                    var frmErrorDialog = new FrmConfirmDialog();
                    frmErrorDialog.SetInit("会员卡初始失败:" + msg, false);
                    frmErrorDialog.ShowDialog();
                    return;
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                btnOK.Enabled = true;
                var frmErrorDialog = new FrmConfirmDialog();
                frmErrorDialog.SetInit(exception.Message, false);
                frmErrorDialog.ShowDialog();

            }
        }

        /// <summary>
        /// Queries the server with the given text and returns the first match converted to a
        /// PosMember. It returns null when the result is not SUCCESS or the data list is empty; the
        /// object created at the start is then discarded.
        /// </summary>
        private belbebex.wpos.App.DAL.CSPos.PosMember CheckVipExist(string sVipCode)
        {

            belbebex.wpos.App.DAL.CSPos.PosMember posMember = new belbebex.wpos.App.DAL.CSPos.PosMember();
            var json = PosApi.FindVipByCondition(sVipCode);
            JObject obj = PosApi.JsonToJobject(json);
            if ("SUCCESS".Equals((string)obj["result"]))
            {
                JArray jsonList = (JArray)obj["data"];
                if (jsonList.Count > 0)
                {
                    posMember = DowloadBaseDate.JsonToPosMember((JObject)jsonList[0]);
                    return posMember;
                }
                return null;
            }
            return null;
        }
        /// <summary>
        /// 判断手机号码是否合法
        /// </summary>
        /// <param name="str_handset"></param>
        /// <returns></returns>
        public bool IsHandset(string str_handset)
        {
            // Tries three patterns in order and returns true on the first match. For example,
            // "13912345678" matches the first one: 1, then 3, then 9, then eight digits.
            if (System.Text.RegularExpressions.Regex.IsMatch(str_handset, @"^1[3578][01379]\d{8}$"))
            {
                return true;
            }
            if (System.Text.RegularExpressions.Regex.IsMatch(str_handset, @"^1[34578][01256]\d{8}$"))
            {
                return true;
            }
            if (System.Text.RegularExpressions.Regex.IsMatch(str_handset, @"^(134[012345678]\d{7}|1[34578][012356789]\d{8})$"))
            {
                return true;
            }
            return false;
        }

        private void ShowDialog(string text)
        {
            string message = text;
            FrmConfirmDialog frm = new FrmConfirmDialog();
            frm.SetInit(message, false);
            frm.ShowDialog();
        }


        private void metrotbNum_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// On OK, keeps the entered password for the save calls and disables the button, so the
        /// password cannot be changed again in this form instance.
        /// </summary>
        private void metroButton2_Click(object sender, EventArgs e)
        {
            FrmMemberSetPwd frm = new FrmMemberSetPwd(false, null);
            DialogResult dialogResult = frm.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                this.vipPwd = frm.firtPwd;
                this.metroButton2.Text = "已设置密码：******";
                this.metroButton2.Enabled = false;
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys reach the form even while a text box has
        /// focus. Escape cancels and closes the dialog, and Return runs the same logic as clicking
        /// OK.
        /// </summary>
        private void FrmMemberCreateQuickly_KeyDown(object sender, KeyEventArgs e)
        {
            MetroButton btnOK = new MetroButton();
         
            if (e.KeyCode == Keys.Escape)//Esc 重刷卡
            {

                this.DialogResult = DialogResult.Cancel;

            }
            if (e.KeyCode == Keys.Return)
            {

                btnOK.Text = "确 定";
        
                this.btnOK_Click(this, EventArgs.Empty);
          
            }
          
        }
    }
}
