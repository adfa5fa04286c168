/*
 * Entry point for incoming network messages. It filters out null messages and answers standby
 * probes, and hands everything else to Management.Action.Answer.
 */
using System;
using allaZa.Management;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Util;
using belbebex.wpos.App.Util.Communication;

namespace allaZa
{
    /// <summary>
    /// 对外提供的服务
    /// （网络模块）
    /// </summary>
    class MI
    {
        /// <summary>
        /// 被动响应网络通讯
        /// </summary>
        /// <param name="receivedData"></param>
        internal static CommunicationData ServerReceived(CommunicationData receivedData)
        {
            // A null message gets an empty CommunicationData reply instead of an exception.
            if (receivedData == null)
            {
                WXLog.Info("传递信号为null，忽略。");
                return new CommunicationData(null);
            }

            // A standby probe is echoed back with Status set to true and is not dispatched.
            if (receivedData.IsStandby == true)
            {
                receivedData.Status = true;
                return receivedData;
            }

            if (receivedData.TransferData == null)
            {
                WXLog.Info("传递信号为null，忽略。");
                return new CommunicationData(null);
            }

            // Answer catches its own errors and returns an empty reply.
            return Management.Action.Answer(receivedData);
        }
    }
}
