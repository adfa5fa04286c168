/*
 * Looks up sale bills (PosSale) and their detail lines (PosSaleDetail) for the POS report. Each
 * method opens its own connection from ReadAllOpt.GetConnectionNew(0), wraps it in a BasicInfor
 * context, runs LINQ queries over one table, and disposes both in a finally block, so calls share
 * no state and need no set order. The list methods filter by a salecode substring and an optional
 * createat range, and one of them pages newest-first. The other methods fetch one bill by id and
 * its detail lines, and one of those scales the quantities of package child lines. The first three
 * methods log failures and return a fallback, while the detail methods pass exceptions to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosTrade;
using System.Data;

namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC
    {
        #region 账单查询model
        /// <summary>
        /// Returns one page of bills, newest createat first. A non-empty salecode keeps only bills
        /// whose salecode contains it. A non-empty startdatestr keeps only bills whose createat
        /// lies between start and end, both bounds included, and enddatestr is then parsed as well.
        /// Skip/Take form the page: startNum 20 with Tote 10 yields the 21st to 30th matching
        /// bills.
        /// </summary>
        public List<PosSale> GetPosSaleToShowInfo(string salecode, int startNum,int Tote,string startdatestr="", string enddatestr="")
        {
            List<PosSale> returnlist = new List<PosSale>();
            IDbConnection dbconn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor db = new BasicInfor(dbconn);
            try
            {
                // The connection is opened only when it is still closed, so a connection handed
                // back already open is used as is.
                if (db.Connection.State == ConnectionState.Closed)
                    db.Connection.Open();

                if (!string.IsNullOrEmpty(salecode))
                {
                     if (string.IsNullOrEmpty(startdatestr))
                    {
                        return returnlist = db.PosSale.Where(ps => ps.salecode.Contains(salecode)).OrderByDescending(ps => ps.createat).Skip(startNum).Take(Tote).ToList();
                    }
                    else
                    {
                        // A date string that cannot be parsed throws here, and the catch below
                        // turns that into an empty result.
                        DateTime start = Convert.ToDateTime(startdatestr);
                        DateTime end =Convert.ToDateTime(enddatestr);
                        var query = db.PosSale.Where(ps => ps.createat >= start && ps.createat <= end && ps.salecode.Contains(salecode)).OrderByDescending(ps => ps.createat).Skip(startNum).Take(Tote);
                       
                        return returnlist = query.ToList();
                    }
                    
                }
                else
                {
                    if (string.IsNullOrEmpty(startdatestr))
                    {
                        return returnlist = db.PosSale.OrderByDescending(ps => ps.createat).Skip(startNum).Take(Tote).ToList();
                    }
                    else
                    {
                        DateTime start = Convert.ToDateTime(startdatestr);
                        DateTime end = Convert.ToDateTime(enddatestr);
                        var query = db.PosSale.Where(ps => ps.createat >= start && ps.createat <= end).OrderByDescending(ps => ps.createat).Skip(startNum).Take(Tote);
                        return returnlist = query.ToList();

                    }
                }
                

            }
            catch (Exception ex)
            {
                // Any failure, whether from parsing, opening or querying, is logged and gives an
                // empty list instead of an exception.
                WXLog.Error("获取账单数据过程中产生错误;问题原因：" + ex.ToString());
                return returnlist;
            }
            finally
            {
                // Runs on every path: it clears the context's transaction reference, then disposes
                // the context and then the connection.
                db.Transaction = null;
                db.Dispose();
                dbconn.Dispose();
            }
        }
        

        /// <summary>
        /// 查询账单的数量
        /// </summary>
        /// <param name="text"></param>
        /// <param name="startdatestr"></param>
        /// <param name="enddatestr"></param>
        /// <returns></returns>
        public List<PosSale> GetPosSale(string text, string startdatestr, string enddatestr)
        {
            IDbConnection dbconn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor db = new BasicInfor(dbconn);
            try
            {
                if (db.Connection.State == ConnectionState.Closed)
                    db.Connection.Open();

                
                // Unlike the paged query, this one always applies the salecode filter, does not
                // page, and uses exclusive bounds, so a bill created exactly at start or end is
                // not returned.
                if (string.IsNullOrEmpty(startdatestr))
                {
                    var query = db.PosSale.Where(ps => ps.salecode.Contains(text));
                    return query.ToList();
                }
                else
                {
                    DateTime start = Convert.ToDateTime(startdatestr);
                    DateTime end = Convert.ToDateTime(enddatestr);
                    var query = db.PosSale.Where(ps => ps.createat > start && ps.createat < end && ps.salecode.Contains(text));
                    return query.ToList();
                }


            }
            catch (Exception ex)
            {
                WXLog.Error("获取账单数据过程中产生错误;问题原因：" + ex.ToString());
                // Failures return null here, not an empty list, so the result must be checked for
                // null.
                return null;
            }
            finally
            {
                db.Transaction = null;
                db.Dispose();
                dbconn.Dispose();
            }
        }
        /// <summary>
        /// 通过Id查询销售账单信息
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public PosSale GetPosSaleById(string Id)
        {
            IDbConnection dbconn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor db = new BasicInfor(dbconn);
            try
            {
                if (db.Connection.State == ConnectionState.Closed)
                    db.Connection.Open();
                var query = db.PosSale.Where(ps => ps.id == Id);
                // Gives null both when no bill has this id and when the query fails.
                return query.ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                WXLog.Error("获取账单数据过程中产生错误;问题原因：" + ex.ToString());
                return null;
            }
            finally
            {
                db.Transaction = null;
                db.Dispose();
                dbconn.Dispose();
            }
        }

        ///<summary>
        ///通过Id查询账单详细信息
        ///</summary>
        ///<param name="Id"></param>
        ///<returns></returns>
        public List<PosSaleDetail> GetPosSaleDetails(string Id)
        {
            IDbConnection dbconn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor db = new BasicInfor(dbconn);
            // The connection is opened before the try, so a failed open skips the finally block.
            // With no catch, query errors also reach the caller.
            if (db.Connection.State == ConnectionState.Closed)
                db.Connection.Open();
            try
            {
                return db.PosSaleDetail.Where(psd => psd.saleid == Id).ToList();
            }
            finally
            {
                // The connection is closed explicitly before the context and the connection are
                // disposed.
                db.Connection.Close();
                db.Dispose();
                dbconn.Dispose();
            } 
        }
        ///<summary>
        ///查询销售账单详细信息表
        ///</summary>
        ///<param name="Id"></param>
        ///<returns></returns>
        public List<PosSaleDetail> GetPosSaleDetail(string Id)
        {
            IDbConnection dbconn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor db = new BasicInfor(dbconn);
            if (db.Connection.State == ConnectionState.Closed)
                db.Connection.Open();
            try
            {
                var query = db.PosSaleDetail.Where(psd => psd.saleid == Id);
                //小票打印的是组合中的子商品 
                List<PosSaleDetail> packs = query.ToList().FindAll(v => v.ispackage == true && v.goodsid == 0);
                foreach (PosSaleDetail pack in packs)
                {
                    // Each query.ToList() call runs the query again instead of reusing an earlier
                    // list.
                    var packsDetail = query.ToList().FindAll(v => v.packageid == pack.packageid && v.goodsid != 0);
                    //遍历打印信息
                    foreach (PosSaleDetail packD in packsDetail)
                    {
                        PosSaleDetail detail = query.ToList().FindAll(v => v.goodsid == packD.goodsid).FirstOrDefault();
                        // Child quantities are per single package and are multiplied by the
                        // header's quantity: a child quantity of 2 in a package sold 3 times
                        // becomes 6. The updated row is the first row of the bill with that
                        // goodsid.
                        detail.quantity = query.ToList().FindAll(v => v.goodsid == packD.goodsid).FirstOrDefault().quantity * pack.quantity;
                    }
                }
                // The final result is a new run of the query over all detail rows of the bill.
                return query.ToList();
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
                dbconn.Dispose();
            } 
        }
        #endregion
    }
}
