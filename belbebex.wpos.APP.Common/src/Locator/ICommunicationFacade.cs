namespace belbebex.wpos.App.Common.Locator
{
    /// <summary>
    /// 进程通讯接口。
    /// </summary>
	public interface ICommunicationFacade
	{
		/// <summary>
		/// 注册回调接口服务。
        /// 按指定的通讯方式注册。
		/// </summary>
		/// <param name="communicationID">被注册的通讯ID。</param>
		/// <param name="receivedHandler">委托定义（不包含重连接口）。</param>
		/// <returns>true/false.</returns>
		bool RegisterServer(CommunicationID communicationID, belbebex.wpos.App.Util.Communication.ServerReceivedDelegate receivedHandler);
        /// <summary>
        /// 注册回调接口服务。
        /// 服务注册为"共享方式"。
        /// </summary>
        /// <param name="communicationID">被注册的通讯ID。</param>
        /// <param name="receivedHandler">委托定义（不包含重连接口）。</param>
        /// <returns>true/false.</returns>
        bool RegisterServer(string communicationID, belbebex.wpos.App.Util.Communication.ServerReceivedDelegate receivedHandler);

		/// <summary>
		/// 检测进程是否已经启动。
		/// </summary>
		/// <param name="communicationID">进程通讯ID。</param>
		/// <param name="timeoutTimes">超时终止时间（单位：s）。</param>
		/// <returns>true/false.</returns>
		bool CheckServerStandby(CommunicationID communicationID, uint timeoutTimes);
        /// <summary>
        /// 检测进程是否已经启动。
        /// </summary>
        /// <param name="communicationID">进程通讯ID。</param>
        /// <param name="timeoutTimes">超时终止时间（单位：s）。</param>
        /// <returns>true/false.</returns>
        bool CheckServerStandby(string communicationID, uint timeoutTimes);

		/// <summary>
		/// 同步发送数据。
		/// </summary>
		/// <param name="communicationID">进程通讯ID。</param>
		/// <param name="reqData">发送的数据。</param>
		/// <returns>回应数据内容。</returns>
		belbebex.wpos.App.Util.Communication.CommunicationData Send(CommunicationID communicationID, belbebex.wpos.App.Util.Communication.CommunicationData reqData);
        /// <summary>
        /// 同步发送数据。
        /// </summary>
        /// <param name="communicationID">进程通讯ID。</param>
        /// <param name="reqData">发送的数据。</param>
        /// <returns>回应数据内容。</returns>
        belbebex.wpos.App.Util.Communication.CommunicationData Send(string communicationID, belbebex.wpos.App.Util.Communication.CommunicationData reqData);

		/// <summary>
		/// 异步发送数据。
		/// </summary>
		/// <param name="communicationID">进程通讯ID。</param>
		/// <param name="reqData">发送的数据。</param>
		/// <param name="delgate">回调接口。</param>
		/// <returns>true/false, 发送成功否。</returns>
		bool SendASync(CommunicationID communicationID, belbebex.wpos.App.Util.Communication.CommunicationData reqData, belbebex.wpos.App.Util.Communication.ClientASyncReceivedDelegate delgate);
        /// <summary>
        /// 异步发送数据。
        /// </summary>
        /// <param name="communicationID">进程通讯ID。</param>
        /// <param name="reqData">发送的数据。</param>
        /// <param name="delgate">回调接口。</param>
        /// <returns>true/false, 发送成功否。</returns>
        bool SendASync(string communicationID, belbebex.wpos.App.Util.Communication.CommunicationData reqData, belbebex.wpos.App.Util.Communication.ClientASyncReceivedDelegate delgate);
	}
}
