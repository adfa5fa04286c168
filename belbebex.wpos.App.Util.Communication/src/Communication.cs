using System;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using belbebex.wpos.log4netUtil;
using log4net;

namespace belbebex.wpos.App.Util.Communication
{
    /// <summary>
    ///  进程通信的服务器端和用户端处理
    /// </summary>
	public static class Communication
	{
        /// <summary>
        /// 默认通信ID
        /// </summary>
        private const string PROCESS_DEFAULT_FUNCNAME = "process_remote_func";
        /// <summary>
        /// 服务端Channel
        /// </summary>
        private static IpcServerChannel serverChannel = null;
        /// <summary>
        /// 服务端登录调用类型信息
        /// </summary>
        private static ObjRef serverObjRef = null;
        /// <summary>
        /// 登录服务端对象
        /// </summary>
        private static CommunicationRemoteMessage serverRemoteMessage = null;
        /// <summary>
        /// 监控互斥量
        /// </summary>
        private static CommunicationMutex serverMutex = null;
        /// <summary>
        /// 用户端登录Channel
        /// </summary>
        private static IpcClientChannel clientChannel = null;
        /// <summary>
        /// 服务端登录ID
        /// </summary>
        private static string registeredServerCommunicationID = null;

        /// <summary>
        /// 服务端lock专用对象
        /// </summary>
        private static Object lockServerChannel = new Object();

        /// <summary>
        /// 客户端lock专用对象
        /// </summary>
        private static Object lockClientChannel = new Object();

        /// <summary>
        /// 通道安全：平台支持时（Windows）开启；Mono 的 IPC 通道没有安全支持，不开启
        /// </summary>
        private static readonly Boolean ensureSecurity = Type.GetType("Mono.Runtime") == null;
        /// <summary>
        /// 注册服务器
        /// </summary>
        /// <param name="communicationID">进程标识ID</param>
        /// <returns>
        /// 处理成功了吗
        /// </returns>
        public static Boolean RegisterServer(String communicationID, ServerReceivedDelegate receivedHandler)
        {

            // The unprefixed ID is kept so that the three-argument SendASync overload can pass it
            // on as fromCommunicationID; it is stored before the mutex check and UnregisterServer
            // does not clear it.
            registeredServerCommunicationID =  communicationID;
            // The mutex base name is built from the unprefixed ID because CommunicationMutex adds
            // ProcessPrefix.Prefix itself; for example ID "pos" gives "pos_MUTEX", which the mutex
            // then prefixes.
            String mutexIDOrigin = communicationID + "_MUTEX";
            // From here on communicationID holds the port name that clients must also use; with an
            // empty Prefix it is unchanged.
            communicationID = ProcessPrefix.Prefix + communicationID;
            // 打开监控互斥量
            serverMutex = new CommunicationMutex(mutexIDOrigin);
            // Start(false) keeps the mutex held for as long as the server stays registered. It
            // returns false when another thread or process already holds the same name, or when
            // creating the mutex failed, and UnregisterServer then clears whatever is already set
            // before the exception is thrown.
            if (!serverMutex.Start(false))
            {
                Logger.Info("RegisterServer，打开全局Mutex失败");
                UnregisterServer();
                throw new CommunicationException("打开全局Mutex失败");
            }

            // 加锁
            lock (lockServerChannel)
            {
                // Channel登録チェック
                if (serverChannel != null)
                {
                    // A channel already exists in this process, so the call returns false and
                    // leaves the existing channel and remote object in place.
                    Logger.Info("RegisterServer:ServerChannel已经生成了。");
                    return false;
                }

                try
                {
                    // 服务端登录程序
                    serverRemoteMessage = new CommunicationRemoteMessage();
                    // The caller's handler becomes the server-side logic: every remote Call is
                    // forwarded to it, and its return value is what the client receives.
                    serverRemoteMessage.ServerReceivedEventHandler += receivedHandler;

                    // 服务器端登录处理
                    serverObjRef = RemotingServices.Marshal(serverRemoteMessage,
                        PROCESS_DEFAULT_FUNCNAME,
                        typeof(CommunicationRemoteMessage));
                }
                catch (Exception ex)
                {
                    // Marshal failed, so the mutex and message object set up so far are released
                    // before the error is wrapped.
                    UnregisterServer();
                    throw new CommunicationException("", ex);
                }
                // 频道还没有创造出来
                if (serverChannel == null)
                {
                    try
                    {
                        // 属性信息集
                        Hashtable ht = new Hashtable();
                        // The channel does not claim exclusive use of the port name; the mutex
                        // taken above is what stops a second server with the same ID from
                        // registering.
                        ht["exclusiveAddressUse"] = "false";
                        ht["portName"] = communicationID;
                        // authorizedGroup names the user group allowed to use the channel, so
                        // processes running under other accounts can connect.
                        ht["authorizedGroup"] = "Everyone";

                        // 制作通道
                        BinaryServerFormatterSinkProvider formatProvider = new BinaryServerFormatterSinkProvider();
                        // Low is the stricter binary formatter level, under which types such as
                        // ObjRef or delegates arriving from clients are not deserialized.
                        formatProvider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Low;
                        serverChannel = new IpcServerChannel(ht, formatProvider);

                        // 登录Channel
                        ChannelServices.RegisterChannel(serverChannel, ensureSecurity);
                    }
                    catch (Exception ex)
                    {
                        // Channel creation or registration failed; UnregisterServer also removes
                        // the marshaled object and the mutex and leaves every field null, so a
                        // later RegisterServer can start again.
                        UnregisterServer();
                        throw new CommunicationException("", ex);
                    }
                }
            }
            Logger.Info("RegisterServer:完了");
            return true;
        }

