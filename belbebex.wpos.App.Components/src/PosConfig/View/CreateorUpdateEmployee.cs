/*
 * Drives a modal dialog that creates or edits one employee record through the remote PosApi
 * service. The caller sets Tag (the employee, when editing), calls SetInit, then shows the form.
 * SetInit loads the role list and fills the fields from Tag. Saving validates the inputs, sends
 * the record on a worker thread, and closes the form back on the UI thread. On exit, Tag holds
 * either the employee returned by the server (DialogResult.OK) or the server's error text
 * (DialogResult.No).
 */
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.Properties;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    public partial class CreateorUpdateEmployee : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Roles fetched from the server; bound to metroComboBox1 and searched by id when an
        /// existing employee's role is preselected.
        /// </summary>
        private List<RoleInfo> RoleInfos = new List<RoleInfo>();
        /// <summary>
        /// Mode chosen by SetInit: 1 edits the employee taken from Tag, any other value creates a
        /// new one.
        /// </summary>
        int _sign = 0;
        /// <summary>
        /// Employee being edited, read from Tag in SetInit; replaced with the server's copy after a
        /// successful save.
        /// </summary>
        PosEmployee _employee = null;
        /// <summary>
        /// Toggle state behind RuleInUse; it is the inverse of the employee's state flag, since
        /// loading maps state true to false and saving writes state = !_isInuse.
        /// </summary>
        bool _isInuse = false;
        public CreateorUpdateEmployee()
        {
            this.InitializeComponent();
        }

        /// <summary>
        ///  窗体初始换
        /// </summary>
        /// <param name="sign">1:修改  2:新建 </param>
        public void SetInit(int sign)
        {
            // The role query runs synchronously on the calling thread, so the combo box is bound
            // only after the server has answered.
            GetRoleInfoInYun();
            if (RoleInfos != null)
            {
                metroComboBox1.DataSource = RoleInfos;
                metroComboBox1.ValueMember = "name";
            }
            this._sign = sign;
            if (_sign == 1)
            {
                this.Text = "员工—修改";
                _employee = this.Tag as PosEmployee;
                if (_employee != null)
                {
                    this.payName.Text = _employee.name;
                    if (RoleInfos != null)
                    {
                        // Find returns null when no role has the employee's roleid, which leaves
                        // the combo box with no selection, and saving then stops at the role
                        // check.
                        var role = RoleInfos.Find(p => p.id == _employee.roleid);
                        this.metroComboBox1.SelectedItem = role;
                    }
                    this.discount.Text = _employee.discountrate.ToString();
                    this.amount.Text = _employee.discountamount.ToString();
                    // Convert.ToBoolean on the stored state decides the toggle: true gives
                    // _isInuse false and the 关 image; false gives _isInuse true and the 开 image.
                    if (Convert.ToBoolean(_employee.state))
                    {
                        this._isInuse = false;
                        this.RuleInUse.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.关;
                    }
                    else
                    {
                        this._isInuse = true;
                        this.RuleInUse.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.开;
                    }
                }
            }
            else
            {
                // New employees start with _isInuse true, so unless RuleInUse is clicked they are
                // saved with state false.
                this._isInuse = true;
            }
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it; Tag is left as it was.
        /// </summary>
        private void metroButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void metroButton1_Click(object sender, EventArgs e)
        {
            // Each check below shows a message and returns before the buttons are disabled, so the
            // user can correct the field and press Save again.
            if (string.IsNullOrEmpty(this.payName.Text))
            {
                string content = "未填写员工名称";
                FrmConfirmDialog deleg = new FrmConfirmDialog();
                deleg.SetInit(content, false);
                deleg.ShowDialog();
                return;
            }

            if (this.payName.Text.Length > 10)
            {
                string content = "员工名称字数超限，请重新输入";
                FrmConfirmDialog deleg = new FrmConfirmDialog();
                deleg.SetInit(content, false);
                deleg.ShowDialog();
                return;
            }

            PosEmployee employee = new PosEmployee();

            if (this.metroComboBox1.SelectedItem == null)
            {
                string content = "请选择角色";
                FrmConfirmDialog deleg = new FrmConfirmDialog();
                deleg.SetInit(content, false);
                deleg.ShowDialog();
                return;
            }

            if (string.IsNullOrEmpty(this.discount.Text))
            {
                string content = "请填写折扣上限";
                FrmConfirmDialog deleg = new FrmConfirmDialog();
                deleg.SetInit(content, false);
                deleg.ShowDialog();
                return;
            }

            if (string.IsNullOrEmpty(this.amount.Text))
            {
                string content = "请填写优惠上限";
                FrmConfirmDialog deleg = new FrmConfirmDialog();
                deleg.SetInit(content, false);
                deleg.ShowDialog();
                return;
            }

            decimal discountRate = 0;
            // Convert.ToDecimal throws on text it cannot parse and on values too large for
            // decimal; either case ends here with a format message.
            try { discountRate = Convert.ToDecimal(this.discount.Text); }
            catch (Exception)
            {
                string content = "请输入正确的折扣上限格式";
                FrmConfirmDialog deleg = new FrmConfirmDialog();
                deleg.SetInit(content, false);
                deleg.ShowDialog();
                return;
            }

            // Both bounds are inclusive: 0 and 100 pass, while 100.5 or -1 are rejected.
            if (discountRate < 0 || discountRate > 100)
            {
                string content = "折扣率超限请重新输入";
                FrmConfirmDialog deleg = new FrmConfirmDialog();
                deleg.SetInit(content, false);
                deleg.ShowDialog();
                return;
            }

            decimal money = 0;
            try { money = Convert.ToDecimal(this.amount.Text); }
            catch (Exception)
            {
                string content = "请输入正确的优惠上限格式";
                FrmConfirmDialog deleg = new FrmConfirmDialog();
                deleg.SetInit(content, false);
                deleg.ShowDialog();
                return;
            }

            // Allowed range is 0 to 9999 inclusive, e.g. 9999.01 is rejected.
            if (money < 0 || money > 9999)
            {
                string content = "优惠超限请重新输入";
                FrmConfirmDialog deleg = new FrmConfirmDialog();
                deleg.SetInit(content, false);
                deleg.ShowDialog();
                return;
            }

            if (_sign == 1)
            {

                if (_employee == null)
                {
                    string content = "未获取到员工信息，请关闭窗口重试";
                    FrmConfirmDialog deleg = new FrmConfirmDialog();
                    deleg.SetInit(content, false);
                    deleg.ShowDialog();
                    return;
                }
                employee.id = _employee.id;
            }
            else
            {
                // An id of -1 marks the record as new for AddOrUpdateEmp; in edit mode the
                // existing id is sent instead.
                employee.id = -1;
            }

            if (_sign == 1)
            {
                metroButton1.Text = "修改中";
            }
            else
            {
                metroButton1.Text = "保存中";
            }
            // Both buttons stay disabled until the form closes, and the KeyDown handler checks
            // Enabled, so Enter and Escape are ignored while the request is in flight.
            metroButton1.Enabled = false;
            metroButton2.Enabled = false;

            employee.name = this.payName.Text;
            employee.discountrate = Convert.ToDecimal(this.discount.Text);
            employee.discountamount = Convert.ToDecimal(this.amount.Text);
            employee.state = !_isInuse;
            var role = this.metroComboBox1.SelectedItem as RoleInfo;
            if (role != null)
            {
                employee.roleid = role.id;
                employee.rolename = role.name;
                // The network call runs on a separate thread so the form stays responsive; Invoke
                // then marshals parsing and DialogResult changes back to the UI thread, because
                // controls may only be touched there.
                System.Threading.ThreadStart str = new System.Threading.ThreadStart(() =>
                {
                    string result = PosApi.AddOrUpdateEmp(employee);
                    this.Invoke(new System.Threading.ThreadStart(() => 
                    {
                        JObject job = PosApi.JsonToJobject(result);
                        if ((bool)job["isSuccess"])
                        {
                            var data = (JObject)job["data"];
                            _employee = DowloadBaseDate.JsonToEmployee(data);
                            // The discount limits sent by this form overwrite whatever the server
                            // response held for those two fields.
                            _employee.discountamount = employee.discountamount;
                            _employee.discountrate = employee.discountrate;
                            this.Tag = _employee;
                            this.DialogResult = DialogResult.OK;

                        }
                        else
                        {
                            // On failure Tag changes type from PosEmployee to string, so the
                            // caller must check DialogResult.No before reading it as an error
                            // message.
                            this.Tag = (string)job["error"];
                            this.DialogResult = DialogResult.No;
                        }

                    }));

                });
                System.Threading.Thread thread = new System.Threading.Thread(str);
                thread.Start();
            }
        }

        /// <summary>
        /// Flips the in-use flag and swaps the image to match; the flag is only written to the
        /// employee when Save is pressed.
        /// </summary>
        private void RuleInUse_Click(object sender, EventArgs e)
        {
            if (_isInuse == true)
            {
                _isInuse = false;
                this.RuleInUse.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.关;
            }
            else
            {
                _isInuse = true;
                this.RuleInUse.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.开;
            }
        }


        #region   获取员工角色信息
        /// <summary>
        /// Parses data.rows from the role query; each row becomes a RoleInfo with id read through
        /// PosConvert.GetValueByObj and name taken from roleName.
        /// </summary>
        private void GetRoleInfoInYun()
        {
            string result = PosApi.QueryEmployeeRoleWs(null);
            JObject job = PosApi.JsonToJobject(result);
            if ((bool)job["isSuccess"])
            {
                var data = (JObject)job["data"];
                JArray roleinfoArr = (JArray)data["rows"];
                for (int i = 0; i < roleinfoArr.Count; i++)
                {
                    var row = (JObject)roleinfoArr[i];
                    RoleInfo roleInfo = new RoleInfo();
                    roleInfo.id = PosConvert.GetValueByObj(row, "id");
                    roleInfo.name = (string)row["roleName"];
                    // Rows are appended to the existing list, so every call adds to what is
                    // already there.
                    this.RoleInfos.Add(roleInfo);
                }
            }
            else
            {
                // On failure the list stays as it was and the error is shown through Invoke on the
                // form's UI thread.
                this.Invoke(new System.Threading.ThreadStart(() => {
                    string content = "获取员工角色失败，请重新打开窗口";
                    FrmConfirmDialog deleg = new FrmConfirmDialog();
                    deleg.SetInit(content, false);
                    deleg.ShowDialog();
                }));
            }
        }
        #endregion

        /// <summary>
        /// KeyPreview lets the form see keys before the focused control; Escape acts as Cancel and
        /// Enter as Save, but only while the matching button is enabled.
        /// </summary>
        private void CreateorUpdateEmployee_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && metroButton2.Enabled)
            {
                metroButton2_Click(this, EventArgs.Empty);
            }
            if (e.KeyCode == Keys.Enter && metroButton1.Enabled)
            {
                metroButton1_Click(this, EventArgs.Empty);
            }
        }
    }
    /// <summary>
    /// Role entry shown in the combo box; ValueMember points at name, while id is what gets matched
    /// against an employee's roleid and saved back.
    /// </summary>
    public class RoleInfo
    {
        public int id { get; set; }
        public string name { get; set; }
    }

}
