/*
 * Reads and writes POS option rows in the BasicInfor data context, which serve as a key/value
 * store of settings. setPrintFlag and setPrintFlag2 upsert one option by name. InsertPosBase uses
 * them inside one database transaction to record the first-time setup, and it also writes a log
 * row. FindLink later checks whether setup finished by reading the stored Client_Id. When it
 * succeeds, GetPosRegister loads the client id and secret into the static TakenInfo.PosRegisterEd
 * for later use.
 */
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Linq;

namespace belbebex.wpos.App.Components.PosLogin
{
    public class LinkItemBC
    {
        public LinkItemBC()
        {

        }

        /// <summary>
        /// Upserts an option row whose Ftype is "1" and whose OptName equals name. If no such row
        /// exists it inserts one. Otherwise it overwrites OptValue on the first match. Each call
        /// submits at once, so inside InsertPosBase every write joins the transaction set on the
        /// context.
        /// </summary>
        public void setPrintFlag(BasicInfor mybasicMsg, string name, string value)
        {
            IQueryable<PosOpt> queryprint = from o in mybasicMsg.PosOpt
                                            where o.Ftype == "1"
                                            && o.OptName == name
                                            select o;

            if (queryprint == null || queryprint.ToList().Count == 0)
            {
                //建坑
                PosOpt mypo = new PosOpt();

                mypo.Ftype = "1";//1代表系统打印建
                mypo.OptName = name;
                mypo.OptValue = value;

                mybasicMsg.PosOpt.InsertOnSubmit(mypo);
                mybasicMsg.SubmitChanges();

            }
            else
            {
                //不建
                PosOpt mypo = queryprint.ToList().FirstOrDefault();
                // When several rows share the name, only the first one returned is updated.
                mypo.OptValue = value;
                mybasicMsg.SubmitChanges();
            }
        }

        /// <summary>
        /// Matches on OptName alone, whatever the Ftype. A new row is created with Ftype "0". An
        /// existing row of any Ftype with this name is updated and keeps its Ftype.
        /// </summary>
        public void setPrintFlag2(BasicInfor mybasicMsg, string name, string value)
        {
            IQueryable<PosOpt> queryprint = from o in mybasicMsg.PosOpt
                                            where o.OptName == name
                                            select o;

            if (queryprint == null || queryprint.ToList().Count == 0)
            {
                //建坑
                PosOpt mypo = new PosOpt();

                mypo.Ftype = "0";
                mypo.OptName = name;
                mypo.OptValue = value;

                mybasicMsg.PosOpt.InsertOnSubmit(mypo);
                mybasicMsg.SubmitChanges();

            }
            else
            {
                //不建
                PosOpt mypo = queryprint.ToList().FirstOrDefault();
                mypo.OptValue = value;
                mybasicMsg.SubmitChanges();
            }
        }

