/*
 * Records non-transaction amount entries as HistOtherLs rows and prepares them for upload to the
 * server. HistOtherLsWrite gives each row a GUID, a number from BackLsNo and IsUpSend "0".
 * ReadHistOtherLs picks the rows still at "0", and _HistOtherLsEntity turns them into
 * HistOtherLsEntity objects that all carry one upload time. UpdateHistOtherLs then writes "1" and
 * that time back to the rows, matched by ID. Each database method opens its own connection and
 * disposes it in finally, so no context is shared between calls.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OracleClient;
using System.Data.Common;

using belbebex.wpos.App.Common;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DTO.Server.PosTrade;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Util.Communication;

using belbebex.wpos.App.DAL.CSPos;
using DbLinq.Linq;
using DbLinq.Data.Linq;
using belbebex.wpos.App.DTO.Entity.PosLs; 
using PosPublic = belbebex.wpos.App.Common.PosPublic;
namespace belbebex.wpos.App.Components.PosTrade
{
    public class HistOtherLsBC
    {
        public HistOtherLsBC() { }
        #region 添加记录
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <returns></returns>
        public bool HistOtherLsWrite(string TradeFlag, string Total, out string message)
        {
            // The number lookup in BackLsNo and the insert share this one context, which the
            // finally block closes and disposes together with the connection.
            IDbConnection conn = ReadAllOpt.GetConnectionNew();
            BasicInfor basicinfo = new BasicInfor(conn);
            if (basicinfo.Connection.State == ConnectionState.Closed)
            {
                basicinfo.Connection.Open();
            }
            try
            {
                HistOtherLs hl = new HistOtherLs();
                string newguid = Guid.NewGuid().ToString();//创建guid id;
                hl.ID = newguid;
                // int.Parse throws on a non-numeric PosCode, and the catch below turns that into
                // false with the exception text in message.
                hl.POSID = int.Parse(CurrUserLogin.PosCode);
                hl.OrganID = CurrUserLogin.OragId;
                string ls = BackLsNo(basicinfo, out message);
                // BackLsNo returns "-1" when it fails; message is then "" and nothing is inserted.
                if (ls == "-1")
                {
                    return false;
                }
                hl.LsNo = ls;
                hl.sDateTime = CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                hl.TradeFlag = TradeFlag;//栏位别
                hl.CashierID = CurrUserLogin.CurrentUserRight.CashierID;
                // A null Total is stored as 0; text that is not a number makes Convert.ToDecimal
                // throw, and the method returns false.
                hl.Total = Total == null ? 0 : Convert.ToDecimal(Total);
                // ReadHistOtherLs filters on "0", so the row stays pending until UpdateHistOtherLs
                // sets it to "1".
                hl.IsUpSend = "0";//是否已上传否         
                hl.UploadTime = "";//上传时间
                basicinfo.HistOtherLs.InsertOnSubmit(hl);
                basicinfo.SubmitChanges();
                message = "";
                return true;
            }
            catch (Exception ex)
            {
                WXLog.Error("添加非交易流水金额发生错误。", ex);
                message = ex.Message;
                return false;
            }
            finally
            {
                basicinfo.Connection.Close();
                basicinfo.Dispose();
                conn.Dispose();
            }
        }
        #endregion //添加记录

        #region 非交易流水记录上传服务器  
        /// <summary>
        /// 非交易流水自动上传服务器
        /// </summary>
        private void SendHistOtherLs()
        {
            // Errors from send, including its exception for a failed status, are only logged.
            try
            {
                //非交易流水上传服务器
                HistOtherLsRequest histOtherLsRequest = new HistOtherLsRequest();
                send(histOtherLsRequest);
            }
            catch (Exception ex)
            {
                WXLog.Error("非交易流水请求失败",ex);
            }
        }
        /// <summary>
        /// 发送
        /// </summary>
        /// <returns></returns>
        internal static HistOtherLsResponse send(HistOtherLsRequest _histOtherLsRequest)
        {
            CommunicationData cdata = ServiceLocator.GetInstance<ICommunicationFacade>().Send(CommunicationID.HistOtherLs, new CommunicationData(_histOtherLsRequest));
            if (cdata.Status)
            {
                // On success TransferData is cast to the response type; an object of any other
                // type would throw InvalidCastException.
                return (HistOtherLsResponse)cdata.TransferData;
            }
            else
            {
                // A failed status throws instead of returning null, so callers must catch it.
                throw new ConfigurationException("非交易流水请求失败");
            }
        }       
        #endregion

        #region 交易流水编码
        /// <summary>
        /// Builds the number from the last three characters of PosCode, the date as yyMMdd and a
        /// six-digit sequence; for example PosCode "10025" gives "025" plus six date digits, a
        /// 9-character prefix. The search for the largest LsNo with that prefix makes the sequence
        /// run per POS per day. message is "" on every path, and any exception, such as a PosCode
        /// shorter than three characters, returns "-1".
        /// </summary>
        public string BackLsNo(BasicInfor mybasicMsg, out string message)
        {
            try
            {
                string beginCodeTemp = CurrUserLogin.PosCode.Substring(CurrUserLogin.PosCode.Length - 3, 3);
                string beginCode = beginCodeTemp + (CurrentDateTime.Now.ToString("yyyyMMdd")).Substring(2);
                // With LsNo values of equal length, descending string order puts the highest
                // sequence first.
                var query = mybasicMsg.HistOtherLs.Where(o => o.LsNo.StartsWith(beginCode)).OrderByDescending(o => o.LsNo).Select(o => o.LsNo);

                string maxNoString = query.FirstOrDefault();

                if (maxNoString != null && maxNoString.ToString() != "")
                {
                    //尾数6位
                    string maxEndString = "000001";
                    try
                    {
                        // Substring(9) skips the 9-character prefix: a tail of "000041" gives 42,
                        // which StrByRightFormat is asked to fit to 6 characters with "0".
                        int maxEnd = Convert.ToInt32(maxNoString.ToString().Substring(9)) + 1;
                        maxEndString = PosPublic.PosPub.StrByRightFormat(Convert.ToString(maxEnd), 6, "0");
                    }
                    catch (Exception)
                    {
                        // A tail that is not an integer falls back to 000001 instead of failing.
                        maxEndString = "000001";
                    }

                    message = "";
                    return beginCodeTemp + (CurrentDateTime.Now.ToString("yyyyMMdd")).Substring(2) + maxEndString;

                }
                else
                {
                    message = "";
                    return beginCodeTemp + (CurrentDateTime.Now.ToString("yyyyMMdd")).Substring(2) + "000001";
                }
            }
            catch
            {
                message = "";
                return "-1";
            }




        }
        #endregion
       
        #region 获取金额实体类
        /// <summary>
        /// 读取金额实体Book
        /// </summary>
        /// <returns></returns>
        public List<HistOtherLs> ReadHistOtherLs()
        {
            IDbConnection conn = ReadAllOpt.GetConnectionNew();
            BasicInfor basicinfo = new BasicInfor(conn);
            if (basicinfo.Connection.State == ConnectionState.Closed)
            {
                basicinfo.Connection.Open();
            }
            try
            {
                // A failure while creating CurrReadAllOpt is only logged, and the read goes on.
                if (CurrUserLogin.CurrReadAllOpt == null)
                {
                    CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("初期处理发生意外错误", ex);
            }
            try
            {
                var HistOtherLsRead = from k in basicinfo.HistOtherLs
                                      where k.IsUpSend == "0"
                                      select k;

                return HistOtherLsRead.ToList();
            }
            catch (Exception ex)
            {
                WXLog.Error("读取非交易流水金额实体类失败", ex);
                // Returns null on error, not an empty list; _HistOtherLsEntity then throws in its
                // loop and also returns null.
                return null;
            }
            finally
            {
                basicinfo.Connection.Close();
                basicinfo.Dispose();
                conn.Dispose();
            }
        }
        /// <summary>
        /// 转换金额实体类
        /// </summary>
        /// <returns></returns>
        public List<HistOtherLsEntity> _HistOtherLsEntity()
        {
            try
            {
                // The whole batch gets one upload time, which UpdateHistOtherLs later writes back
                // to each row.
                string uploadTime = CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                List<HistOtherLsEntity> listleEntityp = new List<HistOtherLsEntity>();


                List<HistOtherLs> histOtherLslist = ReadHistOtherLs();
                foreach (HistOtherLs histOtherLs in histOtherLslist)
                {
                    HistOtherLsEntity hlEntity = new HistOtherLsEntity();
                    hlEntity.Id = histOtherLs.ID;
                    hlEntity.PosId = histOtherLs.POSID;
                    hlEntity.OrganId = histOtherLs.OrganID;
                    hlEntity.StoreId = histOtherLs.StoreID;
                    hlEntity.LsNo = histOtherLs.LsNo;
                    hlEntity.SDateTime = histOtherLs.sDateTime;
                    hlEntity.TradeFlag = histOtherLs.TradeFlag;
                    hlEntity.CashierId = histOtherLs.CashierID;
                    hlEntity.Total = histOtherLs.Total;
                    hlEntity.IsUpSend = histOtherLs.IsUpSend;
                    hlEntity.UploadTime = uploadTime;
                    //添加上传时间
                    listleEntityp.Add(hlEntity);
                }
                // The list is empty when nothing is pending.
                return listleEntityp;
            }
            catch (Exception ex)
            {
                WXLog.Error("转换非交易流水金额实体类失败", ex);
                return null;
            }
        }
        /// <summary>
        /// SubmitChanges runs once per entity, so rows handled before a failure stay marked while
        /// the exception is logged and rethrown. An ID with no matching row changes nothing.
        /// </summary>
        public void UpdateHistOtherLs(List<HistOtherLsEntity> listHe)
        {
            IDbConnection conn = ReadAllOpt.GetConnectionNew();
            BasicInfor basicinfo = new BasicInfor(conn);
            if (basicinfo.Connection.State == ConnectionState.Closed)
            {
                basicinfo.Connection.Open();
            }
            try
            {
                //非交易流水，上传按条数买的上传
                //取列表的IsUpSend更新成“1”
                foreach (HistOtherLsEntity he in listHe)
                {
                    var HistOtherLsread = from c in basicinfo.HistOtherLs
                                           where c.ID == he.Id
                                           select c;
                    foreach (var hl in HistOtherLsread)
                    {
                        hl.IsUpSend = "1";
                        hl.UploadTime = he.UploadTime;
                    }
                    basicinfo.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("上传非交易流水金额后修改本地数据失败", ex);
                throw;
            }
            finally
            {
                basicinfo.Connection.Close();
                basicinfo.Dispose();
                conn.Dispose();
            }
        }
        #endregion
    }
}
