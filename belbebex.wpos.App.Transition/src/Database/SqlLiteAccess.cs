/*
 * Carries out database requests that arrive as CommunicationData messages. Each method reads the
 * request object from TransferData, runs it through the DataAccess helpers, writes the outcome
 * back onto that same object, and returns it wrapped in a CommunicationData built with true.
 * Generic requests (entity queries and batch executes) are handled by reflection: properties are
 * read by name, and the matching generic DataAccess method is bound to the request's first type
 * argument. Failures are logged and answered with a parameterless CommunicationData instead of
 * being thrown to the caller. TranMI calls these methods while holding its shared database lock.
 */
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAO;
using belbebex.wpos.App.DTO;
using belbebex.wpos.App.DTO.Process.SQLAccess;
using belbebex.wpos.App.Util.Communication;
using belbebex.wpos.App.Util.Utility;
using System;
using System.Reflection;

namespace belbebex.wpos.App.Transition.Database
{
    static class SqlLiteAccess
    {
        /// <summary>
        /// Expects TransferData to be a generic type whose first type argument is the entity type,
        /// with SQL, Parameters and a settable Results property; the value returned by
        /// DataAccess.Query for that entity type is stored into Results.
        /// </summary>
        internal static CommunicationData QueryEntity(CommunicationData receivedData)
        {
            try
            {
                object data = receivedData.TransferData;
                Type dataType = data.GetType();
                // For a request of type X<Order>, entityType is Order; a non-generic request gets
                // an empty array here, so indexing [0] throws and the catch answers with an empty
                // CommunicationData.
                Type entityType = dataType.GetGenericArguments()[0];
                string sql = ReflectionUtil.GetOnePropertyValue(data, "SQL");
                PropertyInfo parametersProperty = dataType.GetProperty("Parameters");
                object parameters = parametersProperty.GetValue(data, null);
                Type DAType = typeof(DataAccess);
                MethodInfo[] minfo = DAType.GetMethods();
                MethodInfo mi = null;
                // Takes the first public method named Query that is generic, as returned by
                // GetMethods; the IsGenericMethod test skips the non-generic Query used by
                // QueryDictionary.
                for (int i = 0; i < minfo.Length; i++)
                {
                    if (minfo[i].IsGenericMethod && minfo[i].Name == "Query")
                    {
                        mi = minfo[i].MakeGenericMethod(new Type[] { entityType });
                        break;
                    }
                }
                if (mi == null)
                {
                    WXLog.Error("SqlLiteAccess.QueryEntity Query方法未找到");
                    return new CommunicationData();
                }
                // Invoked as a static method, so the target is null, with sql and parameters
                // passed in that order; any exception raised by the query comes out of Invoke and
                // lands in the catch.
                object result = mi.Invoke(null, new object[] { sql, parameters });
                PropertyInfo resultsProperty = dataType.GetProperty("Results");
                resultsProperty.SetValue(data, result, null);
                // The request object itself, now carrying Results, is what goes back to the
                // caller.
                return new CommunicationData(true, data);
            }
            catch (Exception ex)
            {
                WXLog.Error("SqlLiteAccess.QueryEntity failed", ex);
                return new CommunicationData();
            }
        }

        /// <summary>
        /// Stores a new DataAccessTransaction, created at the requested IsolationLevel, on the
        /// request so the caller receives it in the answer.
        /// </summary>
        internal static CommunicationData BeginTransaction(CommunicationData receivedData)
        {
            try
            {
                BeginTransactionNotify data = (BeginTransactionNotify)receivedData.TransferData;
                // DataAccessTransaction opens its own connection and transaction; its constructor
                // is internal to DataAccess, so it is reached by reflection like the calls above.
                data.DataAccessTransaction = Activator.CreateInstance(typeof(DataAccessTransaction),
                    BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { data.IsolationLevel }, null);
                return new CommunicationData(true, data);
            }
            catch (Exception ex)
            {
                WXLog.Error("SqlLiteAccess.BeginTransaction failed", ex);
                return new CommunicationData();
            }
        }

        internal static CommunicationData QueryDictionary(CommunicationData receivedData)
        {
            try
            {
                QueryDictionaryNotify data = (QueryDictionaryNotify)receivedData.TransferData;
                // A Parameters value that is not a DataAccessParameter[] makes this cast throw
                // InvalidCastException, giving an empty answer; a null value passes through as
                // null.
                DataAccessParameter[] parameters = (DataAccessParameter[])data.Parameters;
                data.Results = DataAccess.Query(data.SQL, parameters);
                return new CommunicationData(true, data);
            }
            catch (Exception ex)
            {
                WXLog.Error("SqlLiteAccess.QueryDictionary failed", ex);
                return new CommunicationData();
            }
        }

