/*
 * Exposes the static Communication calls as instance methods of ICommunicationFacade, so callers
 * can obtain it through ServiceLocator.GetInstance<ICommunicationFacade>(), whose default table
 * maps the interface to this class. Each operation has a CommunicationID overload and a string
 * overload, and only the string overloads call Communication, except for RegisterServer.
 * CheckServerStandby and RegisterServer rethrow a SecurityException as CommonException, keeping
 * the original as the inner exception, while Send and SendASync add no handling. Registering
 * through the CommunicationID overload also stores the ID in ServiceLocator, where
 * RegisterServerID reads it back.
 */
using belbebex.wpos.App.Util.Communication;
using System.Security;

namespace belbebex.wpos.App.Common.Locator
{
    /// <summary>对通信单元的外覗类
    /// </summary>
    /// <remarks>不能将该类设置为sealed，语言规范中static类不能继续sealed</remarks>
    public class CommunicationFacade : ICommunicationFacade
    {
        /// <summary>检查通信是否正在等待，该方法调用需要传送参数communicationID
        /// </summary>
        /// <param name="communicationID">当前系统的通信ID</param>
        /// <param name="timeoutTimes">超时值，多少ms为一个基数，[必须大于0]</param>
        /// <returns>true：服务器端处于等待状态;false：服务器忙</returns>
        public bool CheckServerStandby(CommunicationID communicationID, uint timeoutTimes)
        {
            // The ID is passed on as its ToString text, so both overloads reach Communication with
            // the same key and share the exception wrapping below.
            return this.CheckServerStandby(communicationID.ToString(), timeoutTimes);
        }

        /// <summary>检查通信是否正在等待，该方法可用于服务端的查询，所有客户端需要传入对方通信的ID
        /// </summary>
        /// <param name="communicationID">通信ID，所有通信ID都可在CommunicationID中得到对应的索引。</param>
        /// <param name="timeoutTimes">超时值，多少ms为一个基数，[必须大于0]</param>
        /// <returns>true：服务器端处于等待状态;false：服务器忙</returns>
        /// <remarks>返回服务端的状态，尽管当前没有忙碌，返回true也并不能100%保证在数据传输完之前不处忙碌
        /// 因为这种返回只是在string.compareto和lock返回时得到的。</remarks>
        public bool CheckServerStandby(string communicationID, uint timeoutTimes)
        {
            try
            {
                return belbebex.wpos.App.Util.Communication.Communication.CheckServerStandby(communicationID, timeoutTimes);
            }
            catch (SecurityException ex)
            {
                // Only SecurityException is translated; its message is copied and it stays
                // reachable as the inner exception, and any other exception passes through
                // unchanged.
                throw new CommonException(ex.Message, ex);
            }
        }

        /// <summary>在通信单元中注册当前的Server
        /// </summary>
        /// <param name="communicationID"> 通信ID，所有通信ID都可在CommunicationID中得到对应的索引。</param>
        /// <param name="receivedHandler"> 消息则调用的委托，请参考ServerReceivedDelegate</param>
        /// <returns>true：注册成功;false：注册失败</returns>
        /// <remarks>该方法使用时发送方调用 SendPreCheck，并接受到比对方Server 按 PreCheckPeriod 的返回时，将立刻调用</remarks>
        public bool RegisterServer(CommunicationID communicationID, ServerReceivedDelegate receivedHandler)
        {
            try
            {
                // This overload calls Communication itself, not the string overload, so that it
                // can record the ID afterwards.
                if(belbebex.wpos.App.Util.Communication.Communication.RegisterServer(communicationID.ToString(), receivedHandler))
                {
                    // The ID is recorded only when registration reports success; on false, the
                    // value RegisterServerID returns stays as it was.
                    ServiceLocator.GetInstance().RegisterServer(communicationID);
                    return true; 
                }

                return false;
            }
            catch (SecurityException ex)
            {
                throw new CommonException(ex.Message, ex);
            }
        }

