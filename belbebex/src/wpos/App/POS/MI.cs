/*
 * Handles data received on the server side. Empty input (null data, or a non-standby message with
 * no payload) is logged and answered with an empty CommunicationData. Standby probes are echoed
 * back, and real payloads go to Management.Action.Answer.
 */
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Util.Communication;
using System;
using belbebex.wpos.App.DTO.Process;
using belbebex.wpos.App.Common.AppManagement;


namespace belbebex.wpos.App.POS
{
    class MI
    {
        /// <summary>
        /// 服务器端接收到数据的处理
        /// </summary>
        internal static CommunicationData ServerReceived(CommunicationData receivedData)
        {
            if (receivedData == null)
            {
                WXLog.Info("传递信号为null，忽略。");
                return new CommunicationData(null);
            }

            // A standby probe needs no handling: the same object comes back with Status set to
            // true.
            if (receivedData.IsStandby)
            {
                receivedData.Status = true;
                return receivedData;
            }

            if (receivedData.TransferData == null)
            {
                WXLog.Info("传递信号为null，忽略。");
                return new CommunicationData(null);
            }

            // The payload is known to be non-null at this point, so the reply is whatever Answer
            // builds from it.
            return Management.Action.Answer(receivedData);
        }

    }
}
