/*
 * Drives a payment-method settings panel. It lays out one tile per payment read through
 * PosConfigBC and tracks which tiles are selected. It also handles the add, edit, delete, batch
 * delete, enable and score actions raised by the tiles and the two header buttons. Each changing
 * action first checks the cloud connection flag, then goes through PosApi or a
 * CreateorUpdatePayment form, and on success updates both the shared PayInfoList in
 * CurrUserLogin.CurrReadAllOpt and the local store. Selection is matched by id so it survives tile
 * rebuilds, and the layout figures are fixed once from the panel width.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MetroFramework.Controls;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosConfig;
using System.Drawing;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosConfig.View;
using MetroFramework;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.POS.Properties;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using Newtonsoft.Json;
using belbebex.wpos.App.Components.PosWeb;
using Newtonsoft.Json.Linq;

namespace belbebex.wpos.App.POS.PosConfig.Controller
{
    /// <summary>
    /// Owns no data of its own beyond the tile layout and the current selection; the payment
    /// records come from PosConfigBC and the shared CurrUserLogin.CurrReadAllOpt.PayInfoList, which
    /// the handlers keep in step after each change.
    /// </summary>
    class PayInfoConfigController
    {
        #region Fields
        private MetroPanel _pnlPayInfo;
        private MetroButton _btnNew;
        private MetroButton _btnDelBatch;
        private Timer _timer;
        private PosConfigBC _posConfigBc;
        /// <summary>
        /// Number of tiles per row, chosen once in Init from the panel width.
        /// </summary>
        private int _btnWcount;
        /// <summary>
        /// Width of one grid cell in pixels; the tile itself is drawn 20 pixels narrower, which
        /// leaves the gap between tiles.
        /// </summary>
        private int _bodyBtnW;
        private int _bodyBtnH;
        /// <summary>
        /// Snapshot of the payments behind the tiles, replaced on every InitBtnbody call.
        /// </summary>
        private List<PosPayment> _payInfoList = new List<PosPayment>();
        /// <summary>
        /// Payments whose tiles are ticked. It is filled and emptied by PayButtonSelectedClick,
        /// read by CheckChoosed when tiles are rebuilt, and cleared by DelBatchClick once a batch
        /// delete is confirmed.
        /// </summary>
        private List<PosPayment> _selectPayInfos = new List<PosPayment>();
        #endregion

        #region Methods

        #region Initialize
        /// <summary>
        /// Only stores the collaborators and runs Init; no tiles are created here, so InitBtnbody
        /// must be called before the panel shows any payment.
        /// </summary>
        public PayInfoConfigController(MetroPanel pnlPayInfo, MetroButton btnNew,
            MetroButton btnDelBatch, PosConfigBC posConfigBc, Timer timer)
        {
            _pnlPayInfo = pnlPayInfo;
            _btnNew = btnNew;
            _btnDelBatch = btnDelBatch;
            _posConfigBc = posConfigBc;
            _timer = timer;
            Init();
        }

        private void Init()
        {
            // The panel width decides the tiles per row: more than 1500 gives 6, more than 1300
            // gives 5, anything else gives 4. Because this runs once, resizing the panel later
            // does not change the grid.
            if (_pnlPayInfo.Width > 1500)
            {
                _btnWcount = 6;
            }else if (_pnlPayInfo.Width > 1300)
            {
                _btnWcount = 5;
            }else
            {
                _btnWcount = 4;
            }
           var _width = _pnlPayInfo.Width;
           // Square cells sized to fill the row. For example, a 1400-pixel panel gives 5 per row,
           // so the cell is 1400 / 5 - 10 = 270 wide and 270 high.
           _bodyBtnW = _width / _btnWcount - 10;
           _bodyBtnH = _bodyBtnW;

           //增加按钮
           _btnNew.Click += AddPaymentClick;

           //批量删除按钮
           _btnDelBatch.Click += DelBatchClick;

           // Any non-empty branch code other than "000" hides both header buttons, so adding and
           // batch deleting are reachable only when the branch code is empty or "000".
           if (!string.IsNullOrEmpty(CurrUserLogin.BranchCode) && 
               !CurrUserLogin.BranchCode.Equals("000"))
           {
               _btnNew.Visible = false;
               _btnDelBatch.Visible = false;
           }     
        }
        #endregion

        public void InitBtnbody()
        {
            // The scroll offset is saved and reset to zero before tiles are placed, so the
            // computed locations are not shifted by the current scroll. The offset is restored at
            // the end.
            int _vScrollValue = _pnlPayInfo.VerticalScroll.Value;

            //获得所有按钮
            List<PayInfoConfigButton> _btnList = _pnlPayInfo.Controls.OfType<PayInfoConfigButton>().Select(c => c).ToList();
            //将滚动条高度设置成0
            _pnlPayInfo.VerticalScroll.Value = 0;

            //清除按钮
            foreach (PayInfoConfigButton item in _btnList)
            {
                _pnlPayInfo.Controls.Remove(item);
            }

            // Only payments with a positive id get a tile; records without one are left out of the
            // grid and of _payInfoList.
            _payInfoList = _posConfigBc.ReadPosPayment().FindAll(p => p.id > 0).ToList();
            int _line = 0;
            int _paycount = _payInfoList.Count;
            for (int i = 0; i < _paycount; i++)
            {
                PayInfoConfigButton _payInfoBtn = new PayInfoConfigButton();
                _payInfoBtn.Text = "";
                _payInfoBtn.Name = _payInfoList[i].paymentname;
                _payInfoBtn.BackColor = Color.FromArgb(221, 221, 221);
                _payInfoBtn.UseCustomBackColor = true;
                _payInfoBtn.UseCustomForeColor = true;
                _payInfoBtn.ForeColor = Color.Black;
                _payInfoBtn.FontSize = MetroButtonSize.Medium;
                _payInfoBtn.FontWeight = MetroButtonWeight.Regular;
                _payInfoBtn.TextAlign = ContentAlignment.MiddleCenter;
                // The ticked state is looked up by id in _selectPayInfos, so a selection made
                // before a rebuild reappears on the new tile.
                _payInfoBtn.IsChecked = CheckChoosed(_payInfoList[i].id);
                _payInfoBtn.BackgroundImage = Resources.FrmPayInfoConfig_支付方式背景_1;
                _payInfoBtn.BackgroundImageLayout = ImageLayout.Stretch;
                _payInfoBtn.Tag = _payInfoList[i];
                _payInfoBtn.WebEmployee = _payInfoList[i];
                _payInfoBtn.Size = new Size(_bodyBtnW - 20, _bodyBtnH - 10);
                // Moves to the next row each time the index reaches a multiple of the row size.
                // With 5 per row, indexes 0 to 4 stay on row 0 and index 5 starts row 1.
                if (i > 0 && i % _btnWcount == 0)
                {
                    _line++;
                }
                // Column is the index minus the tiles on earlier rows. With 5 per row and
                // 270-pixel cells, index 7 lands at x = (7 - 5) * 270 + 10 = 550 and y = (270 + 5)
                // * 1 + 20 = 295.
                _payInfoBtn.Location = new Point((i - _btnWcount * _line) * _bodyBtnW + 10, (_bodyBtnH + 5) * _line + 20);
                _payInfoBtn.SelectedClick += PayButtonSelectedClick;
                _payInfoBtn.DeletedClick += PayDeleteClick;
                _payInfoBtn.EditedClick += PayEditClick;
                _payInfoBtn.StateChangeClick += StateChangetClick;
                _payInfoBtn.ScoreChangeClick += ScoreChangeClick;
                _payInfoBtn.ShowHelpClick += PayInfoHelpClick;
                _payInfoBtn.TabStop = false;
                // Adding the control goes through Invoke so it runs on the panel's UI thread;
                // Control.Invoke requires the panel's window handle to exist.
                _pnlPayInfo.Invoke(new MethodInvoker(() =>
                {
                    _pnlPayInfo.SuspendLayout();
                    _pnlPayInfo.Controls.Add(_payInfoBtn);
                    _pnlPayInfo.ResumeLayout();
                }));
            }
            // Restores the scroll position saved at the start so the user stays where they were
            // after the rebuild.
            _pnlPayInfo.VerticalScroll.Value = _vScrollValue;
        }

        #region Events
        /// <summary>
        /// 支付按钮选中的Cloick事件
        /// </summary>
        private void PayButtonSelectedClick(object obj)
        {
            PayInfoConfigButton _clickBtn = obj as PayInfoConfigButton;
            if (_clickBtn != null)
            {
                PosPayment _pp = _clickBtn.Tag as PosPayment;
                if (_pp != null)
                {
                    // The tile has already flipped IsChecked when this fires, so the current value
                    // tells whether to add or drop the payment. Removal matches by id, since a
                    // rebuilt tile holds a new object in Tag.
                    if (_clickBtn.IsChecked)
                    {
                        _selectPayInfos.Add(_pp);
                    }
                    else
                    {
                        _selectPayInfos.RemoveAll(p => p.id == _pp.id);
                    }
                }
            }
        }

        /// <summary>
        /// 删除支付按钮事件
        /// </summary>
        private void PayDeleteClick(object obj)
        {
            // Every change first needs the cloud connection flag. When it is off, only a notice is
            // shown and nothing is changed.
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string _msg = "服务器连接异常，请稍后再试";
                FrmConfirmDialog _connectTipDialog = new FrmConfirmDialog();
                _connectTipDialog.SetInit(_msg, false);
                _connectTipDialog.ShowDialog();
                return;
            }

            // Deleting is refused when the branch code is non-empty and not "000"; only a notice
            // dialog is shown.
            if (!string.IsNullOrEmpty(CurrUserLogin.BranchCode) &&
                !CurrUserLogin.BranchCode.Equals("000"))
            {               
                string _msg = "当前门店属于分店级别，无法更改数据";
                FrmConfirmDialog _frmDialog = new FrmConfirmDialog();
                _frmDialog.SetInit(_msg, false);
                _frmDialog.ShowDialog();
                return;
            }

            PayInfoConfigButton _clickBtn = obj as PayInfoConfigButton;
            if (_clickBtn != null)
            {
                PosPayment _payment = _clickBtn.Tag as PosPayment;
                FrmConfirmDialog _frmDialog = new FrmConfirmDialog();
                _frmDialog.SetInit("您是否确认删除当前支付方式?");
                DialogResult _res = _frmDialog.ShowDialog();
                if (_res == DialogResult.OK)
                {
                    // The server is asked first; the shared list and the local store are touched
                    // only when the reply's isSuccess is true.
                    var _responseResult = PosApi.DeletePayments(new[] { _payment.id.ToString() });
                    JObject _responseJObj = PosApi.JsonToJobject(_responseResult);
                    if ((bool)_responseJObj["isSuccess"])
                    {
                        // The cached entry is found by id, because the shared list may hold a
                        // different object than the tile's Tag.
                        PosPayment payment = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.id == _payment.id).ToList().FirstOrDefault();
                        if (payment != null)
                        {
                            CurrUserLogin.CurrReadAllOpt.PayInfoList.Remove(payment);
                        }
                        List<PosPayment> _payList = new List<PosPayment>();
                        _payList.Add(_payment);
                        // After the shared list, the local store is updated too, and then the grid
                        // is rebuilt from the store so the removed tile disappears.
                        _posConfigBc.DeletePosPayment(_payList);
                        InitBtnbody();
                    }
                    else
                    {
                        string _msg = "删除失败";
                        FrmConfirmDialog _connectTipDialog = new FrmConfirmDialog();
                        _connectTipDialog.SetInit(_msg, false);
                        _connectTipDialog.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// 修改支付方式按钮事件
        /// </summary>
        private void PayEditClick(object obj)
        {
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string _msg = "服务器连接异常，请稍后再试";
                FrmConfirmDialog _connectTipDialog = new FrmConfirmDialog();
                _connectTipDialog.SetInit(_msg, false);
                _connectTipDialog.ShowDialog();
                return;
            }

            if (!string.IsNullOrEmpty(CurrUserLogin.BranchCode) &&
                !CurrUserLogin.BranchCode.Equals("000"))
            {               
                string _msg = "当前门店属于分店级别，无法更改数据";
                FrmConfirmDialog _frmDialog = new FrmConfirmDialog();
                _frmDialog.SetInit(_msg, false);
                _frmDialog.ShowDialog();
                return;
            }

            PayInfoConfigButton _clickBtn = obj as PayInfoConfigButton;
            if (_clickBtn != null)
            {
                // The form receives the tile's payment through Tag, and SetInit(1) opens it for
                // editing; AddPaymentClick uses SetInit(0) for a new entry. On return, the form's
                // Tag carries either the edited payment or a failure reason.
                CreateorUpdatePayment _submitForm = new CreateorUpdatePayment();
                _submitForm.Tag = _clickBtn.Tag;
                _submitForm.SetInit(1);
                var dialogResult = _submitForm.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    // On OK the edited payment comes back through the form's Tag and is passed to
                    // PosApi.CopyToT along with the cached entry of the same id. It is then saved
                    // locally and the grid is rebuilt.
                    var payment = _submitForm.Tag as PosPayment;
                    PosPayment _payment = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.id == payment.id).ToList().FirstOrDefault();
                    _payment = PosApi.CopyToT<PosPayment>(payment, _payment);
                    _posConfigBc.SavePosPayment(payment);
                    InitBtnbody();
                    string _msg = "修改成功";
                    FrmConfirmDialog _frmDialog = new FrmConfirmDialog();
                    _frmDialog.SetInit(_msg, false);
                    _frmDialog.ShowDialog();
                    WXLog.Debug("修改支付方式：" + payment.paymentname + "成功！");
                }
                else if (dialogResult == DialogResult.No)
                {
                    // On DialogResult.No the form's Tag is read as the failure reason for both the
                    // log and the dialog; any other result closes silently.
                    WXLog.Debug("修改失败,失败原因：" + _submitForm.Tag);
                    string _msg = "修改失败,失败原因：" + _submitForm.Tag;
                    FrmConfirmDialog _frmDialog = new FrmConfirmDialog();
                    _frmDialog.SetInit(_msg, false);
                    _frmDialog.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 修改支付方式是否生效按钮事件
        /// </summary>
        private void StateChangetClick(object obj)
        {
            PayInfoConfigButton _clickBtn = obj as PayInfoConfigButton;
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                // The tile has already toggled IsInUse when this fires, so flipping it back undoes
                // the change when the server cannot be reached.
                _clickBtn.IsInUse = !_clickBtn.IsInUse;
                string _msg = "服务器连接异常，请稍后再试";
                FrmConfirmDialog _connectTipDialog = new FrmConfirmDialog();
                _connectTipDialog.SetInit(_msg, false);
                _connectTipDialog.ShowDialog();
                return;
            }

            if (!string.IsNullOrEmpty(CurrUserLogin.BranchCode) &&
                !CurrUserLogin.BranchCode.Equals("000"))
            {
                string _msg = "当前门店属于分店级别，无法更改数据";
                FrmConfirmDialog _frmDialog = new FrmConfirmDialog();
                _frmDialog.SetInit(_msg, false);
                _frmDialog.ShowDialog();
                return;
            }

            if (_clickBtn != null)
            {
                PosPayment webEmployee = _clickBtn.WebEmployee;
                //更新之前先保存上次状态
                var bInUse = _clickBtn.IsInUse;                
                // Maps the tile's state to the stored code: in use gives paymentstatus 0, not in
                // use gives 1.
                webEmployee.paymentstatus = bInUse ? 0 : 1;               
                var _result = PosApi.AddOrUpdatePayment(webEmployee);
                JObject responseJObj = PosApi.JsonToJobject(_result);
                if ((bool)responseJObj["isSuccess"])
                {
                    // On success the tile is repainted, and the cached entry with the same id is
                    // replaced by this payment object and saved locally. The grid is not rebuilt.
                    _clickBtn.Invalidate();
                    webEmployee.paymentstatus = bInUse ? 0 : 1;                 
                    PosPayment payment = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.id == webEmployee.id).ToList().FirstOrDefault();
                    if (payment != null)
                    {
                        CurrUserLogin.CurrReadAllOpt.PayInfoList.Remove(payment);
                    }
                    CurrUserLogin.CurrReadAllOpt.PayInfoList.Add(webEmployee);
                    _posConfigBc.SavePosPayment(webEmployee);
                    string _msg = "状态修改成功！";
                    FrmConfirmDialog _frmDialog = new FrmConfirmDialog();
                    _frmDialog.SetInit(_msg, false);
                    _frmDialog.ShowDialog();
                    WXLog.Debug("支付方式：" + webEmployee.paymentname + "启用状态修改成功！");
                }
                else
                {
                    // On failure both the tile and the payment are set back to the opposite of the
                    // state that was sent, and the tile is repainted.
                    _clickBtn.IsInUse = !bInUse;
                    webEmployee.paymentstatus = !bInUse ? 0 : 1;
                    _clickBtn.Invalidate();
                    string _msg = "状态修改失败！";
                    FrmConfirmDialog _frmDialog = new FrmConfirmDialog();
                    _frmDialog.SetInit(_msg, false);
                    _frmDialog.ShowDialog();
                    WXLog.Debug("支付方式：" + webEmployee.paymentname + "启用状态修改失败！");
                }
            }
        }

        /// <summary>
        /// 修改支付方式是否积分按钮事件
        /// </summary>
        private void ScoreChangeClick(object obj)
        {
            PayInfoConfigButton _clickBtn = obj as PayInfoConfigButton;
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                // As with IsInUse, the tile has already toggled IsScore, so flipping it back
                // undoes the change when offline.
                _clickBtn.IsScore = !_clickBtn.IsScore;
                string _msg = "服务器连接异常，请稍后再试";
                FrmConfirmDialog _connectTipDialog = new FrmConfirmDialog();
                _connectTipDialog.SetInit(_msg, false);
                _connectTipDialog.ShowDialog();
                return;
            }

            if (!string.IsNullOrEmpty(CurrUserLogin.BranchCode) &&
                !CurrUserLogin.BranchCode.Equals("000"))
            {               
                string _msg = "当前门店属于分店级别，无法更改数据";
                FrmConfirmDialog _frmDialog = new FrmConfirmDialog();
                _frmDialog.SetInit(_msg, false);
                _frmDialog.ShowDialog();
                return;
            }

            if (_clickBtn != null)
            {               
                PosPayment webEmployee = _clickBtn.WebEmployee;
                //更新之前先保存上次状态
                var bIsScore = _clickBtn.IsScore;       
                // The payment's isscore is set from the tile before the update is sent to the
                // server.
                webEmployee.isscore = _clickBtn.IsScore;

                var _result = PosApi.AddOrUpdatePayment(webEmployee);
                JObject responseJObj = PosApi.JsonToJobject(_result);
                if ((bool)responseJObj["isSuccess"])
                {
                    _clickBtn.Invalidate();
                    webEmployee.isscore = bIsScore;
                    // Unlike the state toggle, success updates isscore on the cached entry in
                    // place instead of replacing that entry.
                    PosPayment payment = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.id == webEmployee.id).ToList().FirstOrDefault();
                    if (payment != null)
                    {
                        payment.isscore = webEmployee.isscore;
                    }
                    _posConfigBc.SavePosPayment(webEmployee);
                    string _msg = "是否积分修改成功";
                    FrmConfirmDialog _frmDialog = new FrmConfirmDialog();
                    _frmDialog.SetInit(_msg, false);
                    _frmDialog.ShowDialog();
                    WXLog.Debug("支付方式：" + webEmployee.paymentname + "积分修改成功！");
                }
                else
                {
                    // On failure the tile and the payment both take the opposite of the value that
                    // was sent, and Refresh repaints the tile at once.
                    _clickBtn.IsScore = !bIsScore;
                    webEmployee.isscore = !bIsScore;
                    _clickBtn.Refresh();
                    string _msg = "是否积分修改失败";
                    FrmConfirmDialog _frmDialog = new FrmConfirmDialog();
                    _frmDialog.SetInit(_msg, false);
                    _frmDialog.ShowDialog();
                    WXLog.Debug("支付方式：" + webEmployee.paymentname + "积分修改失败！");
                }
            }
        }

        /// <summary>
        /// 支付方式帮助按钮事件
        /// </summary>
        private void PayInfoHelpClick(object obj)
        {
                
            // Shows a fixed help message and needs neither a connection nor a branch check.
            string _msg = "如需开通或咨询本终端移动支付方面问题，\n请拨打：000-55501234。";
            FrmConfirmDialog _tipDialg = new FrmConfirmDialog();
            _tipDialg.SetInit(_msg, false);
            _tipDialg.ShowDialog();
        }

        /// <summary>
        /// 新增支付按钮的Cloick事件
        /// </summary>
        private void AddPaymentClick(object sender, System.EventArgs e)
        {
            // There is no branch check here; the restriction comes from Init hiding the add button
            // for branch logins.
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string _msg = "服务器连接异常，请稍后再试";
                FrmConfirmDialog _connectTipDialog = new FrmConfirmDialog();
                _connectTipDialog.SetInit(_msg, false);
                _connectTipDialog.ShowDialog();
                return;
            }

            CreateorUpdatePayment _submitFrm = new CreateorUpdatePayment();
            // Mode 0 opens the form for a new payment; on OK its Tag holds the created payment.
            _submitFrm.SetInit(0);
            DialogResult dialogResult = _submitFrm.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                var payment = _submitFrm.Tag as PosPayment;
                // Each new payment gets a fresh GUID as localid before it goes into the shared
                // list and the local store.
                payment.localid = Guid.NewGuid().ToString();
                CurrUserLogin.CurrReadAllOpt.PayInfoList.Add(payment);
                _posConfigBc.SavePosPayment(payment);
                // The grid is not rebuilt here; the timer passed to the constructor is enabled
                // instead.
                _timer.Enabled = true;
                string _msg = "新增成功！";
                FrmConfirmDialog _frmDialog = new FrmConfirmDialog();
                _frmDialog.SetInit(_msg, false);
                _frmDialog.ShowDialog();
                WXLog.Debug("新增支付方式：" + payment.paymentname + "成功！");
            }
            else if(dialogResult==DialogResult.No)
            {
                WXLog.Debug("新增失败,失败原因：" + _submitFrm.Tag);
                string _msg = "新增失败,失败原因：" + _submitFrm.Tag;
                FrmConfirmDialog _frmDialog = new FrmConfirmDialog();
                _frmDialog.SetInit(_msg, false);
                _frmDialog.ShowDialog();
            }
        }

        /// <summary>
        /// 批量删除支付按钮的Cloick事件
        /// </summary>
        private void DelBatchClick(object sender, System.EventArgs e)
        {
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string _msg = "服务器连接异常，请稍后再试";
                FrmConfirmDialog _connectTipDialog = new FrmConfirmDialog();
                _connectTipDialog.SetInit(_msg, false);
                _connectTipDialog.ShowDialog();
                return;
            }

            if(_selectPayInfos.Count > 0)
            {
                FrmConfirmDialog _frmDialog = new FrmConfirmDialog();
                _frmDialog.SetInit("是否确认删除当前选中支付方式？");
                DialogResult _res = _frmDialog.ShowDialog();
                if (_res == DialogResult.OK)
                {
                    // All selected ids go to the server in one call, so the batch succeeds or
                    // fails as a whole.
                    string[] _ids = new string[_selectPayInfos.Count];
                    for (int i = 0; i < _selectPayInfos.Count; i++)
                    {
                        _ids[i] = _selectPayInfos[i].id.ToString();
                    }
                    var _responseResult = PosApi.DeletePayments(_ids);
                    JObject _responseJObj = PosApi.JsonToJobject(_responseResult);
                    // A JSON boolean true cast to string gives "True", so this matches a
                    // successful reply.
                    if ("True" == (string)_responseJObj["isSuccess"])
                    {
                        // Uses the whole selection for the local delete, then removes each
                        // matching id from the shared list.
                        _posConfigBc.DeletePosPayment(_selectPayInfos);
                        foreach (PosPayment pay in _selectPayInfos)
                        {
                            PosPayment payment  = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.id == pay.id).ToList().FirstOrDefault();
                            if (payment != null)
                            {
                                CurrUserLogin.CurrReadAllOpt.PayInfoList.Remove(payment);
                            }
                        }
                        string _msg = "全部删除成功！";
                        FrmConfirmDialog _frmDialog1 = new FrmConfirmDialog();
                        _frmDialog1.SetInit(_msg, false);
                        _frmDialog1.ShowDialog();
                        WXLog.Debug("支付放肆全部删除成功！");
                    }
                    else
                    {
                        string _msg = "全部删除失败！";
                        FrmConfirmDialog _frmDialog2 = new FrmConfirmDialog();
                        _frmDialog2.SetInit(_msg, false);
                        _frmDialog2.ShowDialog();
                        WXLog.Debug("支付方式删除失败");
                    }

                    // Once the delete is confirmed, the selection is cleared whether the server
                    // succeeded or not.
                    _selectPayInfos.Clear();
                }
            }
            else
            {
                string _msg = "未选中任何支付方式，请重试";
                FrmConfirmDialog _frmDialog = new FrmConfirmDialog();
                _frmDialog.SetInit(_msg, false);
                _frmDialog.ShowDialog();
            }

            // Reached on every path except the offline one, including an empty selection or a
            // cancelled dialog.
            _timer.Enabled = true;
        }
        #endregion

        /// <summary>
        /// ID检测是否选中
        /// </summary>
        private bool CheckChoosed(int id)
        {
            // Matching by id rather than by reference keeps the check correct after InitBtnbody
            // replaces the payment objects.
            PosPayment payment = _selectPayInfos.Find(p => p.id == id);
            if (payment != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 添加按钮
        /// </summary>
        private void AddMetroBtn(PosPayment pay)
        {
            // Appends a single tile for the given payment after the tiles already in the panel,
            // with the same size, styling and handlers as InitBtnbody. Its row and column come
            // from the number of tiles present.
            List<PayInfoConfigButton> _btnList = _pnlPayInfo.Controls.OfType<PayInfoConfigButton>().Select(c => c).ToList();
            int _btnCount = _btnList.Count;
            int _line = _btnCount / _btnWcount;
            PayInfoConfigButton _payInfoBtn = new PayInfoConfigButton();
            _payInfoBtn.Text = "";
            _payInfoBtn.Name = pay.paymentname;
            _payInfoBtn.BackColor = Color.FromArgb(221, 221, 221);
            _payInfoBtn.UseCustomBackColor = true;
            _payInfoBtn.UseCustomForeColor = true;
            _payInfoBtn.ForeColor = Color.Black;
            _payInfoBtn.FontSize = MetroButtonSize.Medium;
            _payInfoBtn.FontWeight = MetroButtonWeight.Regular;
            _payInfoBtn.TextAlign = ContentAlignment.MiddleCenter;
            _payInfoBtn.IsChecked = CheckChoosed(pay.id);
            _payInfoBtn.BackgroundImage = Resources.FrmPayInfoConfig_支付方式背景_1;
            _payInfoBtn.BackgroundImageLayout = ImageLayout.Stretch;
            _payInfoBtn.Tag = pay;
            _payInfoBtn.WebEmployee = pay;
            _payInfoBtn.Size = new Size(_bodyBtnW - 20, _bodyBtnH - 10);
            if (_btnCount > 0 && _btnCount % _btnWcount == 0)
            {
                _line++;
            }
            _payInfoBtn.Location = new Point((_btnCount - _btnWcount * _line) * _bodyBtnW + 10, (_bodyBtnH + 5) * _line + 20);
            _payInfoBtn.SelectedClick += PayButtonSelectedClick;
            _payInfoBtn.DeletedClick += PayDeleteClick;
            _payInfoBtn.EditedClick += PayEditClick;
            _payInfoBtn.StateChangeClick += StateChangetClick;
            _payInfoBtn.ScoreChangeClick += ScoreChangeClick;
            _payInfoBtn.ShowHelpClick += PayInfoHelpClick;
            _payInfoBtn.TabStop = false;
            // As in InitBtnbody, the control is added through Invoke on the panel's UI thread,
            // with layout suspended around the add.
            _pnlPayInfo.Invoke(new MethodInvoker(() =>
            {
                _pnlPayInfo.SuspendLayout();
                _pnlPayInfo.Controls.Add(_payInfoBtn);
                _pnlPayInfo.ResumeLayout();
            }));
        }
        #endregion
    }
}
