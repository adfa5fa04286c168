/*
 * Keeps a panel filled with a grid of spec buttons, one for each entry in the session's cached
 * goods spec list, and runs the add, edit, single-delete and batch-delete actions on them. The
 * constructor stores the panel, the config component and two toolbar buttons, then Init works out
 * the grid geometry from the panel width, builds the buttons and attaches the toolbar handlers.
 * Each changing action first checks the cloud-connection flag and the branch code. It then calls
 * the remote API or an edit dialog, updates the cached list in CurrUserLogin and passes the spec
 * to _posConfigBc, and then either rebuilds the grid or appends one button. Checked specs build up
 * in _selectGoodsSpec, and the grid geometry fields must be set before InitBtnbody or AddMetroBtn
 * runs.
 */
using MetroFramework.Controls;
using MetroFramework;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosConfig.View.GoodConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig.Controller
{
    /// <summary>
    /// Builds no UI of its own; it works only on the panel and buttons handed to its constructor
    /// and reacts to events raised by the GooodConfigButton instances it creates.
    /// </summary>
    class GoodsSpecConfigController
    {
        protected MetroPanel _pnlGoodsSpecs;
        protected PosConfigBC _posConfigBc;
        /// <summary>
        /// After InitBtnbody this refers to the same list object as the session cache, so specs
        /// added to the cache in AddGoodsSpecClick also raise this Count, which the ten-spec limit
        /// reads.
        /// </summary>
        protected List<GoodsSpec> _goodsSpecList = new List<GoodsSpec>();
        /// <summary>
        /// Set to the first spec when the grid is built or laid out from empty, and to the spec of
        /// whichever button gets a normal click.
        /// </summary>
        protected GoodsSpec _currGoodsSpec = new GoodsSpec();
        /// <summary>
        /// Specs whose buttons are currently checked; batch delete works from this list and
        /// CheckChoosed reads it to restore check marks when the grid is rebuilt.
        /// </summary>
        protected List<GoodsSpec> _selectGoodsSpec = new List<GoodsSpec>();
        protected MetroButton _btnNew;
        protected MetroButton _btnDelBatch;

        /// <summary>
        /// Number of grid columns; it is chosen once in Init from the panel width.
        /// </summary>
        int _btnWcount;
        /// <summary>
        /// Width of one grid cell in pixels; each button is 15 pixels narrower, which leaves the
        /// horizontal gap.
        /// </summary>
        int _bodyBtnW;
        /// <summary>
        /// Cell height, two thirds of the cell width; each button is 10 pixels shorter than the
        /// cell.
        /// </summary>
        int _bodyBtnH;

        /// <summary>
        /// Init runs at once, so the panel must already have its final width and a created handle,
        /// because InitBtnbody adds buttons through Control.Invoke.
        /// </summary>
        public GoodsSpecConfigController(MetroPanel pnlGoodsSpecs, PosConfigBC posConfigBc,MetroButton btnNew,MetroButton btnDelBatch)
        {
            this._pnlGoodsSpecs = pnlGoodsSpecs;
            this._posConfigBc = posConfigBc;
            this._btnNew = btnNew;
            this._btnDelBatch = btnDelBatch;
            Init();
        }

        void Init()
        {
            // Column count steps with panel width: 1600 gives 6 columns, 1400 gives 5, and
            // anything up to 1300 gives 4.
            if (this._pnlGoodsSpecs.Width>1500)
            {
                this._btnWcount = 6;
            }
            else if (this._pnlGoodsSpecs.Width > 1300)
            {
                this._btnWcount = 5;
            }
            else
            {
                this._btnWcount = 4;
            }
            int width = this._pnlGoodsSpecs.Width;
            // Worked example: a 1200-pixel panel with 4 columns gives 1200/4-10 = 290 for the cell
            // width and 290*2/3 = 193 for the height with integer division, so the buttons are 275
            // by 183.
            this._bodyBtnW = width / this._btnWcount - 10;
            this._bodyBtnH = _bodyBtnW * 2 / 3;
            InitBtnbody();
            // These handlers are attached only here, and Init is called only from the constructor,
            // so each toolbar click runs each handler once.
            this._btnNew.Click += this.AddGoodsSpecClick;
            this._btnDelBatch.Click += this.DelBatchClick;
            // A null or empty branch code, or "000", leaves the toolbar visible; any other code
            // hides it, and every handler repeats the same check.
            if (!String.IsNullOrEmpty(CurrUserLogin.BranchCode) && !CurrUserLogin.BranchCode.Equals("000"))
            {
                this._btnNew.Visible = false;
                this._btnDelBatch.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds the whole grid from the session cache. Existing spec buttons are removed first
        /// so that repeated calls after a delete do not stack duplicates.
        /// </summary>
        void InitBtnbody()
        {
            // The removals run over a ToList snapshot because removing controls while enumerating
            // the live collection would break the enumeration.
            var btns = _pnlGoodsSpecs.Controls.OfType<GooodConfigButton>().Select(c => c).ToList();
            foreach (var c in btns)
            {
                this._pnlGoodsSpecs.Controls.Remove(c);
            }
            int h = 0;
            int n = 0;
            this._goodsSpecList = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs;
            n = this._goodsSpecList.Count;

            for (int i = 0; i < n; i++)
            {
                var btn = new GooodConfigButton();
                btn.Text = this._goodsSpecList[i].goodsspectype;
                btn.Name = this._goodsSpecList[i].goodsspectype;
                btn.BackColor = Color.FromArgb(221, 221, 221);
                btn.UseCustomBackColor = true;
                btn.UseCustomForeColor = true;
                btn.ForeColor = Color.Black;
                btn.FontSize = MetroButtonSize.Medium;
                btn.FontWeight = MetroButtonWeight.Regular;

                btn.IsEditing = false;
                // The first spec gets the highlighted background and becomes the current spec; the
                // others get the plain one.
                if (i == 0)
                {
                    btn.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.FrmEmployeeConfig_员工档案背景_2;
                    this._currGoodsSpec = this._goodsSpecList[0];
                }
                else
                {
                    btn.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.FrmEmployeeConfig_员工档案背景_1;
                }
                btn.BackgroundImageLayout = ImageLayout.Stretch;
                btn.TextAlign = ContentAlignment.MiddleCenter;
                // Check state is matched by id, so a spec checked before a rebuild stays checked
                // afterwards.
                btn.IsChecked = this.CheckChoosed(this._goodsSpecList[i].id);
                btn.Tag = this._goodsSpecList[i];
                btn.Size = new System.Drawing.Size(this._bodyBtnW - 15, this._bodyBtnH - 10);
                // The row index goes up each time i reaches a multiple of the column count. With 4
                // columns and 290 by 193 cells, i = 5 is in row 1, at x = (5-4)*290+10 = 300 and y
                // = (193+5)*1+20 = 218.
                if (i > 0 && i % this._btnWcount == 0)
                {
                    h++;
                }
                btn.Location = new System.Drawing.Point((i - this._btnWcount * h) * this._bodyBtnW + 10, (this._bodyBtnH + 5) * h + 20);
                btn.SelectedClick += GoodsSpecButtonSelectedClick;
                btn.DeletedClick += GoodsSpecDeleteClick;
                btn.EditedClick += GoodsSpecEditClick;

                //屏蔽点击后的线框
                btn.NormalClick += BtnClick;

                btn.TabStop = false;
                // Control.Invoke runs the add on the panel's UI thread and waits for it to finish,
                // so this method can also be called from another thread.
                this._pnlGoodsSpecs.Invoke(new MethodInvoker(() =>
                {
                    this._pnlGoodsSpecs.SuspendLayout();
                    this._pnlGoodsSpecs.Controls.Add(btn);
                    this._pnlGoodsSpecs.ResumeLayout();
                }));
            }


        }

        /// <summary>
        /// A normal click moves the highlight: every spec button is reset to the plain background,
        /// and only the clicked one gets the highlighted background and becomes the current spec.
        /// </summary>
        void BtnClick(object obj)
        {
            GooodConfigButton clickBtn = obj as GooodConfigButton;
            if (clickBtn != null)
            {
                foreach (var c in this._pnlGoodsSpecs.Controls)
                {
                    if (c is GooodConfigButton)
                    {
                        GooodConfigButton newpos = c as GooodConfigButton;
                        newpos.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.FrmEmployeeConfig_员工档案背景_1;
                    }
                }
                clickBtn.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.FrmEmployeeConfig_员工档案背景_2;
                this._currGoodsSpec = clickBtn.Tag as GoodsSpec;
            }
            // The selection list is emptied on every normal click, even when the sender is not a
            // spec button.
            _selectGoodsSpec.Clear();
        }

        /// <summary>
        /// Keeps _selectGoodsSpec in step with the button's check state. The spec is added when the
        /// button reports checked and removed otherwise, and a sender without a GoodsSpec tag is
        /// ignored.
        /// </summary>
        void GoodsSpecButtonSelectedClick(object obj)
        {
            GooodConfigButton clickBtn = obj as GooodConfigButton;
            if (clickBtn != null)
            {
                GoodsSpec clickGoodsSpec = clickBtn.Tag as GoodsSpec;
                if (clickGoodsSpec != null)
                {
                    if (clickBtn.IsChecked)
                    {
                        _selectGoodsSpec.Add(clickGoodsSpec);
                    }
                    else
                    {
                        _selectGoodsSpec.Remove(clickGoodsSpec);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes one spec after the connection check, the branch check and a confirmation. When
        /// business type "5" is set, the message uses the session's BussinessRemark wording instead
        /// of the fixed word.
        /// </summary>
        void GoodsSpecDeleteClick(object obj)
        {
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string msg = "服务器连接异常，请稍后再试";
                FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();

                frmConfirmDialog.SetInit(msg, false);
                frmConfirmDialog.ShowDialog();
                return;
            }

            if (!String.IsNullOrEmpty(CurrUserLogin.BranchCode) && !CurrUserLogin.BranchCode.Equals("000"))
            {
                string msg = "当前门店属于分店级别，无法更改数据";
                FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                frmConfirmDialog.SetInit(msg, false);
                frmConfirmDialog.ShowDialog();
                return;
            }

            GooodConfigButton clickBtn = obj as GooodConfigButton;
            if (clickBtn != null)
            {
                GoodsSpec clickGoodsSpec = clickBtn.Tag as GoodsSpec;
                FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                string msg = "您是否确认删除当前口味信息？";
                if(CurrUserLogin.Bussiness=="5")
                {
                    msg = "您是否确认删除当前" + CurrUserLogin.CurrReadAllOpt.BussinessRemark + "信息？";
                }
                frmConfirmDialog.SetInit(msg);
                DialogResult dialogResult = frmConfirmDialog.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    string jsonData = PosApi.DelSpecById(clickGoodsSpec.id.ToString());
                    var jsonresult = PosApi.JsonToJobject(jsonData);
                    // The isSuccess field is cast straight to bool here, while batch delete
                    // compares its string form with "True".
                    if ((bool)jsonresult["isSuccess"])
                    {
                        // On success the spec is removed from the session cache before the
                        // rebuild, because InitBtnbody recreates buttons from that cache; the
                        // deleted spec is passed to _posConfigBc as well.
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.Remove(clickGoodsSpec);
                        _posConfigBc.DeleteGoodsSpec(clickGoodsSpec);
                        InitBtnbody();

                        string sucmsg = "删除成功！";
                        FrmConfirmDialog frmsucConfirmDialog = new FrmConfirmDialog();
                        frmsucConfirmDialog.SetInit(sucmsg, false);
                        frmsucConfirmDialog.ShowDialog();
                    }
                    else
                    {
                        // On failure the server's "error" field is shown and the cache and grid
                        // are left as they were.
                        string errMsg = "删除失败，失败原因：" + (string)jsonresult["error"];
                        FrmConfirmDialog errfrmConfirmDialog = new FrmConfirmDialog();
                        errfrmConfirmDialog.SetInit(errMsg, false);
                        errfrmConfirmDialog.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Edits a spec in the CreateorUpdateSpec dialog, opened by SetInit(1). Tag carries the
        /// spec into the dialog; after OK it holds the edited spec, and after No it holds a failure
        /// reason.
        /// </summary>
        void GoodsSpecEditClick(object obj)
        {
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string msg = "服务器连接异常，请稍后再试";
                FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                frmConfirmDialog.SetInit(msg, false);
                frmConfirmDialog.ShowDialog();
                return;
            }

            if (!String.IsNullOrEmpty(CurrUserLogin.BranchCode) && !CurrUserLogin.BranchCode.Equals("000"))
            {
                string msg = "当前门店属于分店级别，无法更改数据";
                FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                frmConfirmDialog.SetInit(msg, false);
                frmConfirmDialog.ShowDialog();
                return;
            }

            GooodConfigButton clickBtn = obj as GooodConfigButton;
            if (clickBtn != null)
            {
                CreateorUpdateSpec CreateorUpdateSpec = new CreateorUpdateSpec();
                CreateorUpdateSpec.Tag = clickBtn.Tag;
                CreateorUpdateSpec.SetInit(1);
                DialogResult dialogResult = CreateorUpdateSpec.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    var GoodsSpec = CreateorUpdateSpec.Tag as GoodsSpec;
                    // Only the button text is refreshed after saving; the button's place and the
                    // rest of the grid stay the same.
                    _posConfigBc.SaveGoodsSpec(GoodsSpec);
                    clickBtn.Text = GoodsSpec.goodsspectype;
                    string sucmsg = "修改成功！";
                    FrmConfirmDialog frmsucConfirmDialog = new FrmConfirmDialog();
                    frmsucConfirmDialog.SetInit(sucmsg, false);
                    frmsucConfirmDialog.ShowDialog();
                }
                else if (dialogResult == DialogResult.No)
                {
                    string sucmsg = "修改失败，失败原因："+CreateorUpdateSpec.Tag;
                    FrmConfirmDialog frmsucConfirmDialog = new FrmConfirmDialog();
                    frmsucConfirmDialog.SetInit(sucmsg, false);
                    frmsucConfirmDialog.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Adds a spec through the CreateorUpdateSpec dialog, opened by SetInit(0), after the same
        /// connection and branch checks as the other actions.
        /// </summary>
        void AddGoodsSpecClick(object sender, EventArgs e)
        {
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string msg = "服务器连接异常，请稍后再试";
                FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                frmConfirmDialog.SetInit(msg, false);
                frmConfirmDialog.ShowDialog();
                return;
            }

            if (!String.IsNullOrEmpty(CurrUserLogin.BranchCode) && !CurrUserLogin.BranchCode.Equals("000"))
            {
                string msg = "当前门店属于分店级别，无法更改数据";
                FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                frmConfirmDialog.SetInit(msg, false);
                frmConfirmDialog.ShowDialog();
                return;
            }

            // Limit check: with 10 specs already cached, the dialog is never opened and only the
            // error message appears.
            if (this._goodsSpecList.Count >= 10)
            {
                string errmsg = "新增口味失败；失败原因：最多可添加10个口味！";
                if (CurrUserLogin.Bussiness == "5")
                {
                    errmsg = "新增" + CurrUserLogin.CurrReadAllOpt.BussinessRemark + "失败；失败原因：最多可添加10个"+ CurrUserLogin.CurrReadAllOpt.BussinessRemark;
                }
                FrmConfirmDialog errfrmsucConfirmDialog = new FrmConfirmDialog();
                errfrmsucConfirmDialog.SetInit(errmsg, false);
                errfrmsucConfirmDialog.ShowDialog();
                return;
            }


            CreateorUpdateSpec CreateorUpdateSpec = new CreateorUpdateSpec();
            CreateorUpdateSpec.SetInit(0);
            DialogResult dialogResult = CreateorUpdateSpec.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                // The dialog's spec is copied through PosApi.CopyToT into a new GoodsSpec, and
                // that object is the one put into the cache, saved and tagged on the new button.
                GoodsSpec newGoodsSpec = PosApi.CopyToT<GoodsSpec>(CreateorUpdateSpec.Tag as GoodsSpec, new GoodsSpec());

                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.Add(newGoodsSpec);
                _posConfigBc.SaveGoodsSpec(newGoodsSpec);
                // Only one button is appended, so the existing buttons keep their check marks and
                // highlight; no full rebuild is done.
                AddMetroBtn(newGoodsSpec);
                string sucmsg = "新增口味成功！";
                if (CurrUserLogin.Bussiness == "5")
                {
                    sucmsg = "新增" + CurrUserLogin.CurrReadAllOpt.BussinessRemark + "成功";
                }
                FrmConfirmDialog frmsucConfirmDialog = new FrmConfirmDialog();
                frmsucConfirmDialog.SetInit(sucmsg, false);
                frmsucConfirmDialog.ShowDialog();
            }
            else if (dialogResult == DialogResult.No)
            {
                // On No, the dialog's Tag is added to the message as the failure reason.
                string errmsg = "新增口味失败，失败原因："+ CreateorUpdateSpec.Tag;
                if (CurrUserLogin.Bussiness == "5")
                {
                    errmsg = "新增"+ CurrUserLogin.CurrReadAllOpt.BussinessRemark+"失败；失败原因："+  CreateorUpdateSpec.Tag;
                }
                FrmConfirmDialog errfrmsucConfirmDialog = new FrmConfirmDialog();
                errfrmsucConfirmDialog.SetInit(errmsg, false);
                errfrmsucConfirmDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Deletes every checked spec one by one through the remote API. It collects the specs that
        /// succeeded, removes only those from the cache and from _posConfigBc, and reports how many
        /// of the selected specs were deleted.
        /// </summary>
        void DelBatchClick(object sender, EventArgs e)
        {
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string msg = "服务器连接异常，请稍后再试";
                FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();

                frmConfirmDialog.SetInit(msg, false);
                frmConfirmDialog.ShowDialog();
                return;
            }

            if (!String.IsNullOrEmpty(CurrUserLogin.BranchCode) && !CurrUserLogin.BranchCode.Equals("000"))
            {
                string msg = "当前门店属于分店级别，无法更改数据";
                FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                frmConfirmDialog.SetInit(msg, false);
                frmConfirmDialog.ShowDialog();
                return;
            }


            List<GoodsSpec> delresult = new List<GoodsSpec>();
            if (_selectGoodsSpec.Count > 0)
            {
                FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                string msg = "是否确认删除当前选中口味";
                if (CurrUserLogin.Bussiness == "5")
                {
                    msg = "是否确认删除当前选中" + CurrUserLogin.CurrReadAllOpt.BussinessRemark;
                }
                frmConfirmDialog.SetInit(msg);
                DialogResult dialogResult = frmConfirmDialog.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    foreach (var item in _selectGoodsSpec)
                    {
                        string jsonData = PosApi.DelSpecById(item.id.ToString());
                        var jsonresult = PosApi.JsonToJobject(jsonData);
                        // Newtonsoft turns a JSON true into the string "True", so this test
                        // accepts a boolean success flag as well as a string one.
                        if (("True")==(string)jsonresult["isSuccess"])
                        {
                            delresult.Add(item);
                            WXLog.Debug("批量删除中，口味" + item.goodsspectype + "删除成功！");
                        }
                        else
                        {
                            WXLog.Debug("批量删除中，口味" + item.goodsspectype + "删除失败！");
                        }
                    }
                    // Cache removal comes after all API calls, so a failed request leaves its spec
                    // both cached and still selected.
                    if (delresult.Count > 0)
                    {
                        foreach (var item in delresult)
                        {
                            CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.Remove(item);
                            _posConfigBc.DeleteGoodsSpec(item);
                        }
                    }
                    // The message reads the selection count before it is cleared below; clearing
                    // first would report zero selected. Example: 3 selected with 2 deleted reports
                    // 3 and 2.
                    string msg1 = "选中口味" + _selectGoodsSpec.Count.ToString() + "个进行删除，成功删除口味" + delresult.Count + "个";
                    FrmConfirmDialog frmConfirmDialog1 = new FrmConfirmDialog();
                    frmConfirmDialog1.SetInit(msg1, false);
                    frmConfirmDialog1.ShowDialog();
                    // If nothing was deleted, the selection and grid are kept so the user can
                    // retry the same specs.
                    if (delresult.Count>0)
                    {
                        _selectGoodsSpec.Clear();
                        InitBtnbody();
                    }
                }
            }
            else
            {
                string msg = "未选中任何口味信息，请重试！";
                if (CurrUserLogin.Bussiness == "5")
                {
                    msg = "未选中任何" + CurrUserLogin.CurrReadAllOpt.BussinessRemark + "信息，请重试！";
                }
                FrmConfirmDialog frmConfirmDialog1 = new FrmConfirmDialog();
                frmConfirmDialog1.SetInit(msg, false);
                frmConfirmDialog1.ShowDialog();
            }                
        }

        /// <summary>
        /// Returns true when a selected spec has the given id; the match is by id, not by object.
        /// </summary>
        bool CheckChoosed(int id)
        {
            var result = this._selectGoodsSpec.Find(p => p.id == id);
            if (result != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appends one button in the next free grid cell, found by counting the buttons already on
        /// the panel. With 4 columns, 290 by 193 cells and 6 existing buttons, it goes to row 6/4 =
        /// 1 at x = (6-4)*290+10 = 590 and y = 218.
        /// </summary>
        void AddMetroBtn(GoodsSpec spec)
        {

            var btns = _pnlGoodsSpecs.Controls.OfType<GooodConfigButton>().Select(c => c).ToList();
            int n = btns.Count;
            int h = n / this._btnWcount;

            var btn = new GooodConfigButton();
            btn.Text = spec.goodsspectype;
            btn.Name = spec.goodsspectype;
            btn.BackColor = Color.FromArgb(221, 221, 221);
            btn.UseCustomBackColor = true;
            btn.UseCustomForeColor = true;
            btn.ForeColor = Color.Black;

            btn.FontSize = MetroButtonSize.Medium;
            btn.FontWeight = MetroButtonWeight.Regular;
            // Unlike the buttons from InitBtnbody, an appended button starts with IsEditing set to
            // true.
            btn.IsEditing = true;
            // When the panel had no buttons, the new spec takes the highlight and becomes the
            // current spec, as the first button does in a full rebuild.
            if (n == 0)
            {
                btn.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.FrmEmployeeConfig_员工档案背景_2;
                this._currGoodsSpec = spec;
            }
            else
            {
                btn.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.FrmEmployeeConfig_员工档案背景_1;
            }
            btn.BackgroundImageLayout = ImageLayout.Stretch;
            btn.TextAlign = ContentAlignment.MiddleCenter;
            btn.IsChecked = false;
            btn.Tag = spec;
            btn.Size = new System.Drawing.Size(this._bodyBtnW - 15, this._bodyBtnH - 10);
            btn.Location = new System.Drawing.Point((n - this._btnWcount * h) * this._bodyBtnW + 10, (this._bodyBtnH + 5) * h + 20);
            btn.SelectedClick += GoodsSpecButtonSelectedClick;
            btn.DeletedClick += GoodsSpecDeleteClick;
            btn.EditedClick += GoodsSpecEditClick;

            //屏蔽点击后的线框
            btn.NormalClick += BtnClick;


            btn.TabStop = false;
            this._pnlGoodsSpecs.Invoke(new MethodInvoker(() =>
            {
                this._pnlGoodsSpecs.SuspendLayout();
                this._pnlGoodsSpecs.Controls.Add(btn);
                this._pnlGoodsSpecs.ResumeLayout();
            }));
        }
    }
}
