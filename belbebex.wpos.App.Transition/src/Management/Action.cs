using System;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAO;
using belbebex.wpos.App.DTO;
using belbebex.wpos.App.DTO.Process.SendRest;
using belbebex.wpos.App.Util.Communication;

namespace belbebex.wpos.App.Transition.Management
{
    /// <summary>
    /// Answers the requests TranMI does not route to the configuration or database handlers: a
    /// REST request another process passes on (DataAccess.Send) is sent from here.
    /// </summary>
    static class Action
    {
        internal static CommunicationData Answer(CommunicationData receivedData)
        {
            try
            {
                SendRestProcessNotify notify = receivedData.TransferData as SendRestProcessNotify;
                if (notify == null)
                {
                    WXLog.Info("通信要求不明确：" + receivedData.ToString());
                    return new CommunicationData(null);
                }
                SendRestProcessNotifyResult result = new SendRestProcessNotifyResult(null);
                try
                {
                    result.Response = DataAccess.Send(notify.Request);
                }
                catch (DataAccessException dae)
                {
                    WXLog.Error("Transition Send failed", dae);
                    WSMessageCode code;
                    result.FailedReason = Enum.TryParse(dae.Message, out code) ? code : WSMessageCode.ZW03;
                }
                return new CommunicationData(true, result);
            }
            catch (Exception ex)
            {
                WXLog.Error("发生异常。", ex);
                return new CommunicationData(null);
            }
        }
    }
}
