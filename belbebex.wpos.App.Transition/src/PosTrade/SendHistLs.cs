using System;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAO;
using belbebex.wpos.App.DTO;
using belbebex.wpos.App.Util.Communication;

namespace belbebex.wpos.App.Transition.PosTrade
{
    /// <summary>
    /// 流水上传：sends the POS's upload request (交易流水 HistLsSendRequest, 非交易流水 HistOtherLsRequest,
    /// POS日志 HistLSPosLogRequest) to the server and answers with the server's response.
    /// </summary>
    static class SendHistLs
    {
        internal static CommunicationData SendHistLsNew(CommunicationData receivedData)
        {
            try
            {
                IRestRequest request = (IRestRequest)receivedData.TransferData;
                return new CommunicationData(true, DataAccess.Send(request));
            }
            catch (Exception ex)
            {
                WXLog.Error("SendHistLs.SendHistLsNew failed", ex);
                return new CommunicationData();
            }
        }
    }
}
