/*
 * Stores package groups and their goods, key/value POS options, card logout history and two branch
 * fields through the BasicInfor data context. Every method gets its own connection from
 * ReadAllOpt.GetConnectionNew(0), wraps it in a new BasicInfor, opens it if closed, runs one query
 * or one change set, and closes and disposes both in finally. Methods share no in-memory state,
 * only database rows. A goods row links to its group, and a group to its package, by copying the
 * parent's localid into parentlocalid at insert time, so the parent must already be saved. Some
 * methods log errors through WXLog and return false or carry on, while others let exceptions reach
 * the caller.
 */
using System;
using System.Linq;

using belbebex.wpos.App.DAL.CSPos;
using System.Data;
using System.Data.Common;
using System.Security.Cryptography;
using DbLinq.Data.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosConfig
{
    public partial class PosConfigBC
    {
        /// <summary>
        /// 保存组合包组
        /// </summary>
        /// <param name="posnew"></param>
        public void SavePackageGroup(PackageGroup posnew)
        {
            // Each call has a connection of its own, so a change made here is visible to other
            // methods only after SubmitChanges has run.
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor basicinfor = new BasicInfor(conn);
            // The connection is opened only when its state is Closed, so an already open
            // connection is used as it is.
            if (basicinfor.Connection.State == ConnectionState.Closed)
            {
                basicinfor.Connection.Open();
            }
            try
            {
                // A new GUID string becomes the row's localid and replaces any value the caller
                // set; goods rows saved later copy this value as their parentlocalid.
                posnew.localid = System.Guid.NewGuid().ToString();
                string parentlocalid = "";
                // ToList runs the query against the database before FirstOrDefault picks the first
                // package whose id matches packageid.
                Package p = basicinfor.Package.Where(pp => pp.id == posnew.packageid).ToList().FirstOrDefault();
                if (p != null)
                {
                    parentlocalid = p.localid;
                }
                // If no package has that id, parentlocalid is stored as an empty string rather
                // than null; for example packageid 5 with no package 5 gives "".
                posnew.parentlocalid = parentlocalid;
                basicinfor.PackageGroup.InsertOnSubmit(posnew);
                // Exceptions are not caught here, so a failed insert reaches the caller while
                // finally still releases the connection.
                basicinfor.SubmitChanges();
            }
            finally
            {

                // On success and on failure alike, the connection is closed, then the context is
                // disposed, then the connection object is disposed.
                basicinfor.Connection.Close();
                basicinfor.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 获取单独的组合商品组
        /// </summary>
        /// <param name="id">组ID</param>
        /// <returns></returns>
        private PackageGroup GetPackageGroup(int id)
        {
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor basicinfor = new BasicInfor(conn);
            if (basicinfor.Connection.State == ConnectionState.Closed)
            {
                basicinfor.Connection.Open();
            }
            try
            {
                // The query is deferred, and each ToList below sends it to the database again.
                var query = from oo in basicinfor.PackageGroup where oo.id == id select oo;
                // Returns the first group with this id, or null when none matches.
                if (query.ToList().Count > 0)
                {
                    return query.ToList().FirstOrDefault();
                }
                return null;
            }
            finally
            {

                basicinfor.Connection.Close();
                basicinfor.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 删除组合包组
        /// </summary>
        /// <param name="g"></param>
        public void DelPackageGroup(PackageGroup g)
        {
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor basicinfor = new BasicInfor(conn);
            if (basicinfor.Connection.State == ConnectionState.Closed)
            {
                basicinfor.Connection.Open();
            }
            try
            {
                // The row removed is the entity the caller passes in; no PackageGroupGoods rows
                // are deleted here, so those go through DelPackageGroupGoods.
                basicinfor.PackageGroup.DeleteOnSubmit(g);
                basicinfor.SubmitChanges();
            }
            finally
            {

                basicinfor.Connection.Close();
                basicinfor.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 删除组合包组商品
        /// </summary>
        /// <param name="gs"></param>
        public void DelPackageGroupGoods(PackageGroupGoods gs)
        {
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor basicinfor = new BasicInfor(conn);
            if (basicinfor.Connection.State == ConnectionState.Closed)
            {
                basicinfor.Connection.Open();
            }
            try
            {
                // Deletes only the goods entity passed in and leaves its parent group as it is.
                basicinfor.PackageGroupGoods.DeleteOnSubmit(gs);
                basicinfor.SubmitChanges();
            }
            finally
            {

                basicinfor.Connection.Close();
                basicinfor.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 组合包组商品
        /// </summary>
        /// <param name="posnew"></param>
        public void SavePackageGroupGoods(PackageGroupGoods posnew)
        {
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor basicinfor = new BasicInfor(conn);
            if (basicinfor.Connection.State == ConnectionState.Closed)
            {
                basicinfor.Connection.Open();
            }
            try
            {
                // The goods row gets its own new GUID localid, overwriting any value the caller
                // set.
                posnew.localid = System.Guid.NewGuid().ToString();
                string parentlocalid = "";
                // The parent is the group whose id equals groupid, and its localid links the goods
                // row to that group.
                PackageGroup p = basicinfor.PackageGroup.Where(pp => pp.id == posnew.groupid).ToList().FirstOrDefault();
                if (p != null)
                {
                    parentlocalid = p.localid;
                }
                // When no group matches groupid, the link is an empty string, as in
                // SavePackageGroup.
                posnew.parentlocalid = parentlocalid;
                basicinfor.PackageGroupGoods.InsertOnSubmit(posnew);
                basicinfor.SubmitChanges();
            }
            finally
            {

                basicinfor.Connection.Close();
                basicinfor.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Loads one goods row by its id and returns null when no row matches, using the same
        /// lookup steps as GetPackageGroup.
        /// </summary>
        private PackageGroupGoods GetPackageGroupGoods(int id)
        {
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor basicinfor = new BasicInfor(conn);
            if (basicinfor.Connection.State == ConnectionState.Closed)
            {
                basicinfor.Connection.Open();
            }
            try
            {
                var query = from oo in basicinfor.PackageGroupGoods where oo.id == id select oo;
                if (query.ToList().Count > 0)
                {
                    return query.ToList().FirstOrDefault();
                }
                return null;
            }
            finally
            {

                basicinfor.Connection.Close();
                basicinfor.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 保存secretkey
        /// </summary>
        /// <param name="sSecretkey"></param>
        public bool SaveSecretKey(string sSecretkey)
        {
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor basicinfor = new BasicInfor(conn);
            if (basicinfor.Connection.State == ConnectionState.Closed)
            {
                basicinfor.Connection.Open();
            }
            try
            {
                // The value is kept as a single PosOpt row named "Secretkey": an existing row is
                // updated, otherwise a new row is inserted with Ftype "0".
                PosOpt p = basicinfor.PosOpt.Where(oo => oo.OptName == "Secretkey").ToList().FirstOrDefault();
                if (p != null)
                {
                    p.OptValue = sSecretkey;
                }
                else
                {
                    PosOpt pnew = new PosOpt();
                    pnew.Ftype = "0";
                    pnew.OptName = "Secretkey";
                    pnew.OptValue = sSecretkey;
                    basicinfor.PosOpt.InsertOnSubmit(pnew);
                }
                // One SubmitChanges writes either the update or the insert, whichever branch ran.
                basicinfor.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including a failed lookup or submit, is logged with the full
                // exception text and reported to the caller as false.
                WXLog.Error("方法：SaveSecretKey保存过程中发生错误：" + ex.ToString());
                return false;
            }
            finally
            {
                basicinfor.Connection.Close();
                basicinfor.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 保存sAuthCard
        /// </summary>
        /// <param name="sAuthCard"></param>
        public bool SaveAuthCard(string sAuthCard)
        {
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor basicinfor = new BasicInfor(conn);
            if (basicinfor.Connection.State == ConnectionState.Closed)
            {
                basicinfor.Connection.Open();
            }
            try
            {
                // Same upsert as SaveSecretKey, but for the option row named "AuthCard", also
                // inserted with Ftype "0".
                PosOpt p = basicinfor.PosOpt.Where(oo => oo.OptName == "AuthCard").ToList().FirstOrDefault();
                if (p != null)
                {
                    p.OptValue = sAuthCard;
                }
                else
                {
                    PosOpt pnew = new PosOpt();
                    pnew.Ftype = "0";
                    pnew.OptName = "AuthCard";
                    pnew.OptValue = sAuthCard;
                    basicinfor.PosOpt.InsertOnSubmit(pnew);
                }
                basicinfor.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                // Failures are logged and turned into a false return, so the caller must check the
                // result to know whether the value was stored.
                WXLog.Error("方法：SaveAuthCard保存过程中发生错误：" + ex.ToString());
                return false;
            }
            finally
            {
                basicinfor.Connection.Close();
                basicinfor.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 保存注销卡卡号
        /// </summary>
        /// <param name="cardno">注销卡号</param>
        /// <param name="CardPhone">手机号</param>
        public void SaveCardInfo(string cardno, string CardPhone, int type)
        {
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor basicinfor = new BasicInfor(conn);
            if (basicinfor.Connection.State == ConnectionState.Closed)
            {
                basicinfor.Connection.Open();
            }
            try
            {
                // Each call adds a new history row and never updates an existing one, so saving
                // the same card number twice gives two rows.
                LogoutCardHistory ln = new LogoutCardHistory();
                ln.localid = Guid.NewGuid().ToString();
                ln.phone = CardPhone;
                ln.type = type;

                ln.createat = DateTime.Now;
                ln.cardno = cardno;
                // Creator, updater and makeid all come from the logged-in cashier in
                // CurrUserLogin.CurrentUserRight.
                ln.createby = CurrUserLogin.CurrentUserRight.CashierName;


                ln.lastupdateat = CurrentDateTime.Now;

                ln.lastupdateby = CurrUserLogin.CurrentUserRight.CashierName;

                ln.makeid = CurrUserLogin.CurrentUserRight.CashierID;
                basicinfor.LogoutCardHistory.InsertOnSubmit(ln);
                basicinfor.SubmitChanges();
            }
            catch (Exception ex)
            {
                // The error is only logged; the method returns void, so the caller cannot tell
                // that the row was not stored.
                WXLog.Error("保存卡信息报错：" + ex.ToString());
            }
            finally
            {

                basicinfor.Connection.Close();
                basicinfor.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Writes the same kind of history row as SaveCardInfo with type fixed at 0, the code
        /// stored as cardno, and returns false on failure.
        /// </summary>
        public bool SaveLogoutCardInfo(string phone, string sCode)
        {
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor basicinfor = new BasicInfor(conn);
            if (basicinfor.Connection.State == ConnectionState.Closed)
            {
                basicinfor.Connection.Open();
            }
            try
            {
                LogoutCardHistory ln = new LogoutCardHistory();
                ln.cardno = sCode;
                ln.createat = CurrentDateTime.Now;
                ln.createby = CurrUserLogin.CurrentUserRight.CashierName;
                ln.lastupdateat = CurrentDateTime.Now;
                ln.lastupdateby = CurrUserLogin.CurrentUserRight.CashierName;
                ln.localid = Guid.NewGuid().ToString();
                ln.makeid = CurrUserLogin.CurrentUserRight.CashierID;
                ln.phone = phone;
                ln.type = 0;
                basicinfor.LogoutCardHistory.InsertOnSubmit(ln);
                basicinfor.SubmitChanges();

            }
            catch (Exception ex)
            {

                // Returning inside catch still runs finally, so the connection is released before
                // false reaches the caller.
                WXLog.Error("保存会员卡注销记录过程中，产生错误：" + ex.ToString());
                return false;
            }
            finally
            {

                basicinfor.Connection.Close();
                basicinfor.Dispose();
                conn.Dispose();
            }
            // Reached only when the try block finished without an exception, meaning the row was
            // submitted.
            return true;
        }

        public void UpdateMeiTuanToken(string token)
        {
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor basicinfor = new BasicInfor(conn);
            if (basicinfor.Connection.State == ConnectionState.Closed)
            {
                basicinfor.Connection.Open();
            }
            try
            {
                // The branch id of the logged-in session chooses which Branch row receives the
                // token.
                int Branchid = CurrUserLogin.BranchId;
                Branch br = basicinfor.Branch.Where(oo=>oo.id==Branchid).ToList().FirstOrDefault();
                // If no branch has that id, nothing is written and no error is raised.
                if (br != null)
                {
                    br.meituantoken = token;
                    // SubmitChanges runs only inside this branch, so when no branch matches there
                    // is nothing to submit.
                    basicinfor.SubmitChanges();
                }
            }
            finally
            {

                basicinfor.Connection.Close();
                basicinfor.Dispose();
                conn.Dispose();
            }
        }

        public void UpdateMeiTuanBusiness(string business)
        {
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor basicinfor = new BasicInfor(conn);
            if (basicinfor.Connection.State == ConnectionState.Closed)
            {
                basicinfor.Connection.Open();
            }
            try
            {
                // Uses the same branch selection as UpdateMeiTuanToken but sets the business field
                // instead.
                int Branchid = CurrUserLogin.BranchId;
                Branch br = basicinfor.Branch.Where(oo => oo.id == Branchid).ToList().FirstOrDefault();
                if (br != null)
                {
                    br.meituanbusiness = business;
                    basicinfor.SubmitChanges();
                }
            }
            finally
            {

                basicinfor.Connection.Close();
                basicinfor.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Reads one option by name; missing keys give an empty string, and a found row's OptValue
        /// is returned as stored.
        /// </summary>
        public string GetOptValue(string Key)
        {
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor basicinfor = new BasicInfor(conn);
            if (basicinfor.Connection.State == ConnectionState.Closed)
            {
                basicinfor.Connection.Open();
            }
            try
            {
                string t="";
                // Matching is by OptName equality, and the first matching row is used if several
                // share the name.
                PosOpt p = basicinfor.PosOpt.Where(oo => oo.OptName == Key).ToList().FirstOrDefault();
                if (p != null)
                {
                    t = p.OptValue;
                }
                return t;
            }
            finally
            {
                basicinfor.Connection.Close();
                basicinfor.Dispose();
                conn.Dispose();
            }
        }

        public void SavePosTenantId(string tenantid)
        {
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor basicinfor = new BasicInfor(conn);
            if (basicinfor.Connection.State == ConnectionState.Closed)
            {
                basicinfor.Connection.Open();
            }
            try
            {
                // Same upsert pattern as the other option savers, but a new "tenantid" row is
                // inserted with Ftype "1" instead of "0".
                PosOpt p = basicinfor.PosOpt.Where(oo => oo.OptName == "tenantid").ToList().FirstOrDefault();
                if (p != null)
                {
                    p.OptValue = tenantid;
                }
                else
                {
                    PosOpt pnew = new PosOpt();
                    pnew.Ftype = "1";
                    pnew.OptName = "tenantid";
                    pnew.OptValue = tenantid;
                    basicinfor.PosOpt.InsertOnSubmit(pnew);
                }
                basicinfor.SubmitChanges();
            }
            catch (Exception ex)
            {
                // The error is logged and not passed on, so a failed save is not visible to the
                // caller.
                WXLog.Error("方法：SavePosTenantId保存过程中发生错误：" + ex.ToString());
            }
            finally
            {
                basicinfor.Connection.Close();
                basicinfor.Dispose();
                conn.Dispose();
            }
        }
    }
}