        internal static CommunicationData QueryObject(CommunicationData receivedData)
        {
            try
            {
                QueryObjectNotify data = (QueryObjectNotify)receivedData.TransferData;
                DataAccessParameter[] parameters = (DataAccessParameter[])data.Parameters;
                // Results holds the single value from QueryForSingleValue rather than a row set.
                data.Results = DataAccess.QueryForSingleValue(data.SQL, parameters);
                return new CommunicationData(true, data);
            }
            catch (Exception ex)
            {
                WXLog.Error("SqlLiteAccess.QueryDictionary failed", ex);
                return new CommunicationData();
            }
        }

        internal static CommunicationData ExecuteNonQuery(CommunicationData receivedData)
        {
            try
            {
                ExecuteNonQueryNotify data = (ExecuteNonQueryNotify)receivedData.TransferData;
                int result;
                // Text runs CmdText with no parameters; Param converts Parameters with an as-cast,
                // so a value of another type becomes null instead of throwing; any other Type
                // reaches NotSupportedException and an empty answer.
                if (data.Type == ExecuteNonQueryNotify.ExecuteNonQueryType.Text)
                {
                    result = DataAccess.ExecuteNonQuery(data.CmdText);
                }
                else if (data.Type == ExecuteNonQueryNotify.ExecuteNonQueryType.Param)
                {
                    result = DataAccess.ExecuteNonQuery(data.CmdText, data.Parameters as DataAccessParameter[]);
                }
                else
                {
                    throw new NotSupportedException();
                }
                // Result carries the int returned by DataAccess.ExecuteNonQuery back to the
                // caller.
                data.Result = result;
                return new CommunicationData(true, data);
            }
            catch (Exception ex)
            {
                WXLog.Error("SqlLiteAccess.ExecuteNonQuery failed", ex);
                return new CommunicationData();
            }
        }

        /// <summary>
        /// Batch counterpart for generic requests: reads CmdText, Parameters, list and IsTran by
        /// name and calls the generic DataAccess.ExecuteNonQueryBatch bound to the request's first
        /// type argument, storing its return value in Result.
        /// </summary>
        internal static CommunicationData ExecuteNonQueryBatch(CommunicationData receivedData)
        {
            try
            {
                try
                {
                    object data = receivedData.TransferData;
                    Type td = data.GetType();
                    Type et = td.GetGenericArguments()[0];
                    string CmdText = ReflectionUtil.GetOnePropertyValue(data, "CmdText");
                    PropertyInfo property = td.GetProperty("Parameters");
                    object parameters = property.GetValue(data, null);
                    property = td.GetProperty("list");
                    object list = property.GetValue(data, null);
                    property = td.GetProperty("IsTran");
                    // The unboxing cast needs IsTran to be a bool property; if the property is
                    // absent, GetProperty returns null and the call throws, which ends in an empty
                    // answer.
                    bool IsTran = (bool)property.GetValue(data, null);

                    Type DAType = typeof(DataAccess);
                    MethodInfo[] minfo = DAType.GetMethods();
                    MethodInfo mi = null;
                    for (int i = 0; i < minfo.Length; i++)
                    {
                        if (minfo[i].IsGenericMethod && minfo[i].Name == "ExecuteNonQueryBatch")
                        {
                            mi = minfo[i].MakeGenericMethod(new Type[] { et });
                            break;
                        }
                    }
                    if (mi == null)
                    {
                        WXLog.Error("SqlLiteAccess.QueryEntity Query方法未找到");
                        return new CommunicationData();
                    }
                    // Arguments go in the order list, command text, transaction flag, parameters;
                    // IsTran is passed straight through to DataAccess.
                    object result = mi.Invoke(null, new object[] { list, CmdText, IsTran, parameters });
                    property = td.GetProperty("Result");
                    property.SetValue(data, result, null);
                    return new CommunicationData(true, data);
                }
                catch (Exception ex)
                {
                    WXLog.Error("SqlLiteAccess.QueryEntity failed", ex);
                    return new CommunicationData();
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("SqlLiteAccess.ExecuteNonQuery failed", ex);
                return new CommunicationData();
            }
        }
    }
}
