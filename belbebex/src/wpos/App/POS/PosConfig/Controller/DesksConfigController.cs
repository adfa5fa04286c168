/*
 * Drives a two-panel settings screen for dining areas and their tables. Areas are stacked as
 * buttons in one panel, and the current area's tables are laid out in a grid in the other. Area
 * data comes from the session's cached lists, and table data comes from the config business
 * object. Deletes go to the cloud service first and then to the local database and the cached
 * lists, while adds and edits are saved through the business object and copied into the cache. An
 * edit toggle switches both panels to a mode with "+" add buttons and per-button edit, delete and
 * check controls; checked items collect in two selection lists that the next toggle press deletes
 * as a batch. After a change, the panels are either rebuilt from the data (bInit true) or only
 * have their check marks refreshed from the selection lists (bInit false).
 */
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosConfig.View.GoodConfig;
using belbebex.wpos.App.Components.PosConfig.View.TablesConfig;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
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
using DbLinq.Data.Linq;
using System.Data;

namespace belbebex.wpos.App.POS.PosConfig.Controller
{
    /// <summary>
    /// Holds the two panels, their count labels and the edit toggle passed in by the owning form.
    /// It also holds the current area and table ids and the selection lists that link check clicks
    /// to the batch delete.
    /// </summary>
    class DesksConfigController
    {
        private MetroFramework.Controls.MetroPanel _pnlArea;
        private MetroFramework.Controls.MetroPanel _pnlTables;
        private List<PosArea> _areaList = new List<PosArea>();
        private List<PosTableControl> _tableList = new List<PosTableControl>();
        /// <summary>
        /// Size of each area button, 165 wide by 132 tall; the vertical step between area buttons
        /// is this height plus 10 pixels.
        /// </summary>
        private int _btnPackHigh = 132;
        private int _btnPackWith = 165;
        private MetroFramework.Controls.MetroLabel _labArea;
        private MetroFramework.Controls.MetroLabel _labTables;
        private PosConfigBC _posConfigBc;
        private MetroFramework.Controls.MetroButton _BtnEdit;
        /// <summary>
        /// Id of the area whose tables are shown. 0 means none is chosen, which makes the builder
        /// highlight the first area and keeps the table "+" button hidden.
        /// </summary>
        private int _currAreaId = 0;
        /// <summary>
        /// Id of the highlighted table; it is set to the first loaded table after each table load
        /// and to the clicked table by SetChooseTableStatus.
        /// </summary>
        private int _currTablesId = 0;
        /// <summary>
        /// True while the panels are in edit mode, in which "+" buttons are shown and buttons are
        /// built with IsEditing set; each press of the edit toggle flips it.
        /// </summary>
        private bool bIsEdit = false;
        /// <summary>
        /// Areas and tables checked in edit mode. The batch delete in BtnEditClick works on these
        /// lists and clears them only after at least one deletion succeeds.
        /// </summary>
        List<PosArea> _selectAreas = new List<PosArea>();
        List<PosTableControl> _selectTables = new List<PosTableControl>();
        /// <summary>
        /// Keeps the controls passed in and fills both panels at once, so the panels need window
        /// handles before the Invoke calls in the builders can run.
        /// </summary>
        public DesksConfigController(MetroFramework.Controls.MetroPanel pnlArea, MetroFramework.Controls.MetroPanel pnlTables, PosConfigBC posConfigBc, MetroFramework.Controls.MetroLabel labArea, MetroFramework.Controls.MetroLabel labTables,MetroFramework.Controls.MetroButton metroBtn)
        {
            this._pnlArea = pnlArea;
            this._pnlTables = pnlTables;
            this._posConfigBc = posConfigBc;
            this._labArea = labArea;
            this._labTables = labTables;
            this._BtnEdit = metroBtn;

            Init();
        }

        /// <summary>
        /// Builds the area panel first because InitArea(true) sets _currAreaId to the first area,
        /// and InitTable then loads the tables for that area.
        /// </summary>
        private void Init()
        {
            InitArea(true);
            InitTable(true);
            _labArea.Focus();

            _BtnEdit.Visible = true;
            _BtnEdit.Click += BtnEditClick;

            // The edit toggle stays visible only when the session has no branch code or has the
            // branch code "000"; any other branch can't enter edit mode from this screen.
            if (!string.IsNullOrEmpty(CurrUserLogin.BranchCode) && !CurrUserLogin.BranchCode.Equals("000"))
            {
                _BtnEdit.Visible = false;
            }
        }

