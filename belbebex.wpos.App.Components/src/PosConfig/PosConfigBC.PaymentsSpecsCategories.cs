/*
 * Writes point-of-sale configuration to the local database: print plans with their goods and
 * tag-config rows, the scale and IC-card reader options, payment methods, goods specs, categories,
 * desk areas and employee passwords. Every database method gets its own connection from
 * ReadAllOpt.GetConnectionNew(0), wraps it in a BasicInfor data context, and closes and disposes
 * both in a finally block, so no context or change tracking is shared between calls. The save
 * methods for payments, specs and categories first look the row up by id through a private getter
 * on a separate connection. They then either update the copy loaded in their own context or insert
 * the passed object under a fresh GUID localid. The option savers take the current values from
 * CurrUserLogin.CurrReadAllOpt.PosOptPrm and write each one through SaveOpt.
 */
namespace belbebex.wpos.App.Components.PosConfig
{
    using belbebex.wpos.App.Common;
    using belbebex.wpos.App.Components.PosTrade;
    using belbebex.wpos.App.Components.PosWeb;
    using belbebex.wpos.App.DAL.CSPos;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Linq;
    using System.Data.OracleClient;
    using System.Linq;

    public partial class PosConfigBC
    {
        /// <summary>
        /// Deletes a print plan, found by its localid rather than its numeric id, together with its
        /// goods rows (matched on newplanid) and tag-config rows (matched on printplanid).
        /// </summary>
        public void DeletePosPrintPlan(string posPrintPlanId)
        {
            IDbConnection connectionNew = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor infor = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connectionNew);
            // The connection is opened only if GetConnectionNew returned it closed, so an
            // already-open connection is used as is.
            if (infor.Connection.State == ConnectionState.Closed)
            {
                infor.Connection.Open();
            }
            try
            {
                // ToList loads every matching row, and FirstOrDefault keeps the first one. The
                // result is null when no plan has this localid.
                PosPrintPlan plan = (from oo in infor.PosPrintPlan
                    where oo.localid == posPrintPlanId
                    select oo).ToList<PosPrintPlan>().FirstOrDefault<PosPrintPlan>();
                // The plan row is committed on its own before the child rows are read. Each later
                // submit is separate, so a failure part way leaves the earlier deletions in place.
                infor.PosPrintPlan.DeleteOnSubmit(plan);
                infor.SubmitChanges();
                List<PosPrintPlanGoodr> list = (from oo in infor.PosPrintPlanGoodr
                    where oo.newplanid == posPrintPlanId
                    select oo).ToList<PosPrintPlanGoodr>();
                // When there are no goods rows, the submit is skipped because there is nothing to
                // delete.
                if (list.Count > 0)
                {
                    infor.PosPrintPlanGoodr.DeleteAllOnSubmit<PosPrintPlanGoodr>(list);
                    infor.SubmitChanges();
                }
                List<PosPrintTagConfig> list2 = (from oo in infor.PosPrintTagConfig
                    where oo.printplanid == posPrintPlanId
                    select oo).ToList<PosPrintTagConfig>();
                if (list2.Count > 0)
                {
                    infor.PosPrintTagConfig.DeleteAllOnSubmit<PosPrintTagConfig>(list2);
                    infor.SubmitChanges();
                }
            }
            finally
            {
                // The connection is closed first, then the context and the connection are
                // disposed. This runs after a thrown exception as well as after success.
                infor.Connection.Close();
                infor.Dispose();
                connectionNew.Dispose();
            }
        }

        public void InitPrintPlan()
        {
            // All the work is passed to the static ReadAllOpt.ReadPrintPlan, and nothing is
            // written to the database here.
            ReadAllOpt.ReadPrintPlan();
        }