        /// <summary>在通信单元中注册当前的Server
        /// </summary>
        /// <param name="communicationID"> 通信ID，所有通信ID都可在CommunicationID中得到对应的索引。</param>
        /// <param name="receivedHandler"> 消息则调用的委托，请参考ServerReceivedDelegate</param>
        /// <returns>true：注册成功;false：注册失败</returns>
        /// <remarks>该方法使用时发送方调用 SendPreCheck，并接受到比对方Server 按 PreCheckPeriod 的返回时，将立刻调用</remarks>
        public bool RegisterServer(string communicationID, ServerReceivedDelegate receivedHandler)
        {
            try
            {
                // Registering by string records nothing in ServiceLocator, so RegisterServerID
                // keeps its previous value after this path.
                return belbebex.wpos.App.Util.Communication.Communication.RegisterServer(communicationID.ToString(), receivedHandler);
            }
            catch (SecurityException ex)
            {
                throw new CommonException(ex.Message, ex);
            }
        }

        /// <summary>发送同步消息到通信服务端
        /// </summary>
        /// <param name="communicationID">上下文中的通信ID，所有通信ID都可在CommunicationID中得到对按的索引。</param>
        /// <param name="reqData">通信ID</param>
        /// <returns>接受的消息,null表示发生错误</returns>
        /// <remarks>方法返回时可以启动Thread,开启线程来处理接受的数据</remarks>
        public CommunicationData Send(CommunicationID communicationID, CommunicationData reqData)
        {
            // Converts the ID with ToString and delegates, so any change to sending belongs in the
            // string overload.
            return this.Send(communicationID.ToString(), reqData);
        }

        /// <summary>发送同步消息到通信服务端
        /// </summary>
        /// <param name="communicationID">上下文中的通信ID，所有通信ID都可在CommunicationID中得到对按的索引。</param>
        /// <param name="reqData">通信数据</param>
        /// <returns>接受的消息,null表示发生错误</returns>
        /// <remarks>方法返回时可以启动Thread,开启线程来处理接受的数据</remarks>
        public CommunicationData Send(string communicationID, CommunicationData reqData)
        {
            // There is no try/catch here, so a SecurityException from Communication reaches the
            // caller as is rather than as CommonException.
            return belbebex.wpos.App.Util.Communication.Communication.Send(communicationID, reqData);
        }

        /// <summary>发送异步消息到通信服务端
        /// </summary>
        /// <param name="communicationID">上下文中的通信ID，所有通信ID都可在CommunicationID中得到对按的索引。</param>
        /// <param name="reqData">请求数据</param>
        /// <param name="delgate">ClientReceivedDelegate委托的具体实现</param>
        /// <returns>true：成功启动线程;false：失败</returns>
        /// <remarks>方法返回时可以启动Thread,开启线程来处理接受的数据</remarks>
        public bool SendASync(CommunicationID communicationID, CommunicationData reqData, ClientASyncReceivedDelegate delgate)
        {
            return this.SendASync(communicationID.ToString(), reqData, delgate);
        }

        /// <summary>发送异步消息到通信服务端
        /// </summary>
        /// <param name="communicationID">上下文中的通信ID，所有通信ID都可在CommunicationID中得到对按的索引。</param>
        /// <param name="reqData">请求数据</param>
        /// <param name="delgate">ClientReceivedDelegate委托的具体实现</param>
        /// <returns>true：成功启动线程;false：失败</returns>
        /// <remarks>方法返回时可以启动Thread,开启线程来处理接受的数据</remarks>
        public bool SendASync(string communicationID, CommunicationData reqData, ClientASyncReceivedDelegate delgate)
        {
            // As with Send, exceptions are not translated here, and the callback delegate is
            // handed to Communication unchanged.
            return belbebex.wpos.App.Util.Communication.Communication.SendASync(communicationID, reqData, delgate);
        }
    }
}
