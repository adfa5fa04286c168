/*
 * Checks POS employee credentials against the local database and changes local passwords. Each
 * method gets a new connection from ReadAllOpt.GetConnectionNew(0), wraps it in a BasicInfor
 * context, opens it if it is closed, and closes and disposes both in finally. An entered password
 * is first hashed with UseMD5.UserMd5 and then matched against passwordforlocal, so stored values
 * must use that same form. CheckData adds a lookup of the employee's authority rows, CheckUser
 * returns the matched employee, and ChangePwd stores a new hash.
 */
using System;
using System.Windows.Forms;
using belbebex.wpos.App.DAL.CSPos;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using DbLinq.Data.Linq;
using System.Data;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.Components.PosTrade
{
    internal class FrmGrantBc
    {
        /// <summary>
        /// 验证用户名和密码，验证是否该用户有特定的权限
        /// </summary>
        /// <param name="txtCode">用户名</param>
        /// <param name="txtPwd">密码</param>
        /// <param name="rightCode">权限码(查看它是否授权了该权限)</param>
        /// <returns></returns>
        public bool CheckData(string txtCode, string txtPwd,string rightCode)
        {
            IDbConnection conntemp=ReadAllOpt.GetConnectionNew(0);
            BasicInfor mybasicMsg=new BasicInfor(conntemp);
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            try
            {
              
                // The comparison is made against the stored hash, so the plain text never reaches
                // the query.
                string pass = UseMD5.UserMd5(txtPwd);
                // A match needs the exact code, the hashed password and isdeleted not true; if
                // several rows match, the first one returned wins, and none gives null.
                PosEmployee employee = (from o in mybasicMsg.PosEmployee
                                  where o.code == txtCode && o.passwordforlocal == pass && o.isdeleted != true
                                  select o).ToList().FirstOrDefault();
                if (employee != null)
                {
                    // Collects every posauthority value granted to this employee; the check passes
                    // only if rightCode equals one of them exactly, including letter case.
                    List<string> rightlist=(from o in mybasicMsg.PosEmployeer
                                            where o.employeeid == employee.id
                                            select o.posauthority).ToList();
                    if (rightlist.Contains(rightCode))
                    {
                        return true;
                    }
                    else
                    {
                        return false;

                    }
                    
                }
                else
                {
                    // An unknown code, a wrong password or a deleted employee returns false, the
                    // same result as a missing permission, so the caller cannot tell these cases
                    // apart.
                    return false;
                }
            }
            finally
            {
                mybasicMsg.Connection.Close();
                mybasicMsg.Dispose();
                conntemp.Dispose();
            }
        }
        /// <summary>
        /// 验证用户名和密码，返回对应的用户
        /// </summary>
        /// <param name="txtCode">用户名</param>
        /// <param name="txtPwd">密码</param>
        /// <returns></returns>
        public PosEmployee CheckUser(string txtCode, string txtPwd)
        {
            IDbConnection conntemp = ReadAllOpt.GetConnectionNew(0);
            BasicInfor mybasicMsg = new BasicInfor(conntemp);
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            try
            {

                string pass = UseMD5.UserMd5(txtPwd);
                PosEmployee employee = (from o in mybasicMsg.PosEmployee
                                  where o.code == txtCode && o.passwordforlocal == pass && o.isdeleted != true
                                  select o).ToList().FirstOrDefault();
               // Null means no active employee has this code and password.
               return employee;
            }
            finally
            {
                mybasicMsg.Connection.Close();
                mybasicMsg.Dispose();
                conntemp.Dispose();
            }
        }
        /// <summary>
        /// 修改用户的本地密码
        /// </summary>
        /// <param name="newPwd">新密码</param>
        /// <param name="localid">用户的本地编号</param>
        public void ChangePwd(string newPwd,string localid)
        {
            IDbConnection conntemp = ReadAllOpt.GetConnectionNew(0);
            BasicInfor mybasicMsg = new BasicInfor(conntemp);
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            try
            {

                string pass = UseMD5.UserMd5(newPwd);
                // Matches on localid alone, with no deleted filter, so the first row with that
                // localid is updated even if it is flagged deleted.
                PosEmployee employee = (from o in mybasicMsg.PosEmployee
                                  where o.localid == localid 
                                  select o).ToList().FirstOrDefault();
                if (employee != null)
                {
                    // Only the tracked entity is changed here; the new hash reaches the database
                    // through SubmitChanges below.
                    employee.passwordforlocal = pass;
                }
                // Must run before the finally block disposes the context, or the change is lost;
                // if no employee matched, nothing has been modified and the method returns without
                // error.
                mybasicMsg.SubmitChanges();
            }
            finally
            {
                mybasicMsg.Connection.Close();
                mybasicMsg.Dispose();
                conntemp.Dispose();
            }
        }

    }
}
