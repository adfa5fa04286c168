/*
 * Defines the remote object a server process publishes, plus the delegate types used on both
 * sides. A client's proxy call to Call crosses the IPC channel and runs in the server process,
 * where it is handed to the handler subscribed to ServerReceivedEventHandler, and the handler's
 * CommunicationData result is serialized back. The lease set up in InitializeLifetimeService keeps
 * the published object from being disconnected by the remoting lifetime manager for a long time.
 */
using System;
using System.Runtime.Remoting.Lifetime;
using System.Security.Permissions;

namespace belbebex.wpos.App.Util.Communication
{
    /// <summary>
    /// 服务器端接收信息时delegate
    /// </summary>
    /// <param name="receivedDTO"></param>
    /// <returns>発動状態を管理するデータ（待機判定に使用）</returns>
    public delegate CommunicationData ServerReceivedDelegate(CommunicationData receivedDTO);

    /// <summary>
    /// 用户端接收数据delegate
    /// </summary>
    /// <param name="receivedDTO"></param>
    public delegate void ClientASyncReceivedDelegate(CommunicationData receivedDTO);

    /// <summary>
    /// 远程对象类.
    /// （MarshalByRefObject）
    /// </summary>
    public class CommunicationRemoteMessage : MarshalByRefObject
    {
        /// <summary>
        /// 接收处理时事件
        /// </summary>
        public event ServerReceivedDelegate ServerReceivedEventHandler;

        /// <summary>
        /// 远程对象メッセージング 远程对象的实例和方法
        /// </summary>
        /// <param name="sendData">信息对象（受信データ）</param>
        /// <returns>返信値</returns>
        public CommunicationData Call(CommunicationData sendData)
        {
            // 受信处理
            if (ServerReceivedEventHandler != null)
            {
                // When several handlers are subscribed, all of them run and only the last one's
                // return value comes back, as with any multicast delegate.
                return ServerReceivedEventHandler(sendData);
            }
            // With no handler the reply is null, which Send treats as a failed attempt.
            return null;
        }


        /// <summary>
        /// 对象实现的寿命控制
        /// </summary>
        /// <returns></returns>
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService()
        {
            ILease lease = (ILease)base.InitializeLifetimeService();
            // Lease properties can be changed only while the lease is still in its Initial state;
            // setting them later throws, so an already active lease is returned unchanged.
            if (lease.CurrentState == LeaseState.Initial)
            {
                // 初期状態である場合のみ各プロパティを再設定
                // 設定値は MSDN http://msdn.microsoft.com/ja-jp/library/3xyhsf3z.aspx を参考にしています

                // 允许对应远程对象使用的下限时间，也就是最初始的生存时间
                // 如果是远程对象全部的登记情报都从登记范围中消失，根据垃圾回收的时间指定
                lease.InitialLeaseTime = TimeSpan.FromDays(365);

                // 当对象被远程客户端调用时，达到为此对象发行租约的最小时间，也就是续期时间
                lease.RenewOnCallTime = TimeSpan.FromSeconds(15);
 
                // 发布此对象时将进行Sponsor调用，sponsor调用等候他在上限时间的最大时间
                lease.SponsorshipTimeout = TimeSpan.FromMinutes(2);
            }
            // A 365-day initial lease, renewed to at least 15 seconds on each call, keeps the
            // marshaled object reachable for a year from its creation whether or not clients call
            // it.
            return lease;

        }
    }

}