        /// <summary>
        ///  初始化区域
        /// </summary>
        private void InitArea(bool bInit)
        {
            // _areaList refers to the session's cached list itself, so areas added to or removed
            // from the cache elsewhere appear on the next call.
            _areaList = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList;
            if (_areaList.Count > 0)
            {
                InitAreaData(bInit);

                // Set after the panel is built, so the build highlights by the previous
                // _currAreaId, and the first area becomes current afterwards whenever bInit is
                // true; callers that want another area call SetChooseAreaStatus next.
                if (bInit) _currAreaId = Convert.ToInt32(_areaList[0].id);
            }
            else
            {
                // With no areas, every control in the panel is removed, not only area buttons,
                // before the builder runs; in edit mode that leaves just the "+" button and a
                // count of 0.
                _pnlArea.Controls.Clear();
                InitAreaData(bInit);
                _areaList.Clear();
            }
        }
        private void InitAreaData(bool bInit)
        {
            // The scroll offset is saved and the panel is scrolled to the top so the Locations
            // computed below are measured from the unscrolled origin; the saved offset is put back
            // only at the end of the rebuild branch.
            int VScrollHeight = _pnlArea.VerticalScroll.Value;
            // Only GooodConfigButton controls are collected, so any other controls in the panel
            // are left alone by both branches.
            List<GooodConfigButton> lbtn = _pnlArea.Controls.OfType<GooodConfigButton>().Select(c => c).ToList();
            _pnlArea.VerticalScroll.Value = 0;

            // Refresh mode keeps buttons in place and only sets their check marks from
            // _selectAreas; the "+" button has no PosArea tag and is skipped.
            if (!bInit)
            {
                int xOffset = 0;
                foreach (GooodConfigButton btn in lbtn)
                {
                    PosArea currArea = btn.Tag as PosArea;
                    xOffset = _pnlArea.Controls.IndexOf(btn);
                    if (currArea != null)
                    {
                        bool bCheck = _selectAreas.FindAll(p => p.id == currArea.id).FirstOrDefault() == null ? false : true;
                        (_pnlArea.Controls[xOffset] as GooodConfigButton).IsChecked = bCheck;
                    }
                }
            }
            else
            {
                // Rebuild mode removes every existing button, any old "+" button included, and
                // creates new ones from _areaList.
                foreach (GooodConfigButton btn in lbtn)
                {
                    _pnlArea.Controls.Remove(btn);
                }

                int otherOffset = 0;
                // In edit mode a "+" button takes the top slot, and otherOffset shifts every area
                // button down one slot.
                if (bIsEdit)
                {
                    otherOffset = 1;
                    var btnNew = new GooodConfigButton();
                    btnNew.Text = "+";
                    btnNew.Name = "+";
                    btnNew.Image = Properties.Resources.增加;
                    btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    btnNew.Tag = null;
                    btnNew.Size = new System.Drawing.Size(_btnPackWith, _btnPackHigh);
                    // With more than four areas, the column is centred on a width 10 pixels
                    // narrower, which moves buttons 5 pixels left: a 300-pixel panel gives x =
                    // (300-10-165)/2 = 62 instead of (300-165)/2 = 67.
                    if (_areaList.Count > 4)
                    {
                        btnNew.Location = new System.Drawing.Point((_pnlArea.Width-10 - _btnPackWith) / 2, 10);
                    }
                    else
                    {
                        btnNew.Location = new System.Drawing.Point((_pnlArea.Width - _btnPackWith) / 2, 10);
                    }
                    // The "+" button has a null Tag and only a NormalClick handler, so
                    // AreaButtonClick tells it apart by its "+" text.
                    btnNew.NormalClick += AreaButtonClick;
                    btnNew.BackgroundImageLayout = ImageLayout.Stretch;
                    btnNew.TabStop = false;
                    // Invoke runs the add on the panel's UI thread and waits for it to finish
                    // before the loop goes on.
                    _pnlArea.Invoke(
                        new MethodInvoker(() =>
                        {
                            _pnlArea.SuspendLayout();
                            _pnlArea.Controls.Add(btnNew);
                            _pnlArea.ResumeLayout();
                        }));
                }
                // Position of the current area in the list. It is -1 when no area is set or the id
                // is no longer present, and the first button is then highlighted instead.
                int index = -1;
                if (_currAreaId != 0)
                {
                    index = _areaList.FindIndex(p => p.id == _currAreaId);
                }
                for (int i = 0; i < _areaList.Count; i++)
                {
                    // In edit mode, an area whose code is "001" is built with IsEditing false,
                    // while every other area gets IsEditing true.
                    bool bDisInit = bIsEdit && _areaList[i].code != null && _areaList[i].code.Equals("001");

                    GooodConfigButton btn = new GooodConfigButton();
                    // The caption is the name, the 1-based position and a trailing line break; for
                    // example, the third area named A shows A and 3 on two lines.
                    btn.Text = _areaList[i].name + Environment.NewLine + Convert.ToString(i + 1);
                    btn.Text += Environment.NewLine;
                    btn.IsEditing = bDisInit ? false : bIsEdit;

                    btn.Name = _areaList[i].name;
                    int currIndex = index == -1 ? 0 : index;
                    if (i == currIndex)
                    {
                        btn.BackColor =Color.FromArgb(252,127,0) ;
                        btn.ForeColor = Color.FromArgb(255, 255, 255);
                    }
                    else
                    {
                        btn.BackColor = Color.FromArgb(243, 243, 243);
                        btn.ForeColor = Color.FromArgb(71, 71, 71);
                    }
                    btn.UseCustomBackColor = true;
                    btn.UseCustomForeColor = true;
                    // This replaces both foreground colours set above, so every area caption is
                    // black and only the back colour marks the current area.
                    btn.ForeColor = System.Drawing.Color.Black;
                    btn.FontSize = MetroFramework.MetroButtonSize.Medium;
                    btn.FontWeight = MetroFramework.MetroButtonWeight.Regular;
                    btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    // Check state comes from _selectAreas, so checks survive a rebuild as long as
                    // the selection lists are not cleared.
                    btn.IsChecked = CheckSelect(Convert.ToInt32(_areaList[i].id), 0);
                    btn.Tag = _areaList[i];

                    btn.Size = new System.Drawing.Size(_btnPackWith, _btnPackHigh);
                    if (_areaList.Count > 4)
                    {
                        // Buttons are stacked in one column 142 pixels apart with y =
                        // (132+10)*(i+otherOffset)+10. The second area (i=1) sits at y=152
                        // normally and at y=294 when the "+" button takes the top slot.
                        btn.Location = new System.Drawing.Point((_pnlArea.Width-10 - _btnPackWith) / 2, (_btnPackHigh + 10) * (i + otherOffset) + 10);
                    }
                    else
                    {
                        btn.Location = new System.Drawing.Point((_pnlArea.Width - _btnPackWith) / 2,(_btnPackHigh+10)*(i+otherOffset)+10);
                    }

                    // Plain clicks go to AreaButtonClick, check toggles go to ButtonSelectedClick,
                    // and the button's delete and edit controls go to DeleteClick and EditClick.
                    btn.NormalClick+=AreaButtonClick;
                    btn.SelectedClick+=ButtonSelectedClick;
                    btn.DeletedClick+=DeleteClick;
                    btn.EditedClick+=EditClick;
                    btn.BackgroundImageLayout = ImageLayout.Stretch;
                    btn.TabStop = false;
                    _pnlArea.Invoke(
                        new MethodInvoker(() =>
                        {
                            _pnlArea.SuspendLayout();
                            _pnlArea.Controls.Add(btn);
                            _pnlArea.ResumeLayout();
                        }));

                }
                _pnlArea.VerticalScroll.Value = VScrollHeight;
                // The label reports the area count, for example 区域3个 for three areas.
                this._labArea.Text = String.Concat("区域", _areaList.Count, "个");
            }
        }
        /// <summary>
        /// Outside edit mode, and for existing areas in edit mode, a click makes that area current.
        /// In edit mode the "+" button instead opens the area dialog to add a new area.
        /// </summary>
        private void AreaButtonClick(object obj)
        {
            if (bIsEdit)
            {
                GooodConfigButton btn = obj as GooodConfigButton;
                if (btn.Text != "+")
                {
                    PosArea table = btn.Tag as PosArea;
                    SetChooseAreaStatus(table.id);
                }
                else
                {
                    if (btn != null)
                    {
                        // Mode 1,0 with a null Tag asks the dialog for a new area. On OK its Tag
                        // holds the new PosArea; on No it holds the failure reason shown below.
                        BigCategoryConfig item = new BigCategoryConfig();
                        item.Tag = null;
                        item.SetInit(1, 0);
                        DialogResult result = item.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            PosArea area = item.Tag as PosArea;
                            // The new area goes into the cache before the rebuild because InitArea
                            // reads that list. The rebuild makes the first area current, and
                            // SetChooseAreaStatus then moves the highlight and the table panel to
                            // the new area.
                            CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.Add(area);
                            _posConfigBc.SaveArea(area);
                            InitArea(true);
                            SetChooseAreaStatus(area.id);
                            string dialogMsg = "添加成功";
                            FrmConfirmDialog confirmView = new FrmConfirmDialog();
                            confirmView.SetInit(dialogMsg, false);
                            confirmView.ShowDialog();
                        }
                        else if (result == DialogResult.No)
                        {
                            string dialogMsg = "添加失败！失败原因：" + item.Tag;
                            FrmConfirmDialog confirmView = new FrmConfirmDialog();
                            confirmView.SetInit(dialogMsg, false);
                            confirmView.ShowDialog();
                        }
                    }
                }
            }
            else
            {
                GooodConfigButton btn = obj as GooodConfigButton;
                if (btn != null)
                {
                    PosArea table = btn.Tag as PosArea;
                    SetChooseAreaStatus(table.id);
                }
            }
        }
        /// <summary>
        /// The button's IsChecked decides the direction: true adds the area and its tables to the
        /// selection, and false removes them.
        /// </summary>
        private void ButtonSelectedClick(object obj)
        {
            GooodConfigButton lbtn = obj as GooodConfigButton;
            if (lbtn != null)
            {
                PosArea table = lbtn.Tag as PosArea;
                if (table != null)
                {
                    if (lbtn.IsChecked)
                    {
                        AreaChoosed(table);
                    }
                    else
                    {
                        AreaCancel(table);
                    }
                    // Refresh mode keeps button positions. InitTable(false) still reloads the
                    // current area's tables and marks all of them checked or unchecked by whether
                    // that area is selected.
                    InitArea(false);
                    InitTable(false);
                }
            }
        }


