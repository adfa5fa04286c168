/*
 * Handles cashier login for the point-of-sale client: checking credentials against employee rows,
 * building a cashier's rights record, checking shift handover state, recording a shift start,
 * checking branch-based access and changing the local password. Some methods take a
 * caller-supplied BasicInfor data context and only query it, leaving the connection to the caller.
 * FindUser, CashierLoginInfo and ChangePassOnLocal open their own context from
 * PosTrade.ReadAllOpt.GetConnectionNew and close it in a finally block. CashierLoginInfo reads the
 * logged-in user from ServiceLocator.CurrentUser, so it must run after that user and its login
 * time are set.
 */
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Components.PosTrade.View;


namespace belbebex.wpos.App.Components.PosLogin
{
    /// <summary>
    /// Holds no state; each method works only on its arguments, a context or
    /// ServiceLocator.CurrentUser.
    /// </summary>
    public class loginBC
    {
        public loginBC()
        {
        }

        /// <summary>
        /// 判断用户合法
        /// </summary>
        /// <returns></returns>
        public List<PosEmployee> CheckUser(string userCode, string userPass, BasicInfor mybasicMsg)
        {
            // A row matches only when code and local password are both equal and the row is not
            // soft-deleted; no match gives an empty list, not null.
            var userList = mybasicMsg.PosEmployee.Where(k => k.code == userCode && k.passwordforlocal == userPass && k.isdeleted == false);
            return userList.ToList();
        }

        /// <summary>
        /// Matches on loginname, not code as CheckUser does, and returns the first match or null
        /// when none exists.
        /// </summary>
        public PosEmployee FindUser(string userCode)
        {
            using (var db = PosTrade.ReadAllOpt.GetConnectionNew())
            {
                var mybasicMsg = new BasicInfor(db);
                // Opens only a closed connection, because calling Open on an already open
                // connection throws InvalidOperationException.
                if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                    mybasicMsg.Connection.Open();
                try
                {
                    //根据卡号和密码查询数据
                    return mybasicMsg.PosEmployee.Where(k => k.loginname == userCode).FirstOrDefault();
                }
                finally
                {
                    // Closes and disposes the context even when the query throws; the enclosing
                    // using then disposes db.
                    mybasicMsg.Connection.Close();
                    mybasicMsg.Dispose();
                }

            }
        }


        /// <summary>
        /// 收银员授权信息
        /// </summary>
        /// <returns></returns>
        public CashierRight getCashierRight(PosEmployee _MilatraUser, int machineCode, BasicInfor mybasicMsg, out string message)
        {
            // message is always left empty, so callers get no error text from this method.
            CashierRight cashierRight = new CashierRight();
            message = "";

            cashierRight.CashierID = _MilatraUser.id;
            cashierRight.CashierPwd = _MilatraUser.passwordforlocal;
            cashierRight.CashierCode = _MilatraUser.code;
            cashierRight.CashierName = _MilatraUser.name;
            // A missing discount rate becomes 100 and a missing discount amount becomes 0, so a
            // user with neither set gets rate 100 and amount 0.
            cashierRight.HDscRate = (_MilatraUser.discountrate.HasValue ? Convert.ToDecimal(_MilatraUser.discountrate) : 100);
            cashierRight.HDscAmount = (_MilatraUser.discountamount.HasValue ? Convert.ToDecimal(_MilatraUser.discountamount) : 0);

            //转换为String获取POS授权信息
            cashierRight.Authority = mybasicMsg.PosEmployeer.Where(o => o.employeeid == _MilatraUser.id).Select(o => o.posauthority).ToList();

            // Authority holds one posauthority value per PosEmployeer row whose employeeid equals
            // the user's id, or is an empty list if there are none.
            return cashierRight;
        }

