using belbebex.wpos.App.DTO;

namespace belbebex.wpos.App.DAO.Send
{
    /// <summary>
    /// 服务器请求发送接口：真实服务器（RealServerRequestSend）或模拟应答（DummyRequestSend）
    /// </summary>
    interface IServerSend
    {
        IRestResponse SendRestRequest(IRestRequest sendData);
    }
}