        /// <summary>
        /// Deletes one area. The cloud service is called first, and the local copies change only
        /// when its reply reports success, so nothing is removed locally after a failed call.
        /// </summary>
        private void DeleteClick(object obj)
        {
            // Without the IsYunConnect flag the user is told to retry later and nothing else
            // happens; the other edit and delete handlers start with the same check.
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string dialogMsg = "服务器连接异常，请稍后再试";
                FrmConfirmDialog confirmView = new FrmConfirmDialog();
                confirmView.SetInit(dialogMsg, false);
                confirmView.ShowDialog();
                return;
            }
            GooodConfigButton btn = obj as GooodConfigButton;
            if (btn != null)
            {
                PosArea table = btn.Tag as PosArea;
                FrmConfirmDialog confirmView = new FrmConfirmDialog();
                confirmView.SetInit("您是否确认删除当前区域?");
                DialogResult result = confirmView.ShowDialog();
                if (result == DialogResult.OK)
                {
                    if (table != null)
                    {
                        string strResult = PosApi.DelAreaById(table.id.ToString());
                        JObject jObj = PosApi.JsonToJobject(strResult);
                        // The reply's isSuccess field is read as a bool to choose between local
                        // removal and the failure message.
                        if ((bool)jObj["isSuccess"])
                        {
                            // After cloud success, the area leaves the cache and the local
                            // database, and both panels are rebuilt from the first area.
                            CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.Remove(table);
                            _posConfigBc.DeletePosArea(table);
                            _currAreaId = 0;
                            InitArea(true);
                            InitTable(true);
                            WXLog.Debug("区域" + table.name + "删除成功！");
                            string dialogMsg = "删除成功！";
                            FrmConfirmDialog confirmView1 = new FrmConfirmDialog();
                            confirmView1.SetInit(dialogMsg, false);
                            confirmView1.ShowDialog();
                        }
                        else
                        {
                            // The Message field is preferred, and the error field supplies the
                            // reason when Message is missing or null.
                            string msg = (string)jObj["Message"] ?? (string)jObj["error"];
                            WXLog.Debug("删除失败！失败原因：" + msg);
                            string dialogMsg = "删除失败！失败原因：" + msg;
                            FrmConfirmDialog confirmView1 = new FrmConfirmDialog();
                            confirmView1.SetInit(dialogMsg, false);
                            confirmView1.ShowDialog();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Edits one area in place without rebuilding the panel. The dialog runs in mode 1,1 with
        /// the area as Tag; on OK the edited area is saved locally, copied onto the cached entry
        /// with the same id, and this button's caption, name and Tag are patched.
        /// </summary>
        private void EditClick(object obj)
        {
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string dialogMsg = "服务器连接异常，请稍后再试";
                FrmConfirmDialog confirmView = new FrmConfirmDialog();
                confirmView.SetInit(dialogMsg, false);
                confirmView.ShowDialog();
                return;
            }
            GooodConfigButton btn = obj as GooodConfigButton;
            if (btn != null)
            {
                
                // The old name is kept so it can be swapped in the caption; "A\n2\n" becomes
                // "B\n2\n" when A is renamed B, and the position number stays as it was.
                string currAreaName = (btn.Tag as PosArea).name;
                BigCategoryConfig item = new BigCategoryConfig();
                item.Tag = btn.Tag;
                item.SetInit(1, 1);
                DialogResult result = item.ShowDialog();
                if (result == DialogResult.OK)
                {
                    PosArea area = item.Tag as PosArea;
                    _posConfigBc.SaveArea(area);
                    PosArea posAreaModel = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.FindAll(p => p.id == area.id).FirstOrDefault();
                    posAreaModel = PosApi.CopyToT<PosArea>(area, posAreaModel);
                    btn.Text = btn.Text.Replace(currAreaName, area.name);
                    btn.Name = btn.Name.Replace(currAreaName, area.name);
                    btn.Tag = area;
                    string dialogMsg = "区域信息修正成功！";
                    FrmConfirmDialog confirmView = new FrmConfirmDialog();
                    confirmView.SetInit(dialogMsg, false);
                    confirmView.ShowDialog();

                }
                else if (result == DialogResult.No)
                {
                    string dialogMsg = "区域信息修正失败！失败原因：" + item.Tag;
                    FrmConfirmDialog confirmView = new FrmConfirmDialog();
                    confirmView.SetInit(dialogMsg, false);
                    confirmView.ShowDialog();
                }
            }
        }

        ///初始化桌台
        private void InitTable(bool bInit)
        {
            // Tables are read from the business object for the current area on every call, refresh
            // calls included.
            _tableList = _posConfigBc.GetPosTables(_currAreaId);
            if (_tableList.Count > 0)
            {
                InitTableData(bInit);
                // Set after building, so the build highlights by the previous _currTablesId, and
                // the first table becomes current afterwards.
                _currTablesId = _tableList[0].Id;
            }
            else
            {
                InitTableData(bInit);
                _tableList.Clear();
            }
        }
        private void InitTableData(bool bInit)
        {
            // Scroll handling matches InitAreaData, and the saved offset is restored only in the
            // rebuild branch.
            int VScrollHeight = _pnlTables.VerticalScroll.Value;
            List<GooodConfigButton> lbtn = _pnlTables.Controls.OfType<GooodConfigButton>().Select(c => c).ToList();
            _pnlTables.VerticalScroll.Value = 0;

            if (!bInit)
            {
                // In refresh mode every table button, the "+" button included, gets the same check
                // state: checked when the current area is in _selectAreas, and unchecked
                // otherwise.
                bool bSelect = _selectAreas.FindAll(p => p.id == _currAreaId).FirstOrDefault() == null ? false : true;
                int xOffset = 0;
                foreach (GooodConfigButton btn in lbtn)
                {
                    xOffset = _pnlTables.Controls.IndexOf(btn);
                    (_pnlTables.Controls[xOffset] as GooodConfigButton).IsChecked = bSelect;
                }
            }
            else
            {
                foreach (GooodConfigButton btn in lbtn)
                {
                    _pnlTables.Controls.Remove(btn);
                }
                int index = -1;
                if (_currTablesId != 0)
                {
                    index = _tableList.FindIndex(p => p.Id == _currTablesId);
                }

                int otherOffset = 0;
                // The table "+" button appears only in edit mode with an area current, since a new
                // table is created for _currAreaId. It is wired through the ordinary Click event,
                // and TableButtonClick recognises it by its null Tag.
                if (bIsEdit && _currAreaId != 0)
                {
                    otherOffset = 1;
                    var btnNew = new GooodConfigButton();
                    btnNew.Text = "+";
                    btnNew.Name = "+";
                    btnNew.Image = Properties.Resources.增加;
                    btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    btnNew.IsChecked = false;
                    btnNew.Tag = null;
                    btnNew.Size = new System.Drawing.Size(151, 146);
                    btnNew.Location = new System.Drawing.Point(5, 10);
                    btnNew.Click += TableButtonClick;
                    btnNew.BackgroundImageLayout = ImageLayout.Stretch;
                    btnNew.TabStop = false;
                    _pnlTables.Invoke(
                        new MethodInvoker(() =>
                        {
                            _pnlTables.SuspendLayout();
                            _pnlTables.Controls.Add(btnNew);
                            _pnlTables.ResumeLayout();
                        }));
                }
                // Tables fill rows of 11 slots, with the "+" button taking slot 0 in edit mode.
                // currSetRow advances each time the slot number i+otherOffset reaches a multiple
                // of 11.
                int currSetRow = 0;
                for (int i = 0; i < _tableList.Count; i++)
                {
                    GooodConfigButton btn = new GooodConfigButton();
                    btn.Text = _tableList[i].Code;
                    btn.Text += Environment.NewLine;
                    btn.Text += _tableList[i].Name;
                    btn.Text += Environment.NewLine;
                    btn.Text += _tableList[i].Num.ToString() + "人桌";

                    int currIndex = index == -1 ? 0 : index;
                    if (i == currIndex)
                    {
                        btn.BackColor = Color.FromArgb(252, 127, 0);
                        btn.ForeColor = Color.FromArgb(255, 255, 255);
                    }
                    else
                    {
                        btn.BackColor = Color.FromArgb(243, 243, 243);
                        btn.ForeColor = Color.FromArgb(71, 71, 71);
                    }
                    // If setting the name throws, the button gets a fallback name ending in its
                    // index; SetChooseTableStatus matches buttons by this Name.
                    try
                    {
                        btn.Name = _tableList[i].Name;
                    }
                    catch (Exception ex)
                    {
                        btn.Name = "无名桌台" + i;
                    }
                    btn.IsEditing = bIsEdit;
                    btn.BackgroundImageLayout = ImageLayout.Stretch;
                    btn.UseCustomBackColor = true;
                    btn.UseCustomForeColor = true;
                    btn.FontSize = MetroFramework.MetroButtonSize.Tall;
                    btn.FontWeight = MetroFramework.MetroButtonWeight.Regular;
                    btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    // Check state comes from _selectTables by table Id.
                    btn.IsChecked = CheckSelect(Convert.ToInt32(_tableList[i].Id), 1);
                    btn.Tag = _tableList[i];
                    btn.Size = new System.Drawing.Size(151, 146);
                    if (i > 0 && (i + otherOffset) % 11 == 0)
                    {
                        currSetRow += 1;
                    }
                    // x is the slot column times a 156-pixel step plus 5, and y is the row times
                    // 151 plus 10. With the "+" button, i=9 is slot 10 at (1565,10), and i=10 is
                    // slot 11, the first of row 1, at (5,161).
                    btn.Location = new System.Drawing.Point((i + otherOffset - 11 * currSetRow) * (150 + 6) + 5, (150 + 1) * currSetRow + 10);

                    // Table buttons use the plain Click event, unlike area buttons, which use
                    // NormalClick.
                    btn.Click += TableButtonClick;
                    btn.SelectedClick += TableSelectButtonClick;
                    btn.DeletedClick += TableDelButtonClick;
                    btn.EditedClick += TableEditClick;
                    btn.TabStop = false;
                    _pnlTables.Invoke(
                        new MethodInvoker(() =>
                        {
                            _pnlTables.SuspendLayout();
                            _pnlTables.Controls.Add(btn);
                            _pnlTables.ResumeLayout();
                        }));
                }
                _pnlTables.VerticalScroll.Value = VScrollHeight;
                // The label reports the table count, for example 台位12个.
                this._labTables.Text = String.Concat("台位", _tableList.Count, "个");
            }
        }

        /// <summary>
        /// The connection check comes first, so without the IsYunConnect flag even highlighting an
        /// existing table is refused.
        /// </summary>
        private void TableButtonClick(object sender, EventArgs e)
        {
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string dialogMsg = "服务器连接异常，请稍后再试";
                FrmConfirmDialog confirmView = new FrmConfirmDialog();
                confirmView.SetInit(dialogMsg, false);
                confirmView.ShowDialog();
                return;
            }
            GooodConfigButton btn = sender as GooodConfigButton;
            if (btn.Tag == null)
            {
                // A null Tag marks the "+" button. The dialog runs in create mode with the current
                // area id as Tag and returns the new PosTable in Tag on OK, or a failure reason on
                // No.
                TableCreateOrUpdate item = new TableCreateOrUpdate();
                item.Tag = _currAreaId;
                item.Init(0);
                DialogResult result = item.ShowDialog();
                if (result == DialogResult.OK)
                {
                    PosTable table = item.Tag as PosTable;
                    // The cache holds PosTableControl objects, while the dialog and the business
                    // object use PosTable, so the new table is copied across before it is added to
                    // the cache.
                    PosTableControl posTableModel = PosApi.CopyToT<PosTableControl>(table, new PosTableControl());
                    _posConfigBc.SavePosTable(table);
                    CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Add(posTableModel);
                    // The rebuild highlights the first table. SetChooseAreaStatus with the
                    // unchanged current id then only re-highlights the area without reloading, and
                    // SetChooseTableStatus moves the table highlight to the new table by name.
                    InitTable(true);

                    SetChooseAreaStatus(_currAreaId);
                    SetChooseTableStatus(table);

                    string dialogMsg = "添加成功";
                    FrmConfirmDialog confirmView = new FrmConfirmDialog();
                    confirmView.SetInit(dialogMsg, false);
                    confirmView.ShowDialog();
                }
                else if (result == DialogResult.No)
                {
                    string dialogMsg = "添加失败！失败原因：" + item.Tag;
                    FrmConfirmDialog confirmView = new FrmConfirmDialog();
                    confirmView.SetInit(dialogMsg, false);
                    confirmView.ShowDialog();
                }
            }
            else
            {
                PosTableControl posTable = btn.Tag as PosTableControl;
                // Converted to PosTable because SetChooseTableStatus compares that entity's
                // lower-case name field with the button Name.
                PosTable table = PosApi.CopyToT<PosTable>(posTable, new PosTable());
                #region 标记已选
                SetChooseTableStatus(table);
                #endregion
                btn.Focus();
            }
        }
        /// <summary>
        /// IsChecked decides whether the table joins or leaves the selection. Only the area panel
        /// is refreshed, so its check follows when a whole area becomes selected or stops being
        /// selected.
        /// </summary>
        private void TableSelectButtonClick(object obj)
        {
            GooodConfigButton lbtn = obj as GooodConfigButton;
            if (lbtn != null)
            {
                PosTableControl table = lbtn.Tag as PosTableControl;
                if (table != null)
                {
                    if (lbtn.IsChecked)
                    {
                        TableChoosed(table);
                    }
                    else
                    {
                        TableCancel(table);
                    }
                    InitArea(false);
                }
            }
        }
        private void TableDelButtonClick(object obj)
        {
            // A local database context is opened before anything else and is closed and disposed
            // in the finally block, so the early return for a missing connection also releases it.
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor bInfo = new BasicInfor(conn);
            if (bInfo.Connection.State == ConnectionState.Closed) bInfo.Connection.Open();
            try
            {
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    string dialogMsg = "服务器连接异常，请稍后再试";
                    FrmConfirmDialog confirmView = new FrmConfirmDialog();
                    confirmView.SetInit(dialogMsg, false);
                    confirmView.ShowDialog();
                    return;
                }
                GooodConfigButton btn = obj as GooodConfigButton;
                if (btn != null)
                {
                    PosTableControl table = btn.Tag as PosTableControl;
                    FrmConfirmDialog confirmView = new FrmConfirmDialog();
                    confirmView.SetInit("您是否确认删除当前桌台?");
                    DialogResult result = confirmView.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        if (table != null)
                        {
                            string strResult = PosApi.DelTableById(table.Id.ToString());
                            JObject jObj = PosApi.JsonToJobject(strResult);
                            // The cloud delete must report success before the table leaves the
                            // cache and the local database.
                            if ((bool)jObj["isSuccess"])
                            {
                                CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Remove(table);
                                // The local row is looked up by id in the opened context and
                                // passed to the business object only when found; the cache entry
                                // has already been removed either way.
                                var tableModel = bInfo.PosTable.Where(t => t.id == table.Id).FirstOrDefault();
                                if (tableModel != null) _posConfigBc.DeletePosTable(tableModel);
                                InitTable(true);
                                WXLog.Debug("桌台" + table.Name + "删除成功！");
                                string dialogMsg = "删除成功！";
                                FrmConfirmDialog confirmView1 = new FrmConfirmDialog();
                                confirmView1.SetInit(dialogMsg, false);
                                confirmView1.ShowDialog();
                            }
                            else
                            {
                                // The error value goes into the message as its text form,
                                // whether it is an object or a plain value.
                                WXLog.Debug("删除失败！失败原因：" + jObj["error"]);
                                string dialogMsg = "删除失败！失败原因：" + jObj["error"];
                                FrmConfirmDialog confirmView1 = new FrmConfirmDialog();
                                confirmView1.SetInit(dialogMsg, false);
                                confirmView1.ShowDialog();
                            }
                        }
                    }
                }
            }
            finally
            {
                bInfo.Connection.Close();
                bInfo.Dispose();
                conn.Dispose();
            }
        }
        /// <summary>
        /// Edits one table in place. The old code, name and seat count are captured before the
        /// dialog so the caption can be patched by substitution instead of rebuilding the panel.
        /// </summary>
        private void TableEditClick(object obj)
        {
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string dialogMsg = "服务器连接异常，请稍后再试";
                FrmConfirmDialog confirmView = new FrmConfirmDialog();
                confirmView.SetInit(dialogMsg, false);
                confirmView.ShowDialog();
                return;
            }
            GooodConfigButton btn = obj as GooodConfigButton;
            if (btn != null)
            {
                PosTableControl table = btn.Tag as PosTableControl;
                string tableCode = table.Code;
                string tableName = table.Name;
                string tableNum = table.Num.ToString();
                if (table != null)
                {
                    TableCreateOrUpdate item = new TableCreateOrUpdate();
                    item.Tag = table;
                    item.Init(1);
                    DialogResult result = item.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        PosTable tableEntity = item.Tag as PosTable;
                        PosTableControl tableControl = PosApi.CopyToT<PosTableControl>(tableEntity, new PosTableControl());
                        _posConfigBc.SavePosTable(tableEntity);
                        // The cached entry with the same Id receives the edited values through
                        // CopyToT, and the button's Tag is replaced by the new copy.
                        PosTableControl posTableModel = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Id == tableControl.Id).FirstOrDefault();
                        posTableModel = PosApi.CopyToT<PosTableControl>(tableControl, posTableModel);
                        // Substitutions run code, then name, then seat count; "T1\nHall\n4人桌" with
                        // the seat count changed to 6 becomes "T1\nHall\n6人桌".
                        btn.Text = btn.Text.Replace(tableCode, tableControl.Code);
                        btn.Text = btn.Text.Replace(tableName, tableControl.Name);
                        btn.Text = btn.Text.Replace(tableNum, tableControl.Num.ToString());
                        btn.Tag = tableControl;
                        string dialogMsg = "修改成功";
                        FrmConfirmDialog confirmView = new FrmConfirmDialog();
                        confirmView.SetInit(dialogMsg, false);
                        confirmView.ShowDialog();
                    }
                    else if (result == DialogResult.No)
                    {
                        string dialogMsg = "修改失败：" + item.Tag;
                        FrmConfirmDialog confirmView = new FrmConfirmDialog();
                        confirmView.SetInit(dialogMsg, false);
                        confirmView.ShowDialog();
                    }
                }
            }
        }
        /// <summary>
        /// Toggles edit mode. Leaving edit mode runs the batch delete of everything in the
        /// selection lists after a confirmation. Every path except a declined confirmation ends by
        /// making the first area current and rebuilding both panels, so the "+" buttons and editing
        /// controls follow bIsEdit.
        /// </summary>
        private void BtnEditClick(object sender, EventArgs e)
        {
            // Without the IsYunConnect flag, edit mode is forced off rather than toggled, and the
            // rebuild at the end still runs.
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string dialogMsg = "服务器连接异常，请稍后再试";
                FrmConfirmDialog confirmView = new FrmConfirmDialog();
                confirmView.SetInit(dialogMsg, false);
                confirmView.ShowDialog();
                bIsEdit = false;
            }
            else
            {
                bIsEdit = !bIsEdit;
                if (bIsEdit)
                {
                    // While editing, the toggle's caption offers the batch delete that the next
                    // press performs.
                    _BtnEdit.Text = "批量删除";
                }
                else
                {
                    FrmConfirmDialog confirmView = new FrmConfirmDialog();
                    confirmView.SetInit("是否确认删除当前选中桌台？");
                    DialogResult result = confirmView.ShowDialog();
                    // Declining restores edit mode and returns before the rebuild, so the
                    // selections and the panels stay as they were.
                    if (result != DialogResult.OK)
                    {
                        //取消操作
                        bIsEdit = !bIsEdit;
                        return;
                    }
                    else
                    {
                        _BtnEdit.Text = "编辑";
                        //进行桌台的批量删除操作
                        bool haveArea = false;
                        bool haveTable = false;
                        string resultMsg = "";
                        List<PosArea> hasRemove = new List<PosArea>();
                        List<PosTableControl> hasTableRemove = new List<PosTableControl>();
                        // Areas are deleted on the cloud one by one. Only those whose reply's
                        // isSuccess, read as text, equals "True" are collected for local removal,
                        // and failures are only logged.
                        if (_selectAreas.Count > 0)
                        {
                            haveArea = true;
                            //根据选择集合删除桌台区域
                            foreach (PosArea area in _selectAreas)
                            {
                                string strResult = PosApi.DelAreaById(area.id.ToString());
                                JObject jObj = PosApi.JsonToJobject(strResult);
                                if ("True" == (string)jObj["isSuccess"])
                                {
                                    hasRemove.Add(area);
                                    WXLog.Debug("区域" + area.name + "删除成功");
                                }
                                else
                                {
                                    WXLog.Debug("区域" + area.name + "删除失败");
                                }
                            }
                            if(hasRemove.Count>0)
                            {
                                IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
                                BasicInfor bInfo = new BasicInfor(conn);
                                try
                                {
                                    if (bInfo.Connection.State == ConnectionState.Closed) bInfo.Connection.Open();
                                    // Each deleted area is removed from the cache and deleted
                                    // through the DbLinq context, with SubmitChanges after each
                                    // item.
                                    foreach(var model in hasRemove)
                                    {
                                        CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.Remove(model);
                                        bInfo.PosArea.DeleteOnSubmit(model);
                                        bInfo.SubmitChanges();
                                    }
                                }
                                finally
                                {
                                    bInfo.Connection.Close();
                                    bInfo.Dispose();
                                    conn.Dispose();
                                }

                            }
                        }
                        // Tables are handled the same way; checking an area also put its tables
                        // into _selectTables through AreaChoosed, so those tables are deleted here
                        // as well.
                        if (_selectTables.Count > 0)
                        {
                            haveTable = true;
                            //根据选择集合删除桌台数据
                            foreach (PosTableControl table in _selectTables)
                            {
                                string strResult = PosApi.DelTableById(table.Id.ToString());
                                JObject jObj = PosApi.JsonToJobject(strResult);
                                if ("True" == (string)jObj["isSuccess"])
                                {
                                    hasTableRemove.Add(table);
                                    WXLog.Debug("桌台" + table.Name + "删除成功");
                                }
                                else
                                {
                                    WXLog.Debug("桌台" + table.Name + "删除失败");
                                }
                            }
                            if (hasTableRemove.Count > 0)
                            {
                                IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
                                BasicInfor bInfo = new BasicInfor(conn);
                                try
                                {
                                    if (bInfo.Connection.State == ConnectionState.Closed) bInfo.Connection.Open();
                                    foreach (var item in hasTableRemove)
                                    {
                                        // The local row is found by id and deleted only when
                                        // present, while the cache entry is removed regardless.
                                        var model = bInfo.PosTable.Where(t => t.id == item.Id).FirstOrDefault();
                                        CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Remove(item);
                                        if (model != null) bInfo.PosTable.DeleteOnSubmit(model);
                                        bInfo.SubmitChanges();
                                    }
                                }
                                finally
                                {
                                    bInfo.Connection.Close();
                                    bInfo.Dispose();
                                    conn.Dispose();
                                }
                            }
                        }
                        // The summary is built only when something was deleted. For example, 3
                        // areas selected with 2 deleted and no tables gives 选中3个区域，成功删除2个, and a
                        // second line for tables follows when tables were selected too.
                        if (hasRemove.Count > 0 || hasTableRemove.Count > 0)
                        {
                            if (haveArea)
                            {
                                resultMsg += "选中" + _selectAreas.Count.ToString() + "个区域，成功删除" + hasRemove.Count.ToString() + "个";
                            }
                            if (haveArea && haveTable)
                            {
                                resultMsg += Environment.NewLine;
                            }
                            if (haveTable)
                            {
                                resultMsg += "选中" + _selectTables.Count.ToString() + "个桌台，成功删除" + hasTableRemove.Count.ToString() + "个";
                            }
                            if(haveArea || haveTable)
                            {
                                string dialogMsg = resultMsg;
                                FrmConfirmDialog confirmView1 = new FrmConfirmDialog();
                                confirmView1.SetInit(dialogMsg, false);
                                confirmView1.ShowDialog();
                            }
                            // The selections are cleared only here, so they remain for another try
                            // when nothing was selected or every deletion failed.
                            _selectAreas.Clear();
                            _selectTables.Clear();
                        }
                        else
                        {
                            // Reached both when nothing was selected and when every cloud deletion
                            // failed.
                            string dialogMsg = "您没有选择任何种区域或者桌台，请重试";
                            FrmConfirmDialog confirmView1 = new FrmConfirmDialog();
                            confirmView1.SetInit(dialogMsg, false);
                            confirmView1.ShowDialog();
                        }
                    }
                }
            }
            // Clearing the current id makes InitArea(true) pick the first area, and InitTable then
            // loads that area's tables.
            _currAreaId = 0;
            InitArea(true);
            InitTable(true);
            _labArea.Focus();
        }
        /// <summary>
        /// An area with id 0 stands for all: it replaces both selections with every cached area and
        /// table. Any other area is appended, and its cached tables are added, skipping tables
        /// whose Id is already selected.
        /// </summary>
        private void AreaChoosed(PosArea area)
        {
            #region 取出相应桌台的并加到桌台集合中
            if (area.id == 0)
            {
                _selectAreas.Clear();
                _selectTables.Clear();
                _selectAreas.AddRange(CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList);
                _selectTables.AddRange(CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList);
            }
            else
            {
                _selectAreas.Add(area);
                List<PosTableControl> listTable = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.AreaId == area.id).ToList();
                if (listTable != null && listTable.Count > 0)
                {
                    foreach (PosTableControl table in listTable)
                    {
                        var findItem = _selectTables.FindAll(p => p.Id == table.Id).FirstOrDefault();
                        if (findItem == null)
                        {
                            _selectTables.Add(table);
                        }
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// The reverse of AreaChoosed: id 0 empties both selections, and any other id removes the
        /// area and each cached table of that area from the selections.
        /// </summary>
        private void AreaCancel(PosArea area)
        {
            if (area.id == 0)
            {
                _selectAreas.Clear();
                _selectTables.Clear();
            }
            else
            {
                _selectAreas.Remove(area);
                List<PosTableControl> listTable = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.AreaId == area.id).ToList();
                if (listTable != null && listTable.Count > 0)
                {
                    foreach (PosTableControl table in listTable)
                    {
                        _selectTables.Remove(table);
                    }
                }
            }
        }
        /// <summary>
        /// Adds the table, and adds its area too once the number of selected tables in that area
        /// equals the number of cached tables in it. Checking the third table of an area with three
        /// tables makes the area count as selected.
        /// </summary>
        private void TableChoosed(PosTableControl table)
        {
            _selectTables.Add(table);
            int iTableCount = _selectTables.FindAll(p => p.AreaId == table.AreaId).ToList().Count;
            int iAreaCount = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.AreaId == table.AreaId).ToList().Count;
            if (iTableCount == iAreaCount)
            {
                var area = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList.FindAll(p => p.id == table.AreaId).FirstOrDefault();
                _selectAreas.Add(area);
            }
        }
        /// <summary>
        /// Removing a table also drops its area, and the id-0 entry if present, from _selectAreas
        /// because the area is no longer fully selected; the area's other tables stay selected.
        /// </summary>
        private void TableCancel(PosTableControl table)
        {
            _selectTables.Remove(table);
            var findTable = _selectAreas.FindAll(p => p.id == table.AreaId).FirstOrDefault();
            if (findTable != null)
            {
                _selectAreas.Remove(findTable);
                var findItem = _selectAreas.FindAll(p => p.id == 0).FirstOrDefault();
                if (findItem != null)
                {
                    _selectAreas.Remove(findItem);
                }
            }
        }
        /// <summary>
        /// 是否被选中
        /// </summary>
        /// <param name="type"> 0为区域 1为桌台</param>
        private bool CheckSelect(int id, int type)
        {
            List<PosArea> retArea;
            List<PosTableControl> retTable;
            // Type 0 looks up _selectAreas by id, and any other type looks up _selectTables by Id.
            if (type == 0)
            {
                retArea = _selectAreas.FindAll(p => p.id == id);
                return retArea.Count > 0 ? true : false;
            }
            else
            {
                retTable = _selectTables.FindAll(p => p.Id == id);
                return retTable.Count > 0 ? true : false;
            }
        }

        //标记选择区域状态
        void SetChooseAreaStatus(int? id)
        {
            #region 标记已选区域
            // Every area button is reset to the plain colours, then the one whose area id equals
            // id is highlighted and focused; the "+" button has no area and stays plain.
            foreach (var control in _pnlArea.Controls)
            {
                if (control is GooodConfigButton)
                {
                    var choosedButton = control as GooodConfigButton;
                    choosedButton.BackColor = Color.FromArgb(243, 243, 243);
                    choosedButton.ForeColor = Color.FromArgb(71, 71, 71);
                    PosArea area = choosedButton.Tag as PosArea;
                    if (area != null)
                    {
                        if (area.id == id)
                        {
                            choosedButton.BackColor = Color.FromArgb(252, 127, 0);
                            choosedButton.ForeColor = Color.FromArgb(255, 255, 255);
                            choosedButton.Focus();
                            #region 选中区域刷新桌台
                            int currIndex = Convert.ToInt32(area.id);
                            // Tables are reloaded only when the area actually changes, so choosing
                            // the current area again keeps the table panel and its highlight.
                            if (currIndex != _currAreaId)
                            {
                                _currAreaId = currIndex;
                                InitTable(true);
                            }
                            #endregion
                        }
                    }
                }
            }
            #endregion
        }

        //标记选择桌台状态
        void SetChooseTableStatus(PosTable table)
        {
            #region 标记已选桌台
            // Matching is by button Name against the table's name, so every table button with that
            // name is highlighted, and _currTablesId takes the id passed in.
            foreach (var control in _pnlTables.Controls)
            {
                if (control is GooodConfigButton)
                {
                    var choosedButton = control as GooodConfigButton;
                    choosedButton.BackColor = Color.FromArgb(243, 243, 243);
                    choosedButton.ForeColor = Color.FromArgb(71, 71, 71);
                    if (choosedButton.Name.Equals(table.name))
                    {
                        choosedButton.BackColor = Color.FromArgb(252, 127, 0);
                        choosedButton.ForeColor = Color.FromArgb(255, 255, 255);
                        int currIndex = Convert.ToInt32(table.id);
                        _currTablesId = currIndex;
                    }
                }
            }
            #endregion
        }


    }
}
