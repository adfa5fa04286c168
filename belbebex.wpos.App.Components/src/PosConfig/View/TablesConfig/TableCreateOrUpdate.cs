/*
 * A dialog that creates or edits one dining table in an area and sends it to the server. The
 * caller sets Tag and then calls Init. In edit mode Tag must hold the PosTableControl being
 * changed; otherwise Tag holds the area id. btnSave_Click checks the fields and builds a PosTable,
 * then posts it on a worker thread. Back on the UI thread it replaces Tag with the saved PosTable
 * or the error text and closes with OK or No. The _isInUse flag, flipped by the image button,
 * becomes the table's status of 1 or 0.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosTrade.View;
using System.Threading;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Common;

namespace belbebex.wpos.App.Components.PosConfig.View.TablesConfig
{
    public partial class TableCreateOrUpdate : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// 1 means edit and any other value means create, both in Init and on save.
        /// </summary>
        private int _sign;
        private PosConfigBC _posConfigBc;
        private PosTableControl _table;
        private int _nAreaId;
        /// <summary>
        /// Starts true so a new table is enabled, which matches the 开 image the designer sets.
        /// </summary>
        private bool _isInUse = true;
        public TableCreateOrUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads Tag, so the caller must set Tag before calling this and before showing the form.
        /// </summary>
        public void Init(int sign)
        {
            _sign = sign;
            _posConfigBc = new PosConfigBC();
            if (_sign == 1)
            {
                Text = "桌台—修改";
                PosTableControl Table = Tag as PosTableControl;
                _table = Table;
                _nAreaId = _table.AreaId;
                metrotbTableName.Text = _table.Name;
                metrotbTableCode.Text = _table.Code;
                // Locked in edit mode, so an update keeps the table's existing code.
                metrotbTableCode.ReadOnly = true;
                metrotbTableNum.Text = _table.Num.ToString();
                // Only status 1 counts as in use; any other value shows the 关 image and is saved
                // as 0 unless toggled.
                if (_table.Status == 1)
                {
                    _isInUse = true;
                    ckIsInUse.BackgroundImage = Properties.Resources.开;
                }
                else
                {
                    _isInUse = false;
                    ckIsInUse.BackgroundImage = Properties.Resources.关;
                }
            }
            else
            {
                // Convert.ToInt32 returns 0 for a null Tag and throws if Tag cannot be converted.
                _nAreaId = Convert.ToInt32(Tag);
                _isInUse = true;
            }
            // If the lookup returns null, the read-only area box stays empty.
            PosArea Area = _posConfigBc.GetDeskAreaById(_nAreaId);
            if (Area != null)
            {
                metrotbArea.Text = Area.name;
            }
        }

        /// <summary>
        /// The checks run in order and stop at the first failure with a modal message. For example,
        /// the code "AB1234" has 6 characters and is rejected as too long.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            PosTable dtb = new PosTable();
            if (string.IsNullOrEmpty(metrotbTableCode.Text))
            {
                string x = "请输入桌台编码";
                FrmConfirmDialog frmX = new FrmConfirmDialog();
                frmX.SetInit(x, false);
                frmX.ShowDialog();
                return;
            }
            if (metrotbTableCode.Text.Length > 5)
            {
                string x = "桌台编码长度超限";
                FrmConfirmDialog frmX = new FrmConfirmDialog();
                frmX.SetInit(x, false);
                frmX.ShowDialog();
                return;
            }
            if (string.IsNullOrEmpty(metrotbTableName.Text))
            {
                string x = "请输入桌台名称";
                FrmConfirmDialog frmX = new FrmConfirmDialog();
                frmX.SetInit(x, false);
                frmX.ShowDialog();
                return;
            }

            int tableNum;
            // The text is trimmed first, so " 6 " parses to 6; empty or non-numeric text is
            // rejected.
            if (!int.TryParse(metrotbTableNum.Text.Trim(), out tableNum))
            {
                string x = "请输入桌台人数";
                FrmConfirmDialog frmX = new FrmConfirmDialog();
                frmX.SetInit(x, false);
                frmX.ShowDialog();
                return;
            }
            // Only the upper bound is checked: 31 is rejected, while 30 passes.
            if (tableNum > 30)
            {
                string x = "桌台人数超限";
                FrmConfirmDialog frmX = new FrmConfirmDialog();
                frmX.SetInit(x, false);
                frmX.ShowDialog();
                return;
            }
            dtb.areaid = _nAreaId;
            dtb.code = metrotbTableCode.Text.Trim();
            dtb.name = metrotbTableName.Text.Trim();
            dtb.num = tableNum;
            dtb.status = _isInUse ? 1 : 0;
            // Both buttons are disabled so Enter or Escape, which check Enabled, cannot start a
            // second save or a cancel while the request runs.
            btnSave.Enabled = false;
            btnCancel.Enabled = false;
            if (_sign == 1)
            {
                btnSave.Text = "修改中";
            }
            else
            {
                btnSave.Text = "保存中";
            }
            //启动线程
            Thread startThread = new Thread(new ThreadStart(() =>
            {
                string json = "";
                if (_sign == 1)
                {
                    // The id is taken from the edited table, so the server updates that record
                    // rather than adding one.
                    dtb.id = _table.Id;
                }
                json = PosApi.AddOrUpdateTable(dtb);
                // Invoke returns to the UI thread, because Tag and DialogResult belong to the
                // form.
                this.Invoke(new ThreadStart(() =>
                {
                    JObject jsonGalviVio = PosApi.JsonToJobject(json);
                    // The cast throws if the reply has no boolean isSuccess.
                    bool isSuccess = (bool)jsonGalviVio["isSuccess"];
                    if (isSuccess)
                    {
                        // The caller reads the saved table from Tag after ShowDialog returns OK.
                        Tag = DowloadBaseDate.JsonToPosTable((JObject)jsonGalviVio["data"]);
                        if (_sign == 0)
                        {
                            WXLog.Debug("成功添加桌台信息");
                        }
                        else
                        {
                            WXLog.Debug("成功修改桌台信息");
                        }
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // On failure Tag holds the error string and the dialog closes with No.
                        Tag = (string)jsonGalviVio["error"];
                        if (_sign == 0)
                        {
                            WXLog.Debug("添加桌台信息失败，失败原因：" + Tag);
                        }
                        else
                        {
                            WXLog.Debug("修改桌台信息失败，失败原因：" + Tag);
                        }
                        DialogResult = DialogResult.No;
                    }
                }));
            }));
            startThread.Start();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves Tag as it was.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The flag and the image are switched together, so the image always shows the status that
        /// will be sent.
        /// </summary>
        private void ckIsInUse_Click(object sender, EventArgs e)
        {
            if (_isInUse)
            {
                ckIsInUse.BackgroundImage = Properties.Resources.关;
                _isInUse = false;
            }
            else
            {
                ckIsInUse.BackgroundImage = Properties.Resources.开;
                _isInUse = true;
            }
        }

        /// <summary>
        /// The form receives keys before the focused control because KeyPreview is set.
        /// </summary>
        private void TableCreateOrUpdate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && btnCancel.Enabled)
            {
                btnCancel_Click(this, EventArgs.Empty);
            }
            if (e.KeyCode == Keys.Enter && btnSave.Enabled)
            {
                btnSave_Click(this, EventArgs.Empty);
            }
        }
    }
}
