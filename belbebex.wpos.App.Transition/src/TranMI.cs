/*
 * Dispatches each incoming CommunicationData to the handler for its payload type and returns that
 * handler's answer. Null messages and null payloads get an empty CommunicationData, and standby
 * messages are echoed back with Status set to true. Configuration requests share one lock, and
 * database and history-send requests share another. So at most one request from each group runs at
 * a time, while the two groups can proceed in parallel. Payloads matching no test go to
 * Management.Action.Answer without taking a lock.
 */
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DTO.Process.Configuration;
using belbebex.wpos.App.DTO.Process.SQLAccess;
using belbebex.wpos.App.DTO.Server.PosTrade;
using belbebex.wpos.App.Transition.Database;
using belbebex.wpos.App.Transition.PosTrade;
using belbebex.wpos.App.Transition.Configuration;
using belbebex.wpos.App.Util.Communication;
using System;

namespace belbebex.wpos.App.Transition
{
    static class TranMI
    {
        /// <summary>
        /// Serializes the ConfigFile, CommonConfigFile and SystemSetting handlers against each
        /// other.
        /// </summary>
        private static object configFileObject = new object();
        /// <summary>
        /// Guards every SqlLiteAccess call and the SendHistLs sends, so a history send never
        /// overlaps a database request.
        /// </summary>
        private static object sqlLiteObject = new object();

        internal static CommunicationData ServerReceived(CommunicationData receivedData)
        {
            CommunicationData answerData;
            if(receivedData == null)
            {
                WXLog.Info("传递信号为null，忽略。");
                answerData = new CommunicationData();
            }
            else if (receivedData.IsStandby)
            {
                receivedData.Status = true;
                answerData = receivedData;
            }
            else if (receivedData.TransferData == null)
            {
                WXLog.Info("传递信号为null，忽略。");
                answerData = new CommunicationData();
            }
            else
            {
                // dataType is needed for the two generic cases below, which cannot be matched with
                // an is test because their type argument varies.
                Type dataType = receivedData.TransferData.GetType();
                // Branches are tested in order and the first match wins, so a payload is handled
                // by the earliest branch whose type it passes.
                if (receivedData.TransferData is ConfigurationNotify)
                {
                    lock (configFileObject)
                    {
                        answerData = ConfigFile.Answer(receivedData);
                    }
                }else if (receivedData.TransferData is CommonConfigurationNotify)
                {
                    lock (configFileObject)
                    {
                        answerData = CommonConfigFile.Answer(receivedData);
                    }
                }
                else if (receivedData.TransferData is SystemSettingNotify)
                {
                    lock (configFileObject)
                    {
                        answerData = SystemSetting.Answer(receivedData);
                    }
                }
                else if (receivedData.TransferData is ExecuteNonQueryNotify)
                {
                    lock (sqlLiteObject)
                    {
                        answerData = SqlLiteAccess.ExecuteNonQuery(receivedData);
                    }
                }
                else if (receivedData.TransferData is BeginTransactionNotify)
                {
                    lock (sqlLiteObject)
                    {
                        answerData = SqlLiteAccess.BeginTransaction(receivedData);
                    }
                }else if (receivedData.TransferData is QueryDictionaryNotify)
                {
                    lock (sqlLiteObject)
                    {
                        answerData = SqlLiteAccess.QueryDictionary(receivedData);
                    }
                }
                else if (receivedData.TransferData is QueryObjectNotify)
                {
                    lock (sqlLiteObject)
                    {
                        answerData = SqlLiteAccess.QueryObject(receivedData);
                    }
                }
                else if (dataType.IsGenericType && dataType.Name.StartsWith("QueryEntityNotify"))
                {
                    lock (sqlLiteObject)
                    {
                        answerData = SqlLiteAccess.QueryEntity(receivedData);
                    }
                }
                else if (dataType.IsGenericType && dataType.Name.StartsWith("ExecuteNonQueryBatch"))
                {
                    lock (sqlLiteObject)
                    {
                        answerData = SqlLiteAccess.ExecuteNonQueryBatch(receivedData);
                    }
                }
                else if (receivedData.TransferData is HistOtherLsRequest)
                {
                    lock (sqlLiteObject)
                    {
                        answerData = SendHistLs.SendHistLsNew(receivedData);
                    }
                }
                else if (receivedData.TransferData is HistLsSendRequest)
                {
                    lock (sqlLiteObject)
                    {
                        answerData = SendHistLs.SendHistLsNew(receivedData);
                    }
                }
                else if (receivedData.TransferData is HistLSPosLogRequest)
                {
                    lock (sqlLiteObject)
                    {
                        answerData = SendHistLs.SendHistLsNew(receivedData);
                    }
                }
                else
                {
                    // Fallback for every other payload; it runs outside both locks, so such
                    // requests can overlap each other and the locked groups.
                    answerData = Transition.Management.Action.Answer(receivedData);
                }
            }
            return answerData;
        }
    }
}