        /// <summary>
        /// 查询是否已经基本设置完成
        /// </summary>
        /// <returns></returns>
        public bool FindLink(out string message)
        {
            // The method opens its own context and connection and releases them in the finally
            // block, so callers pass nothing in.
            System.Data.IDbConnection connInfo = ReadAllOpt.GetConnectionNew(0);
            BasicInfor mybasicMsg1 = new BasicInfor(connInfo);

            if (mybasicMsg1.Connection.State == System.Data.ConnectionState.Closed)
            {
                mybasicMsg1.Connection.Open();
            }
            try
            {
                IQueryable<string> query = from k in mybasicMsg1.PosOpt
                                           where k.Ftype == "1"
                                           && k.OptName == "Client_Id"
                                           select k.OptValue;

                string _client_id = query.FirstOrDefault();
                // A missing row and a whitespace-only value both count as not set up and return
                // false with the same message.
                if (_client_id == null)
                {
                    message = "无数据";
                    return false;
                }
                else
                {
                    if (_client_id.Trim() != "")
                    {
                        message = "";
                        // Runs before the connection is closed in finally, because it queries the
                        // same open context.
                        this.GetPosRegister(mybasicMsg1);
                        return true;
                    }
                    else
                    {
                        message = "无数据";
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                WXLog.Error("查询是否已经完成Pos基本设置发生错误。", ex);
                message = ex.Message;
                return false;
            }
            finally
            {
                mybasicMsg1.Connection.Close();
                mybasicMsg1.Dispose();
                connInfo.Dispose();
            }
        }


        /// <summary>
        /// Reads Client_Id and Client_Secret, both with Ftype "1", and joins them into a JSON text.
        /// It deserializes that text into a PosRegister and stores it in TakenInfo.PosRegisterEd.
        /// </summary>
        private void GetPosRegister(BasicInfor mibasic)
        {
            IQueryable<string> query = from k in mibasic.PosOpt
                                       where k.Ftype == "1"
                                       && k.OptName == "Client_Id"
                                       select k.OptValue;

            string _client_id = query.FirstOrDefault();

            IQueryable<string> query1 = from k in mibasic.PosOpt
                                        where k.Ftype == "1"
                                        && k.OptName == "Client_Secret"
                                        select k.OptValue;
            string _sceret_id = query1.FirstOrDefault();

            // A null value concatenates as an empty string. For example, a client id of "abc" with
            // no secret row gives {"client_id":"abc","client_secret":""}.
            string _restr = "{\"client_id\":\"" + _client_id + "\",\"client_secret\":\"" + _sceret_id + "\"}";
            PosRegister register = PosApi.JsonToObject<PosRegister>(_restr);
            TakenInfo.PosRegisterEd = register;
        }



        /// <summary>
        /// Saves the setup values and writes a first-login log entry. The outer catch handles
        /// failures to open the connection or begin the transaction. The inner catch rolls back
        /// everything written after BeginTransaction. The caller owns mybasicMsg, and this method
        /// does not close its connection.
        /// </summary>
        public bool InsertPosBase(string tenant, string branch, string poscode, string pospwd, string devicecode
                      , string clientid, string clientscret,string _Industry, BasicInfor mybasicMsg, out string message)
        {
            try
            {
                if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                {
                    mybasicMsg.Connection.Open();
                }
                // Every later SubmitChanges on this context, including those inside setPrintFlag
                // and setPrintFlag2, runs under this transaction until it is cleared in finally.
                mybasicMsg.Transaction = mybasicMsg.Connection.BeginTransaction();
                try
                {
                    string _fir;
                    // The single code "100" serves both as the tsysfunc lookup key and as the
                    // FuncCode of the log row.
                    var j = new { funccode = "100" };
                    belbebex.wpos.App.Common.Locator.ServiceLocator.SystemSettings.ProxyInfo.Tenant = tenant;
                    belbebex.wpos.App.Common.Locator.ServiceLocator.SystemSettings.ProxyInfo.Branch = branch;
                    belbebex.wpos.App.Common.Locator.ServiceLocator.SystemSettings.ProxyInfo.PosCode = poscode;
                    belbebex.wpos.App.Common.Locator.ServiceLocator.SystemSettings.ProxyInfo.PosPwd = pospwd;
                    belbebex.wpos.App.Common.Locator.ServiceLocator.SystemSettings.ProxyInfo.DeviceCode = devicecode;

                    SystemSettingBC ssc = new SystemSettingBC();
                    // The proxy settings are saved outside the database transaction, so a later
                    // rollback leaves them saved.
                    ssc.SaveSystemSettinsConfig();
                    setPrintFlag(mybasicMsg, "Client_Id", clientid);
                    setPrintFlag(mybasicMsg, "Client_Secret", clientscret);
                    setPrintFlag(mybasicMsg, "PosCode", poscode);
                    setPrintFlag(mybasicMsg, "tenant", tenant);
                    setPrintFlag(mybasicMsg, "Branch_Code", branch);
                    setPrintFlag(mybasicMsg, "IsFirst","YES");
                    setPrintFlag(mybasicMsg, "Bussiness", _Industry);//行业
                    setPrintFlag2(mybasicMsg, "isOpenOutCatering", "true");

                    // The timestamp pattern yields text such as "2000-01-31 13:05:09", appended
                    // after the function name.
                    _fir = "第一次登录日期：" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    IQueryable<string> query2 = from o in mybasicMsg.tsysfunc
                                                where o.FuncCode == j.funccode
                                                select o.FuncName;
                    string _funname = query2.FirstOrDefault();
                    string _funname2 = "";
                    // If no function row is found, or its name is empty, the description is just
                    // the timestamp text.
                    if (_funname != null && _funname != "")
                    {
                        _funname2 = _funname;
                    }
                    HistLSPosLog log = new HistLSPosLog();

                    log.ID = Convert.ToString(Guid.NewGuid());
                    log.DesOperation = _funname2 + _fir;
                    log.FuncCode = j.funccode;
                    log.IsUpSend = "0";
                    log.OrganID = CurrUserLogin.OragId;
                    // int.Parse throws if PosCode is not numeric, and the inner catch then rolls
                    // back all option writes.
                    log.POSID = int.Parse(CurrUserLogin.PosCode);
                    log.StoreID = -999;
                    log.UploadTime = "";
                    // If reading the current cashier throws, the log row is still written with a
                    // null UserID.
                    try
                    {
                        log.UserID = CurrUserLogin.CurrentUserRight.CashierID;
                    }
                    catch (Exception)
                    {
                        log.UserID = null;
                    }

                    log.sDateTime = CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    mybasicMsg.HistLSPosLog.InsertOnSubmit(log);
                    mybasicMsg.SubmitChanges();

                    // Commit happens only after the log row and all option rows are submitted, so
                    // setup is stored all together or not at all.
                    mybasicMsg.Transaction.Commit();
                    message = "";
                    return true;
                }
                catch (Exception ex)
                {
                    WXLog.Error("添加Pos机基本数据发生错误。", ex);
                    mybasicMsg.Transaction.Rollback();
                    message = "操作异常:" + ex.Message;
                    return false;
                }
                finally
                {
                    // Clearing the transaction after commit or rollback keeps later SubmitChanges
                    // calls on this context from using the finished transaction.
                    mybasicMsg.Transaction = null;
                }
            }
            catch (Exception ex)
            {
                // Only failures before the inner try reach here, so nothing needs to be rolled
                // back.
                WXLog.Error("添加Pos机基本数据发生错误。", ex);
                message = ex.Message;
                return false;
            }

        }
    }
}
