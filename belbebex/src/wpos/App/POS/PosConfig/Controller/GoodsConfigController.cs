/*
 * Drives a three-level goods configuration screen: one panel of main-category buttons, one panel
 * of sub-category buttons for the chosen main category, and one panel of goods buttons for the
 * chosen sub-category, or for the main category itself when it has no sub-categories. Redraws read
 * their lists from the local PosConfigBC store. Deletes go to the server through PosApi and, on
 * success, are copied into the local store and into the cached lists under
 * CurrUserLogin.CurrReadAllOpt. Creates and edits come back from dialog forms and are saved the
 * same way. The handlers share the current _bigId and _smallId, the edit flag bIsEdit, and three
 * selection lists whose checks spread between levels for batch deletion. A full redraw runs
 * top-down from InitPageBig to InitPageSmall to InitPageGoodsDate, and the sign given to the
 * constructor decides whether a goods click opens configuration dialogs (0) or edits its sold-out
 * quantity (1).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosConfig.View.GoodConfig;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.UserDefined.MessageBox;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.Properties;
using GooodConfigButton = belbebex.wpos.App.Components.PosConfig.View.GooodConfigButton;

namespace belbebex.wpos.App.POS.PosConfig.Controller
{
    /// <summary>
    /// Owns no controls of its own: it fills the three panels and labels handed in by the hosting
    /// form, and reacts to the click events of the GooodConfigButton controls it creates.
    /// </summary>
    internal class GoodsConfigController
    {
        /// <summary>
        /// The three panels are button containers that are cleared and refilled on each full
        /// redraw; the matching labels show the item count of each panel.
        /// </summary>
        MetroFramework.Controls.MetroPanel _pnlBig;
        MetroFramework.Controls.MetroPanel _pnlSmall;
        MetroFramework.Controls.MetroPanel _pnlGoods;
        MetroFramework.Controls.MetroLabel _labBig;
        MetroFramework.Controls.MetroLabel _labSmall;
        MetroFramework.Controls.MetroLabel _labGoods;
        /// <summary>
        /// Local data store: every list read for drawing comes from here, and every successful
        /// create, edit or delete is written here as well.
        /// </summary>
        PosConfigBC _posConfigBc;
        /// <summary>
        /// Optional edit/batch-delete toggle button; it can be null, so code that runs for every
        /// sign checks it before use.
        /// </summary>
        MetroFramework.Controls.MetroButton _BtnEdit;

        /// <summary>
        /// Main categories for the big panel, sub-categories of the current main category, and
        /// goods of the current category; each is reloaded on redraw and set to null when it turns
        /// out empty.
        /// </summary>
        List<Category> _categoriesList = new List<Category>();
        List<Category> _cateSmallList = new List<Category>();
        List<Goods> _goodsesList = new List<Goods>();
        int _btnGoodsWidth;
        int _btnGoodsHigh;
        /// <summary>
        /// Size of each category button; a row in the category panels is this height plus 10 pixels
        /// of gap, so 142 pixels per button.
        /// </summary>
        int _btnPackHigh = 132;
        int _btnPackWith = 165;
        /// <summary>
        /// Id of the main category whose sub-categories and goods are shown.
        /// </summary>
        int _bigId;
        /// <summary>
        /// Id of the selected sub-category; 0 means the current main category has no
        /// sub-categories, and goods are then loaded by _bigId instead.
        /// </summary>
        int _smallId;
        int _goodsId;

        /// <summary>
        /// Edit mode: adds a "+" create button at the top of each panel, puts every button into its
        /// editing look (check, delete and edit events) and makes the toggle button run a batch
        /// delete.
        /// </summary>
        bool bIsEdit = false;

        int nRowCount;
        int nColCount;
        int nMore;

        int nOldPnlWidth;
        int nOldPnlHeigh;
        /// <summary>
        /// Screen mode: 0 wires the edit toggle and makes goods clicks open property or create
        /// dialogs; 1 makes goods clicks edit the stock (sold-out) quantity.
        /// </summary>
        int _sign;

        /// <summary>
        /// All three panels must already have window handles, because the first redraw runs from
        /// here through Init and adds buttons with Control.Invoke. The panel size is captured
        /// before any button is added.
        /// </summary>
        public GoodsConfigController(MetroFramework.Controls.MetroPanel pnlBig,
                                     MetroFramework.Controls.MetroPanel pnlSmall,
                                     MetroFramework.Controls.MetroPanel pnlGoods,
                                     PosConfigBC posConfigBc,
                                     MetroFramework.Controls.MetroLabel labBig,
                                     MetroFramework.Controls.MetroLabel labSmall,
                                     MetroFramework.Controls.MetroLabel labGoods,
                                     int sign,
                                     MetroFramework.Controls.MetroButton metroBtn = null)
        {
            this._pnlBig = pnlBig;
            this._pnlSmall = pnlSmall;
            this._pnlGoods = pnlGoods;
            this._posConfigBc = posConfigBc;
            this._labBig = labBig;
            this._labSmall = labSmall;
            this._labGoods = labGoods;
            this._BtnEdit = metroBtn;

            nOldPnlWidth = _pnlGoods.Width;
            nOldPnlHeigh = _pnlGoods.Height;
            _sign = sign;
            Init();
        }

        /// <summary>
        /// Builds the whole screen once with isInit true, which selects the first main category,
        /// its first sub-category and that category's goods.
        /// </summary>
        void Init()
        {
            //初始化类按钮显示，默认最大的一个    
            InitPageBig(true);
            _labBig.Focus();
            // The edit toggle is wired only in mode 0 and starts hidden. In mode 0 the button must
            // be supplied, because it is used here without a null check.
            if (0 == _sign)
            {
                _BtnEdit.Visible = false;
                _BtnEdit.Click += BtnEditClick;
            }
            // A branch code other than "000" keeps the toggle hidden. A null or empty branch code
            // leaves its visibility as it is.
            if (!string.IsNullOrEmpty(CurrUserLogin.BranchCode) && !CurrUserLogin.BranchCode.Equals("000") && _BtnEdit != null)
            {
                _BtnEdit.Visible = false;
            }
        }

       

        /// <summary>
        /// Current check marks, filled through the cascade methods BigCatChoosed, SmallCatChoosed
        /// and GoodsChoosed. CheckSelect and the redraws match entries by id, while the Cancel
        /// methods remove through List.Remove, which compares with the element type's Equals.
        /// </summary>
        private List<Category> _selectBigCats = new List<Category>();
        private List<Category> _selectSmallCats = new List<Category>();
        private List<Goods> _selectGoods = new List<Goods>();

        /// <summary>
        /// Toggle handler with four outcomes: server offline shows a message and leaves edit mode;
        /// not in edit mode enters it; in edit mode with nothing checked shows a message; in edit
        /// mode with checks asks for confirmation and runs the batch delete. Entering edit mode and
        /// finishing a confirmed delete both end in the full redraw at the bottom.
        /// </summary>
        void BtnEditClick(object sender, EventArgs e)
        {
            // Offline is judged only by the cached IsYunConnect flag; no request is made. The flow
            // still falls through to the redraw below, so the panels lose their edit look.
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                var stri = "服务器连接异常，请稍后再试";
                var dialog = new FrmConfirmDialog();
                dialog.SetInit(stri, false);
                dialog.ShowDialog();
                bIsEdit = false;
                _BtnEdit.Text = "编辑";
            }
            else if (bIsEdit)
            {
                // A selection of any level counts. Main categories, sub-categories and goods are
                // deleted in separate server calls below.
                if (_selectBigCats.Count > 0 || _selectSmallCats.Count > 0 || _selectGoods.Count > 0)
                {
                    var dialogInner = new FrmConfirmDialog();
                    dialogInner.SetInit("是否确认删除当前选中分类或者商品？");
                    var dialogResult = dialogInner.ShowDialog();

                    // Cancelling the confirmation returns at once: edit mode, the selections and
                    // the panels stay as they are.
                    if (dialogResult == DialogResult.OK)
                    {

                        // Edit mode is switched off before the deletes, so the redraw at the end
                        // shows the normal, non-editing buttons.
                        bIsEdit = !bIsEdit;
                        _BtnEdit.Text = "编辑";
                        bool bIscatDel = false;
                        List<Category> successDel = new List<Category>();
                        int nSelectCatCount = 0;
                        // Categories are deleted one server request at a time, main categories
                        // first, then sub-categories. A sub-category checked through its parent is
                        // sent on its own request as well.
                        if (_selectBigCats.Count > 0 || _selectSmallCats.Count > 0)
                        {
                            nSelectCatCount = _selectBigCats.Count + _selectSmallCats.Count;
                            var selectCats = new List<Category>();
                            selectCats.AddRange(_selectBigCats);
                            selectCats.AddRange(_selectSmallCats);
                            foreach (var cat in selectCats)
                            {
                                bIscatDel = true;
                                string strResult = PosApi.DelCategoryById(cat.id.ToString());
                                JObject obj = PosApi.JsonToJobject(strResult);
                                var error = (string)obj["error"];
                                // The cached category is looked up only for the log text.
                                var currCat = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.Find(p => p.id == Convert.ToInt32(cat.id.ToString()));
                                // The explicit string cast turns a JSON boolean true into "True",
                                // so this accepts either a boolean or that exact text from the
                                // server.
                                if (((string)obj["isSuccess"]) == "True")//true false
                                {
                                    successDel.Add(cat);
                                    WXLog.Debug("种类" + currCat.catname + "删除成功");
                                }
                                else
                                {
                                    WXLog.Debug("种类" + currCat.catname + "删除失败：" + error);
                                }
                            }
                            // Only categories the server accepted are removed from the cache and
                            // the local store; rejected ones stay and are reported only through
                            // the count below.
                            if (successDel.Count > 0)
                            {
                                foreach (var cat in successDel)
                                {
                                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.Remove(cat);
                                    _posConfigBc.DeleteCategory(cat);
                                }
                            }

                            // The category selections are cleared whatever the server answered, so
                            // a retry needs fresh checks.
                            _selectSmallCats.Clear();
                            _selectBigCats.Clear();
                        }
                        bool bIsGoodsDel = false;
                        int nSelectGoods = 0;
                        int nSuccessDelCnt = 0;
                        if (_selectGoods.Count > 0)
                        {
                            // Goods go to the server in one batch request that carries every
                            // checked id.
                            string[] sIdList = new String[_selectGoods.Count];
                            for (int i = 0; i < _selectGoods.Count; i++)
                            {
                                sIdList[i] = _selectGoods[i].id.ToString();
                            }
                            string strResult = PosApi.DelGoods(sIdList);
                            JObject objResult = PosApi.JsonToJobject(strResult);
                            string error = "";
                            if ("True" == ((string)objResult["isSuccess"]))
                            {
                                bIsGoodsDel = true;
                                nSelectGoods = _selectGoods.Count;
                                // The server's delCount is the number reported to the user, and it
                                // can be smaller than the number selected.
                                nSuccessDelCnt = PosConvert.GetValueByObj((JObject)objResult["data"], "delCount");
                                if (nSuccessDelCnt > 0)
                                {
                                    JObject objData = (JObject)objResult["data"];
                                    // Only ids listed in delList are removed locally; an id the
                                    // cache no longer holds is skipped.
                                    JArray arrayDelList = (JArray)objData["delList"];
                                    foreach (var delGoodInfo in arrayDelList)
                                    {
                                        int goodsId = PosConvert.GetValueByObj((JObject)delGoodInfo, "id");
                                        var tmpGoods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(pp => pp.id == goodsId).FirstOrDefault();
                                        if (tmpGoods != null)
                                        {
                                            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Remove(tmpGoods);
                                            _posConfigBc.DeleteGoods(tmpGoods);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A rejected batch shows a failure dialog, and the goods selection
                                // is still cleared below.
                                var str2 = "商品删除失败：" + error;
                                var dialog2 = new FrmConfirmDialog();
                                dialog2.SetInit(str2, false);
                                dialog2.ShowDialog();
                            }
                            _selectGoods.Clear();
                        }
                        // Builds the result text. For example, with 2 categories checked and 1
                        // accepted, plus 3 goods all deleted, the dialog shows "选中2个种类，成功删除1个", a
                        // line break, then "选中3个商品，成功删除3个". The goods line appears only when the
                        // batch call itself succeeded.
                        string strCatgoods = "";
                        if (bIscatDel)
                        {
                            strCatgoods += "选中" + nSelectCatCount + "个种类，成功删除" + (successDel.Count()) + "个";
                        }


                        if (bIscatDel)
                        {
                            if (bIsGoodsDel)
                            {
                                strCatgoods += Environment.NewLine;
                            }
                        }
                        if (bIsGoodsDel)
                        {
                            strCatgoods += "选中" + nSelectGoods + "个商品，成功删除" + nSuccessDelCnt + "个";
                        }
                        if (bIscatDel || bIsGoodsDel)
                        {

                            var dialog2 = new FrmConfirmDialog();
                            dialog2.SetInit(strCatgoods, false);
                            dialog2.ShowDialog();
                        }
                    }
                    else
                    {
                        return;
                    }

                }
                else
                {
                    var str = "您没有选择任何种类或商品，请重试";
                    var dialog = new FrmConfirmDialog();
                    dialog.SetInit(str, false);
                    dialog.ShowDialog();
                    return;
                }
            }
            else
            {
                // Entering edit mode only flips the flag and relabels the toggle; the redraw below
                // adds the "+" buttons and the editing look.
                bIsEdit = !bIsEdit;
                _BtnEdit.Text = "批量删除";
            }

            // InitPageBig already redraws the small panel when main categories exist. The explicit
            // InitPageSmall call also runs when none exist, using the last _bigId.
            InitPageBig(true);
            InitPageSmall(true);
            _labBig.Focus();
        }

        /// <summary>
        /// 初始化大分页
        /// </summary>
        void InitPageBig(bool isInit)
        {
            // The main-category list is reloaded from the local store on every call. When it is
            // empty, the field is set to null, so the small-panel redraw checks for null before it
            // reads _categoriesList.Count.
            _categoriesList = _posConfigBc.GetCategoriesList();
            // With isInit false, _bigId is kept and the lower redraws only refresh check marks;
            // with isInit true, the first main category becomes current.
            if (_categoriesList.Count > 0)
            {
                InitPackageDate(isInit);
                if (isInit)
                {
                    _bigId = _categoriesList[0].id;
                }

                InitPageSmall(isInit);
            }
            else
            {
                // Clears every child of the big panel, not only buttons, and lets InitPackageDate
                // draw the "+" button in edit mode with a count of 0. That call reads
                // _categoriesList.Count, so the list can be set to null only afterwards. The small
                // and goods panels are not redrawn in this branch.
                _pnlBig.Controls.Clear();
                InitPackageDate(isInit);
                _categoriesList = null;
            }
        }

        /// <summary>
        /// 初始化小分页
        /// </summary>
        void InitPageSmall(bool isInit)
        {
            // Loads the sub-categories of the current main category from the local store.
            _cateSmallList = _posConfigBc.GetSamllCategoriesList(_bigId);
            if (_cateSmallList.Count > 0)
            {
                // Full redraws make the first sub-category current and show its goods;
                // refresh-only calls keep _smallId and just reload the goods list for check marks.
                InitPageGroupDate(isInit);
                if (isInit)
                {
                    _smallId = _cateSmallList[0].id;
                }
                _goodsesList = _posConfigBc.GetGoodsesList(_smallId);
                InitPageGoodsDate(isInit);
            }
            else
            {
                // With no sub-categories, the small panel still redraws (showing only "+" in edit
                // mode), _smallId becomes 0 and the goods panel lists goods filed directly under
                // the main category. InitPageGroupDate reads _cateSmallList.Count, which is why
                // the null assignment comes last.
                InitPageGroupDate(isInit);
                _smallId = 0;
                _labSmall.Text = "小类" + 0 + "个";
                _goodsesList = _posConfigBc.GetGoodsesList(_bigId);
                InitPageGoodsDate(isInit);
                _cateSmallList = null;
            }
        }

        /// <summary>
        /// Type 0 checks the main-category selection, 1 the sub-category selection and any other
        /// value the goods selection; entries are matched by id only.
        /// </summary>
        private bool CheckSelect(int id, int type)
        {
            /*大类型、小分类、商品*/
            if (type == 0)
            {
                var cats = _selectBigCats.FindAll(p => p.id == id);
                return cats.Count > 0;
            }
            else if (type == 1)
            {
                var cats = _selectSmallCats.FindAll(p => p.id == id);
                return cats.Count > 0;
            }
            else
            {
                var goods = _selectGoods.FindAll(p => p.id == id);
                return goods.Count > 0;
            }
        }


        #region 大类操作
        /// <summary>
        /// 初始化大类别包
        /// </summary>
        void InitPackageDate(bool isInit)
        {
            // Scrolling to the top first makes the computed Locations measure from the top of the
            // content instead of from the scrolled view; the saved value is put back at the end of
            // a full rebuild.
            int val = _pnlBig.VerticalScroll.Value;
            var btns = _pnlBig.Controls.OfType<GooodConfigButton>().Select(c => c).ToList();
            _pnlBig.VerticalScroll.Value = 0;
            // The "+" button has a null Tag and is skipped here, so only category buttons change
            // their check state.
            if (isInit == false)//刷新按钮的选中状态
            {
                int i = 0;
                foreach (var item in btns)
                {
                    var cat = item.Tag as Category;
                    i = _pnlBig.Controls.IndexOf(item);
                    if (cat!=null)
                    {
                        var bIsChecked = _selectBigCats.FindAll(p => p.id == cat.id).FirstOrDefault() != null ? true : false;
                        (_pnlBig.Controls[i] as GooodConfigButton).IsChecked = bIsChecked;
                    }
                }
            }
            else
            {
                //清理控件
                foreach (var item in btns)
                {
                    _pnlBig.Controls.Remove(item);
                }
                _labBig.Text = "大类" + _categoriesList.Count + "个";
                int nAdd = 0;
                // In edit mode the "+" button takes the first slot and nAdd shifts every category
                // button down by one row.
                if (bIsEdit)
                {
                    nAdd = 1;
                    var btnNew = new GooodConfigButton();
                    btnNew.Text = "+";
                    btnNew.Name = "+";
                    btnNew.ImageAlign = ContentAlignment.MiddleCenter;
                    btnNew.IsEditing = false;
                    btnNew.Tag = null;
                    btnNew.Size = new Size(_btnPackWith, _btnPackHigh);
                    // With more than four categories, buttons move 5 pixels left. For a panel 200
                    // pixels wide, x is (200 - 10 - 165) / 2 = 12 instead of (200 - 165) / 2 = 17.
                    if (_categoriesList.Count > 4)
                    {
                        btnNew.Location = new Point((_pnlBig.Width - 10 - _btnPackWith) / 2, 10);
                    }
                    else
                    {
                        btnNew.Location = new Point((_pnlBig.Width - _btnPackWith) / 2, 10);
                    }
                    btnNew.NormalClick += BigButtonClick;
                    btnNew.BackgroundImageLayout = ImageLayout.Stretch;
                    btnNew.TabStop = false;
                    // Invoke runs the add on the panel's UI thread; Suspend/ResumeLayout keeps the
                    // panel from laying out in the middle of the add.
                    _pnlBig.Invoke(new MethodInvoker(() =>
                    {
                        _pnlBig.SuspendLayout();
                        _pnlBig.Controls.Add(btnNew);
                        _pnlBig.ResumeLayout();
                    }));
                }
                for (int i = 0; i < _categoriesList.Count; i++)
                {
                    GooodConfigButton btn = new GooodConfigButton();
                    // Button text is the category name, a line break, its 1-based position and a
                    // trailing line break; EditClick relies on the name being a literal part of
                    // this text.
                    btn.Text = _categoriesList[i].catname + Environment.NewLine + Convert.ToString(i + 1);
                    btn.Text += Environment.NewLine;
                    btn.Name = _categoriesList[i].catname.ToString();
                    // On a full rebuild the first category is highlighted, which matches _bigId
                    // being set to the first entry by InitPageBig.
                    if (i == 0)
                    {
                        btn.BackColor = Color.FromArgb(252, 127, 0);
                        btn.ForeColor = Color.FromArgb(255, 255, 255);
                    }
                    else
                    {
                        btn.BackColor = Color.FromArgb(243, 243, 243);
                        btn.ForeColor = Color.FromArgb(71, 71, 71);
                    }
                    btn.UseCustomBackColor = true;
                    btn.UseCustomForeColor = true;
                    btn.ForeColor = Color.Black;
                    btn.FontSize = (MetroFramework.MetroButtonSize)4;
                    btn.FontWeight = MetroFramework.MetroButtonWeight.Regular;
                    btn.TextAlign = ContentAlignment.MiddleCenter;
                    btn.IsEditing = bIsEdit;
                    btn.IsChecked = CheckSelect(_categoriesList[i].id, 0);
                    btn.Tag = _categoriesList[i];
                    btn.Size = new Size(_btnPackWith, _btnPackHigh);
                    if (_categoriesList.Count > 4)
                    {
                        // Vertical position is one 142-pixel row per slot plus a 10-pixel top
                        // margin. For example, the third category (i = 2) in edit mode sits at 142
                        // * 3 + 10 = 436.
                        btn.Location = new Point((_pnlBig.Width - 10 - _btnPackWith) / 2, (_btnPackHigh + 10) * (i + nAdd) + 10);
                    }
                    else
                    {
                        btn.Location = new Point((_pnlBig.Width - _btnPackWith) / 2, (_btnPackHigh + 10) * (i + nAdd) + 10);
                    }
                    // NormalClick makes the category current, SelectedClick toggles its check
                    // mark, and DeletedClick and EditedClick act on that single category.
                    btn.NormalClick += BigButtonClick;
                    btn.SelectedClick += ButtonSelectedClick;
                    btn.DeletedClick += DeleteClick;
                    btn.EditedClick += EditClick;
                    btn.BackgroundImageLayout = ImageLayout.Stretch;
                    btn.TabStop = false;
                    _pnlBig.Invoke(new MethodInvoker(() =>
                    {
                        _pnlBig.SuspendLayout();
                        _pnlBig.Controls.Add(btn);
                        _pnlBig.ResumeLayout();
                    }));
                }
                _pnlBig.VerticalScroll.Value = val;
            }
        }

        /// <summary>
        /// Shared by big and small category buttons. The clicked category counts as a main category
        /// when its id is in the current _categoriesList; otherwise it is handled as a
        /// sub-category.
        /// </summary>
        void ButtonSelectedClick(object obj)
        {
            var item = obj as GooodConfigButton;
            if (item != null)
            {
                var cat = item.Tag as Category;
                if (cat != null)
                {
                    var currCat = _categoriesList.FindAll(p => p.id == cat.id).FirstOrDefault();
                    if (currCat != null)
                    {
                        if (item.IsChecked)
                        {
                            BigCatChoosed(cat);
                        }
                        else
                        {
                            BigCatCancel(cat);
                        }
                        // After a main-category check changes, only the check marks of the lower
                        // panels are refreshed; InitPageSmall(false) reloads the goods list and
                        // refreshes goods checks as well.
                        InitPageSmall(false);
                    }
                    else
                    {
                        if (item.IsChecked)
                        {
                            SmallCatChoosed(cat);
                        }
                        else
                        {
                            SmallCatCancel(cat);
                        }
                        // After a sub-category check changes, the main panel's marks are
                        // refreshed, since SmallCatChoosed and SmallCatCancel can add or remove
                        // the parent; that call also cascades down to the sub-category and goods
                        // panels.
                        InitPageBig(false);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes one category after an online check and a confirmation; a button without a
        /// Category tag does nothing after the dialog.
        /// </summary>
        void DeleteClick(object obj)
        {
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                var stri = "服务器连接异常，请稍后再试";
                var dialog = new FrmConfirmDialog();
                dialog.SetInit(stri, false);
                dialog.ShowDialog();
                return;
            }

            var item = obj as GooodConfigButton;
            if (item != null)
            {
                var cat = item.Tag as Category;

                var msgStr = new FrmConfirmDialog();
                msgStr.SetInit("您是否确认删除当前商品种类?");

                var dialogResult = msgStr.ShowDialog();
                if (dialogResult == DialogResult.OK && cat != null)
                {
                    string strResult = PosApi.DelCategoryById(cat.id.ToString());
                    JObject reply = PosApi.JsonToJobject(strResult);

                    // On success the category is dropped from the cache and the local store, and
                    // the affected panel is rebuilt.
                    if ((bool)reply["isSuccess"])
                    {

                        WXLog.Debug("删除分类" + cat.catname + "成功");
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.Remove(cat);
                        _posConfigBc.DeleteCategory(cat);

                        // A parentid of -1 marks a main category: deleting one rebuilds all panels
                        // from the first remaining main category, while deleting a sub-category
                        // rebuilds the small panel under the current _bigId.
                        if (cat.parentid == -1)
                        {
                            InitPageBig(true);
                        }
                        else
                        {
                            InitPageSmall(true);
                        }

                        var str = "商品种类删除成功";
                        var dialog = new FrmConfirmDialog();
                        dialog.SetInit(str, false);
                        dialog.ShowDialog();
                    }
                    else
                    {
                        // The failure dialog appends the server's error text, which can be empty.
                        var error = (string)reply["error"];
                            WXLog.Debug("删除分类" + cat.catname + "失败");
                        var str = "删除失败："+error;
                        var dialog = new FrmConfirmDialog();
                        dialog.SetInit(str, false);
                        dialog.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Edits one category in a dialog after an online check; "+" buttons never get this
        /// handler, so the Tag here is always a Category.
        /// </summary>
        void EditClick(object obj)
        {
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                var stri = "服务器连接异常，请稍后再试";
                var dialog = new FrmConfirmDialog();
                dialog.SetInit(stri, false);
                dialog.ShowDialog();
                return;
            }

            var item = obj as GooodConfigButton;
            if (item != null)
            {
                int nCurrId = (item.Tag as Category).id;
                var strBuff = item.Text;
                // The main-category list is reloaded here only to decide whether the clicked
                // category is a main category (its id is in the list) or a sub-category.
                _categoriesList = _posConfigBc.GetCategoriesList();
                var CurrCat = _categoriesList.FindAll(p => p.id == nCurrId).FirstOrDefault();
                if (CurrCat != null)
                {
                    // The dialog receives the category through Tag and hands back the edited one
                    // the same way; DialogResult.No means the save failed, and any other result
                    // closes silently.
                    var form = new BigCategoryConfig();
                    form.Tag = item.Tag;
                    form.SetInit(0, 1);
                    var result = form.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // The edited values are copied into a new Category, which becomes the
                        // object saved locally. The button keeps its old Tag object.
                        var newCat = PosApi.CopyToT<Category>(form.Tag as Category, new Category());
                        // Only the name part of the text is replaced, so the position number
                        // stays. For example, "Drinks\n3\n" renamed to "Tea" becomes "Tea\n3\n".
                        // Name is updated too, so a later rename finds the new text.
                        item.Text = strBuff.Replace(item.Name, newCat.catname);
                        item.Name = newCat.catname;
                        var oldCat = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(p => p.id == newCat.id).FirstOrDefault();
                        // The cached entry with the same id is passed to CopyToT as the target, so
                        // the cached list stays in step with the local store.
                        oldCat = PosApi.CopyToT<Category>(newCat, oldCat);
                        _posConfigBc.SaveCategory(newCat);
                        var str = "修改成功！";
                        var dialog = new FrmConfirmDialog();
                        dialog.SetInit(str, false);
                        dialog.ShowDialog();
                    }
                    else if (result == DialogResult.No)
                    {
                        var str = "修改失败！";
                        var dialog = new FrmConfirmDialog();
                        dialog.SetInit(str, false);
                        dialog.ShowDialog();
                    }
                }
                else
                {
                    // Sub-categories use their own dialog; the result handling matches the
                    // main-category branch above.
                    var form = new SmallCategoryConfig();
                    form.Tag = item.Tag;
                    form.SetInit(1);
                    var result = form.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        var newCat = PosApi.CopyToT<Category>(form.Tag as Category, new Category());
                        item.Text = strBuff.Replace(item.Name, newCat.catname);
                        item.Name = newCat.catname;
                        var oldCat = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(p => p.id == newCat.id).FirstOrDefault();
                        oldCat = PosApi.CopyToT<Category>(newCat, oldCat);
                        _posConfigBc.SaveCategory(newCat);

                        var str = "修改成功！";
                        var dialog = new FrmConfirmDialog();
                        dialog.SetInit(str, false);
                        dialog.ShowDialog();
                    }
                    else if (result == DialogResult.No)
                    {
                        var str = "修改失败！";
                        var dialog = new FrmConfirmDialog();
                        dialog.SetInit(str, false);
                        dialog.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// A category button makes its category current; the "+" button (null Tag) creates a new
        /// main category instead.
        /// </summary>
        void BigButtonClick(object obj)
        {
            var item = obj as GooodConfigButton;
            if (item.Tag != null)
            {
                var nCurrId = (item.Tag as Category).id;
                // Clicking the already current category returns early, so its sub-categories and
                // goods are not reloaded.
                if (_bigId == nCurrId)
                {
                    return;
                }
                _bigId = nCurrId;

                // Every button, "+" included, is reset to the normal colours before the clicked
                // one is highlighted; Refresh repaints at once, before the slower reload below.
                foreach (var control in _pnlBig.Controls)
                {
                    if (control is GooodConfigButton)
                    {
                        GooodConfigButton button = control as GooodConfigButton;
                        button.BackColor = Color.FromArgb(243, 243, 243);
                        button.ForeColor = Color.FromArgb(71, 71, 71);
                    }
                }
                item.BackColor = Color.FromArgb(252, 127, 0);
                item.ForeColor = Color.FromArgb(255, 255, 255);
                _pnlBig.Refresh();
                // A full small-panel redraw makes the first sub-category of the new main category
                // current and loads its goods.
                InitPageSmall(true);
            }
            else
            {
                //创建新类
                var form = new BigCategoryConfig();
                form.Tag = null;
                form.SetInit(0, 0);//0->new
                var result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The dialog's category is copied, saved locally and appended to the cache.
                    // The new button is added at the end without rebuilding the panel, so existing
                    // buttons and scroll position stay.
                    var newCat = PosApi.CopyToT<Category>(form.Tag as Category, new Category());
                    _posConfigBc.SaveCategory(newCat);

                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.Add(newCat);

                    // The count includes the "+" button, which always exists here because this
                    // branch is reached only through it. It fixes the new button's slot: with
                    // three categories plus "+" the count is 4, so the button goes to y = 142 * 4
                    // + 10 = 578, just below the last one at 436.
                    var itemCount = _pnlBig.Controls.OfType<GooodConfigButton>().Select(c => c).ToList();

                    int nControlsCount = itemCount.Count();
                    GooodConfigButton btn = new GooodConfigButton();
                    btn.Text = newCat.catname + Environment.NewLine + Convert.ToString(nControlsCount + 1);
                    btn.Text += Environment.NewLine;
                    btn.IsEditing = bIsEdit;
                    btn.Name = newCat.catname.ToString();

                    btn.BackColor = Color.FromArgb(243, 243, 243);
                    btn.ForeColor = Color.FromArgb(71, 71, 71);
                    btn.UseCustomBackColor = true;
                    btn.UseCustomForeColor = true;
                    btn.ForeColor = Color.Black;
                    btn.FontSize = (MetroFramework.MetroButtonSize)4;
                    btn.FontWeight = MetroFramework.MetroButtonWeight.Regular;
                    btn.TextAlign = ContentAlignment.MiddleCenter;
                    btn.IsChecked = CheckSelect(newCat.id, 1);
                    btn.Tag = newCat;
                    btn.Size = new Size(_btnPackWith, _btnPackHigh);
                    if (nControlsCount > 4)
                    {
                        btn.Location = new Point((_pnlSmall.Width - 10 - _btnPackWith) / 2, (_btnPackHigh + 10) * (nControlsCount) + 10);
                    }
                    else
                    {
                        btn.Location = new Point((_pnlSmall.Width - _btnPackWith) / 2, (_btnPackHigh + 10) * (nControlsCount) + 10);
                    }
                    btn.NormalClick += BigButtonClick;
                    btn.SelectedClick += ButtonSelectedClick;
                    btn.DeletedClick += DeleteClick;
                    btn.EditedClick += EditClick;
                    btn.BackgroundImageLayout = ImageLayout.Stretch;
                    btn.TabStop = false;
                    _pnlBig.Invoke(new MethodInvoker(() =>
                    {
                        _pnlBig.SuspendLayout();
                        _pnlBig.Controls.Add(btn);
                        _pnlBig.ResumeLayout();
                    }));
                    var str = "添加成功";
                    var dialog = new FrmConfirmDialog();
                    dialog.SetInit(str, false);
                    dialog.ShowDialog();
                }
                else if (result == DialogResult.No)
                {
                    // The failure text appends whatever the dialog left in its Tag.
                    var str = "添加失败：" + form.Tag;
                    var dialog = new FrmConfirmDialog();
                    dialog.SetInit(str, false);
                    dialog.ShowDialog();
                }
            }
        }
        #endregion

        #region 小类操作
        /// <summary>
        /// Sub-category counterpart of InitPackageDate: the same scroll handling, check-mark
        /// refresh, "+" slot and row layout, driven by _cateSmallList and _selectSmallCats.
        /// </summary>
        void InitPageGroupDate(bool isInit)
        {
            int val = _pnlSmall.VerticalScroll.Value;
            var btns = _pnlSmall.Controls.OfType<GooodConfigButton>().Select(c => c).ToList();
            _pnlSmall.VerticalScroll.Value = 0;

            if (isInit == false)
            {
                int i = 0;
                foreach (var item in btns)
                {
                    var cat = item.Tag as Category;
                    i = _pnlSmall.Controls.IndexOf(item);
                    if (cat !=null)
                    {
                        var bIsChecked = _selectSmallCats.FindAll(p => p.id == cat.id).FirstOrDefault() != null ? true : false;
                        (_pnlSmall.Controls[i] as GooodConfigButton).IsChecked = bIsChecked;
                    }
                }
            }
            else
            {
                foreach (var item in btns)
                {
                    _pnlSmall.Controls.Remove(item);
                }

                _labSmall.Text = "小类" + _cateSmallList.Count + "个";
                int nAdd = 0;
                if (bIsEdit)
                {
                    nAdd = 1;
                    var btnNew = new GooodConfigButton();
                    btnNew.Text = "+";
                    btnNew.Name = "+";
                    btnNew.Tag = null;
                    btnNew.IsEditing = false;
                    btnNew.Size = new Size(_btnPackWith, _btnPackHigh);
                    // _categoriesList is null when there are no main categories, so it is tested
                    // before its count is read.
                    if (_categoriesList != null && _categoriesList.Count > 4)
                    {
                        btnNew.Location = new Point((_pnlSmall.Width - 10 - _btnPackWith) / 2, 10);
                    }
                    else
                    {
                        btnNew.Location = new Point((_pnlSmall.Width - _btnPackWith) / 2, 10);
                    }
                    // A main category that already holds goods directly and has no sub-categories
                    // gets a disabled "+", so no sub-category can be added under it from here;
                    // GoodsButtonClick and GoodsEditClick re-enable a lone disabled "+".
                    var goodsList = _posConfigBc.GetGoodsesList(_bigId);
                    if (goodsList.Count > 0 && _cateSmallList.Count == 0)
                    {
                        btnNew.Enabled = false;
                    }
                    btnNew.NormalClick += SmallButtonClick;
                    btnNew.BackgroundImageLayout = ImageLayout.Stretch;
                    btnNew.TabStop = false;
                    _pnlSmall.Invoke(new MethodInvoker(() =>
                    {
                        _pnlSmall.SuspendLayout();
                        _pnlSmall.Controls.Add(btnNew);
                        _pnlSmall.ResumeLayout();
                    }));
                }
                for (int i = 0; i < _cateSmallList.Count; i++)
                {
                    GooodConfigButton btn = new GooodConfigButton();
                    btn.Text = _cateSmallList[i].catname + Environment.NewLine + Convert.ToString(i + 1);
                    btn.Text += Environment.NewLine;
                    btn.IsEditing = bIsEdit;
                    btn.Name = _cateSmallList[i].catname.ToString();
                    if (i == 0)
                    {
                        btn.BackColor = Color.FromArgb(252, 127, 0);
                        btn.ForeColor = Color.FromArgb(255, 255, 255);
                    }
                    else
                    {
                        btn.BackColor = Color.FromArgb(243, 243, 243);
                        btn.ForeColor = Color.FromArgb(71, 71, 71);
                    }
                    btn.UseCustomBackColor = true;
                    btn.UseCustomForeColor = true;
                    btn.ForeColor = Color.Black;
                    btn.FontSize = (MetroFramework.MetroButtonSize)4;
                    btn.FontWeight = MetroFramework.MetroButtonWeight.Regular;
                    btn.TextAlign = ContentAlignment.MiddleCenter;
                    btn.IsChecked = CheckSelect(_cateSmallList[i].id, 1);
                    btn.Tag = _cateSmallList[i];
                    btn.Size = new Size(_btnPackWith, _btnPackHigh);

                    // Here the 5-pixel left shift depends on the number of sub-categories, not
                    // main categories.
                    if (_cateSmallList.Count > 4)
                    {
                        btn.Location = new Point((_pnlSmall.Width - 10 - _btnPackWith) / 2, (_btnPackHigh + 10) * (i + nAdd) + 10);
                    }
                    else
                    {
                        btn.Location = new Point((_pnlSmall.Width - _btnPackWith) / 2, (_btnPackHigh + 10) * (i + nAdd) + 10);
                    }
                    btn.NormalClick += SmallButtonClick;
                    btn.SelectedClick += ButtonSelectedClick;
                    btn.DeletedClick += DeleteClick;
                    btn.EditedClick += EditClick;
                    btn.BackgroundImageLayout = ImageLayout.Stretch;
                    btn.TabStop = false;
                    _pnlSmall.Invoke(new MethodInvoker(() =>
                    {
                        _pnlSmall.SuspendLayout();
                        _pnlSmall.Controls.Add(btn);
                        _pnlSmall.ResumeLayout();
                    }));
                }

                _pnlSmall.VerticalScroll.Value = val;
            }
        }

        /// <summary>
        /// 小型按钮Click
        /// </summary>
        void SmallButtonClick(object obj)
        {
            if (bIsEdit) //编辑状态
            {
                var item = obj as GooodConfigButton;
                if (item.Tag == null)
                {
                    var form = new SmallCategoryConfig();
                    // The dialog starts from a Category whose parentid is already the current main
                    // category.
                    var cateTmp = new Category();
                    cateTmp.parentid = _bigId;
                    form.Tag = cateTmp;
                    form.SetInit(0);
                    var result = form.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // The dialog's own object is saved and cached as it is, without the copy
                        // used for main categories.
                        var cate = form.Tag as Category;

                        _posConfigBc.SaveCategory(cate);

                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.Add(cate);

                        // As in BigButtonClick, the count includes "+", and it fixes both the
                        // displayed number and the row of the new button, which is appended
                        // without rebuilding the panel.
                        var itemcount = _pnlSmall.Controls.OfType<GooodConfigButton>().Select(c => c).ToList();

                        int ncount = itemcount.Count();
                        GooodConfigButton btn = new GooodConfigButton();
                        btn.Text = cate.catname + Environment.NewLine + Convert.ToString(ncount + 1);
                        btn.Text += Environment.NewLine;
                        btn.IsEditing = bIsEdit;
                        btn.Name = cate.catname.ToString();
                        btn.BackColor = Color.FromArgb(243, 243, 243);
                        btn.ForeColor = Color.FromArgb(71, 71, 71);
                        btn.UseCustomBackColor = true;
                        btn.UseCustomForeColor = true;
                        btn.ForeColor = Color.Black;
                        btn.FontSize = (MetroFramework.MetroButtonSize)4;
                        btn.FontWeight = MetroFramework.MetroButtonWeight.Regular;
                        btn.TextAlign = ContentAlignment.MiddleCenter;
                        btn.IsChecked = CheckSelect(cate.id, 1);
                        btn.Tag = cate;
                        btn.Size = new Size(_btnPackWith, _btnPackHigh);
                        if (ncount > 4)
                        {
                            btn.Location = new Point((_pnlSmall.Width - 10 - _btnPackWith) / 2, (_btnPackHigh + 10) * ncount + 10);
                        }
                        else
                        {
                            btn.Location = new Point((_pnlSmall.Width - _btnPackWith) / 2, (_btnPackHigh + 10) * ncount + 10);
                        }
                        btn.NormalClick += SmallButtonClick;
                        btn.SelectedClick += ButtonSelectedClick;
                        btn.DeletedClick += DeleteClick;
                        btn.EditedClick += EditClick;
                        btn.BackgroundImageLayout = ImageLayout.Stretch;
                        btn.TabStop = false;
                        _pnlSmall.Invoke(new MethodInvoker(() =>
                        {
                            _pnlSmall.SuspendLayout();
                            _pnlSmall.Controls.Add(btn);
                            _pnlSmall.ResumeLayout();
                        }));

                        var str = "添加成功";
                        var dialog = new FrmConfirmDialog();
                        dialog.SetInit(str, false);
                        dialog.ShowDialog(); 
                    }
                    else if (result == DialogResult.No)
                    {
                        var str = "添加失败：" + form.Tag;
                        var dialog = new FrmConfirmDialog();
                        dialog.SetInit(str, false);
                        dialog.ShowDialog();
                    }
                }
                else
                {
                    var cat = (item.Tag as Category);

                    int nCurrId = cat.parentid;
                    if (nCurrId == _smallId)
                    {
                        return;
                    }
                    _bigId = nCurrId;
                    foreach (var control in _pnlSmall.Controls)
                    {
                        if (control is GooodConfigButton)
                        {
                            GooodConfigButton button = control as GooodConfigButton;
                            button.BackColor = Color.FromArgb(243, 243, 243);
                            button.ForeColor = Color.FromArgb(71, 71, 71);
                        }
                    }
                    item.BackColor = Color.FromArgb(252, 127, 0);
                    item.ForeColor = Color.FromArgb(255, 255, 255);
                    _pnlSmall.Refresh();
                    // The goods panel is rebuilt in full for the clicked sub-category.
                    _smallId = cat.id;
                    InitPageGoods(true);
                }
            }
            else //正常状态
            {
                // Outside edit mode no "+" exists, so every button here carries a Category tag.
                var item = obj as GooodConfigButton;
                if (item != null)
                {
                    foreach (var control in _pnlSmall.Controls)
                    {
                        if (control is GooodConfigButton)
                        {
                            GooodConfigButton button = control as GooodConfigButton;
                            button.BackColor = Color.FromArgb(243, 243, 243);
                            button.ForeColor = Color.FromArgb(71, 71, 71);
                        }
                    }
                    Category cat = item.Tag as Category;
                    item.BackColor = Color.FromArgb(252, 127, 0);
                    item.ForeColor = Color.FromArgb(255, 255, 255);
                    _pnlSmall.Refresh();
                    // Both ids come from the clicked category, so the goods load below uses the
                    // sub-category id.
                    _bigId = cat.parentid;
                    _smallId = cat.id;
                    InitPageGoods(true);
                }
            }
        }
        #endregion

        #region 商品操作

        /// <summary>
        /// Loads goods for the current sub-category, or for the main category when _smallId is 0,
        /// and redraws the goods panel.
        /// </summary>
        void InitPageGoods(bool isInit)
        {
            _goodsesList = _posConfigBc.GetGoodsesList(_smallId == 0 ? _bigId : _smallId);
            if (_goodsesList.Count > 0)
            {
                InitPageGoodsDate(isInit);
                // The first goods id is recorded only when the list is not empty; an empty list is
                // set to null after drawing, in the same order as the category redraws.
                _goodsId = _goodsesList[0].id;
            }
            else
            {
                InitPageGoodsDate(isInit);
                _goodsesList = null;
            }
        }

        /// <summary>
        /// 初始化商品面板
        /// </summary>
        void InitPageGoodsDate(bool isInit)
        {
            int val = _pnlGoods.VerticalScroll.Value;
            var btns = _pnlGoods.Controls.OfType<GooodConfigButton>().Select(c => c).ToList();
            _pnlGoods.VerticalScroll.Value = 0;
            if (isInit == false)
            {
                int i = 0;
                foreach (var item in btns)
                {
                    var goods = item.Tag as Goods;
                    i = _pnlGoods.Controls.IndexOf(item);
                    if (goods !=null)
                    {
                        var bIsChecked = _selectGoods.FindAll(p => p.id == goods.id).FirstOrDefault() != null ? true : false;
                        (_pnlGoods.Controls[i] as GooodConfigButton).IsChecked = bIsChecked;
                    }
                }
                // The refresh-only path returns here, so the scroll value reset above is not put
                // back in this path.
                return;
            }
            else
            {
                foreach (var item in btns)
                {
                    _pnlGoods.Controls.Remove(item);
                }

                _labGoods.Text = "商品" + _goodsesList.Count + "个";
                int nAdd = 0;
                if (bIsEdit)
                {
                    nAdd = 1;
                    var btnNew = new GooodConfigButton();
                    btnNew.Text = "+";
                    btnNew.Name = "+";
                    btnNew.IsEditing = false;
                    btnNew.Tag = null;
                    // The goods "+" button has a fixed size and always sits in the top-left slot.
                    btnNew.Size = new Size(150, 146);
                    btnNew.Location = new Point(5, 10);
                    btnNew.NormalClick += GoodsButtonClick;
                    btnNew.BackgroundImageLayout = ImageLayout.Stretch;
                    btnNew.TabStop = false;
                    _pnlGoods.Invoke(new MethodInvoker(() =>
                    {
                        _pnlGoods.SuspendLayout();
                        _pnlGoods.Controls.Add(btnNew);
                        _pnlGoods.ResumeLayout();
                    }));
                }
                // This local counts completed rows of ten and hides the field of the same name.
                int nMore = 0;
                for (int i = 0; i < _goodsesList.Count; i++)
                {
                    var btn = new GooodConfigButton();
                    btn.Text = _goodsesList[i].goodsname.ToString();
                    btn.Text += Environment.NewLine;
                    btn.IsEditing = bIsEdit;
                    // Stock text comes from the last cached stock entry for the goods: a quantity
                    // at or below zero shows the sold-out label, a positive one shows how many are
                    // left. Without any entry, goodsstatus 1 shows the stopped label and any other
                    // value the no-limit label.
                    var posStockList = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(pp => pp.goodsid == _goodsesList[i].id).LastOrDefault();
                    if (posStockList != null)
                    {
                        if (posStockList.quantity <= 0)
                        {
                            btn.Text += "已售空";
                        }
                        else
                        {
                            btn.Text += "             还剩" + (posStockList.quantity) + "份";
                        }

                    }
                    else
                    {
                        if (_goodsesList[i].goodsstatus == 1)
                        {
                            btn.Text += "              停售";
                        }
                        else
                        {
                            btn.Text += "             未沽清";
                        }
                    }
                    btn.Text += Environment.NewLine;
                    // The price is shown with one decimal place, e.g. 12 as "12.0" and 12.55 as
                    // "12.6".
                    btn.Text += "启用           " + _goodsesList[i].saleprice.ToString("0.0");
                    try
                    {
                        btn.Name = _goodsesList[i].goodsname.ToString();
                    }
                    catch (Exception)
                    {
                        btn.Name = "无名商品" + i;
                    }

                    btn.BackColor = Color.White;
                    btn.UseCustomBackColor = true;
                    // Path.GetFileNameWithoutExtension returns null for a null name, so both a
                    // missing and an empty image name get a default file, chosen by the business
                    // type "5". The default name is written back into the goods object.
                    if (string.IsNullOrEmpty(Path.GetFileNameWithoutExtension(_goodsesList[i].imagename)))
                    {
                        if (CurrUserLogin.Bussiness == "5")
                        {
                            _goodsesList[i].imagename = "lingshou.png";
                        }
                        else
                        {
                            _goodsesList[i].imagename = "66.png";
                        }
                    }
                    Image img = null;
                    // A missing file or a failed load both fall back to a built-in resource image,
                    // so every button gets a picture.
                    try
                    {
                        var path = System.IO.Path.Combine(SystemFilePath.GoodsPictures, _goodsesList[i].imagename);
                        if (File.Exists(path))
                        {
                            img = System.Drawing.Image.FromFile(path);
                        }
                        else
                        {
                            img = Resources._42;
                        }
                    }
                    catch (Exception)
                    {
                        img = Resources._42;
                    }
                    // The picture is scaled into a new 151 x 146 bitmap so the overlay can be
                    // drawn onto it without touching the source image.
                    Size size = new Size(151, 146);
                    var bitmap = new Bitmap(img, size);


                    Image alphaImg = Resources._123;
                    Graphics graphics = Graphics.FromImage(bitmap);
                    try
                    {
                        // The overlay covers the lower part of the picture: for a 146-pixel bitmap
                        // it starts at y = 80 (146 * 0.55 = 80.3, rounded) and is 73 pixels tall,
                        // so it runs past the bottom edge and is clipped there.
                        Size size2 = new Size(bitmap.Width, Convert.ToInt32(bitmap.Height * 0.5));
                        Rectangle rect = new Rectangle(new Point(0, Convert.ToInt32(bitmap.Height * 0.55)), size2);
                        graphics.DrawImage(alphaImg, rect,
                            new Rectangle(0, 0, alphaImg.Width, alphaImg.Height), GraphicsUnit.Pixel);
                    }
                    finally
                    {
                        // The Graphics object is disposed even when drawing throws; the bitmap
                        // itself stays alive as the button background.
                        if (graphics != null)
                            graphics.Dispose();
                    }

                    btn.BackgroundImage = bitmap;
                    btn.BackgroundImageLayout = ImageLayout.Stretch;
                    btn.UseCustomForeColor = true;
                    // Light text at the bottom left so it reads over the overlay strip.
                    btn.ForeColor = Color.FromArgb(249, 249, 249);
                    btn.FontSize = MetroFramework.MetroButtonSize.Tall;
                    btn.FontWeight = MetroFramework.MetroButtonWeight.Regular;
                    btn.TextAlign = ContentAlignment.BottomLeft;
                    btn.IsChecked = CheckSelect(_goodsesList[i].id, 2);
                    btn.Tag = _goodsesList[i];
                    btn.Size = new Size(151, 146);
                    // Ten buttons per row: nMore increases at i = 10, 20, and so on, and slots are
                    // 155 pixels wide with rows 151 pixels apart. Outside edit mode, i = 12 gives
                    // nMore 1, x = (12 - 10) * 155 + 5 = 315 and y = 151 + 10 = 161. In edit mode
                    // each x shifts one slot to the right of the "+".
                    if (i > 0 && i % 10 == 0)
                    {
                        nMore++;
                    }

                    btn.Location = new Point((((i + nAdd) - 10 * nMore) * 155) + 5, (155 - 4) * nMore + 10);
                    btn.NormalClick += GoodsButtonClick;
                    // SelectedClick toggles the goods check, DeletedClick deletes it on the
                    // server, EditedClick opens the edit dialog, and NormalClick depends on the
                    // screen mode.
                    btn.SelectedClick += GoodsSelectButtonClick;
                    btn.DeletedClick += GoodsDelButtonClick;
                    btn.EditedClick += GoodsEditClick;
                    btn.TabStop = false;
                    _pnlGoods.Invoke(new MethodInvoker(() =>
                    {
                        _pnlGoods.SuspendLayout();
                        _pnlGoods.Controls.Add(btn);
                        _pnlGoods.ResumeLayout();
                    }));
                    GC.Collect();

                }
                // The saved scroll position is put back, and the panel and its count label are
                // repainted at once.
                _pnlGoods.VerticalScroll.Value = val;
                _pnlGoods.Refresh();
                _labGoods.Refresh();
            }
        }

        /// <summary>
        /// 商品选择
        /// </summary>
        void GoodsSelectButtonClick(object obj)
        {
            var item = obj as GooodConfigButton;
            if (item != null)
            {
                Goods goods = item.Tag as Goods;
                if (goods != null)
                {
                    if (item.IsChecked)
                    {
                        GoodsChoosed(goods);
                    }
                    else
                    {
                        GoodsCancel(goods);
                    }
                    InitPageBig(false);
                    InitPageSmall(false);
                }
            }
        }

        /// <summary>
        /// Deletes one goods item on the server after an online check and a confirmation.
        /// </summary>
        void GoodsDelButtonClick(object obj)
        {
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                MetroMessageBox.Show("服务器连接异常，请稍后再试", 211);
                var stri = "请设置打印机";
                var dialog = new FrmConfirmDialog();
                dialog.SetInit(stri, false);
                dialog.ShowDialog();
                return;
            }

            var item = obj as GooodConfigButton;
            if (item != null)
            {
                var placeGoods = item.Tag as Goods;

                var msgStr = new FrmConfirmDialog();
                msgStr.SetInit("您是否确认删除当前商品?");

                var dialogResult = msgStr.ShowDialog();
                if (dialogResult == DialogResult.OK && placeGoods != null)
                {
                    string strResult = PosApi.DelGoods(new String[] { placeGoods.id.ToString() });
                    JObject objRsult = PosApi.JsonToJobject(strResult);
                    var objData = (JObject)objRsult["data"];
                    // Success needs both the success flag and a delete count of exactly 1; only
                    // then is the goods removed from the cache and local store and the goods panel
                    // rebuilt.
                    if ((bool)objRsult["isSuccess"]  && (int)objData["delCount"] == 1)
                    {
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Remove(placeGoods);
                        _posConfigBc.DeleteGoods(placeGoods);
                        InitPageGoods(true);

                        WXLog.Debug("成功删除商品：" + placeGoods.goodsname);
                        var str = "成功删除商品：" + placeGoods.goodsname;
                        var dialog = new FrmConfirmDialog();
                        dialog.SetInit(str, false);
                        dialog.ShowDialog();
                    }
                    else
                    {
                        var error = (string)objRsult["error"];
                        WXLog.Debug("删除商品：" + placeGoods.goodsname + "失败");
                        var str = "删除商品：" + placeGoods.goodsname + "失败";
                        var dialog = new FrmConfirmDialog();
                        dialog.SetInit(str, false);
                        dialog.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Edits one goods item in a dialog after an online check; "+" buttons never get this
        /// handler.
        /// </summary>
        void GoodsEditClick(object obj)
        {
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                var stri = "服务器连接异常，请稍后再试";
                var dialog = new FrmConfirmDialog();
                dialog.SetInit(stri, false);
                dialog.ShowDialog();
                return;
            }

            var item = obj as GooodConfigButton;
            if (item != null)
            {
                var placeGoods = item.Tag as Goods;
                if (placeGoods != null)
                {
                    // The dialog gets the goods through Tag and returns the edited goods the same
                    // way; No means failure, and any other result closes silently.
                    var form = new GoodsCreateOrUpdate(1);
                    form.Tag = placeGoods;
                    form.SetInit();
                    var result = form.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // The edited values are copied into a new Goods that becomes the button's
                        // Tag, is copied into the cached entry with the same id, and is saved
                        // locally.
                        placeGoods = PosApi.CopyToT<Goods>(form.Tag as Goods, new Goods());
                        item.Tag = placeGoods;

                        var oldGoods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => p.id == placeGoods.id).FirstOrDefault();
                        oldGoods = PosApi.CopyToT<Goods>(placeGoods, oldGoods);

                        _posConfigBc.SaveGoods(placeGoods);

                        // A small panel holding only one disabled button is the "+" that
                        // InitPageGroupDate disabled for a main category with direct goods; it is
                        // re-enabled here.
                        var itemCount = _pnlSmall.Controls.OfType<GooodConfigButton>().Select(c => c).ToList();
                        if (itemCount.Count == 1 && !itemCount[0].Enabled)
                        {
                            itemCount[0].Enabled = true;
                        }
                        // Spec data returned by the dialog is saved only when non-empty.
                        var specR = form.sSpecs;
                        if (!string.IsNullOrEmpty(specR))
                        {
                            _posConfigBc.SaveGoodsGoodsSpecR(placeGoods.id, specR);
                        }
                        InitPageGoods(true);

                        var str = "成功修正当前商品信息";
                        var dialog = new FrmConfirmDialog();
                        dialog.SetInit(str, false);
                        dialog.ShowDialog();
                    }
                    else if (result == DialogResult.No)
                    {
                        var str = "修改失败：" + form.Tag;
                        var dialog = new FrmConfirmDialog();
                        dialog.SetInit(str, false);
                        dialog.ShowDialog();
                    }
                }
            }
        }


        /// <summary>
        /// 商品Button的Click
        /// </summary>
        void GoodsButtonClick(object obj)
        {
            if (0 == _sign)
            {
                var item = obj as GooodConfigButton;
                if (!bIsEdit)
                {

                    var placeGoods = new Goods();
                    if (item != null)
                    {
                        placeGoods = item.Tag as Goods;
                    }
                    else
                    {
                        var itemNew = new GooodConfigButton();
                        placeGoods = itemNew.Tag as Goods;
                    }
                    if (placeGoods != null)
                    {
                        var frm = new GoodsProperty();
                        frm.Tag = placeGoods;
                        frm.ShowDialog();
                    }
                }
                else
                {
                    // Only "+" has a null Tag; existing goods fall through to the property dialog
                    // further down.
                    if (item.Tag == null)
                    {
                        if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                        {
                            var stri = "服务器连接异常，请稍后再试";
                            var dialog = new FrmConfirmDialog();
                            dialog.SetInit(stri, false);
                            dialog.ShowDialog();
                            return;
                        }

                        int goodsUnitId = 0;
                        // Creation needs at least one goods unit in the cache; the first unit's id
                        // is given to the new goods.
                        if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits.Count <= 0)
                        {
                            var str2 = "目前未设置单位，请及时在后台补充完善单位信息！";
                            var dialog2 = new FrmConfirmDialog();
                            dialog2.SetInit(str2, false);
                            dialog2.ShowDialog();
                            return;
                        }
                        goodsUnitId = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits[0].id;
                        var form = new GoodsCreateOrUpdate(0);
                        // The create dialog receives the target category id through Tag, the
                        // sub-category or, when _smallId is 0, the main category, and returns the
                        // new Goods through Tag.
                        form.Tag = (_smallId == 0 ? _bigId : _smallId);
                        form.SetInit();
                        var result = form.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            // The new goods is copied, given the unit id, saved with its specs and
                            // appended to the cache before the goods panel is rebuilt.
                            var placeGoods = PosApi.CopyToT<Goods>(form.Tag as Goods, new Goods());
                            placeGoods.goodsunitid = goodsUnitId;
                            _posConfigBc.SaveGoods(placeGoods);
                            var specR = form.sSpecs;
                            if (!string.IsNullOrEmpty(specR))
                            {
                                _posConfigBc.SaveGoodsGoodsSpecR(placeGoods.id, specR);
                            }
                            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Add(placeGoods);

                            var itemCount = _pnlSmall.Controls.OfType<GooodConfigButton>().Select(c => c).ToList();
                            if (itemCount.Count == 1 && !itemCount[0].Enabled)
                            {
                                itemCount[0].Enabled = true;
                            }
                            InitPageGoods(true);

                            var str = "当前添加商品成功";
                            var dialog = new FrmConfirmDialog();
                            dialog.SetInit(str, false);
                            dialog.ShowDialog();
                        }
                        else if (result == DialogResult.No)
                        {
                            var str = "添加失败：" + form.Tag;
                            var dialog = new FrmConfirmDialog();
                            dialog.SetInit(str, false);
                            dialog.ShowDialog();
                        }
                    }
                    else
                    {
                        var placeGoods2 = new Goods();
                        if (item != null)
                        {
                            placeGoods2 = item.Tag as Goods;
                        }
                        else
                        {
                            var itemNew = new GooodConfigButton();
                            placeGoods2 = itemNew.Tag as Goods;
                        }
                        if (placeGoods2 != null)
                        {
                            var frm = new GoodsProperty();
                            frm.Tag = placeGoods2;
                            frm.ShowDialog();
                        }
                    }
                }
            }
            else if (1 == _sign)
            {
                PosStackSell posStock = null;
                var item = obj as GooodConfigButton;
                if (item != null)
                {
                    var goods = item.Tag as Goods;
                    if (goods != null)
                    {
                        // Goods with goodsstatus 1 ignore the click, and weighed goods (toweigh 1)
                        // get a message instead of the quantity dialog.
                        if (goods.goodsstatus == 1)
                        {
                            return;
                        }
                        if (goods.toweigh == 1)
                        {
                            var str2 = "目前称重商品无法进行沽清设置！";
                            var dialog2 = new FrmConfirmDialog();
                            dialog2.SetInit(str2, false);
                            dialog2.ShowDialog();
                            return;
                        }

                        // The input is prefilled with the first cached stock quantity for this
                        // goods, to two decimals (e.g. 3 shows as "3.00"); without one it shows a
                        // prompt.
                        var numInput = new FrmNumPutIn(2);
                        numInput.Text = "沽清数量";
                        if (CurrUserLogin.CurrReadAllOpt.PosStackList.Count > 0)
                        {
                            posStock = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(pp => pp.goodsid == goods.id).FirstOrDefault();
                            if (posStock != null)
                            {
                                numInput.txt.Text = Convert.ToDecimal(posStock.quantity).ToString("0.00");
                            }
                            else
                            {
                                numInput.txt.PromptText = "请输入沽清数量";
                            }
                        }
                        else
                        {
                            numInput.txt.PromptText = "请输入沽清数量";
                        }

                        DialogResult result2 = numInput.ShowDialog();
                        if (result2 == DialogResult.OK)
                        {
                            // The typed value arrives as a string in Tag. Text that does not parse
                            // as a decimal saves nothing, but the button text below is still
                            // rebuilt.
                            if (numInput.Tag != null)
                            {
                                string num = numInput.Tag as string;
                                decimal decValue = 0;
                                if (Decimal.TryParse(num, out decValue))
                                {
                                    // An existing stock entry is updated in place and saved;
                                    // otherwise the store creates a new entry that is added to the
                                    // cache.
                                    if (posStock != null)
                                    {
                                        posStock.quantity = decValue;
                                        _posConfigBc.SaveStock(posStock);
                                    }
                                    else
                                    {
                                        var unit = _posConfigBc.SaveStock(decValue, goods.id);
                                        CurrUserLogin.CurrReadAllOpt.PosStackList.Add(unit);
                                    }


                                }
                                // The text is rebuilt in the same three-line format as
                                // InitPageGoodsDate, from the first matching stock entry;
                                // Invalidate plus Update repaints the button at once.
                                item.Text = (goods.goodsname);
                                item.Text += Environment.NewLine;
                                posStock = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(pp => pp.goodsid == goods.id).FirstOrDefault();

                                if (posStock != null)
                                {
                                    if (posStock.quantity <= 0)
                                    {
                                        item.Text += "已售空";
                                    }
                                    else
                                    {
                                        item.Text += "             还剩" + (posStock.quantity) + "份";
                                    }
                                }
                                else
                                {
                                    if (goods.goodsstatus == 1)
                                    {
                                        item.Text += "              停售";
                                    }
                                    else
                                    {
                                        item.Text += "             未沽清";
                                    }
                                }
                                item.Text += Environment.NewLine;
                                item.Text += "启用           " + goods.saleprice.ToString("0.0");
                                item.Tag = goods;
                                item.Invalidate();
                                item.Update();
                            }
                        }
                        else if (result2 == DialogResult.Abort)
                        {
                            if (posStock != null)
                            {
                                CurrUserLogin.CurrReadAllOpt.PosStackList.Remove(posStock);
                                _posConfigBc.DeleteStock(posStock);
                                item.Text = (goods.goodsname);
                                item.Text += Environment.NewLine;
                                posStock = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(pp => pp.goodsid == goods.id).FirstOrDefault();

                                if (posStock != null)
                                {
                                    if (posStock.quantity <= 0)
                                    {
                                        item.Text += "已售空";
                                    }
                                    else
                                    {
                                        item.Text += "             还剩" + (posStock.quantity) + "份";
                                    }
                                }
                                else
                                {
                                    if (goods.goodsstatus == 1)
                                    {
                                        item.Text += "              停售";
                                    }
                                    else
                                    {
                                        item.Text += "             未沽清";
                                    }
                                }
                                item.Text += Environment.NewLine;
                                item.Text += "启用           " + goods.saleprice.ToString("0.0");
                                item.Tag = goods;
                                item.Invalidate();
                                item.Update();
                            }
                        }

                        // Only check marks are refreshed, so the button text updated in place
                        // above is kept.
                        InitPageGoods(false);
                    }
                }
            }

  
        }

        #region 商品选中操作

        /// <summary>
        /// 种类选择
        /// </summary>
        void BigCatChoosed(Category cat)
        {
            _selectBigCats.Add(cat);
            List<Category> smallCats = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(p => p.parentid == cat.id).ToList();
            var firstCat = new Category();
            if (smallCats != null && smallCats.Count > 0)
            {
                foreach (var smallcat in smallCats)
                {
                    firstCat = _selectSmallCats.FindAll(p => p.id == smallcat.id).FirstOrDefault();
                    if (firstCat == null)
                    {
                        SmallCatChoosed(smallcat);
                    }
                }
            }
            // Goods filed directly under the main category are added here; goods of its
            // sub-categories were added through SmallCatChoosed.
            List<Goods> goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => p.catid == cat.id).ToList();
            var currentGood = new Goods();
            if (goods != null && goods.Count > 0)
            {
                foreach (var g in goods)
                {
                    currentGood = _selectGoods.FindAll(p => p.id == g.id).FirstOrDefault();
                    if (currentGood == null)
                    {
                        _selectGoods.Add(g);
                    }
                }
            }

        }

        /// <summary>
        /// 种类取消
        /// </summary>
        void BigCatCancel(Category cat)
        {
            _selectBigCats.Remove(cat);
            List<Category> smallCats = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(p => p.parentid == cat.id).ToList();
            if (smallCats != null && smallCats.Count > 0)
            {
                foreach (var smallcat in smallCats)
                {
                    _selectSmallCats.Remove(smallcat);
                }
            }
            List<Goods> goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => p.catid == cat.id).ToList();
            if (goods != null && goods.Count > 0)
            {
                foreach (var g in goods)
                {
                    _selectGoods.Remove(g);
                }
            }
        }

        /// <summary>
        /// 小类种类选择
        /// </summary>
        void SmallCatChoosed(Category cat)
        {
            _selectSmallCats.Add(cat);
            int nCatSmallChoosedCnt = 0;
            int nCatSmallAllCnt = 0;
            nCatSmallChoosedCnt = _selectSmallCats.FindAll(p => p.parentid == cat.parentid).Count();
            nCatSmallAllCnt = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(p => p.parentid == cat.parentid).Count();
            if (nCatSmallChoosedCnt == nCatSmallAllCnt)
            {
                Category parentCat = _selectBigCats.FindAll(p => p.id == cat.parentid).FirstOrDefault();
                if (parentCat == null)
                {
                    parentCat = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(p => p.id == cat.parentid).FirstOrDefault();
                    _selectBigCats.Add(parentCat);
                }
            }

            List<Goods> goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => p.catid == cat.id).ToList();
            if (goods != null && goods.Count > 0)
            {
                foreach (var g in goods)
                {
                    var currentGood = _selectGoods.FindAll(p => p.id == g.id).FirstOrDefault();
                    if (currentGood == null)
                    {
                        _selectGoods.Add(g);
                    }
                }

            }
        }

        /// <summary>
        /// 小类种类取消
        /// </summary>
        void SmallCatCancel(Category cat)
        {
            _selectSmallCats.Remove(cat);
            Category parentCat = _selectBigCats.FindAll(p => p.id == cat.parentid).FirstOrDefault();
            if (parentCat != null)
            {
                _selectBigCats.Remove(parentCat);
            }
            List<Goods> goods = _selectGoods.FindAll(p => p.catid == cat.id).ToList();
            if (goods.Count > 0)
            {
                foreach (var g in goods)
                {
                    _selectGoods.Remove(g);
                }
            }
        }

        /// <summary>
        /// 商品选择
        /// </summary>
        void GoodsChoosed(Goods goods)
        {
            _selectGoods.Add(goods);
            int nCatSmallChoosedCnt = 0;
            int nCatSmallAllCnt = 0;
            nCatSmallChoosedCnt = (_selectGoods.FindAll(p => p.catid == goods.catid)).ToList().Count();
            // The total counts every product in the same category as this product.
            nCatSmallAllCnt = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => p.catid == goods.catid).Count();
            if (nCatSmallChoosedCnt == nCatSmallAllCnt)
            {
                Category parentCat = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(p => p.id == goods.catid).FirstOrDefault();
                if (parentCat != null)
                {
                    // A parentid other than -1 makes the goods' category a sub-category, whose
                    // parent is checked once all sibling sub-categories are checked. A main
                    // category is added directly.
                    if (parentCat.parentid != -1)
                    {
                        //小类
                        _selectSmallCats.Add(parentCat);
                        nCatSmallChoosedCnt = _selectSmallCats.FindAll(p => p.parentid == parentCat.parentid).Count();
                        nCatSmallAllCnt = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(p => p.parentid == parentCat.parentid).Count();
                        if (nCatSmallChoosedCnt == nCatSmallAllCnt)
                        {
                            Category parentCat2 = _selectBigCats.FindAll(p => p.id == parentCat.parentid).FirstOrDefault();
                            if (parentCat2 == null)
                            {
                                parentCat2 = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(p => p.id == parentCat.parentid).FirstOrDefault();
                                _selectBigCats.Add(parentCat2);
                            }
                        }
                    }
                    else
                    {
                        //大类
                        _selectBigCats.Add(parentCat);
                    }

                }
            }
        }

        /// <summary>
        /// 商品取消
        /// </summary>
        void GoodsCancel(Goods goods)
        {
            _selectGoods.Remove(goods);
            Category cat = _selectBigCats.FindAll(p => p.id == goods.catid).FirstOrDefault();
            if (cat != null)
            {
                _selectBigCats.Remove(cat);
            }
            else
            {
                Category smallParentCat = _selectSmallCats.FindAll(p => p.id == goods.catid).FirstOrDefault();
                if (smallParentCat != null)
                {
                    _selectSmallCats.Remove(smallParentCat);
                    Category bigParentCat = _selectBigCats.FindAll(p => p.id == smallParentCat.parentid).FirstOrDefault();
                    if (bigParentCat != null)
                    {
                        _selectBigCats.Remove(bigParentCat);
                    }
                }
            }
        }

        #endregion

        private List<Category> GetCategoriesList()
        {
            var list = new List<Category>();
            var result = PosApi.QueryCatList("1", "2");
            var objResult = PosApi.JsonToJobject(result);
            if ("True".Equals((string)objResult["isSuccess"]))
            {
                var arrayData = (JArray)objResult["data"];

            }
            else
            {
                _posConfigBc.GetCategoriesList();
            }
            return list;
        }

        #endregion
    }
}