        public void SaveBalance()
        {
            // The Balance flag is stored as "YES" or "NO". The auto-weight and catty flags below
            // are stored as "1" or "0", so readers of these keys must expect both forms.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance)
            {
                this.SaveOpt("BALANCE", "YES");
            }
            else
            {
                this.SaveOpt("BALANCE", "NO");
            }
            this.SaveOpt("BALANCETYPE", CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType);
            this.SaveOpt("BAlANCEBAUD", CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceBaud);
            this.SaveOpt("BALANCEPORT", CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalancePort);
            // BalanceAutoClose is stored through ToString, so its text form follows that
            // property's type rather than the "1"/"0" convention used on the next lines.
            this.SaveOpt("BalanceAutoClose", CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoClose.ToString());
            this.SaveOpt("BalanceAutoWeight", CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight ? "1" : "0");
            this.SaveOpt("IsCatty", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty ? "1" : "0");
        }

        public PosArea GetDeskAreaById(int id)
        {
            IDbConnection connectionNew = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor infor = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connectionNew);
            if (infor.Connection.State == ConnectionState.Closed)
            {
                infor.Connection.Open();
            }
            try
            {
                // The method returns null when no area has this id. The returned entity outlives
                // the context, which is disposed in the finally block, so later changes to it are
                // not tracked.
                return (from oo in infor.PosArea
                    where oo.id == id
                    select oo).ToList<PosArea>().FirstOrDefault<PosArea>();
            }
            finally
            {
                infor.Connection.Close();
                infor.Dispose();
                connectionNew.Dispose();
            }
        }

        public void ResetPwd(int id)
        {
            IDbConnection connectionNew = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor infor = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connectionNew);
            if (infor.Connection.State == ConnectionState.Closed)
            {
                infor.Connection.Open();
            }
            try
            {
                PosEmployee employee = (from oo in infor.PosEmployee
                    where oo.id == id
                    select oo).ToList<PosEmployee>().FirstOrDefault<PosEmployee>();
                // An unknown id changes nothing and raises no error.
                if (employee != null)
                {
                    // The stored value is the result of UseMD5.UserMd5 applied to a fixed default,
                    // not the plain text. The single SubmitChanges writes only this changed field.
                    employee.passwordforlocal = UseMD5.UserMd5("888888");
                    infor.SubmitChanges();
                }
            }
            finally
            {
                infor.Connection.Close();
                infor.Dispose();
                connectionNew.Dispose();
            }
        }

        public List<PosPayment> ReadPosPayment()
        {
            // The method reads the in-memory PayInfoList cache instead of the database and drops
            // entries flagged isdeleted. The returned list is new, so adding to it or removing
            // from it leaves the cache unchanged.
            return (from p in CurrUserLogin.CurrReadAllOpt.PayInfoList
                where !p.isdeleted
                select p).ToList<PosPayment>();
        }

        public void SaveblICCard()
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                this.SaveOpt("BLICCARD", "YES");
            }
            else
            {
                this.SaveOpt("BLICCARD", "NO");
            }
            // The reader settings are passed to SaveOpt exactly as they are held in PosOptPrm,
            // with no conversion.
            this.SaveOpt("IICRWTYPE", CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICRWTYPE);
            this.SaveOpt("IICBAUDRATE", CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICBaudRate);
            this.SaveOpt("IICPORT", CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICPort);
            this.SaveOpt("IICCARDTYPE", CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICCardType);
        }

        public void SavePosPayment(PosPayment posnew)
        {
            IDbConnection connectionNew = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor infor = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connectionNew);
            if (infor.Connection.State == ConnectionState.Closed)
            {
                infor.Connection.Open();
            }
            try
            {
                // This lookup runs on its own connection. It only shows whether a row with
                // posnew.id exists and supplies that row's localid.
                PosPayment payment = this.GetPosPayment(posnew.id);
                if (payment != null)
                {
                    // The row is loaded again in this context, because SubmitChanges writes
                    // changes only for entities this context tracks.
                    PosPayment tracked = (from oo in infor.PosPayment
                        where oo.id == payment.id
                        select oo).ToList<PosPayment>().FirstOrDefault<PosPayment>();
                    string localid = payment.localid;
                    tracked = PosApi.CopyToT<PosPayment>(posnew, tracked);
                    // The stored localid is put back after the copy. For example, if the stored
                    // row has localid "A" and posnew carries an empty localid, the row still ends
                    // with "A".
                    tracked.localid = localid;
                }
                else
                {
                    // Unlike SaveGoodsSpec and SaveCategory, this insert path does not check
                    // isdeleted, so a new payment is inserted even when it is flagged deleted.
                    posnew.localid = Guid.NewGuid().ToString();
                    infor.PosPayment.InsertOnSubmit(posnew);
                }
                // A single submit writes either the update or the insert.
                infor.SubmitChanges();
            }
            finally
            {
                infor.Connection.Close();
                infor.Dispose();
                connectionNew.Dispose();
            }
        }

        private PosPayment GetPosPayment(int id)
        {
            IDbConnection connectionNew = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor infor = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connectionNew);
            if (infor.Connection.State == ConnectionState.Closed)
            {
                infor.Connection.Open();
            }
            try
            {
                IQueryable<PosPayment> source = from oo in infor.PosPayment
                    where oo.id == id
                    select oo;
                // The method returns the first row with this id, or null when there is none.
                if (source.ToList<PosPayment>().Count > 0)
                {
                    return source.ToList<PosPayment>().FirstOrDefault<PosPayment>();
                }
                return null;
            }
            finally
            {
                infor.Connection.Close();
                infor.Dispose();
                connectionNew.Dispose();
            }
        }

        public void DeletePosPayment(List<PosPayment> posPayments)
        {
            try
            {
                // The connection is created inside the outer try, so a failure to connect or open
                // is also logged and rethrown.
                IDbConnection connectionNew = ReadAllOpt.GetConnectionNew(0);
                belbebex.wpos.App.DAL.CSPos.BasicInfor infor = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connectionNew);
                if (infor.Connection.State == ConnectionState.Closed)
                {
                    infor.Connection.Open();
                }
                try
                {
                    // Each payment is deleted and submitted one at a time. If one fails, the
                    // payments before it stay deleted. The payments come from the cached list,
                    // not from this context, so each row is loaded here by its key and deleted.
                    foreach (PosPayment payment in posPayments)
                    {
                        // Every row sharing the payment's localid is removed, so duplicate rows
                        // with that key are deleted together.
                        infor.PosPayment.DeleteAllOnSubmit(infor.PosPayment.Where(p => p.localid == payment.localid).ToList());
                        infor.SubmitChanges();
                    }
                }
                finally
                {
                    infor.Connection.Close();
                    infor.Dispose();
                    connectionNew.Dispose();
                }
                // The success message is logged only after all payments are deleted and the
                // context has been cleaned up.
                WXLog.Debug("支付方式删除成功");
            }
            catch (Exception exception)
            {
                // The failure is logged with the full exception text and then rethrown unchanged,
                // so callers still receive the original exception.
                WXLog.Debug("支付方式删除失败，失败原因：" + exception);
                throw;
            }
        }

        public void DeleteEmployee(PosEmployee posEmployee)
        {
            IDbConnection connectionNew = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor dataContext = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connectionNew);
            if (dataContext.Connection.State == ConnectionState.Closed)
            {
                dataContext.Connection.Open();
            }
            try
            {
                // The passed entity is deleted directly, with no lookup by key in this context,
                // unlike the per-key delete in DeletePosPayment.
                dataContext.PosEmployee.DeleteOnSubmit(posEmployee);
                dataContext.SubmitChanges();
            }
            finally
            {
                dataContext.Connection.Close();
                dataContext.Dispose();
                connectionNew.Dispose();
            }
        }

        public void SaveGoodsSpec(GoodsSpec posnew)
        {
            IDbConnection connectionNew = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor infor = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connectionNew);
            if (infor.Connection.State == ConnectionState.Closed)
            {
                infor.Connection.Open();
            }
            try
            {
                // This uses the same lookup-then-reload pattern as SavePosPayment. The separate
                // getter decides between update and insert, and the reloaded copy is what gets
                // saved.
                GoodsSpec spec = this.GetGoodsSpec(posnew.id);
                if (spec != null)
                {
                    GoodsSpec tracked = (from oo in infor.GoodsSpec
                        where oo.id == spec.id
                        select oo).ToList<GoodsSpec>().FirstOrDefault<GoodsSpec>();
                    string localid = spec.localid;
                    tracked = PosApi.CopyToT<GoodsSpec>(posnew, tracked);
                    // The stored localid is restored after the copy, so the row keeps its key
                    // whatever posnew carries.
                    tracked.localid = localid;
                }
                else if ((spec == null) && (posnew.isdeleted == false))
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    infor.GoodsSpec.InsertOnSubmit(posnew);
                }
                infor.SubmitChanges();
            }
            finally
            {
                infor.Connection.Close();
                infor.Dispose();
                connectionNew.Dispose();
            }
        }

        private GoodsSpec GetGoodsSpec(int id)
        {
            IDbConnection connectionNew = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor infor = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connectionNew);
            if (infor.Connection.State == ConnectionState.Closed)
            {
                infor.Connection.Open();
            }
            try
            {
                IQueryable<GoodsSpec> source = from oo in infor.GoodsSpec
                    where oo.id == id
                    select oo;
                if (source.ToList<GoodsSpec>().Count > 0)
                {
                    // The method returns the first GoodsSpec with this id, or null when there is
                    // none.
                    return source.ToList<GoodsSpec>().FirstOrDefault<GoodsSpec>();
                }
                return null;
            }
            finally
            {
                infor.Connection.Close();
                infor.Dispose();
                connectionNew.Dispose();
            }
        }

        public void DeleteGoodsSpec(GoodsSpec goodsSpec)
        {
            IDbConnection connectionNew = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor infor = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connectionNew);
            if (infor.Connection.State == ConnectionState.Closed)
            {
                infor.Connection.Open();
            }
            try
            {
                // The passed spec object is deleted as given, not reloaded by id in this context
                // first.
                infor.GoodsSpec.DeleteOnSubmit(goodsSpec);
                infor.SubmitChanges();
            }
            finally
            {
                infor.Connection.Close();
                infor.Dispose();
                connectionNew.Dispose();
            }
        }

        public void SaveCategory(Category cat)
        {
            IDbConnection connectionNew = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor infor = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connectionNew);
            if (infor.Connection.State == ConnectionState.Closed)
            {
                infor.Connection.Open();
            }
            try
            {
                // The category is looked up by its numeric id on a separate connection. A match
                // leads to the update path, and no match leads to the insert path.
                Category category = this.GetCategory(cat.id);
                if (category != null)
                {
                    Category category2 = (from oo in infor.Category
                        where oo.id == category.id
                        select oo).ToList<Category>().FirstOrDefault<Category>();
                    string localid = category.localid;
                    category2 = PosApi.CopyToT<Category>(cat, category2);
                    // The stored localid is written back after copying from cat, so an update
                    // never changes the category's key.
                    category2.localid = localid;
                }
                else if ((category == null) && !cat.isdeleted)
                {
                    cat.localid = Guid.NewGuid().ToString();
                    infor.Category.InsertOnSubmit(cat);
                }
                infor.SubmitChanges();
            }
            finally
            {
                infor.Connection.Close();
                infor.Dispose();
                connectionNew.Dispose();
            }
        }

        private Category GetCategory(int id)
        {
            IDbConnection connectionNew = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor infor = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connectionNew);
            if (infor.Connection.State == ConnectionState.Closed)
            {
                infor.Connection.Open();
            }
            try
            {
                IQueryable<Category> source = from oo in infor.Category
                    where oo.id == id
                    select oo;
                if (source.ToList<Category>().Count > 0)
                {
                    // The method returns the first Category with this id, or null when there is
                    // none.
                    return source.ToList<Category>().FirstOrDefault<Category>();
                }
                return null;
            }
            finally
            {
                infor.Connection.Close();
                infor.Dispose();
                connectionNew.Dispose();
            }
        }

        public void DeleteCategory(Category cat)
        {
            IDbConnection connectionNew = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor infor = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connectionNew);
            if (infor.Connection.State == ConnectionState.Closed)
            {
                infor.Connection.Open();
            }
            try
            {
                // The category object passed in is deleted as given. Only that row is removed, and
                // no related rows are touched.
                infor.Category.DeleteOnSubmit(cat);
                infor.SubmitChanges();
            }
            finally
            {
                infor.Connection.Close();
                infor.Dispose();
                connectionNew.Dispose();
            }
        }
    }
}
