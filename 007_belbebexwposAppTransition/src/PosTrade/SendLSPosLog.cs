using System;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAO;
using belbebex.wpos.App.DTO.Server.PosTrade;
using belbebex.wpos.App.Util.Communication;

namespace belbebex.wpos.App.Transition.PosTrade
{
    /// <summary>
    /// POS日志上传：sends the POS's HistLSPosLogRequest to the server and answers with the server's response.
    /// </summary>
    static class SendLSPosLog
    {
        internal static CommunicationData SendHistLsLogNew(CommunicationData receivedData)
        {
            try
            {
                HistLSPosLogRequest request = (HistLSPosLogRequest)receivedData.TransferData;
                return new CommunicationData(true, DataAccess.Send(request));
            }
            catch (Exception ex)
            {
                WXLog.Error("SendLSPosLog.SendHistLsLogNew failed", ex);
                return new CommunicationData();
            }
        }
    }
}