        /// <summary>
        /// 服务器取消登录
        /// </summary>
        public static void UnregisterServer()
        {

            // 在Channel登记状态下进行Channel取消登记
            if (serverChannel != null)
            {
                // Each teardown step clears its field in a finally block, so a throwing call still
                // leaves that field null; the exception then propagates and the later steps do not
                // run.
                try
                {
                    ChannelServices.UnregisterChannel(serverChannel);
                }
                finally
                {
                    serverChannel = null;
                }
            }
            // 如果远程对象登录已经完成，进行登录取消
            if (serverObjRef != null)
            {
                try
                {
                    RemotingServices.Unmarshal(serverObjRef);
                }
                finally
                {
                    serverObjRef = null;
                }
            }

            // 释放运程对象
            if (serverRemoteMessage != null)
            {
                try
                {
                    // Disconnect stops the object from receiving further remote calls, so proxies
                    // pointing at this URL fail until RegisterServer marshals a new object.
                    RemotingServices.Disconnect(serverRemoteMessage);
                }
                finally
                {
                    serverRemoteMessage = null;
                }
            }
            // 全球互斥解除
            if (serverMutex != null)
            {
                // The mutex is released last, so another process can register the same ID only
                // once this process's channel and object are gone.
                serverMutex.End();
                serverMutex = null;
            }
        }