        /// <summary>
        /// 获取用户的功能权限
        /// </summary>
        /// <returns></returns>
        public bool GetUserPre(int userID, BasicInfor mybasicMsg, string funcName)
        {
            try
            {
                return true;

            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 交班方法
        /// </summary>
        /// <param name="mybasicMsg"></param>
        /// <param name="sUserCode"></param>
        /// <param name="nState">0没有交过班 1已经有人交过班 2已经有自己交过班</param>
        /// <param name="cashierwork"></param>
        public void bJiaoBan(BasicInfor mybasicMsg, string sUserCode, out int nState, out PosCashierWork cashierwork)
        {
            // The default result is state 0 with an empty PosCashierWork; it stays that way when
            // there are no shift rows or when the last row already has a logout time.
            nState = 0;
            cashierwork = new PosCashierWork();

            // All shift rows are loaded into memory, and the last one in the order the context
            // returns them is treated as the current shift.
            var cashierWorks = mybasicMsg.PosCashierWork.Select(w => w).ToList();//找到当前营业日的班次交接情况
            if (cashierWorks.Count > 0)
            {
                var lastWork = (from c in cashierWorks select c).LastOrDefault();
                // An open shift is one with no logout time. If it belongs to sUserCode the result
                // is state 2 with that row; otherwise it is state 1 and cashierwork stays the
                // empty object.
                if (!lastWork.logoutat.HasValue)
                {
                    if (lastWork.empcode.Equals(sUserCode))
                    {
                        nState = 2;
                        cashierwork = lastWork;
                        return;
                    }
                    else
                    {
                        nState = 1;
                        return;
                    }
                }
            }
            else
            {
                nState = 0;
            }
        }

        /// <summary>
        /// 收银员登录信息
        /// </summary>
        public void CashierLoginInfo()
        {
            //查询当前的班次信息
            using (var db = PosTrade.ReadAllOpt.GetConnectionNew())
            {
                var mybasicMsg = new BasicInfor(db);
                if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                    mybasicMsg.Connection.Open();
                try
                {
                    var sEmpCode = ServiceLocator.CurrentUser.LoginName;
                    var tLoginTime = ServiceLocator.CurrentUser.LoginTime;
                    // A shift row is keyed here by employee login name plus exact login time, so
                    // repeated calls during one login find the row written by the first call.
                    var OldWork = mybasicMsg.PosCashierWork.Where(cw => cw.empcode == sEmpCode && cw.loginat == tLoginTime)
                        .ToList().FirstOrDefault();//找到当前营业日的班次交接情况

                    // Only when no row exists is a new shift inserted; an existing row is left
                    // unchanged.
                    if (OldWork == null)
                    {
                        WXLog.Info("当前上班时间：" + CurrentDateTime.Now.ToString());
                        PosCashierWork cashierwork = new PosCashierWork();
                        // localid is a fresh GUID string, so each inserted shift gets its own
                        // local key.
                        cashierwork.localid = Guid.NewGuid().ToString();
                        cashierwork.empcode = ServiceLocator.CurrentUser.LoginName;
                        // createat takes the machine clock at insert time, while loginat copies
                        // the stored login time so the lookup above matches on later calls.
                        cashierwork.createat = DateTime.Now;
                        cashierwork.loginat = ServiceLocator.CurrentUser.LoginTime;
                        cashierwork.reservationfund = ServiceLocator.CurrentUser.Reserve;
                        mybasicMsg.PosCashierWork.InsertOnSubmit(cashierwork);   //修改交班信息
                        mybasicMsg.SubmitChanges();
                    }
                }
                catch (Exception ex)
                {
                    // A failure to read or write the shift table does not propagate; the user sees
                    // a modal dialog and the full exception is logged at debug level.
                    FrmConfirmDialog dialog = new FrmConfirmDialog();
                    dialog.SetInit("请拨打我们的客服电话000-00000000获得技术支持", "登录失败", "确定", "取消");
                    dialog.ShowDialog();
                    WXLog.Debug("上班写入班次表过程中出现异常，异常信息：" + ex.ToString());
                }
                finally
                {
                    // Runs after both success and the handled exception, so the context is always
                    // closed here.
                    mybasicMsg.Connection.Close();
                    mybasicMsg.Dispose();
                }

            }

        }

        /// <summary>
        /// 获取用户组织权限
        /// </summary>
        /// <returns></returns>
        private bool GetOrganPre(PosEmployee _MilatraUser, int machineCode, BasicInfor mybasicMsg, out string message)
        {
            //如果该用户权利体系为空，或者0，则该用户未被授权
            if (Convert.ToInt32(_MilatraUser.OrgLoginType) == 0)
            {
                message = "该用户无权利使用程序";
                return false;
            }

            //根据组织前提获取用户组织权利
            List<Branch> uUserModel = GetUserOrganPre(_MilatraUser, mybasicMsg);

            // The user's home branch is looked up from branchid; if no branch row has that id,
            // access is denied.
            if (uUserModel.Count > 0)//个人
            {
                // Type 2 grants every branch under the home branch, as chosen by its organtype in
                // GetUserSunOrganPre.
                if (Convert.ToInt32(_MilatraUser.OrgLoginType) == 2) //完全
                {
                    //完全组织权辅助函数  首先要获取机构类型  根据父级ID=0


                    List<Branch> list = GetUserSunOrganPre(uUserModel[0].organtype, uUserModel[0].id, mybasicMsg);

                    // At least two branches are required, so a home branch whose subtree is only
                    // itself, such as organtype 3, is denied even if its id equals machineCode.
                    if (list.Count > 1)
                    {
                        int _int = 0;
                        for (int i = 0; i < list.Count; i++)
                        {
                            // Access is granted only if machineCode equals the id of one of the
                            // returned branches; the loop stops at the first match.
                            if (list[i].id == machineCode)
                            {
                                _int = 1;
                                break;
                            }
                        }

                        if (_int == 1)
                        {
                            message = "";
                            return true;
                        }
                        else
                        {
                            message = "该用户无权利使用程序";
                            return false;
                        }
                    }
                    else
                    {
                        message = "该用户无权利使用程序";
                        return false;
                    }

                }
                else if (Convert.ToInt32(_MilatraUser.OrgLoginType) == 1)//单机
                {
                    //完全组织权辅助函数//根据个人ID获取权利组织

                    List<Branch> list = GetUserPartOrganPre(_MilatraUser.id,mybasicMsg);

                    // Type 1 uses only the branches linked to the user in UserOrgan, and one
                    // linked branch is enough.
                    if (list.Count > 0)
                    {
                        int _int = 0;
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (list[i].id == machineCode)
                            {
                                _int = 1;
                                break;
                            }
                        }

                        if (_int == 1)
                        {
                            message = "";
                            return true;
                        }
                        else
                        {
                            message = "该用户无权利使用程序";
                            return false;
                        }
                    }
                    else
                    {
                        message = "该用户无权利使用程序";
                        return false;
                    }

                }
                else
                {
                    // Any OrgLoginType other than 0, 1 or 2 is denied.
                    message = "该用户无权利使用程序";
                    return false;
                }
            }
            else
            {
                message = "该用户无权利使用程序";
                return false;
            }
        }


        /// <summary>
        /// 完全组织权辅助函数//根据个人ID获取权利组织
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        private List<Branch> GetUserPartOrganPre(int userid, BasicInfor mybasicMsg)
        {
            try
            {
                // Inner join of Branch with UserOrgan on OrganID, keeping branches assigned to
                // userid; a query exception yields null rather than a list.
                return (from a in mybasicMsg.Branch
                             join b in mybasicMsg.UserOrgan on a.id equals b.OrganID
                             where b.UserID == userid
                             select a).ToList();

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 完全组织权辅助函数
        /// </summary>
        /// <param name="OrganType"></param>
        /// <param name="fid">这里为机构ID</param>
        /// <returns></returns>
        private List<Branch> GetUserSunOrganPre(string OrganType, int fid, BasicInfor mybasicMsg)
        {
            try
            {
                // Organtype 1 covers three levels. With fid 10, a child 11 (subcode 10) and a
                // grandchild 12 (subcode 11), the result includes 10, 11 and 12, but not a row
                // whose subcode is 12.
                if (OrganType == "1")//公司
                {
                    var childBranches = mybasicMsg.Branch.Where(k => k.subcode == fid).ToList();
                    // The whole Branch table is loaded so the Exists test against the in-memory
                    // child list runs as plain LINQ to Objects.
                    var list = (from k in mybasicMsg.Branch select k).ToList();
                    return (from c in list
                                  where c.id == fid
                                  || c.subcode == fid
                                  || childBranches.Exists(p => p.id == c.subcode)

                                  select c).ToList();
                }
                else if (OrganType == "2")//门店
                {
                    // Organtype 2 returns the branch itself plus its direct children only.
                    return mybasicMsg.Branch.Where(k => k.subcode == fid || k.id == fid).ToList();
                }
                else if (OrganType == "3")//POS机
                {
                    return mybasicMsg.Branch.Where(k => k.id == fid).ToList();
                }
                else
                {
                    // Any other organtype, including null, returns every branch.
                    return mybasicMsg.Branch.Where(k => true).ToList();
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// 获取用户组织权利辅助函数//根据个人ID获取权利组织
        /// </summary>
        /// <param name="_MilatraUser"></param>
        /// <returns></returns>
        private List<Branch> GetUserOrganPre(PosEmployee _MilatraUser, BasicInfor mybasicMsg)
        {
            // The home branch id comes from branchid converted to int; the result has one row if
            // the id exists and none otherwise.
            var organId = Convert.ToInt32(_MilatraUser.branchid);

            var getRightOrgans = from k in mybasicMsg.Branch
                                 where k.id == organId
                                 select k;

            return getRightOrgans.ToList();
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <returns></returns>
        public bool ChangePass(string userCode, string userPassOld, string userPassNew, out string message)
        {
            // Delegates entirely to the local database update; message and return value come from
            // ChangePassOnLocal unchanged.
            return ChangePassOnLocal(userCode, userPassOld, userPassNew, out message);
        }

        /// <summary>
        /// 如果这个用户的密码和更改过的密码不一致， 本地数据库存储用户修改密码信息
        /// </summary> 
        private bool ChangePassOnLocal(string userCode, string userPassOld, string userPassNew, out string message)
        {
            using (var db = PosTrade.ReadAllOpt.GetConnectionNew())
            {
                var mybasicMsg = new BasicInfor(db);
                if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                    mybasicMsg.Connection.Open();
                try
                {
                    // Rows are filtered by code in the query and by the old password in memory,
                    // and only the first match is updated even if several rows share both.
                    var userList = mybasicMsg.PosEmployee.Where(k => k.code == userCode).ToList();
                    var _user = userList.FindAll(p => p.passwordforlocal == userPassOld).FirstOrDefault();
                    if (_user != null)
                    {
                        // The new password is trimmed before saving but the old password is
                        // compared exactly, so " abc" saved as "abc" must later be entered as
                        // "abc".
                        _user.passwordforlocal = userPassNew.Trim();
                        mybasicMsg.SubmitChanges();
                    }
                    else
                    {
                        // No matching row means the old password is wrong; nothing is written.
                        message = "原密码错误";
                        return false;
                    }
                    message = "密码修改成功";
                    return true;
                }
                catch (Exception ex)
                {
                    // Any failure while loading or saving returns false, with the exception text
                    // appended to the message.
                    message = "本地数据库密码修改失败,错误原因:" + ex;
                    return false;
                }
                finally
                {
                    mybasicMsg.Connection.Close();
                    mybasicMsg.Dispose();
                }


            }
        }
    }
}
