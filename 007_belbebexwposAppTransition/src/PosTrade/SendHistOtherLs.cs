using System;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAO;
using belbebex.wpos.App.DTO.Server.PosTrade;
using belbebex.wpos.App.Util.Communication;

namespace belbebex.wpos.App.Transition.PosTrade
{
    /// <summary>
    /// 非交易流水上传：sends the POS's HistOtherLsRequest to the server and answers with the server's response.
    /// </summary>
    static class SendHistOtherLs
    {
        internal static CommunicationData SendHistOtherLsNew(CommunicationData receivedData)
        {
            try
            {
                HistOtherLsRequest request = (HistOtherLsRequest)receivedData.TransferData;
                return new CommunicationData(true, DataAccess.Send(request));
            }
            catch (Exception ex)
            {
                WXLog.Error("SendHistOtherLs.SendHistOtherLsNew failed", ex);
                return new CommunicationData();
            }
        }
    }
}
