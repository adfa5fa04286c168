using System;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAO;
using belbebex.wpos.App.DTO.Server.PosTrade;
using belbebex.wpos.App.Util.Communication;

namespace belbebex.wpos.App.Transition.PosTrade
{
    /// <summary>
    /// 交易流水上传：sends the POS's HistLsSendRequest to the server and answers with the server's response.
    /// </summary>
    static class SendHistLs
    {
        internal static CommunicationData SendHistLsNew(CommunicationData receivedData)
        {
            try
            {
                HistLsSendRequest request = (HistLsSendRequest)receivedData.TransferData;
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