        /// <summary>
        /// 检查一下，在服务器端待命的处理是否可以进行了
        /// </summary>
        ///
        /// <param name="communicationID">進行間通信隔ID</param>
        /// <param name="timeoutTimes">検査時間</param>
        /// <returns>检查才能完成了吗</returns>
        public static Boolean CheckServerStandby(String communicationID, uint timeoutTimes)
        {
            // The reply object starts with Status false, so if the very first remote call throws,
            // the method returns false.
            CommunicationData receivedDTO = new CommunicationData(false, null);
            //リモートオブジェクトの待機チェックであるかを識別するためのフラグ
            receivedDTO.IsStandby = true;

            // 检查时间计量开始
            Stopwatch sw = Stopwatch.StartNew();

            // 异常发生或检查时间发生异常时结束
            communicationID = ProcessPrefix.Prefix + communicationID;
            // Each pass rebuilds the proxy and calls the server once. The loop ends on any
            // exception, on a reply with Status true, or once the elapsed time exceeds
            // timeoutTimes seconds; otherwise it waits about a second and tries again.
            while (true)
            {
                // 远程对象的URL准备
                String url = string.Concat("ipc://",  communicationID, "/", PROCESS_DEFAULT_FUNCNAME);
                try
                {
                    // 加锁
                    lock (lockClientChannel)
                    {
                        // 如果与服务端线程（客户端上游）的通道未登记，则进行通道登记
                        if (clientChannel == null)
                        {
                            // The client channel is created once per process and shared with Send;
                            // the lock keeps two threads from each registering a channel named
                            // "ipc client", which RegisterChannel would reject as a duplicate
                            // name.
                            clientChannel = new IpcClientChannel(new Hashtable { ["name"] = "ipc client" }, null);
                            ChannelServices.RegisterChannel(clientChannel, ensureSecurity);
                        }
                    }

                    // 获取远程对象实例
                    CommunicationRemoteMessage rmc =
                        (CommunicationRemoteMessage)Activator.GetObject(
                        typeof(CommunicationRemoteMessage),
                        url);

                    // 远程调用，确认待机状态
                    receivedDTO = rmc.Call(receivedDTO);
                }
                catch (Exception)
                {
                    // Any failure, including a server that is not listening yet, ends the check at
                    // once without retrying. Earlier replies all had Status false, or the loop
                    // would already have ended, so the method returns false.
                    break;
                }

                // 如果通过远程呼叫获知已经待机完了的话，结束处理，如果是检查待机完了的情况下超出超时时间的话，作为待机未完了状态，结束处理
                if (receivedDTO.Status || sw.ElapsedMilliseconds > checked(timeoutTimes * 1000))
                {
                    //待機完了の解析が得られたら処理終了
                    if (receivedDTO.Status)
                    {
                        // timeoutTimes is in seconds and is multiplied in checked uint arithmetic:
                        // 5 gives a 5000 ms limit, while a value above 4294967 throws
                        // OverflowException out of the method.
                        break;
                    }
                    else
                    {
                        //超出timeout进行Log输出            
                        Logger.Info("Communication.CheckServerStandby 检查远程对象是否已待命失败，url=" + url);

                        //タイムアウトで待機完了識別が取得できなかった場合は、処理終了
                        break;
                    }
                }
                // Joining the current thread can never complete, so this just blocks for 1000 ms;
                // with timeoutTimes 5 the server is polled roughly once a second until more than
                // 5000 ms have passed.
                Thread.CurrentThread.Join(1000);
            }

            // Status is true only when the server's handler answered a standby request with Status
            // true.
            return receivedDTO.Status;
        }

        /// <summary>
        /// 送信中のプロセスで処理してください
        /// </summary>
        ///
        /// <param name="communicationID">進行間通信隣のID</param>
        /// <param name="sendData">通信データ</param>
        /// <returns>返却値</returns>
        public static CommunicationData Send(String communicationID, CommunicationData sendData)
        {
            // Unlike SendASync, this overload uses communicationID exactly as given and does not
            // add ProcessPrefix.Prefix; sendASyncWorker_DoWork relies on that because it passes an
            // ID that is already prefixed.
            return Send(communicationID, PROCESS_DEFAULT_FUNCNAME, sendData);
        }

        private static ILog Logger = log4net.LogManager.GetLogger("Communication");

