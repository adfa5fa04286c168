/*
 * Shows the cached POS employee list as a grid of buttons on a scrolling panel, and handles
 * adding, editing, deleting, batch deleting, enabling or disabling, and resetting the password of
 * employees. Each change goes first to the remote PosApi service. Only when the service reports
 * success is it written to the shared in-memory list in CurrUserLogin.CurrReadAllOpt and to local
 * storage through PosConfigBC. After that, the button grid is rebuilt or patched. The grid is laid
 * out once at construction using a column count taken from the panel width, and every button event
 * comes back to the handlers below. Two pieces of state drive the actions: the current employee,
 * which is the target of a password reset, and the checked set, which is the target of a batch
 * delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.PosConfig;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosConfig.View;
using System.Drawing;
using PosWeb = belbebex.wpos.App.Components.PosWeb;

using belbebex.wpos.App.Common;

namespace belbebex.wpos.App.POS.PosConfig.Controller
{
    /// <summary>
    /// Owns no controls of its own; it wires behaviour onto a panel and three toolbar buttons that
    /// the hosting form passes in.
    /// </summary>
    class EmployeeConfigController
    {
        private MetroPanel _pnlEmployees;
        private PosConfigBC _posConfigBc;
        private MetroButton _btnNew;
        private MetroButton _btnDelBatch;
        private MetroButton _btnResPwd;

        /// <summary>
        /// Number of button columns per grid row, chosen from the panel width in Init.
        /// </summary>
        private int _btnWcount;
        /// <summary>
        /// Width of one grid cell; the button itself is 15 pixels narrower, which leaves a gap
        /// between columns.
        /// </summary>
        private int _bodyBtnW;
        /// <summary>
        /// Height of one grid cell, always two thirds of the cell width; the button is 10 pixels
        /// shorter.
        /// </summary>
        private int _bodyBtnH;
        /// <summary>
        /// Employees currently drawn as buttons, refreshed from the shared list on every full
        /// rebuild.
        /// </summary>
        private List<PosEmployee> _employeeList = new List<PosEmployee>();

        /// <summary>
        /// Employee that a password reset acts on; it is set when a button is clicked and defaults
        /// to the first button drawn.
        /// </summary>
        private PosEmployee _currEmployee = new PosEmployee();
        /// <summary>
        /// Employees whose buttons are checked; a batch delete acts on them, and a rebuild uses
        /// them to restore check marks.
        /// </summary>
        private List<PosEmployee> _selectEmployees = new List<PosEmployee>(); 

        public EmployeeConfigController(MetroPanel pnlEmployees, PosConfigBC posConfigBc,MetroButton btnNew, MetroButton btnDelBatch,MetroButton btnResPwd)
        {
            this._pnlEmployees = pnlEmployees;
            this._posConfigBc = posConfigBc;
            this._btnNew = btnNew;
            this._btnDelBatch = btnDelBatch;
            this._btnResPwd = btnResPwd;
            // Init runs last because it reads the panel and subscribes to the three buttons, so
            // the fields must already be assigned.
            Init();
           
        }
        private void Init()
        {
            // Limits are strict, so a width of exactly 1500 gives 5 columns and exactly 1300 gives
            // 4.
            if (_pnlEmployees.Width > 1500)
            {
                _btnWcount = 6;
            }
            else if (_pnlEmployees.Width > 1300)
            {
                this._btnWcount = 5;
            }
            else
            {
                this._btnWcount = 4;
            }
            int HValue = _pnlEmployees.Width;
            // Example: a 1400 pixel panel gives 5 columns, a cell width of 280, and a cell height
            // of 560 / 3 = 186 with integer division, so each button is 265 by 176.
            _bodyBtnW = HValue / this._btnWcount;
            _bodyBtnH = (_bodyBtnW * 2) / 3;
            InitBtnbody();
            // Each controller instance subscribes once; a second controller on the same buttons
            // would run its handlers as well.
            this._btnNew.Click += this.AddPaymentClick;
            this._btnDelBatch.Click += this.DelBatchClick;
            this._btnResPwd.Click += this.ResPwdClick;
            // When a branch code is set and is anything other than "000", the toolbar actions are
            // hidden. Employees can still be edited, deleted or toggled through the per-button
            // events wired in InitBtnbody.
            if (!string.IsNullOrEmpty(CurrUserLogin.BranchCode) && !CurrUserLogin.BranchCode.Equals("000"))
            {
                this._btnNew.Visible = false;
                this._btnDelBatch.Visible = false;
                this._btnResPwd.Visible = false;

            }
        }

        /// <summary>
        /// Rebuilds the whole grid from the shared employee list. It removes the existing buttons
        /// and then creates one per employee with an id greater than zero, keeping the user's
        /// scroll position.
        /// </summary>
        private void InitBtnbody()
        {
            //首先删除员工按钮
            int VValue =  _pnlEmployees.VerticalScroll.Value;
         
            List<EmployeeConfigButton> myBtnControlList;

            // The list is copied before removal because removing controls while enumerating the
            // live collection would fail.
            myBtnControlList = _pnlEmployees.Controls.OfType<EmployeeConfigButton>().Select(c => c).ToList();

            _pnlEmployees.VerticalScroll.Value = 0;
            foreach (EmployeeConfigButton ctl in myBtnControlList)
            {
                _pnlEmployees.Controls.Remove(ctl);
            }
            int y = 0;

            // Entries with an id of zero or less are never shown. FindAll returns a new list, so
            // later edits to _employeeList do not change the shared cache.
            _employeeList = CurrUserLogin.CurrReadAllOpt.PosEmployeeList.FindAll(p => p.id > 0).ToList();
            int count = _employeeList.Count;
            for (int i = 0; i < count; i++)
            {
                EmployeeConfigButton btn = new EmployeeConfigButton();
                btn.Text = _employeeList[i].name;
                btn.Name = _employeeList[i].name;

                btn.BackColor = Color.FromArgb(221, 221, 221);
                btn.UseCustomBackColor = true;
                btn.UseCustomForeColor = true;
                btn.ForeColor = System.Drawing.Color.Black;
                //按钮字体大小
                btn.FontSize = MetroFramework.MetroButtonSize.Medium;
                btn.FontWeight = MetroFramework.MetroButtonWeight.Regular;

                
                // The first employee becomes the current one and gets the highlighted background,
                // so a password reset always has a target after a rebuild.
                if (i == 0)
                {
                    btn.BackgroundImage = POS.Properties.Resources.FrmEmployeeConfig_员工档案背景_2;
                    _currEmployee = _employeeList[0];
                }
                else
                {
                    btn.BackgroundImage = POS.Properties.Resources.FrmEmployeeConfig_员工档案背景_1;
                }

                btn.BackgroundImageLayout = ImageLayout.Stretch;
                btn.TextAlign = ContentAlignment.MiddleCenter;



                // Keeps the check mark of employees still in the batch selection, matching by id
                // rather than by reference.
                btn.IsChecked = CheckChoosed(_employeeList[i].id);

                // Both Tag and WebEmployee carry the same employee. The selection and delete
                // handlers read Tag, while the click, state and reset paths read WebEmployee.
                btn.Tag = _employeeList[i];
                btn.WebEmployee = _employeeList[i];

                btn.Size = new Size(this._bodyBtnW - 15, this._bodyBtnH - 10);
                // A new row starts every _btnWcount buttons. With 5 columns, i = 5 moves to row 1
                // and i = 10 to row 2.
                if (i > 0 && i % _btnWcount == 0)
                {
                    y = y + 1;
                }
                // Example with 5 columns and a 280 by 186 cell: i = 7 is in row 1, so x = (7 - 5)
                // * 280 + 10 = 570 and y = (186 + 5) * 1 + 20 = 211.
                btn.Location = new Point((i - this._btnWcount * y) * this._bodyBtnW + 10, (_bodyBtnH + 5) * y + 20);
                //编辑
                btn.SelectedClick += EmployeeButtonSelectedClick;
                btn.DeletedClick += EmployeeDeleteClick;
                btn.EditedClick += EmployeeEditClick;
                btn.StateChangeClick += StateChangetClick;
                //左键单机事件
                btn.NormalClick += BtnClick;
                btn.TabStop = false;
                // Invoke runs the add on the thread that owns the panel and blocks until it
                // finishes; it needs the panel's handle to exist already.
                this._pnlEmployees.Invoke(new MethodInvoker(() =>
                {
                    _pnlEmployees.SuspendLayout();
                    _pnlEmployees.Controls.Add(btn);
                    _pnlEmployees.ResumeLayout();
                }));
            }

            // Restores the scroll offset saved at the start, so the user stays at the same place
            // after deletes or rebuilds.
            _pnlEmployees.VerticalScroll.Value = VValue;
        }
        /// <summary>
        /// Makes the clicked button current: it resets every button to the normal background,
        /// highlights this one, and points _currEmployee at its employee.
        /// </summary>
        private void BtnClick(object obj)
        {
            EmployeeConfigButton btn = obj as EmployeeConfigButton;
            if (null != btn)
            {
             foreach (var ctl in _pnlEmployees.Controls)
            {
                if (ctl is EmployeeConfigButton)
                {
                   EmployeeConfigButton ctlBtn = ctl as EmployeeConfigButton;
                   ctlBtn.BackgroundImage = POS.Properties.Resources.FrmEmployeeConfig_员工档案背景_1;
                }
            }
             btn.BackgroundImage = POS.Properties.Resources.FrmEmployeeConfig_员工档案背景_2;
             _currEmployee = btn.WebEmployee;
            }
            // A plain click also empties the batch selection list, even when the click did not
            // land on an employee button.
            _selectEmployees.Clear();
        }//重置员工密码

        /// <summary>
        /// Asks for confirmation and then resets the current employee's password on the server. The
        /// local copy is updated only if the server's isSuccess value reads as the text "True".
        /// </summary>
        private void ResPwdClick(object sender, EventArgs e)
        {
            if (null == _currEmployee)
            {
                string mess1 = "当前未选中员工，请选中后重试";
                FrmConfirmDialog frmm1 = new FrmConfirmDialog();
                frmm1.SetInit(mess1, false);
                frmm1.ShowDialog();
                return;
            }

            FrmConfirmDialog frmm = new FrmConfirmDialog(); //确认是否重置？
            frmm.SetInit("是否将选中工号的POS登录密码重置为默认密码？" + Environment.NewLine + "POS默认登录密码为：888888", "密码重置", "确定","取消");
            DialogResult dirr = frmm.ShowDialog();
            if (dirr == DialogResult.OK)
            {
                #region 重置员工密码
                // The server result is parsed as JSON; isSuccess is compared as a string here, and
                // the error text is shown to the user on failure.
                string resultWeb = PosWeb.PosApi.ResetPasswordForLocal(_currEmployee.id);
                    //操作get数据
                Newtonsoft.Json.Linq.JObject resultp = PosWeb.PosApi.JsonToJobject(resultWeb);
                if ("True" .Equals((string)resultp["isSuccess"]))
                {
                    // Local storage is changed only after the server accepted the reset, so a
                    // failed call leaves local data as it was.
                    _posConfigBc.ResetPwd(_currEmployee.id);//同步本地数据
                    WXLog.Debug("员工" + _currEmployee.name + "密码重置成功！");
                    string mess = "员工" + _currEmployee.name + "密码重置成功！";
                    FrmConfirmDialog frm = new FrmConfirmDialog();
                    frm.SetInit(mess, false);
                    frm.ShowDialog();
                }
                else
                {
                    WXLog.Debug("员工" + _currEmployee.name + "密码重置失败！" + "失败原因：" + (string)resultp["error"]);
                    string mess = "员工" + _currEmployee.name + "密码重置失败！" + "失败原因：" + (string)resultp["error"];
                    FrmConfirmDialog frm = new FrmConfirmDialog();
                    frm.SetInit(mess, false);
                    frm.ShowDialog();
                }
                #endregion
            }
        }

        /// <summary>
        /// Adds the button's employee to the batch selection when its check box is on, and removes
        /// it when off. Buttons whose Tag is not a PosEmployee are ignored.
        /// </summary>
        private void EmployeeButtonSelectedClick(object obj)
        {
            EmployeeConfigButton btnCtrl = obj as EmployeeConfigButton;
            if (null!=btnCtrl)
            {
                PosEmployee btnWebEmployee = btnCtrl.Tag as PosEmployee;
                if (null!=btnWebEmployee)
                {
                    if (btnCtrl.IsChecked)
                    {
                        _selectEmployees.Add(btnWebEmployee);
                    }
                    else
                    {
                        _selectEmployees.Remove(btnWebEmployee);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes a single employee after confirmation. On server success it drops the employee
        /// from the shared cache and local storage, then rebuilds the grid so the remaining buttons
        /// close the gap.
        /// </summary>
        private void EmployeeDeleteClick(object obj)
        {
            EmployeeConfigButton btnCtrl = obj as EmployeeConfigButton;
            if (null != btnCtrl)
            {
                PosEmployee btnWebEmployee = btnCtrl.Tag as PosEmployee;
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit("您是否确认删除当前员工?");

                DialogResult dir = frm.ShowDialog();
                if (dir == DialogResult.OK)
                {
                    #region 删除一个员工
                    string resultWeb = PosWeb.PosApi.DelEmp(btnWebEmployee.id.ToString());
                        //操作get数据
                    Newtonsoft.Json.Linq.JObject resultp = PosWeb.PosApi.JsonToJobject(resultWeb);

                    // Unlike the password reset, isSuccess is cast straight to bool here.
                    if ((bool)resultp["isSuccess"])
                    {
                        // Remove works on the same object reference that the shared list holds,
                        // because the button's Tag came from that list.
                        CurrUserLogin.CurrReadAllOpt.PosEmployeeList.Remove(btnWebEmployee);//刷新
                        _posConfigBc.DeleteEmployee(btnWebEmployee);//同步本地数据
                        InitBtnbody();//重绘
                        WXLog.Debug("成功删除员工：" + btnWebEmployee.name);
                    }
                    else
                    {
                        string mess = "删除员工：" + btnWebEmployee.name + "失败，失败原因：" + (string)resultp["error"];
                        FrmConfirmDialog frmm = new FrmConfirmDialog();
                        frmm.SetInit(mess, false);
                        frmm.ShowDialog();
                    }

                    #endregion
                }
            }
        }

        /// <summary>
        /// Opens the editor in mode 1 with the button's employee in Tag. On OK the form returns the
        /// edited employee in Tag; on No the Tag text is shown as the failure reason.
        /// </summary>
        private void EmployeeEditClick(object obj)
        {
            EmployeeConfigButton btnCtrl = obj as EmployeeConfigButton;
            if (null != btnCtrl)
            {
                CreateorUpdateEmployee frmEmployeeEdit = new CreateorUpdateEmployee();
            
                frmEmployeeEdit.Tag = btnCtrl.Tag;
                frmEmployeeEdit.SetInit(1);
                DialogResult dir = frmEmployeeEdit.ShowDialog();
                if (dir == DialogResult.OK)
                {
                    PosEmployee employee = frmEmployeeEdit.Tag as PosEmployee;

                    // Looks up the cached entry with the same id, so the shared list is updated in
                    // place rather than replaced.
                    PosEmployee dbEmployee = CurrUserLogin.CurrReadAllOpt.PosEmployeeList.FindAll(p => p.id == employee.id).ToList().FirstOrDefault();

                        // Copies the edited values onto the cached entry, then saves locally and
                        // refreshes the button's text and bindings without a full rebuild.
                        dbEmployee = PosWeb.PosApi.CopyToT<PosEmployee>(employee, dbEmployee);
                        _posConfigBc.SavePosEmployee(employee);
                        btnCtrl.Text = employee.name;//名字修改过
                        btnCtrl.Name = employee.name;
                        btnCtrl.Tag = employee;
                        btnCtrl.WebEmployee = employee;
                        WXLog.Debug("成功修改员工" + employee.id + "信息");
                        string mess = "成功修改员工信息";
                        FrmConfirmDialog frm = new FrmConfirmDialog();
                        frm.SetInit(mess, false);
                        frm.ShowDialog();
                }
                else if(dir == DialogResult.No)
                {
                    string mess = "修改失败：" + frmEmployeeEdit.Tag;
                    FrmConfirmDialog frm = new FrmConfirmDialog();
                    frm.SetInit(mess, false);
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Sends the opposite of the button's IsInUse flag to the server. On success it updates the
        /// employee, the cached entry and local storage. On failure it flips IsInUse back and
        /// repaints, so the button shows the state it had before.
        /// </summary>
        private void StateChangetClick(object obj)
        {
            EmployeeConfigButton btnCtrl = obj as EmployeeConfigButton;
            if (null != btnCtrl)
            {
                PosEmployee Employee = btnCtrl.WebEmployee;
                bool inUse = btnCtrl.IsInUse;
                string result = PosWeb.PosApi.ChangeEmpStatus(Employee.id.ToString(), !inUse);
                Newtonsoft.Json.Linq.JObject jsonV = PosWeb.PosApi.JsonToJobject(result);
                if ((bool)jsonV["isSuccess"])
                {
                    btnCtrl.Invalidate();
                    Employee.state = inUse;
                    PosEmployee SourceEmployee =  CurrUserLogin.CurrReadAllOpt.PosEmployeeList.FindAll(p => p.id == Employee.id).ToList().FirstOrDefault();
                    SourceEmployee.state = Employee.state;
                    _posConfigBc.SavePosEmployee(Employee);
                    WXLog.Debug("修正员工" + Employee.name + "状态成功！");
                    string mess = "员工状态修改成功！";
                    FrmConfirmDialog frm = new FrmConfirmDialog();
                    frm.SetInit(mess, false);
                    frm.ShowDialog();
                    // Returning here means the failure message below is reached only when the
                    // server call did not succeed.
                    return;
                }
                else
                {
                    btnCtrl.IsInUse = !inUse;
                    btnCtrl.Invalidate();
                    WXLog.Debug("修正员工" + Employee.name + "状态失败！");
                }
                string mess1 = "员工状态修改失败！" + "错误原因" + (string)jsonV["error"];
                FrmConfirmDialog frm1 = new FrmConfirmDialog();
                frm1.SetInit(mess1, false);
                frm1.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the editor in mode 0 to create an employee. On OK the new employee is added to the
        /// shared list and local storage and appended as one button, without rebuilding the grid.
        /// </summary>
        private void AddPaymentClick(object sender, EventArgs e)
        {
            CreateorUpdateEmployee frmEmployeeAdd = new CreateorUpdateEmployee();
            frmEmployeeAdd.SetInit(0);
            DialogResult dir = frmEmployeeAdd.ShowDialog();
            if (dir == DialogResult.OK)
            {
                PosEmployee employee = frmEmployeeAdd.Tag as PosEmployee;

                CurrUserLogin.CurrReadAllOpt.PosEmployeeList.Add(employee);
                _posConfigBc.SavePosEmployee(employee);
                string mess = "新增成功";
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(mess, false);
                frm.ShowDialog();
                AddMetroBtn(employee);
            }
            else if(dir == DialogResult.No)
            {
                string mess = "新增失败：" + frmEmployeeAdd.Tag;
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(mess, false);
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Deletes every checked employee one by one on the server after a single confirmation.
        /// Only those the server accepted are removed locally, and failures are logged but not
        /// shown.
        /// </summary>
        private void DelBatchClick(object sender, EventArgs e)
        {
            List<PosEmployee> canDel = new List<PosEmployee>();
            if (_selectEmployees.Count > 0)
            {
                FrmConfirmDialog frmm = new FrmConfirmDialog();
                frmm.SetInit("是否确认删除当前选中员工？");
                DialogResult dirr = frmm.ShowDialog();
                if (dirr == DialogResult.OK)
                {
                    foreach (var emp in _selectEmployees)
                    {
                        #region 删除1个员工
                        string resultWeb = PosWeb.PosApi.DelEmp(emp.id.ToString());
                        //操作get数据
                        Newtonsoft.Json.Linq.JObject resultp = PosWeb.PosApi.JsonToJobject(resultWeb);
                        // The results are collected first and removed afterwards, because removing
                        // from _selectEmployees while the foreach walks it would throw.
                        if ("True" == (string)resultp["isSuccess"])
                        {
                            canDel.Add(emp);
                            WXLog.Debug("批量删除中，删除员工" + emp.name + "成功");
                        }
                        else
                        {
                            WXLog.Debug("批量删除中，删除员工" + emp.name + "失败");
                        }
                        #endregion
                    }
                    //有删除的数据库员工，才刷新
                    if (canDel.Count > 0)
                    {
                        foreach (var empl in canDel)
                        {
                            CurrUserLogin.CurrReadAllOpt.PosEmployeeList.Remove(empl);
                            _posConfigBc.DeleteEmployee(empl);
                        }
                        // The grid is rebuilt only if at least one delete succeeded; otherwise the
                        // existing buttons stay as they are.
                        InitBtnbody();
                    }
                    // The selection is emptied even for employees whose delete failed, so the user
                    // must check them again to retry.
                    _selectEmployees.Clear();//清空选中员工
                }
            }
            else
            {
                string mess = "未选中任何员工档案，请重试";
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(mess, false);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Returns true when an employee with this id is in the batch selection; an empty selection
        /// gives false.
        /// </summary>
        bool CheckChoosed(int id)
        {
            if (this._selectEmployees.Find(p => p.id == id) != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appends one button after the existing ones, using the current count of employee buttons
        /// as its grid index. It follows the same layout rules as InitBtnbody.
        /// </summary>
        private void AddMetroBtn(PosEmployee emp)
        {

            List<EmployeeConfigButton> myBtnControlList;
            myBtnControlList = _pnlEmployees.Controls.OfType<EmployeeConfigButton>().Select(c => c).ToList();
            int i = myBtnControlList.Count;
            // Example with 5 columns and 12 existing buttons: i = 12 and y = 2, so x = (12 - 10) *
            // 280 + 10 = 570 and y = 191 * 2 + 20 = 402.
            int y = i / this._btnWcount;
            EmployeeConfigButton btn = new EmployeeConfigButton();
            btn.Text = emp.name;
            btn.Name = emp.name;
            
            btn.BackColor = Color.FromArgb(221, 221, 221);
            btn.UseCustomBackColor = true;
            btn.UseCustomForeColor = true;
            btn.ForeColor = System.Drawing.Color.Black;
            //按钮字体大小
            btn.FontSize = MetroFramework.MetroButtonSize.Medium;
            btn.FontWeight = MetroFramework.MetroButtonWeight.Regular;

           
            // When the panel had no buttons, the new employee becomes current and is highlighted,
            // which matches what a rebuild would do.
            if (i ==0)
            {
                btn.BackgroundImage = POS.Properties.Resources.FrmEmployeeConfig_员工档案背景_2;
                _currEmployee = emp;
            }
            else
            {
                btn.BackgroundImage = POS.Properties.Resources.FrmEmployeeConfig_员工档案背景_1;
            }

            btn.BackgroundImageLayout = ImageLayout.Stretch;
            btn.TextAlign = ContentAlignment.MiddleCenter;

            btn.IsChecked = CheckChoosed(emp.id);

            btn.Tag = emp;
            btn.WebEmployee = emp;
            btn.Size = new Size(this._bodyBtnW - 15, this._bodyBtnH - 10);
            btn.Location = new Point((i - this._btnWcount * y) * this._bodyBtnW + 10, (_bodyBtnH + 5) * y + 20);
            btn.SelectedClick += EmployeeButtonSelectedClick;
            btn.DeletedClick += EmployeeDeleteClick;
            btn.EditedClick += EmployeeEditClick;
            btn.StateChangeClick += StateChangetClick;
            btn.NormalClick += BtnClick;
            btn.TabStop = false;
            // The add runs through Invoke, as in InitBtnbody, so it lands on the panel's thread.
            this._pnlEmployees.Invoke(new MethodInvoker(() =>
            {
                _pnlEmployees.SuspendLayout();
                _pnlEmployees.Controls.Add(btn);
                _pnlEmployees.ResumeLayout();
            }));
        }
    }
}
