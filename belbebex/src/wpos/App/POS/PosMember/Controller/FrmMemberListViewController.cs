/*
 * Drives a point-of-sale member list screen: it wires the view's buttons and paging controls to
 * handlers, loads one page of members at a time from the server through PosApi and writes them
 * into the grid row by row. A typed code of 11 or more characters replaces the page with the
 * server's search results. Add, edit and card-binding actions first check authorisation and then
 * open dialogs. All handlers share the page number, page size, maximum page, total count, current
 * search text and search flag. SetOnClick must run first, because it sets the page size and
 * attaches every handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using Newtonsoft.Json;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosMember.Controller.Until;

namespace belbebex.wpos.App.POS.PosMember.Controller {
    /// <summary>
    /// Controller for MemberListView; it keeps the paging and search state and is the only code
    /// here that writes rows into metroGrid1.
    /// </summary>
    class FrmMemberListViewController {
        #region field

        //会员列表视图
        private readonly MemberListView _memberListView;
        //会员视图
        private Components.PosMain.PosTopView _posTopView;
        //会员业务组件
        private readonly PosMemberBC _posMemberBc;

        List<DAL.CSPos.PosMember> LastPosMembers = new List<DAL.CSPos.PosMember>();
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="memberListView"></param>
        /// <param name="posTopView"></param>
        /// <param name="psPosMemberBc"></param>
        public FrmMemberListViewController(MemberListView memberListView, PosTopView posTopView, PosMemberBC psPosMemberBc) {
            this._memberListView = memberListView;
            this._posTopView = posTopView;
            this._posMemberBc = psPosMemberBc;
        }

        /// <summary>
        /// One-based page number sent to the server. The paging handlers change it and then call
        /// ShowResult.
        /// </summary>
        private int nCurrPageNum = 1;
        /// <summary>
        /// Rows per page, chosen from the values loaded in SetOnClick. GetCurrPageData divides by
        /// it, so it is set to 25 before the first ShowResult call.
        /// </summary>
        private int nCurrPageCount;
        /// <summary>
        /// Page count derived from nALLCount and nCurrPageCount, never below 1. It bounds the next
        /// and end buttons and any page number typed in.
        /// </summary>
        private int nMaxPageNum;
        /// <summary>
        /// Member total reported by the server for the last successful page load, or 0 when the
        /// reply has no total.
        /// </summary>
        private int nALLCount;
        /// <summary>
        /// Trimmed content of txtnum. txtnum_TextChanged keeps it current, and Search and
        /// ReFreshClick read it.
        /// </summary>
        string sCurrCode = string.Empty;
        /// <summary>
        /// True once a search has filled the grid, and false again as soon as the search text
        /// changes. ReFreshClick uses it to choose between repeating the search and reloading the
        /// page.
        /// </summary>
        private bool bIsSearch = false;

        /// <summary>
        /// Sets the page-size choices and defaults, then loads page 1 before any handler is
        /// attached. Setting the combo box text to "25" here therefore does not reach
        /// Paging_cobCurrPageCountChanged.
        /// </summary>
        public void SetOnClick() {
            _memberListView.paging1.cobCurrPageCount.Items.AddRange(new object[] { 25, 50, 100, 200, 500 });
            _memberListView.paging1.cobCurrPageCount.Text = "25";
            nCurrPageNum = 1;
            nCurrPageCount = 25;
            ShowResult();
            _memberListView.btnSearch.Click += SearchClick;
            _memberListView.BtnRefresh.Click += ReFreshClick;
            _memberListView.metroButton2.Click += SearchInitClick;
            _memberListView.txtnum.KeyDown += TxtKeyDown;
            _memberListView.txtnum.TextChanged += txtnum_TextChanged;
            _memberListView.btnEdit.Click += EditClick;
            _memberListView.btnRepair.Click += RepairClick;
            _memberListView.btnAdd.Click += AddClick;
            _memberListView.paging1.btnFirstPage.Click += Paging_btnFirstPageClick;
            _memberListView.paging1.btnPrePage.Click += Paging_btnPrePageClick;
            _memberListView.paging1.btnNextPage.Click += Paging_btnNextPageClick;
            _memberListView.paging1.btnEndPage.Click += Paging_btnEndPageClick;
            // The paging buttons and the page-size handler also set this text box. Whenever that
            // changes the text, this handler runs as well and calls ShowResult with the page
            // number it reads.
            _memberListView.paging1.tbCurrPageNum.TextChanged += Paging_tbCurrPageNumChanged;
            _memberListView.paging1.cobCurrPageCount.TextChanged += Paging_cobCurrPageCountChanged;
        }

        /// <summary>
        /// Compares the new trimmed text with the stored one before overwriting it. For example,
        /// after a successful search for an 11-digit code, typing one more digit clears bIsSearch,
        /// so Refresh goes back to the paged list.
        /// </summary>
        private void txtnum_TextChanged(object sender, EventArgs e) {
            if (!(_memberListView.txtnum.Text.Trim().Equals(sCurrCode))) {
                bIsSearch = false;
            }
            sCurrCode = _memberListView.txtnum.Text.Trim();
        }

        /// <summary>
        /// Ignores header clicks (RowIndex -1). It fetches the selected member from the server and
        /// opens the update dialog with it. If the dialog returns OK, it saves through the member
        /// business component and reloads the current page.
        /// </summary>
        private void GridCellClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex > -1) {
                FrmMemberUpdate frmMemberUpdate = new FrmMemberUpdate(false);
                DAL.CSPos.PosMember selPosMember = GetCurrentPosMember();
                if (selPosMember != null) {
                    frmMemberUpdate.Tag = selPosMember;
                    frmMemberUpdate.SetInit(selPosMember.vipcode, null);
                    if (frmMemberUpdate.ShowDialog() == DialogResult.OK) {
                        selPosMember = frmMemberUpdate.Tag as DAL.CSPos.PosMember;
                        _posMemberBc.Save();
                        ShowResult();
                    }
                }
            }
        }

        /// <summary>
        /// Repeats the search only when the last search succeeded and the text is still at least 11
        /// characters long. In every other case it reloads the current page.
        /// </summary>
        private void ReFreshClick(object sender, EventArgs e) {
            if (string.IsNullOrEmpty(sCurrCode) || sCurrCode.Length < 11 || !bIsSearch) {
                ShowResult();
            }
            else {
                Search();
            }
        }

        private void TxtKeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                Search();
            }
        }

        /// <summary>
        /// Reloads the current page. The search text and bIsSearch are left as they are.
        /// </summary>
        private void SearchInitClick(object sender, EventArgs e) {
            this.ShowResult();
        }

        private void SearchClick(object sender, EventArgs e) {
            Search();
        }

        /// <summary>
        /// Queries the server with the whole search text when it has at least 11 characters, and
        /// replaces the grid with the members returned. An empty text reloads the paged list. A
        /// shorter non-empty text only shows a format warning.
        /// </summary>
        private void Search() {
            List<DAL.CSPos.PosMember> posMemberList = new List<DAL.CSPos.PosMember>();
            // Length is the only check. A 10-character entry gets the format warning, and any
            // 11-character entry is sent to the server as it is.
            if (sCurrCode.Length >= 11) {
                string vipCode = PosApi.FindVipByCondition(sCurrCode);
                JObject fToken = PosApi.JsonToJobject(vipCode);
                // This reply uses a lower-case "result" key. Any value other than "SUCCESS" shows
                // the server's message and leaves the grid unchanged.
                if ("SUCCESS".Equals((string)fToken["result"])) {
                    JArray ja = (JArray)fToken["data"];
                    for (int i = 0; i < ja.Count; i++) {
                        JObject item = (JObject)ja[i];
                        DAL.CSPos.PosMember member = DowloadBaseDate.JsonToPosMember(item);
                        posMemberList.Add(member);
                    }
                }
                else {
                    // Shows the lower-case "message" when it is present and falls back to
                    // "Message" otherwise.
                    string message = (string)fToken["message"];
                    if (string.IsNullOrEmpty(message)) {
                        string wrongByFQuery = (string)fToken["Message"];
                        FrmConfirmDialog confirmDialog = new FrmConfirmDialog();
                        confirmDialog.SetInit(wrongByFQuery, false);
                        confirmDialog.ShowDialog();
                        return;
                    }
                    else {
                        string wrongByFQuery = message;
                        FrmConfirmDialog confirmDialog = new FrmConfirmDialog();
                        confirmDialog.SetInit(wrongByFQuery, false);
                        confirmDialog.ShowDialog();
                        return;
                    }
                }
                // The grid is cleared before rows are added, so a successful reply with an empty
                // data array leaves an empty grid and shows no message.
                if (posMemberList != null) {
                    bIsSearch = true;
                    _memberListView.metroGrid1.Rows.Clear();
                    _memberListView.metroGrid1.DataSource = null;
                    foreach (DAL.CSPos.PosMember m in posMemberList) {
                        //会员生日为空，或数据库存储的不是标准格式时处理
                        DateTime birthday = Convert.ToDateTime("1900-01-01 00:00:00");
                        // Keeps the 1900-01-01 default for an empty or "0" birthday. When TryParse
                        // fails it sets birthday to DateTime.MinValue, which the next check moves
                        // back to 1900-01-01. For example, "abc" is shown as 1900-01-01.
                        if (!string.IsNullOrEmpty(m.birthday) && !m.birthday.Equals("0")) {
                            DateTime.TryParse(m.birthday, out birthday);
                            if (birthday < Convert.ToDateTime("1900-01-01 00:00:00")) {
                                birthday = Convert.ToDateTime("1900-01-01 00:00:00");
                            }
                        }

                        // Grade names come from the local business component by gradeid. An
                        // unknown grade leaves the grade cell empty.
                        DAL.CSPos.PosMemberGrade memberGrade = _posMemberBc.GetPosMemberGrade(m.gradeid);
                        string gradename = "";
                        if (memberGrade != null) {
                            gradename = memberGrade.gradename;
                        }
                        // Column order must match the grid: code, name, birthday, grade, phone,
                        // stored value, total stored value, id. A null amount is shown as 0.
                        object[] values = { m.vipcode, m.vipname, birthday.ToString("yyyy-MM-dd"), gradename, m.phone1, (m.vipstore == null) ? 0 : m.vipstore, (m.vipstoretotal == null) ? 0 : m.vipstoretotal, m.id };
                        _memberListView.metroGrid1.Rows.Add(values);
                    }
                }
                else {
                    string msg = "当前没有查询到相关会员信息";
                    FrmConfirmDialog dialog = new FrmConfirmDialog();
                    dialog.SetInit(msg, false);
                    dialog.ShowDialog();
                    return;
                }
            }
            else {
                // Only reached for text shorter than 11 characters. An empty box returns to the
                // paged list instead of showing the warning.
                if (string.IsNullOrEmpty(sCurrCode)) {
                    ShowResult();
                    return;
                }
                else {
                    string msg = "当前输入会员编码或手机号格式不对";
                    FrmConfirmDialog dialog = new FrmConfirmDialog();
                    dialog.SetInit(msg, false);
                    dialog.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Needs at least one grid row and a successful authorisation check before anything else
        /// runs. The member passed to the dialog is re-read from the server by the code in the
        /// selected row. On OK it reloads the paged list, even if the grid was showing search
        /// results.
        /// </summary>
        private void EditClick(object sender, EventArgs e) {
            if (_memberListView.metroGrid1.RowCount == 0) {
                string msg = "目前暂无相关会员信息！";
                FrmConfirmDialog dialog = new FrmConfirmDialog();
                dialog.SetInit(msg, false);
                dialog.ShowDialog();
                return;
            }
            if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false)) {
                string msg = "请先获得授权后再操作！";
                FrmConfirmDialog dialog = new FrmConfirmDialog();
                dialog.SetInit(msg, false);
                dialog.ShowDialog();
                return;
            }
            FrmMemberUpdate frmMemberUpdate = new FrmMemberUpdate(true);
            DAL.CSPos.PosMember selPosMember = GetCurrentPosMember();

            if (selPosMember != null) {
                frmMemberUpdate.Tag = selPosMember;
                frmMemberUpdate.SetInit(selPosMember.vipcode, null);
                if (frmMemberUpdate.ShowDialog() == DialogResult.OK) {
                    //刷新会员列表
                    ShowResult();
                }

            }
        }
        /// <summary>
        /// Created again on each RepairClick. It records card numbers locally with a 0 or 1 flag
        /// through SaveCardInfo.
        /// </summary>
        private PosConfigBC _posConfigBc;
        /// <summary>
        /// Replaces or first binds a physical card for the selected member, after the same row and
        /// authorisation checks as EditClick. The server's card check decides which branch runs.
        /// Both branches ask for confirmation, read the new card number from CardNoPutIn and bind
        /// it through HandleExistAndUserCardVip. The new card is saved locally only when that
        /// binding succeeds.
        /// </summary>
        private void RepairClick(object sender, EventArgs e) {
            if (_memberListView.metroGrid1.RowCount == 0) {
                string msg = "目前暂无相关会员信息！";
                FrmConfirmDialog dialog = new FrmConfirmDialog();
                dialog.SetInit(msg, false);
                dialog.ShowDialog();
                return;
            }
            if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false)) {
                string msg = "请先获得授权后再操作！";
                FrmConfirmDialog dialog = new FrmConfirmDialog();
                dialog.SetInit(msg, false);
                dialog.ShowDialog();
                return;
            }
            DAL.CSPos.PosMember posmember = GetCurrentPosMember();
            if (posmember == null) {
                return;
            }
            _posConfigBc = new PosConfigBC();
            //首先 查询该会员是否已经拥有卡片信息  拥有  弹框是否替换卡片
            string getHaveCard = PosApi.checkCard(posmember.id, CurrUserLogin.SecretKey);
            JObject jsonMapCard = PosApi.JsonToJobject(getHaveCard);
            // Accepts either casing of the result key. Anything else, including a failed check, is
            // treated as the member having no card.
            if ("SUCCESS".Equals((string)jsonMapCard["Result"]) || "SUCCESS".Equals((string)jsonMapCard["result"])) {
                FrmConfirmDialog msg = new FrmConfirmDialog();
                msg.StartPosition = FormStartPosition.CenterScreen;
                msg.SetInit("是否确认为该会员补办新卡，补办后原卡将无法使用，是否补办？");
                DialogResult result = msg.ShowDialog();
                if (result == DialogResult.OK) {
                    //验证卡合法性后执行绑卡
                    string cardNo = "";//验证后的卡号
                    CardNoPutIn t = new CardNoPutIn();
                    DialogResult result2 = t.ShowDialog();
                    if (result2 == DialogResult.OK) {
                        // The validated card number comes back in the dialog's Tag. Cancelling
                        // gives null, and the null-or-empty check below then skips binding.
                        cardNo = t.Tag.ToString();
                    }
                    else {
                        cardNo = null;
                    }
                    //绑定后修改卡片有效性
                    if (cardNo != null && cardNo != "") {
                        //单弊会员卡信息 根据卡号
                        string getCardVip = (string)jsonMapCard["Card"];
                        // The "Card" value is itself JSON text, so it is parsed a second time. Its
                        // "code" is the old card number, which the lines below delete and record
                        // locally.
                        JObject jsonMapVipById = PosApi.JsonToJobject(getCardVip);
                        string vipCode = (string)jsonMapVipById["code"];
                        var strresult = PosApi.DeleCard(vipCode, CurrUserLogin.AuthCard, CurrUserLogin.SecretKey);
                        JObject jsonDele = PosApi.JsonToJobject(strresult);
                        // A null reply, or one with neither key equal to "SUCCESS", shows the
                        // server's message and returns. The old card is then neither recorded
                        // locally nor replaced.
                        if (jsonDele == null || (!"SUCCESS".Equals((string)jsonDele["Result"]) && !"SUCCESS".Equals((string)jsonDele["result"]))) {
                            string deleMessage = jsonDele == null ? "" : ((string)jsonDele["Message"] ?? (string)jsonDele["message"]);
                            FrmConfirmDialog deleDialog = new FrmConfirmDialog();
                            deleDialog.SetInit("会员卡补卡失败:" + deleMessage, false);
                            deleDialog.ShowDialog();
                            return;
                        }
                        // The old card is recorded locally with flag 0 before the new card is
                        // bound. If the binding that follows fails, the old card stays deleted on
                        // the server and flagged 0 locally, and no new card is saved.
                        _posConfigBc.SaveCardInfo(vipCode, posmember.phone1, 0);
                        if (HandleExistAndUserCardVip(posmember, cardNo))
                            _posConfigBc.SaveCardInfo(cardNo, posmember.phone1, 1);
                    }
                }

            }
            else {
                //没有卡  为该会员绑定一个新卡
                FrmConfirmDialog msg = new FrmConfirmDialog();
                msg.StartPosition = FormStartPosition.CenterScreen;
                msg.SetInit("该会员尚未关联实体卡，是否现在关联？");
                DialogResult result = msg.ShowDialog();
                if (result == DialogResult.OK) {
                    //验证卡合法性后执行绑卡
                    string cardNo = "";//验证后的卡号
                    CardNoPutIn t = new CardNoPutIn();
                    DialogResult result2 = t.ShowDialog();
                    if (result2 == DialogResult.OK) {
                        cardNo = t.Tag.ToString();
                    }
                    else {
                        cardNo = null;
                    }
                    //绑定后修改卡片有效性
                    if (cardNo != null && cardNo != "") {
                        if (HandleExistAndUserCardVip(posmember, cardNo))
                            _posConfigBc.SaveCardInfo(cardNo, posmember.phone1, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Binds the card to the member on the server and reports the outcome in a dialog.
        /// Failures, including thrown exceptions, are shown to the user and never rethrown. It returns
        /// whether the card was bound; only then does the caller save it locally.
        /// </summary>
        private bool HandleExistAndUserCardVip(DAL.CSPos.PosMember posmember, string cardId) {
            try {
                //绑定
                string getVipCard = PosApi.InitUserCard(cardId, CurrUserLogin.AuthCard, posmember.id.ToString(), CurrUserLogin.SecretKey);
                JObject jsonMap = PosApi.JsonToJobject(getVipCard);
                // Only the capitalised "Result" key counts here, so a reply that carries only
                // "result" is treated as a failure.
                string sResult = (string)jsonMap["Result"];
                if (sResult != "SUCCESS") {
                    string message = (string)jsonMap["Message"];
                    string updateResult = "会员卡补卡失败:" + message;
                    FrmConfirmDialog msgDialog = new FrmConfirmDialog();
                    msgDialog.SetInit(updateResult, false);
                    msgDialog.ShowDialog();
                    return false;
                }
                else {
                    string updateResult = "会员卡补卡成功";
                    FrmConfirmDialog msgDialog = new FrmConfirmDialog();
                    msgDialog.SetInit(updateResult, false);
                    msgDialog.ShowDialog();
                    return true;
                }
            }
            catch (Exception p) {
                string stmd = p.Message;
                FrmConfirmDialog msgDialog = new FrmConfirmDialog();
                msgDialog.SetInit(stmd, false);
                msgDialog.ShowDialog();
                return false;
            }
        }

        /// <summary>
        /// Requires authorisation but, unlike edit and card repair, does not need any grid rows.
        /// The created member comes back in the dialog's Tag as a PosMemberUtil and is inserted
        /// through the member business component before the page is reloaded.
        /// </summary>
        private void AddClick(object sender, EventArgs e) {
            if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false)) {
                string msg = "请先获得授权后再操作！";
                FrmConfirmDialog dialog = new FrmConfirmDialog();
                dialog.SetInit(msg, false);
                dialog.ShowDialog();
                return;
            }
            FrmMemberCreate frmMemberCreate = new FrmMemberCreate();
            frmMemberCreate.SetInit(null);
            DialogResult result = frmMemberCreate.ShowDialog();
            if (result == DialogResult.OK) {
                PosMemberUtil posMemberUtil = frmMemberCreate.Tag as PosMemberUtil;
                if (posMemberUtil.posMember != null) {
                    _posMemberBc.InsertMember(posMemberUtil.posMember);
                    ShowResult();
                }
            }
        }

        /// <summary>
        /// Reads the "NO" cell of the current row and looks that code up on the server again. The
        /// result therefore reflects the server's current data rather than the grid's cells. It
        /// returns null when no row is current or the lookup finds nothing.
        /// </summary>
        public DAL.CSPos.PosMember GetCurrentPosMember() {
            if (_memberListView.metroGrid1.CurrentRow != null) {
                string vipcode = _memberListView.metroGrid1.Rows[_memberListView.metroGrid1.CurrentRow.Index].Cells["NO"].Value.ToString();
                return this.CheckVipExist(vipcode);
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// Uses the same search call as Search but keeps only the first match. It returns null on a
        /// non-success reply or an empty data array.
        /// </summary>
        public DAL.CSPos.PosMember CheckVipExist(string sVipCode) {
            DAL.CSPos.PosMember member = new DAL.CSPos.PosMember();
            string vipCode = PosApi.FindVipByCondition(sVipCode);
            JObject fToken = PosApi.JsonToJobject(vipCode);
            if ("SUCCESS".Equals((string)fToken["result"])) {
                JArray ja = (JArray)fToken["data"];
                if (ja.Count > 0) {
                    JObject item = (JObject)ja[0];
                    member = DowloadBaseDate.JsonToPosMember(item);
                    return member;
                }
                else {
                    return null;
                }
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// Fetches one page with the current page number and size, using empty filter strings.
        /// Success is read from "isSuccess" compared as the text "True". Only a non-empty row array
        /// updates the paging label and grid. Otherwise the previous rows, label and nMaxPageNum
        /// stay as they were.
        /// </summary>
        public void ShowResult() {
            string couponList = PosApi.CheckMemberByPage("", "", "0", nCurrPageNum.ToString(), nCurrPageCount.ToString());
            JObject fToken = PosApi.JsonToJobject(couponList);
            if ("True".Equals((string)fToken["isSuccess"])) {
                nALLCount = fToken["jsonMap"]["total"] != null ? Convert.ToInt32((fToken["jsonMap"]["total"]).ToString()) : 0;
                JArray ja = (JArray)fToken["jsonMap"]["rows"];
                if (ja.Count > 0) {
                    GetCurrPageData(ja);
                    SetBindingSource(ja);
                }
            }
        }

        /// <summary>
        /// SetBindingSource appends one PosMember here for each row it adds to the grid.
        /// </summary>
        List<DAL.CSPos.PosMember> memberCurrShowList = new List<DAL.CSPos.PosMember>();
        /// <summary>
        /// Recomputes the page count and the range label from the server total. Example: a total of
        /// 130 with 25 per page gives ceil(5.2) = 6 pages. Page 2 shows 26 to 50, and the last
        /// page, 6, ends at the total and shows 126 to 130.
        /// </summary>
        private void GetCurrPageData(JArray ja) {

            nMaxPageNum = Convert.ToInt32(Math.Ceiling((double)nALLCount / nCurrPageCount));
            nMaxPageNum = nMaxPageNum == 0 ? 1 : nMaxPageNum;
            int nCurrStartIndex = (nCurrPageNum - 1) * nCurrPageCount;
            int nCurrEndIndex;
            if (nCurrPageNum == nMaxPageNum) {
                nCurrEndIndex = nALLCount;
            }
            else {
                nCurrEndIndex = nCurrPageCount + nCurrStartIndex;
            }
            _memberListView.paging1.LabInfo.Text = "显示" + (nCurrStartIndex + 1).ToString() + "到" + nCurrEndIndex.ToString() + ",共" + nALLCount.ToString() + "条记录";
        }

        /// <summary>
        /// 为视图绑定生源对象
        /// </summary>
        /// <param name="posMembers">会员列表</param>
        private void SetBindingSource(JArray posMembers) {
            // Clears existing rows and detaches any data source, because rows are added by hand
            // below.
            _memberListView.metroGrid1.Rows.Clear();
            _memberListView.metroGrid1.DataSource = null;
            int nCurIdx = 0;
            // Each item is converted inside its own try, so a bad item is logged and skipped while
            // the rest are still shown. nCurIdx counts only the rows actually added.
            foreach (var item in posMembers) {
                try {
                    DateTime birthday = Convert.ToDateTime("1900-01-01 00:00:00");
                    // Unlike Search, this uses Convert.ToDateTime, so unparsable birthday text
                    // throws and the whole row is skipped. A missing birthday key also throws
                    // here, through ToString on null. Dates before 1900 are shown as 1900-01-01.
                    if (!string.IsNullOrEmpty((item["birthday"]).ToString())) {
                        birthday = Convert.ToDateTime((item["birthday"]).ToString());
                        if (birthday < Convert.ToDateTime("1900-01-01 00:00:00")) {
                            birthday = Convert.ToDateTime("1900-01-01 00:00:00");
                        }
                    }

                    // Grid cells are built from the raw JSON text. An empty stored value or total
                    // is shown as "0".
                    object[] values = { (item["vipCode"]).ToString(), (item["vipName"]).ToString(), birthday.ToString("yyyy-MM-dd"), (item["typeName"]).ToString(), (item["phone"]).ToString(), (item["vipStore"]).ToString() == "" ? "0" : (item["vipStore"]).ToString(), (item["vipStoreTotal"]).ToString() == "" ? "0" : (item["vipStoreTotal"]).ToString(), (item["id"]).ToString() };
                    DAL.CSPos.PosMember posmember = new DAL.CSPos.PosMember();
                    // Numeric and date fields fall back to 0 or the current time when missing or
                    // empty. Text fields are read without that check, so any missing key among
                    // them throws and the row is skipped.
                    posmember.id = item["id"] != null && (item["id"]).ToString() != "" ? (int)item["id"] : 0;
                    posmember.birthday = item["birthday"] != null && (item["birthday"]).ToString() != "" ? (item["birthday"]).ToString() : CurrentDateTime.Now.ToString();
                    posmember.buytimes = item["buyTimes"] != null && (item["buyTimes"]).ToString() != "" ? (int)item["buyTimes"] : 0;
                    posmember.createat = item["createAt"] != null && (item["createAt"]).ToString() != "" ? Convert.ToDateTime((item["createAt"]).ToString()) : CurrentDateTime.Now;
                    posmember.createby = (item["createBy"]).ToString();
                    posmember.email = (item["email"]).ToString();
                    posmember.gradeid = item["typeId"] != null && (item["typeId"]).ToString() != "" ? (int)item["typeId"] : 0;
                    // Only the exact text "True" marks the member as deleted. Any other value,
                    // including "true", gives false.
                    posmember.isdeleted = (((item["isDeleted"]).ToString()).Equals("True") ? true : false);
                    posmember.largessscore = item["largessscore"] != null && (item["largessscore"]).ToString() != "" ? Convert.ToDecimal((item["largessscore"]).ToString()) : 0;
                    posmember.lastupdateat = item["lastUpdateAt"] != null && (item["lastUpdateAt"]).ToString() != "" ? Convert.ToDateTime((item["lastUpdateAt"]).ToString()) : CurrentDateTime.Now;
                    posmember.lastupdateby = (item["lastUpdateBy"]).ToString();
                    // A new local id is generated on every load, so the same member gets a
                    // different localid each time a page is shown.
                    posmember.localid = Guid.NewGuid().ToString();
                    posmember.overscore = item["overscore"] != null && (item["overscore"]).ToString() != "" ? Convert.ToDecimal((item["overscore"]).ToString()) : 0;
                    posmember.phone1 = (item["phone"]).ToString();
                    posmember.regDate = item["regDate"] != null && (item["regDate"]).ToString() != "" ? Convert.ToDateTime((item["regDate"]).ToString()) : CurrentDateTime.Now;
                    posmember.regsource = (item["regSource"]).ToString();
                    posmember.remainingscore = item["remainingScore"] != null && (item["remainingScore"]).ToString() != "" ? Convert.ToDecimal((item["remainingScore"]).ToString()) : 0;
                    posmember.sex = item["sex"] != null && (item["sex"]).ToString() != "" ? (int)item["sex"] : 0;
                    posmember.status = item["status"] != null && (item["status"]).ToString() != "" ? (int)item["status"] : 0;
                    posmember.sumconsume = item["sumConsume"] != null && (item["sumConsume"]).ToString() != "" ? Convert.ToDecimal((item["sumConsume"]).ToString()) : 0;
                    posmember.sumfeed = item["sumFeed"] != null && (item["sumFeed"]).ToString() != "" ? Convert.ToDecimal((item["sumFeed"]).ToString()) : 0;
                    posmember.sumscore = item["sumScore"] != null && (item["sumScore"]).ToString() != "" ? Convert.ToDecimal((item["sumScore"]).ToString()) : 0;
                    posmember.vipcode = (item["vipCode"]).ToString();
                    posmember.vipname = (item["vipName"]).ToString();
                    posmember.vipstore = item["vipStore"] != null && (item["vipStore"]).ToString() != "" ? Convert.ToDecimal((item["vipStore"]).ToString()) : 0;
                    posmember.vipstoretotal = item["vipStoreTotal"] != null && (item["vipStoreTotal"]).ToString() != "" ? Convert.ToDecimal((item["vipStoreTotal"]).ToString()) : 0;
                    memberCurrShowList.Add(posmember);
                    _memberListView.metroGrid1.Rows.Add(values);
                    nCurIdx++;
                }
                catch (Exception e) {
                    WXLog.Error("分页获取会员信息有误：会员ID为：" + (item["id"]).ToString() + "报错信息为：" + e);
                }
            }
            // ShowResult only calls this with a non-empty array, so the label shows how many of
            // the received rows were actually bound.
            if (posMembers != null && posMembers.Count > 0) {
                _memberListView.labTotal.Text = "共有信息" + nCurIdx + "条";
            }
        }

        /// <summary>
        /// Does nothing on page 1. Otherwise it resets to page 1, updates the text box and reloads.
        /// </summary>
        private void Paging_btnFirstPageClick(object sender, EventArgs e) {
            if (nCurrPageNum == 1) {
                return;
            }
            nCurrPageNum = 1;
            _memberListView.paging1.tbCurrPageNum.Text = (1).ToString();
            ShowResult();
        }

        /// <summary>
        /// Stops at page 1. Otherwise it steps back one page and reloads.
        /// </summary>
        private void Paging_btnPrePageClick(object sender, EventArgs e) {
            if (nCurrPageNum == 1) {
                return;
            }
            nCurrPageNum--;
            _memberListView.paging1.tbCurrPageNum.Text = nCurrPageNum.ToString();
            ShowResult();
        }

        /// <summary>
        /// Stops at nMaxPageNum, which was last set by a page load or a page-size change.
        /// </summary>
        private void Paging_btnNextPageClick(object sender, EventArgs e) {
            if (nCurrPageNum == nMaxPageNum) {
                return;
            }
            nCurrPageNum++;
            _memberListView.paging1.tbCurrPageNum.Text = nCurrPageNum.ToString();
            ShowResult();
        }

        /// <summary>
        /// Jumps to the last known page unless already there.
        /// </summary>
        private void Paging_btnEndPageClick(object sender, EventArgs e) {
            if (nCurrPageNum == nMaxPageNum) {
                return;
            }
            nCurrPageNum = nMaxPageNum;
            _memberListView.paging1.tbCurrPageNum.Text = nCurrPageNum.ToString();
            ShowResult();
        }

        /// <summary>
        /// Normalises the typed page before using it. An empty box is refilled with the current
        /// page and "0" becomes "1". Each of those assignments re-enters this handler with the new
        /// text before this call continues. Text that is not a number makes Convert.ToInt32 throw
        /// here.
        /// </summary>
        private void Paging_tbCurrPageNumChanged(object sender, EventArgs e) {
            if (_memberListView.paging1.tbCurrPageNum.Text == "") {
                _memberListView.paging1.tbCurrPageNum.Text = nCurrPageNum.ToString();
            }
            if (_memberListView.paging1.tbCurrPageNum.Text == "0") {
                _memberListView.paging1.tbCurrPageNum.Text = "1";
            }
            int num = Convert.ToInt32(_memberListView.paging1.tbCurrPageNum.Text);

            // A page above nMaxPageNum shows the limit and restores the current page number.
            // Restoring it re-enters this handler, which then reloads the current page.
            if (num > nMaxPageNum) {
                string str = "当前页号设置已超过当前最大页数：" + nMaxPageNum.ToString() + "，请重新设置！";
                FrmConfirmDialog dialog = new FrmConfirmDialog();
                dialog.SetInit(str, false);
                dialog.ShowDialog();

                _memberListView.paging1.tbCurrPageNum.Text = nCurrPageNum.ToString();
                return;
            }
            nCurrPageNum = num;
            ShowResult();
        }

        /// <summary>
        /// Goes back to page 1 and reads the new size from the selected item. If the page box did
        /// not already show "1", setting it first runs the page-number handler and reloads page 1
        /// with the old size.
        /// </summary>
        private void Paging_cobCurrPageCountChanged(object sender, EventArgs e) {
            nCurrPageNum = 1;
            _memberListView.paging1.tbCurrPageNum.Text = (1).ToString();
            nCurrPageCount = Convert.ToInt32(_memberListView.paging1.cobCurrPageCount.SelectedItem.ToString());
            // This uses LastPosMembers' count; the ShowResult call below overwrites nMaxPageNum
            // from the server total whenever it receives rows.
            nMaxPageNum = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(LastPosMembers.Count) / Convert.ToDouble(nCurrPageCount)));
            nMaxPageNum = nMaxPageNum == 0 ? 1 : nMaxPageNum;

            ShowResult();
        }
    }
}
