/*
 * Every database and REST call goes either straight to the local SQLite helper and server sender,
 * or, when NeedTransition reports a registered server communication ID, is wrapped in a notify
 * object and sent through the communication facade, with the reply unwrapped from the returned
 * data. NeedTransition is checked on every call, so the same public method can take either path
 * depending on ServiceLocator state at that moment. DataAccessTransaction opens its own SQLite
 * connection, begins a transaction on it and stores that transaction in ServiceLocator under a
 * fresh Guid. Commit, Rollback and Dispose look it up by that Guid, so Dispose must come last to
 * close the connection and drop the entry. Most failures are logged and rethrown as
 * DataAccessException carrying only a message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;

using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.Profile;
using System.Data;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DTO;
using belbebex.wpos.App.DAO.Send;
using belbebex.wpos.App.DTO.Process.SendRest;
using belbebex.wpos.App.Util.Communication;
using belbebex.wpos.App.DTO.Process.SQLAccess;
using belbebex.wpos.App.DAO;
using belbebex.wpos.App.Common.Locator;

namespace belbebex.wpos.App.DAO
{
    /// <summary>
    /// 数据访问异常
    /// </summary>
    [Serializable]
    public class DataAccessException : Exception
    {
        /// <summary>
        /// Deserialization constructor required by [Serializable], so the exception can be rebuilt
        /// from a SerializationInfo.
        /// </summary>
        protected DataAccessException(System.Runtime.Serialization.SerializationInfo se, System.Runtime.Serialization.StreamingContext sc)
            : base(se, sc)
        {
        }

        public DataAccessException() { }
        public DataAccessException(string message) : base(message) { }
        public DataAccessException(string message, Exception inner) : base(message, inner) { }
    }
    /// <summary>
    /// 数据访问参数
    /// </summary>
    [Serializable]
    public class DataAccessParameter : ICloneable
    {
        public DataAccessParameter() { }
        /// <summary>
        /// The name is copied unchanged into SQLiteParameter.ParameterName on the local path, so it
        /// must match the placeholder written in the SQL text.
        /// </summary>
        public DataAccessParameter(string paraName, object value)
        {
            this.ParameterName = paraName;
            this.Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }

        public object Clone()
        {
            // The clone shares the same Value reference, so a mutable object placed in Value is
            // changed for both copies.
            return this.MemberwiseClone();//浅复制 
        }
    }

    /// <summary>
    /// 事务
    /// </summary>
    [Serializable]
    public class DataAccessTransaction : IDbTransaction
    {
        public IsolationLevel IsolationLevel
        {
            get { return this.isolationLevel; }
            set { this.isolationLevel = value; }
        }
        /// <summary>
        /// Delegates with ReadUncommitted, so the field initializer below is always overwritten by
        /// the constructor.
        /// </summary>
        internal DataAccessTransaction()
            : this(System.Data.IsolationLevel.ReadUncommitted)
        {
        }

        IsolationLevel isolationLevel = System.Data.IsolationLevel.ReadUncommitted;

        /// <summary>
        /// Key under which the live DbTransaction is stored in ServiceLocator; stays Empty only if
        /// construction fails before the Guid is assigned.
        /// </summary>
        Guid id = Guid.Empty;

        /// <summary>
        /// Not serialized, so a deserialized copy has no connection and Dispose can only use the
        /// one reported by the stored transaction.
        /// </summary>
        [NonSerialized]
        SQLiteConnection connection;

        /// <summary>
        /// Opens a dedicated connection per transaction and keeps it open until Dispose; the caller
        /// owns the object and must dispose it to release the connection.
        /// </summary>
        internal DataAccessTransaction(System.Data.IsolationLevel level)
        {
            SQLiteConnection conn = null;
            try
            {
                this.IsolationLevel = level;
                id = System.Guid.NewGuid();
                conn = new System.Data.SQLite.SQLiteConnection(SQLiteHelper.ConnString);
                conn.Open();
                this.connection = conn;
                System.Data.Common.DbTransaction trans = conn.BeginTransaction(level);
                // Registration must follow BeginTransaction so that Commit, Rollback and Dispose
                // find a live transaction under this id.
                ServiceLocator.SetTranasction(this.id, trans);
            }
            catch (System.Exception ex)
            {
                WXLog.Error("DataAccessTransaction 构造失败", ex);
                // The original exception goes only to the log; the thrown exception has no inner
                // exception.
                throw new DataAccessException("DataAccessTransaction 构造失败");
            }
        }
        /// <summary>
        /// 获取链接
        /// </summary>
        public IDbConnection Connection
        {
            get
            {
                SQLiteConnection conn = null;
                try
                {
                    // When calls are routed through the communication facade this returns null,
                    // since conn is never assigned.
                    if (DataAccess.NeedTransition()) { return conn; }
                    return ServiceLocator.GetTransaction(id).Connection;
                }
                catch (System.Exception ex)
                {
                    WXLog.Error("DataAccessTransaction.Connection failed", ex);
                    throw new DataAccessException("DataAccessTransaction不能获取数据库链接");
                }
            }
        }
        /// <summary>
        /// 获取事务
        /// </summary>
        public System.Data.Common.DbTransaction Transaction
        {
            get
            {
                SQLiteTransaction trans = null;
                try
                {
                    // Same rule as Connection: null whenever NeedTransition is true.
                    if (DataAccess.NeedTransition()) { return trans; }
                    return ServiceLocator.GetTransaction(id);
                }
                catch (System.Exception ex)
                {
                    WXLog.Error("DataAccessTransaction.Transaction failed", ex);
                    throw new DataAccessException("DataAccessTransaction不能获取事务");
                }
            }
        }
        /// <summary>
        /// 提交
        /// </summary>
        public void Commit()
        {
            try
            {
                // A failed lookup and a failed commit both surface as the same DataAccessException
                // without an inner exception.
                ServiceLocator.GetTransaction(id).Commit();
            }
            catch (System.Exception ex)
            {
                WXLog.Error("DataAccessTransaction.Commit failed", ex);
                throw new DataAccessException("Commit failed");
            }
        }
        /// <summary>
        /// 回滚
        /// </summary>
        public void Rollback()
        {
            try
            {
                // Rollback is resolved through ServiceLocator by id, exactly like Commit.
                ServiceLocator.GetTransaction(id).Rollback();
            }
            catch (System.Exception ex)
            {
                WXLog.Error("DataAccessTransaction.Rollback failed", ex);
                throw new DataAccessException("Rollback failed");
            }
        }
        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {
            try
            {
                System.Data.Common.DbTransaction trans = ServiceLocator.GetTransaction(id);
                // The connection is read before the transaction is disposed; once committed or
                // rolled back the transaction may no longer report it, so the field captured in
                // the constructor is the fallback.
                IDbConnection conn = trans.Connection ?? this.connection;
                trans.Dispose();
                if (conn != null) { conn.Close(); }
                // Removal comes last so the entry is still reachable if an earlier step throws;
                // errors here are logged and swallowed, so Dispose does not throw.
                ServiceLocator.RemoveTransaction(id);
            }
            catch (System.Exception ex)
            {
                WXLog.Error("DataAccessTransaction.Dispose failed", ex);
            }
        }
    }


    /// <summary>
    /// 数据访问类
    /// </summary>
    public class DataAccessUtil
    {
        /// <summary>
        /// Rewrapping keeps only the message of a DataAccessException, dropping its stack trace.
        /// </summary>
        public static IRestResponse Send(IRestRequest request)
        {
            try
            {
                return DataAccess.Send(request);
            }
            catch (DataAccessException dae)
            {
                throw new DataAccessException(dae.Message);
            }
            catch (Exception ex)
            {
                WXLog.Debug(" DataAccessUtil Send Faied", ex);
                throw new DataAccessException("DataAccess通讯失败");
            }
        }
    }

    /// <summary>
    /// 数据访问类
    /// </summary>
    public static class DataAccess
    {
        /// <summary>
        /// 可以与服务器通信
        /// </summary>
        private const string CanAccessServer = "1";

        /// <summary>
        /// 获取实例
        /// </summary>
        /// <returns></returns>
        private static IServerSend GetInstance(object req)
        {
            // The request's short class name, such as LoginRequest, is the configuration node that
            // decides whether it goes to the real server.
            string nodeName = req.GetType().Name;
            // Only the value "1" selects the real sender; any other value gives the file-based
            // sender.
            bool canTalkWithServer = WXXMLFile.GetUniqueNodeValue(ConfigureFileType.Request, nodeName).Equals(CanAccessServer);
            IServerSend instance;
            if (canTalkWithServer)
            {
                instance = new RealServerRequestSend();
            }
            else
            {
                instance = new DummyRequestSend();
            }
            return instance;
        }

        /// <summary>
        /// True when ServiceLocator holds a server ID other than CommunicationID.NONE, meaning
        /// calls are forwarded through the communication facade instead of being run here.
        /// </summary>
        internal static bool NeedTransition()
        {
            return !(ServiceLocator.RegisterServerID == CommunicationID.NONE);
        }

        /// <summary>
        /// Shared forwarding step: wraps the notify in CommunicationData, sends it with
        /// CommunicationID.NONE and rejects a failed status or empty payload with the ZW03 code
        /// name as the message.
        /// </summary>
        private static CommunicationData Send(ProcessNotify notify)
        {
            CommunicationData commData;
            try
            {
                commData = ServiceLocator
                    .GetInstance<ICommunicationFacade>()
                    .Send(CommunicationID.NONE, new CommunicationData(notify));
                if (!commData.Status || commData.TransferData == null)
                {
                    throw new DataAccessException(WSMessageCode.ZW03.ToString());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return commData;
        }

        /// <summary>
        /// Forwards the request as a SendRestProcessNotify when NeedTransition is true, otherwise
        /// picks the real or file-based sender by configuration.
        /// </summary>
        public static IRestResponse Send(IRestRequest request)
        {
            WXLog.Debug("性能Log，DataAccess Send Start");
            try
            {
                if (NeedTransition())
                {
                    SendRestProcessNotify notify = new SendRestProcessNotify(request);
                    object result = Send(notify).TransferData;
                    // A payload of any other type throws InvalidCastException, which ends in the
                    // generic "DataAccess通讯失败" message.
                    SendRestProcessNotifyResult singleResult = (SendRestProcessNotifyResult)result;
                    if (singleResult == null)
                    {
                        throw new DataAccessException(WSMessageCode.ZW03.ToString());
                    }
                    // The failure code's enum name becomes the exception message, so callers can
                    // tell ZW03 from other codes.
                    if (singleResult.FailedReason != WSMessageCode.NONE)
                    {
                        throw new DataAccessException(singleResult.FailedReason.ToString());
                    }
                    return singleResult.Response;
                }
                else
                {
                    IServerSend instance = GetInstance(request);
                    return instance.SendRestRequest(request);
                }
            }
            catch (DataAccessException dae)
            {
                WXLog.Error("DataAccess.Send failed", dae);
                // DataAccessException from either branch is logged and rethrown with its message
                // only.
                throw new DataAccessException(dae.Message);
            }
            catch (Exception ex)
            {
                WXLog.Error("DataAccess.Send failed", ex);
                throw new DataAccessException("DataAccess通讯失败");
            }
            finally
            {
                WXLog.Debug("性能Log，DataAccess Send End");
            }
        }

        /// <summary>
        /// Runs SQL without parameters either remotely or through SQLiteHelper; the SQL text is
        /// logged separately at debug level on failure.
        /// </summary>
        public static int ExecuteNonQuery(string cmdText)
        {
            try
            {
                WXLog.Debug("性能Log，DataAccess ExecuteNonQuery Start");
                if (NeedTransition())
                {
                    ExecuteNonQueryNotify notify = new ExecuteNonQueryNotify(cmdText);
                    object result = Send(notify).TransferData;
                    // The reply carries the same notify type with Result filled in by the remote
                    // side.
                    ExecuteNonQueryNotify singleResult = (ExecuteNonQueryNotify)result;
                    return singleResult.Result;
                }
                else
                {
                    return SQLiteHelper.ExecuteNonQuery(cmdText);
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("DataAccess.ExecuteNonQuery failed", ex);
                WXLog.Debug("SQL:" + cmdText);
                throw new DataAccessException("无法执行SQL");
            }
            finally
            {
                WXLog.Debug("性能Log，DataAccess ExecuteNonQuery End");
            }
        }

        public static int ExecuteNonQuery(string cmdText, DataAccessParameter[] parameters)
        {
            try
            {
                WXLog.Debug("性能Log，DataAccess ExecuteNonQuery Start");
                // Null is turned into an empty array so the notify always carries an array;
                // afterwards the local branch's null check is always true.
                if (parameters == null) { parameters = new DataAccessParameter[0]; }
                if (NeedTransition())
                {
                    ExecuteNonQueryNotify notify = new ExecuteNonQueryNotify(cmdText, parameters);
                    object result = Send(notify).TransferData;
                    ExecuteNonQueryNotify singleResult = (ExecuteNonQueryNotify)result;
                    WXLog.Info("影响行数：" + singleResult.Result);
                    // The affected-row count is logged at Info on the remote path only.
                    return singleResult.Result;
                }
                else
                {
                    SQLiteParameter[] sqlpara = null;
                    if (parameters != null)
                    {
                        sqlpara = new SQLiteParameter[parameters.Length];
                        for (int i = 0; i < parameters.Length; i++)
                        {
                            sqlpara[i] = new SQLiteParameter();
                            sqlpara[i].ParameterName = parameters[i].ParameterName;
                            sqlpara[i].Value = parameters[i].Value;
                        }
                    }
                    return SQLiteHelper.ExecuteNonQuery(cmdText, sqlpara);

                }
            }
            catch (Exception ex)
            {
                WXLog.Error("DataAccess.ExecuteNonQuery failed", ex);
                // Unlike the other methods this rethrows the caught exception object itself, so
                // callers can see SQLite or cast exceptions rather than DataAccessException.
                throw ex;
            }
            finally
            {
                WXLog.Debug("性能Log，DataAccess ExecuteNonQuery End");
            }
        }

        public static List<Dictionary<string, Object>> Query(string sql, params DataAccessParameter[] parameters)
        {
            try
            {
                WXLog.Debug("性能Log，DataAccess Query Start");
                // An empty params array becomes null so both paths treat "no parameters" the same
                // way and the helper receives null instead of an empty array.
                if (parameters != null && parameters.Length == 0)
                {
                    parameters = null;
                }
                if (NeedTransition())
                {
                    QueryDictionaryNotify notify = new QueryDictionaryNotify(sql, parameters);
                    object result = Send(notify).TransferData;
                    QueryDictionaryNotify singleResult = (QueryDictionaryNotify)result;
                    // The rows come back inside the reply notify's Results property.
                    return singleResult.Results;
                }
                else
                {
                    SQLiteParameter[] sqlpara = null;
                    if (parameters != null)
                    {
                        sqlpara = new SQLiteParameter[parameters.Length];
                        for (int i = 0; i < parameters.Length; i++)
                        {
                            sqlpara[i] = new SQLiteParameter();
                            sqlpara[i].ParameterName = parameters[i].ParameterName;
                            sqlpara[i].Value = parameters[i].Value;
                        }
                    }
                    return SQLiteHelper.Query(sql, sqlpara);
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("DataAccess.Query failed", ex);
                throw new DataAccessException("无法执行SQL");
            }
            finally
            {
                WXLog.Debug("性能Log，DataAccess Query End");
            }
        }

        /// <summary>
        /// T needs a public parameterless constructor; turning rows into T objects is left to
        /// SQLiteHelper or the remote side.
        /// </summary>
        public static List<T> Query<T>(string sql, params DataAccessParameter[] parameters) where T : class, new()
        {
            try
            {
                WXLog.Debug("性能Log，DataAccess Query Start");
                if (parameters != null && parameters.Length == 0)
                {
                    parameters = null;
                }
                if (NeedTransition())
                {
                    QueryEntityNotify<T> notify = new QueryEntityNotify<T>(sql, parameters);
                    object result = Send(notify).TransferData;
                    QueryEntityNotify<T> singleResult =
                        (QueryEntityNotify<T>)result;
                    return singleResult.Results;
                }
                else
                {
                    SQLiteParameter[] sqlpara = null;
                    if (parameters != null)
                    {
                        sqlpara = new SQLiteParameter[parameters.Length];
                        for (int i = 0; i < parameters.Length; i++)
                        {
                            sqlpara[i] = new SQLiteParameter();
                            sqlpara[i].ParameterName = parameters[i].ParameterName;
                            sqlpara[i].Value = parameters[i].Value;
                        }
                    }
                    // Parameter names and values are copied one to one into SQLiteParameter
                    // objects before calling the helper.
                    return SQLiteHelper.Query<T>(sql, sqlpara);
                }
            }
            catch (Exception ex)
            {
                // The failing SQL text is included in the log line.
                WXLog.Error("DataAccess.Query 【" + sql + "】 failed", ex);
                throw new DataAccessException("执行检索失败");
            }
            finally
            {
                WXLog.Debug("性能Log，DataAccess Query End");
            }
        }

        /// <summary>
        /// 单表数据的分页检索
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="FieldList">要返回字段:a.id,a.password</param>
        /// <param name="Tables">检索表名称:CO_Employee as a</param>
        /// <param name="StrWhere">检索条件：a.id=1 or a.password='2222'</param>
        /// <param name="TbName">检索库名称:CO_Employee</param>
        /// <param name="StrID">为检索库主键字段:a.id</param>
        /// <param name="OrderBy">排序字段:a.id</param>
        /// <param name="CurrentNum">当前页码</param>
        /// <param name="PageNum">每页大小</param>
        /// <param name="AllCount">总大小</param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static List<T> Query<T>(string FieldList, string Tables, string StrWhere, string TbName, string StrID, string OrderBy, int CurrentNum, int PageNum, ref int AllCount, params DataAccessParameter[] parameters) where T : class, new()
        {
            // Counts all matching rows first; for Tables "CO_Employee as a" and StrWhere "a.id=1"
            // the text is "Select count(1) from CO_Employee as a where a.id=1".
            StringBuilder sb = new StringBuilder();
            sb.Append("Select count(1) from ");
            sb.Append(Tables);
            if (!string.IsNullOrEmpty(StrWhere))
            {
                sb.Append(" where " + StrWhere);
            }
            // The same parameters serve the count and the page query, so placeholders in StrWhere
            // are bound in both.
            AllCount = Convert.ToInt32(QueryForSingleValue(sb.ToString(), parameters).ToString());

            StringBuilder sb1 = new StringBuilder();
            sb1.Append("select ");
            sb1.Append(FieldList + " from ");
            sb1.Append(Tables);
            // All fragments are inserted verbatim into the SQL; only values passed as parameters
            // are bound.
            sb1.Append(" where " + StrID);//表主键
            // The subquery always selects a column named id from Tables, with the same alias.
            sb1.Append(" in(select id from ");
            sb1.Append(Tables);//分表名s 
            if (!string.IsNullOrEmpty(StrWhere))
            {
                sb1.Append(" where " + StrWhere);
            }
            sb1.Append(" ORDER BY " + OrderBy);
            // CurrentNum is 1-based: page 3 with PageNum 20 gives "limit 20 offset 40", and page 1
            // gives offset 0.
            sb1.Append(" limit " + PageNum + " offset " + (CurrentNum - 1) * PageNum + ")");

            // The outer ORDER BY is needed because filtering with IN does not keep the subquery's
            // order.
            sb1.Append(" ORDER BY " + OrderBy);//排序字段
            return Query<T>(sb1.ToString(), parameters);
        }

        /// <summary>
        /// Unlike the Query overloads, an empty parameter array is passed on as-is instead of being
        /// turned into null.
        /// </summary>
        public static Object QueryForSingleValue(string sql, params DataAccessParameter[] parameters)
        {
            try
            {
                WXLog.Debug("性能Log，DataAccess Query Start");
                if (NeedTransition())
                {
                    QueryObjectNotify notify = new QueryObjectNotify(sql, parameters);
                    object result = Send(notify).TransferData;
                    QueryObjectNotify singleResult =
                        (QueryObjectNotify)result;
                    return singleResult.Results;
                }
                else
                {
                    SQLiteParameter[] sqlpara = null;
                    if (parameters != null)
                    {
                        sqlpara = new SQLiteParameter[parameters.Length];
                        for (int i = 0; i < parameters.Length; i++)
                        {
                            sqlpara[i] = new SQLiteParameter();
                            sqlpara[i].ParameterName = parameters[i].ParameterName;
                            sqlpara[i].Value = parameters[i].Value;
                        }
                    }

                    // Returns whatever the helper's ExecuteScalar yields; the paging query
                    // converts it with ToString, so it must not be null there.
                    return SQLiteHelper.ExecuteScalar(sql, sqlpara);
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("DataAccess.Query 【" + sql + "】 failed", ex);
                throw new DataAccessException("无法执行SQL");
            }
            finally
            {
                WXLog.Debug("性能Log，DataAccess Query End");
            }
        }

        /// <summary>
        /// Runs one command for the items of list; isTran is passed through unchanged to the helper
        /// or the remote side.
        /// </summary>
        public static int ExecuteNonQueryBatch<T>(List<T> list, string cmdText, bool isTran, params DataAccessParameter[] parameters) where T : class, new()
        {
            try
            {
                WXLog.Debug("性能Log，ExecuteNonQueryBatch Start");

                if (parameters != null && parameters.Length == 0)
                {
                    parameters = null;
                }
                if (NeedTransition())
                {
                    ExecuteNonQueryBatchNotify<T> notify = new ExecuteNonQueryBatchNotify<T>(list, cmdText, isTran, parameters);
                    object result = Send(notify).TransferData;
                    ExecuteNonQueryBatchNotify<T> singleResult = (ExecuteNonQueryBatchNotify<T>)result;
                    return singleResult.Result;
                }
                else
                {
                    SQLiteParameter[] sqlpara = null;
                    if (parameters != null)
                    {
                        sqlpara = new SQLiteParameter[parameters.Length];
                        for (int i = 0; i < parameters.Length; i++)
                        {
                            sqlpara[i] = new SQLiteParameter();
                            // Only parameter names are copied here; Value is left unset on each
                            // SQLiteParameter.
                            sqlpara[i].ParameterName = parameters[i].ParameterName;
                        }
                    }
                    return SQLiteHelper.ExecuteNonQueryBatch<T>(list, cmdText, isTran, sqlpara);
                }

            }
            catch (Exception ex)
            {
                // The command text is included in the log line.
                WXLog.Error("DataAccess.ExecuteNonQueryBatch 【" + cmdText + "】 failed", ex);
                throw new DataAccessException("执行批量处理失败");
            }
            finally
            {
                WXLog.Debug("性能Log，ExecuteNonQueryBatch End");
            }
        }
    }

}