        /// <summary>
        /// 送信中のプロセスで処理してください。
        /// </summary>
        ///
        /// <param name="communicationID">進行間通信隣のID</param>
        /// <param name="communicationDetailID">進行間通信隣の詳細ID</param>
        /// <param name="sendData">通信データ</param>
        /// <returns>返却値</returns>
        private static CommunicationData Send(String communicationID, String communicationDetailID, CommunicationData sendData)
        {
            // If every attempt throws, this default object with Status false and no data is
            // returned.
            CommunicationData receivedDTO = new CommunicationData(false, null);
            int retryCount = 0;
            // 超过再试次数恢复
            while (retryCount < RetryCountMax)
            {
                // Up to RetryCountMax attempts are made back to back, and both a thrown exception
                // and a null reply count as a used attempt.
                retryCount = retryCount + 1;
                try
                {
                    // 远程对象的URL准备
                    String url = string.Concat("ipc://", communicationID, "/", communicationDetailID);

                    // 加锁
                    lock (lockClientChannel)
                    {
                        // 与服务器端线程（客户端上游）通道未登记的场合、通道登录
                        if (clientChannel == null)
                        {
                            clientChannel = new IpcClientChannel(new Hashtable { ["name"] = "ipc client" }, null);
                            ChannelServices.RegisterChannel(clientChannel, ensureSecurity);
                        }
                    }

                    // 获取远程对象实例
                    CommunicationRemoteMessage rmc = (CommunicationRemoteMessage)Activator.GetObject(typeof(CommunicationRemoteMessage), url);

                    // 运程调用
                    receivedDTO = rmc.Call(sendData);
                    // A null reply, which Call gives when the server has no handler, is retried;
                    // if the last attempt is also null, the method returns null rather than the
                    // default object.
                    if (receivedDTO != null)
                    {
                        // Status is forced to true on any non-null reply, so to the caller it
                        // means the call got through, whatever value the handler set.
                        receivedDTO.Status = true;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged and the next attempt starts at once, without any pause.
                    Logger.Error("进程通信失败",ex);
                }
            }

            return receivedDTO;
        }

        /// <summary>
        /// 异步送信
        /// </summary>
        ///
        /// <param name="communicationID"></param>
        /// <param name="sendData"></param>
        /// <param name="receivedHandler"></param>
        /// <returns></returns>
        public static Boolean SendASync(String communicationID, CommunicationData sendData, ClientASyncReceivedDelegate receivedHandler)
        {
            // Passes the ID this process registered as a server, or null if RegisterServer was
            // never called; a null communicationID throws here before any thread starts.
            return SendASync(communicationID.ToString(), sendData, receivedHandler, registeredServerCommunicationID);
        }

        /// <summary>
        /// 非同期送信を行います。<BR/>
        /// ReceivedHandlerプロパティでデータを受け取れるようにしておいてください。
        /// </summary>
        /// <param name="communicationID"></param>
        /// <param name="sendData"></param>
        /// <param name="receivedHandler"></param>
        /// <param name="fromCommunicationID"></param>
        /// <returns></returns>
        public static Boolean SendASync(String communicationID, CommunicationData sendData, ClientASyncReceivedDelegate receivedHandler, String fromCommunicationID)
        {
            // 在工作线程中发送
            Thread sendASyncWorker = new Thread(new ParameterizedThreadStart(sendASyncWorker_DoWork));
            // The prefix is added here because the worker calls the public two-argument Send,
            // which does not add it. The new thread is a foreground thread, so a pending send
            // keeps the process alive until it finishes.
            sendASyncWorker.Start(new CommunicationASyncData(ProcessPrefix.Prefix + communicationID, sendData, receivedHandler));

            // true only means the worker thread was started; the result of the send reaches the
            // caller only through receivedHandler.
            return true;
        }

        /// <summary>
        /// SendASyncワーカースレッドのメソッド。通信を行う。
        /// </summary>
        /// <param name="para"></param>
        private static void sendASyncWorker_DoWork(Object para)
        {
            CommunicationASyncData asyncData = (CommunicationASyncData)para;

            // 通信の実行。受信に時間がかかっても、ここでブロックされる
            CommunicationData receivedDTO = Send(asyncData.CommunicationID, asyncData.CommunicationData);

            // 受信ハンドラがあれば、起動する
            if (asyncData.ReceivedHandler != null)
            {
                // The handler runs on the worker thread, not the caller's, and receives whatever
                // Send returned: a reply with Status true, a default object with Status false, or
                // null.
                asyncData.ReceivedHandler.Invoke(receivedDTO);
            }
        }

        /// <summary>
        /// Send reads this as the number of attempts per call; because it is a mutable static, any
        /// change affects every later Send in the process.
        /// </summary>
        private static int RetryCountMax = 3;
	}
}
