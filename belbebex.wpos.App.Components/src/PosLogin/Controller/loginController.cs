/*
 * Checks a cashier's code and password against employee records that _loginBC.CheckUser returns,
 * and keeps the first record whose passwordforlocal matches. crBack MD5-hashes the password and
 * opens its own connection. It then requires the employee's state to convert to false, asks
 * _loginBC.bJiaoBan for the shift status, and loads cashier rights through getCashierRight.
 * GetCurrUser and ChangePass use a BasicInfor the caller supplies and compare the password as
 * given. Failures return null or false with a code in message ("1" no records, "2" no matching
 * record, "3" state true, "4" shift status rejected). DownPic saves a remote picture as LOGO.jpg
 * in a folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using belbebex.wpos.App.Common.Locator;
using System.Data.Linq;
using belbebex.wpos.App.Common.UserManagement;
using belbebex.wpos.App.Components.PosTrade;
using System.IO;
using belbebex.wpos.App.Components.PosWeb;
using System.Net;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosLogin.Controller
{
    public class loginController
    {
        /// <summary>
        /// crBack fills this through bJiaoBan's out parameter, so it holds the status from the most
        /// recent crBack call.
        /// </summary>
        public int nState;     //0:初始化班别，1:清除上一班次金额错误，进入新班次，2：进入断网班次 
        /// <summary>
        /// Every lookup method overwrites this with its latest match, and sets it to null when a
        /// lookup finds no matching record.
        /// </summary>
        private belbebex.wpos.App.DAL.CSPos.PosEmployee _employee = new DAL.CSPos.PosEmployee();
        
        /// <summary>
        /// All database checks in this controller go through this instance.
        /// </summary>
        public loginBC _loginBC = new loginBC();

        public loginController()
        {

        }

        /// <summary>
        /// Uses the caller's BasicInfor without opening or closing it, and compares userPass with
        /// passwordforlocal unchanged, so userPass must be in the stored form.
        /// </summary>
        public belbebex.wpos.App.DAL.CSPos.PosEmployee GetCurrUser(string userCode, string userPass, out string message, DAL.CSPos.BasicInfor mybasicMsg)
        {
            List<belbebex.wpos.App.DAL.CSPos.PosEmployee> someUsers = _loginBC.CheckUser(userCode, userPass, mybasicMsg);
            if (someUsers != null && someUsers.Count > 0)
            {
                // If several records match, the first is kept; if none match, this is null and
                // message becomes "2".
                _employee = someUsers.FindAll(p => p.passwordforlocal == userPass).ToList<DAL.CSPos.PosEmployee>().FirstOrDefault<DAL.CSPos.PosEmployee>();
                if (_employee != null && _employee.loginname != "")
                {
                    message = "";
                    return _employee;
                }
                else
                {
                    message = "2";//Can not find the user!
                    return null;
                }

            }
            // Reached when CheckUser returns null or an empty list.
            message = "1"; //the error user or password!
            return null;
        }

        /// <summary>
        /// Opens its own connection and returns the first branch with the given code, or null; the
        /// finally block closes and disposes it even if the query throws.
        /// </summary>
        public belbebex.wpos.App.DAL.CSPos.Branch GetBranchByCode(string code)
        {
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor _mybasicMsg = new DAL.CSPos.BasicInfor(conn);

            // Opens only when closed, so a connection already open is used as it is.
            if (_mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
            {
                _mybasicMsg.Connection.Open();

            }
            belbebex.wpos.App.DAL.CSPos.Branch branch = null;
            try
            {
                // ToList loads every branch with this code before the first one is taken.
                branch = _mybasicMsg.Branch.Where(oo => oo.branchcode == code).ToList<DAL.CSPos.Branch>().FirstOrDefault<DAL.CSPos.Branch>();
            }
            finally
            {
                _mybasicMsg.Connection.Close();
                _mybasicMsg.Dispose();
                conn.Dispose();
            }
            return branch;
        }

        /// <summary>
        /// 登陆验证
        /// </summary>
        public CashierRight crBack(string userCode, string userPass, out string message)
        {
            // The finally block closes and disposes this connection after every return and any
            // exception below.
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor _mybasicMsg = new DAL.CSPos.BasicInfor(conn);

            if (_mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
            {
                _mybasicMsg.Connection.Open();

            }
            try
            {
                CashierRight crLogin = null;

                //直接去后台判断用户是否已存在

                string sy_name = userCode;

                // The password is hashed before both CheckUser and the passwordforlocal
                // comparison, so on this path stored passwords are compared in MD5 form.
                string pass = PosWeb.UseMD5.UserMd5(userPass);
                List<belbebex.wpos.App.DAL.CSPos.PosEmployee> someUsers = _loginBC.CheckUser(sy_name, pass, _mybasicMsg);
                if (someUsers != null && someUsers.Count > 0)
                {
                    _employee = someUsers.FindAll(p => p.passwordforlocal.Equals(pass)).ToList<DAL.CSPos.PosEmployee>().FirstOrDefault<DAL.CSPos.PosEmployee>();
                    if (_employee != null && _employee.loginname != "")
                    {
                        // Only an employee whose state converts to false can go on; true gives
                        // message "3".
                        if (Convert.ToBoolean(_employee.state) == false)
                        {
                            #region 按交接班记录判断班次状况
                            //获得一个有效的班次数据
                            PosCashierWork cashierWork = null;
                            // Sets nState and cashierWork from the shift records for this employee
                            // code.
                            _loginBC.bJiaoBan(_mybasicMsg, _employee.code, out nState, out cashierWork);
                            // Status 0 starts a fresh shift and 2 resumes one; any other value,
                            // such as 1, skips the rights lookup and returns "4".
                            if (nState == 0 || nState == 2)
                            {
                                // The organization id comes from static login state, not from the
                                // employee record.
                                int compID = CurrUserLogin.OragId;
                                //获得用户的权限
                                crLogin = _loginBC.getCashierRight(_employee, compID, _mybasicMsg, out message);
                                // Totals are reset for both accepted states; for state 2
                                // ChuzhiTotal is then restored from the shift record.
                                CurrUserLogin.CurrReadAllOpt.ChuzhiTotal = 0m;
                                CurrUserLogin.CurrReadAllOpt.ZengsongTotal = 0m;
                                if (nState == 2)
                                {
                                    // Creates the user object if none exists yet, so the resumed
                                    // shift's values have somewhere to go.
                                    if (ServiceLocator.CurrentUser == null) ServiceLocator.CurrentUser = new UserInfo();
                                    // A missing reservation fund counts as 0 and a missing login
                                    // time as the current time.
                                    ServiceLocator.CurrentUser.Reserve = cashierWork.reservationfund == null ? 0 : cashierWork.reservationfund.Value;
                                    ServiceLocator.CurrentUser.LoginTime = cashierWork.loginat == null ? DateTime.Now : cashierWork.loginat.Value;
                                    CurrUserLogin.CurrReadAllOpt.ChuzhiTotal = cashierWork.chuzhitotal == null ? 0m : cashierWork.chuzhitotal.Value;
                                }
                                // crLogin may be null, with message set by getCashierRight.
                                return crLogin;
                            }
                            message = "4";
                            return null;
                            #endregion
                        }
                        else
                        {
                            message = "3";//login staff error!
                            return null;
                        }

                    }
                    else
                    {
                        message = "2";//Can not find the user!
                        return null;
                    }

                }
                message = "1"; //the error user or password!
                return null;
            }
            finally
            {
                _mybasicMsg.Connection.Close();
                _mybasicMsg.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Checks the old password the same way GetCurrUser does. It then loads the employee's
        /// login name, name and stored password into ServiceLocator.CurrentUser before
        /// _loginBC.ChangePass runs and sets message.
        /// </summary>
        public bool ChangePass(string userCode, string userPassOld, string userPassNew, out string message, BasicInfor mybasicMsg)
        {
            List<belbebex.wpos.App.DAL.CSPos.PosEmployee> someUsers = _loginBC.CheckUser(userCode, userPassOld, mybasicMsg);
            if (someUsers != null && someUsers.Count > 0)
            {
                _employee = someUsers.FindAll(p => p.passwordforlocal == userPassOld).ToList<DAL.CSPos.PosEmployee>().FirstOrDefault<DAL.CSPos.PosEmployee>();
                if (_employee != null && _employee.loginname != "")
                {
                    if (ServiceLocator.CurrentUser == null)
                    {
                        ServiceLocator.CurrentUser = new UserInfo();
                        ServiceLocator.CurrentUser.UserID = new Guid();
                    }

                    // These overwrite whatever user CurrentUser held before.
                    ServiceLocator.CurrentUser.LoginName = _employee.loginname;
                    ServiceLocator.CurrentUser.UserName = _employee.name;
                    ServiceLocator.CurrentUser.Password = _employee.passwordforlocal;
                    if (_loginBC.ChangePass(userCode, userPassOld, userPassNew, out message))
                        return true;
                    else
                        return false;
                }
                else
                {
                    // Reached when records came back but none has passwordforlocal equal to the
                    // old password.
                    message = "输入的原密码不正确！";
                    return false;
                }
            }

            // Reached when CheckUser returns null or an empty list.
            message = "输入的用户不存在！";
            return false;
        }

        /// <summary>
        /// Looks the employee up by code alone, with no password, and on success returns the
        /// employee's name in message.
        /// </summary>
        public bool FindUser(string userCode, out string message)
        {
            _employee = _loginBC.FindUser(userCode);
            if (_employee != null && _employee.loginname != "")
            {
                message = _employee.name;
                return true;

            }
            else
            {
                message = "用户不存在";
                return false;
            }
        }

        /// <summary>
        /// Requests PosServiceConfig.PosPicHome joined with PicSourceUrl and writes the body to
        /// filePath\LOGO.jpg. Returns false on the listed web errors or on any failure while
        /// copying.
        /// </summary>
        public bool DownPic(string PicSourceUrl,string filePath)
        {
            
            WebResponse webRs = null;
            WebRequest webRq = WebRequest.Create(PosServiceConfig.PosPicHome + PicSourceUrl);//填入获取图片的网址
            try
            {
                webRs = webRq.GetResponse();
            }
            catch (WebException us)
            {
                // Each listed status returns false.
                switch (us.Status)
                { 
                    case WebExceptionStatus.CacheEntryNotFound:
                        return false;
                    case WebExceptionStatus.ConnectFailure:
                        return false;
                    case WebExceptionStatus.ConnectionClosed:
                        return false;
                    case WebExceptionStatus.KeepAliveFailure:
                        return false;
                    case WebExceptionStatus.MessageLengthLimitExceeded:
                        return false;
                    case WebExceptionStatus.NameResolutionFailure:
                        return false;
                    case WebExceptionStatus.Pending:
                        return false;
                    case WebExceptionStatus.PipelineFailure:
                        return false;
                    case WebExceptionStatus.ProtocolError:
                        return false;
                    case WebExceptionStatus.ProxyNameResolutionFailure:
                        return false;
                    case WebExceptionStatus.ReceiveFailure:
                        return false;
                    case WebExceptionStatus.RequestCanceled:
                        return false;
                    case WebExceptionStatus.RequestProhibitedByCachePolicy:
                        return false;
                    case WebExceptionStatus.RequestProhibitedByProxy:
                        return false;
                    case WebExceptionStatus.SecureChannelFailure:
                        return false;
                    case WebExceptionStatus.SendFailure:
                        return false;
                    case WebExceptionStatus.ServerProtocolViolation:
                        return false;
                    case WebExceptionStatus.Success:
                        return false;
                    case WebExceptionStatus.Timeout:
                        return false;
                    case WebExceptionStatus.TrustFailure:
                        return false;
                    case WebExceptionStatus.UnknownError:
                        return false;
                    default:
                        break;
                }
            }
            Stream stream = webRs.GetResponseStream();//文件流
            // FileMode.Create replaces any existing LOGO.jpg.
            FileStream fs = new FileStream(filePath + "\\LOGO.jpg", FileMode.Create, FileAccess.Write);

            try
            {
                //将下载得到的图片写到本地文件中
                Byte[] buffer = new byte[512];
                int count = 0;
                // Copies in 512-byte chunks until Read returns 0; a 1300-byte image takes writes
                // of 512, 512 and 276 bytes.
                while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    fs.Write(buffer, 0, count);
                }
              
                fs.Close();
                fs.Dispose();
                stream.Close();
                stream.Dispose();
                webRs.Close();
            }
            catch (Exception)
            {
                // A copy failure returns false, and the partly written file stays on disk.
                return false;
            }
            finally
            {
                // Runs on both the success and the failure path, so the file, the stream and the
                // response are released either way.
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
                if (webRs != null)
                    webRs.Close();
            }
            return true;
        }
    }

}
