/*
 * Serves handheld ordering clients over TCP. An accept thread stores each connection in
 * ClientSockets under its remote endpoint text and starts a receive thread. That thread joins
 * incoming chunks until the end marker arrives, strips the count-and-marker framing and passes the
 * JSON to DelReceiveMsg. DelReceiveMsg can check a sub-device code, then dispatches on Method to
 * handlers for data download, table moves, placing orders, pre-printing, settlement, reopening a
 * bill, scan payments and token lookup; each handler replies with a framed ReturnJsonClass.
 * Handlers share the CurrUserLogin trade state, open their own database context per call and raise
 * the Luodan, RefreshTable and PrePrint events, while printing runs on separate threads.
 */
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Util.Utility;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components
{
    public class ClientListen
    {
        /// <summary>
        /// While this is false, as initialized here, DelReceiveMsg skips the whole sub-device code
        /// check and serves any client. When it is true, each request must carry a code of at least
        /// eight characters that is already registered or can still be registered.
        /// </summary>
        private bool isCheckSubPos = false;   //是否检查从机号
        /// <summary>
        /// savedTableId, savedPeopleAmount and tableName hold the current table while
        /// UploadHaveChoseInfo and UploadCashData overwrite CurrUserLogin.CurrSaleTradeInfo.
        /// UploadCashData writes them back at the end of its successful path.
        /// </summary>
        int savedTableId;//储存桌台id的一个变量：
        int savedPeopleAmount;//储存桌台人数的一个变量：
        RetailListProdView temRetailListProdView;
        /// <summary>
        /// print passes the test Sign == 2 as a flag to PayOutPrint. This class only reads the
        /// field, so its value comes from whoever holds the instance.
        /// </summary>
        public int Sign;//发送支付消息标志:
        /// <summary>
        /// UploadCashData sets this right after its commit, as a copy of DirectBillTradeInfo, and
        /// print reads it on its own thread. The direct-bill tickets are printed only when it is
        /// not null.
        /// </summary>
        public CurrTradeInfo directBillTradeInfocopy;
        /// <summary>
        /// 落单查询未打印账单委托
        /// </summary>
        private Action<object, object> __actLuodan = Luodan;
        /// <summary>
        /// 落单事件
        /// </summary>
        public event Action<object, object> LuodanClick
        {
            // The backing delegate starts as the empty static Luodan, so UploadHaveChoseInfo can
            // invoke it directly before anyone subscribes. Removing every subscriber still leaves
            // that no-op in the chain.
            add { __actLuodan += value; }
            remove { __actLuodan -= value; }
        }

        /// <summary>
        /// 刷新桌台事件
        /// </summary>
        private Action<object> __actRefreshTable = Refresh;
        /// <summary>
        /// 刷新桌台事件
        /// </summary>
        public event Action<object> RefreshTable
        {
            // Like LuodanClick, this chain starts with the empty Refresh. DelReceiveMsg invokes it
            // on the client's receive thread after ChangeTable, and after a successful
            // UploadCashData or Renew, so a subscriber that updates WinForms controls has to
            // marshal to the UI thread.
            add { __actRefreshTable += value; }
            remove { __actRefreshTable -= value; }
        }

        /// <summary>
        /// Only the default constructor creates this; the port-and-count constructor leaves it
        /// null.
        /// </summary>
        public PosReportBC report;
        /// <summary>
        /// UploadHaveChoseInfo uses this to map a member type id to a grade, and UploadCashData
        /// uses it to reload the settled bill's payments. Only the default constructor creates it.
        /// </summary>
        private PosTableBc posTableBc;
        //当前交易信息
        private CurrTradeInfo currTrade;
        //零售商品列表
        private List<RetailProdInfo> currRetailpro;
        //放置客户端的数量
        private int currClientCount;
        /// <summary>
        /// APP允许的最大用户数量
        /// </summary>
        int maxClientCount = 5;
        //放置从机号
        private List<SubPos> subcodeList;

        /// <summary>
        /// 预打印账单委托
        /// </summary>
        private Action<object> __actPrePrintClick = PrePrint;
        /// <summary>
        /// 预打后主界面会刷新未打印账单的事件
        /// </summary>
        public event Action<object> PrePrintClick
        {
            // The chain starts with the empty PrePrint, so PrePrintOrder can raise it with no
            // subscribers. Subscribers run synchronously on the receive thread, and the app gets
            // its reply only after they return. An exception from one of them turns the reply into
            // 预打失败.
            add { __actPrePrintClick += value; }
            remove { __actPrePrintClick -= value; }
        }

        /// <summary>
        /// Counts registered sub-devices, not open sockets. IniSubCode sets it from the stored rows
        /// with status 1, SaveSubCode adds one per new code and DeleteSubCodeById subtracts one.
        /// DelReceiveMsg compares it with MaxClientCount before it registers a new code.
        /// </summary>
        public int CurrClientCount
        {
            get { return currClientCount; }
            set { currClientCount = value; }
        }

        /// <summary>
        /// Caps new sub-device registrations in DelReceiveMsg. The constructors also pass it to
        /// Listen as the backlog, so changing it after construction changes only the registration
        /// cap.
        /// </summary>
        public int MaxClientCount
        {
            get { return maxClientCount; }
            set { maxClientCount = value; }
        }

        //联网用到机器的ip和端口号(本机的)
        private string serverIp;
        /// <summary>
        /// Reads as the address found by GetLocalIp, then a colon, then the port, so with the
        /// default port the text ends in ':50000'. The setter replaces only the address part.
        /// Before Start has run, the address part is empty and the text is just ':50000'.
        /// </summary>
        public string ServerIP
        {
            get { return serverIp + ":" + serverPort; }
            set { serverIp = value; }
        }

        /// <summary>
        /// This is the in-memory copy of registered sub-devices that CheckSubCode searches.
        /// SaveSubCode and DeleteSubCodeById keep it in step with the SubPos table.
        /// </summary>
        public List<SubPos> SubcodeList
        {
            get { return subcodeList; }
            set { subcodeList = value; }
        }

        /// <summary>
        /// The default constructor binds to this value. Setting ServerPort afterwards changes only
        /// what ServerIP reports, not the socket that is already bound. The second constructor
        /// binds its own port argument and leaves this field at 50000.
        /// </summary>
        int serverPort = 50000;
        public int ServerPort
        {
            get { return serverPort; }
            set { serverPort = value; }
        }

        //字典集合（声明：客户端ip和对应的socket）
        Dictionary<string, Socket> mClientSockets;
        /// <summary>
        /// Exposes the live dictionary, keyed by each client's RemoteEndPoint text. The accept
        /// thread adds to it, and each receive thread removes its own entry when the connection
        /// fails or closes, so the contents change while outside code reads them.
        /// </summary>
        public Dictionary<string, Socket> ClientSockets
        {
            get { return mClientSockets; }
        }
        /// <summary>
        /// IPAddress.Any with the chosen port, so the listener accepts connections arriving on any
        /// local IPv4 interface.
        /// </summary>
        IPEndPoint ipEndPoint;//lisen的ip端口号
        Socket mServerSocket;
        public bool isfirst = true;
        /// <summary>
        /// These are the old and new table codes for the move ticket. ChangeTable sets both just
        /// before it starts the trunGoods thread, and that thread reads them when it calls
        /// TurnGoods.
        /// </summary>
        private string sOldTableInfo = "";
        private string sNewTableInfo = "";
        /// <summary>
        /// The desk number saved alongside savedTableId. UploadCashData puts it back into
        /// CurrSaleTradeInfo.DeskNo at its end.
        /// </summary>
        private string tableName = "";

        /// <summary>
        /// Binds and listens first, then creates the trade helpers and loads the registered
        /// sub-devices. If binding fails, for example because another instance holds the port, the
        /// outer catch swallows the error and everything after it is skipped, including the
        /// creation of subcodeList and the sub-device load.
        /// </summary>
        public ClientListen()
        {
            try
            {
                this.mClientSockets = new Dictionary<string, Socket>();
                // serverPort already holds its initializer value of 50000 here, because field
                // initializers run before the constructor body.
                ipEndPoint = new IPEndPoint(IPAddress.Any, serverPort);

                mServerSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                mServerSocket.Bind(ipEndPoint);//绑定监听的ip端口
                // The backlog passed to Listen is maxClientCount, 5 by default. It limits the
                // connections waiting to be accepted, not the total number of clients served.
                mServerSocket.Listen(maxClientCount);
                // Failures while creating the report, view and trade objects are swallowed, so
                // construction continues and the sub-device list is still loaded.
                try
                {
                    report = new PosReportBC();
                    temRetailListProdView = new RetailListProdView();
                    posTableBc = new PosTableBc();
                    currTrade = new CurrTradeInfo();
                    currRetailpro = new List<RetailProdInfo>();

                }
                catch (Exception ex)
                {
                }

                // subcodeList has to exist before IniSubCode runs, because IniSubCode appends the
                // stored codes to it.
                subcodeList = new List<SubPos>();
                IniSubCode();
            }
            catch
            {

            }

        }

        /// <summary>
        /// Takes the port and the backlog from the caller and only prepares the listener. report,
        /// posTableBc, the trade objects and subcodeList stay null, and IniSubCode is not called,
        /// so CurrClientCount starts at 0. Unlike the default constructor, this one lets a bind
        /// failure propagate to the caller.
        /// </summary>
        public ClientListen(int port,int count)
        {
            this.maxClientCount = count;
            this.mClientSockets = new Dictionary<string, Socket>();

            ipEndPoint = new IPEndPoint(IPAddress.Any, port);

            mServerSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            mServerSocket.Bind(ipEndPoint);//绑定监听的ip端口
            mServerSocket.Listen(maxClientCount);
        }

        /// <summary>
        /// 开启APP服务
        /// </summary>
        public void Start()
        {
            // The accept loop gets its own background thread, so Start returns at once and that
            // thread does not keep the process alive after the rest of the program ends.
            Thread lisenThread = new Thread(ListenClientConnect);
            lisenThread.IsBackground = true;//让这线程在后台执行一个单独新建的线程
            lisenThread.Start();
            try
            {
                // The local address is resolved after the thread has started. If the DNS lookup
                // throws, ServerIP keeps an empty address part while the listener keeps running.
                serverIp = GetLocalIp();
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Runs forever on the accept thread. Each accepted socket is registered and handed to a
        /// new background receive thread, so every client has one thread for the whole connection.
        /// An exception from Accept or Add is swallowed, and the loop moves on to the next
        /// connection.
        /// </summary>
        private void ListenClientConnect()
        {
            while (true)
            {
                try
                {
                    Socket clientSocket = mServerSocket.Accept();

                    // The key is the remote endpoint text, made of the address plus the client's
                    // port. Two connections from one device therefore get separate entries as long
                    // as their ports differ.
                    this.mClientSockets.Add(clientSocket.RemoteEndPoint.ToString(), clientSocket);

                    WXLog.Info(DateTime.Now.ToString() + ":" + String.Format("客户端{0}已成功连接到服务器", clientSocket.RemoteEndPoint));

                    //每连一个客户端就新开一个线程
                    Thread receiveThread = new Thread(ReceiveMsg);
                    receiveThread.IsBackground = true;//让这线程在后台执行一个单独新建的线程

                    // The socket is passed as the thread's start argument, and ReceiveMsg casts it
                    // back from object.
                    receiveThread.Start(clientSocket);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="clientSocket"></param>
        /// <param name="logContent">是否记录消息内容</param>
        private void SendMessage(string msg, Socket clientSocket, bool logContent = true)
        {
            // Errors while encoding or sending, including writing to a socket the peer has closed,
            // are logged and not rethrown. Callers therefore never learn whether the reply
            // arrived.
            try
            {
                // Nothing is sent when the message is empty, which is what ObjectToJson returns
                // after a serialization failure, or when no client is registered at all. A null
                // msg passes this test and then fails inside GetBytes, and the catch logs that
                // failure.
                if(msg!=string.Empty && this.mClientSockets.Count>0) 
                {

                    byte[] raw = Encoding.UTF8.GetBytes(msg);
                    // The frame is the payload's UTF-8 byte count, the marker (@), the payload,
                    // then the marker (&). The count is in bytes, not characters: the
                    // two-character payload 成功 encodes to 6 bytes and is sent as '6(@)成功(&)'.
                    byte[] sendText = Encoding.UTF8.GetBytes(raw.Length + "(@)" + msg + "(&)");

                    clientSocket.Send(sendText);

                    raw = null;
                    sendText = null;

                    // GetTaken passes false here, so the token carried in its reply stays out of
                    // the debug log.
                    if (logContent)
                    {
                        WXLog.Debug("APP请求返回数据为："+msg);
                    }
                    msg = null;
                }
            }
            catch (Exception e)
            {
                WXLog.Error("给APP发送消息异常", e);
            }
        }

        /// <summary>
        /// 发送消息方法重载
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="msg"></param>
        private void SendMessage(string ip, int port, string msg)
        {
            // Sends the raw text, with no byte count and no (@) or (&) markers, to every
            // registered socket whose remote endpoint equals the given address and port.
            // IPAddress.Parse throws on text that is not an address, and this method does not
            // catch send errors.
            IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(ip), port);

            //查找目标用户并发送信息
            foreach (Socket socket in this.mClientSockets.Values)
            {
                if (endPoint.Equals(socket.RemoteEndPoint))
                {
                    socket.Send(Encoding.UTF8.GetBytes(msg));
                }
            }   

        }


        /// <summary>
        /// 类转换成json*
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private string ObjectToJson(Object obj)
        {
            // Returns an empty string when PosApi.ObjectToJson throws. SendMessage treats that as
            // nothing to send, so the client then gets no reply at all.
            string result = "";
            try
            {
                result = PosApi.ObjectToJson(obj);
            }
            catch (Exception ex)
            {

            }
            return result;
        }

        /// <summary>
        /// Json字符串转T类型对象*
        /// </summary>
        /// <param name="jsonstring"></param>
        private static T JsonToObject<T>(string jsonstring)
        {
            // There is no exception handling here; each caller's own catch turns a bad request
            // body into an error reply.
            return PosApi.JsonToObject<T>(jsonstring);
        }

        /// <summary>
        /// 日期格式化
        /// </summary>
        /// <param name="dt">日期</param>
        /// <returns>2008-08-08 08:08:08</returns>
        private string GetFormatTime(DateTime dt)
        {
            // Uses a 24-hour clock (HH) and the machine's local time. This is the format carried
            // in every reply's returntime field.
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 获取本机局域网ip
        /// </summary>
        /// <returns></returns>
        private string GetLocalIp()
        {
            // Looks up the host's own addresses and keeps the last IPv4 one in the returned order,
            // so on a machine with several adapters the result depends on that order. With no IPv4
            // address it returns an empty string.
            string result = "";
            string HostName = Dns.GetHostName(); //得到主机名
            IPAddress[] addr = Dns.GetHostAddresses(HostName);
            foreach (IPAddress ip in addr)
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    result = ip.ToString();
                }
            }
            return result;
        }


        /// <summary>
        /// 接收客户端里发送的数据
        /// </summary>
        /// <param name="obj"></param>
        private void ReceiveMsg(object obj)
        {
            // Serves one client for the life of its connection. Each pass reads one framed
            // message, strips the framing and hands the JSON to DelReceiveMsg on this same thread,
            // so requests from one client run one after another while different clients run in
            // parallel. A socket exception ends the loop, removes the client and closes its
            // socket.
            Socket clientSocket = obj as Socket;
            // The buffer is 512 KB per connection. A longer message is assembled from several
            // Receive calls in the loop below.
            byte[] result = new byte[1024 * 512];//每个连接使用自己的接收缓冲区
            try
            {
                while (true)
                {
                    // Receive blocks until bytes arrive. When the peer closes the connection, it
                    // returns 0 and clientMessage is empty, so control falls into the loop below.
                    int receiveNumber = clientSocket.Receive(result);
                    string clientMessage = Encoding.UTF8.GetString(result, 0, receiveNumber);
                    // The leading byte count is not used to size the reads. Reading simply
                    // continues until the accumulated text contains the end marker (&).
                    if (!clientMessage.Contains("(&)"))
                    {
                        do
                        {
                            receiveNumber = clientSocket.Receive(result);
                            // A zero-byte read means the peer has closed, and the partial text is
                            // then handled as it is by the checks below.
                            if (receiveNumber == 0)
                            {
                                // 没有数据，停止读取
                                break;
                            }
                            clientMessage += Encoding.UTF8.GetString(result, 0, receiveNumber);
                        } while (!clientMessage.Contains("(&)"));
                    }
                    // The payload starts three characters after (@), which is the marker's length.
                    // For text without (@), IndexOf gives -1, so start becomes 2.
                    int start = clientMessage.IndexOf("(@)") + 3;
                    // The payload length is the total length minus start minus 3, the length of
                    // the (&) tail. When that length is not larger than start, the client gets
                    // 接收消息不完整 and the return ends this receive thread. A closed connection with
                    // empty text also ends here, because its computed length is negative.
                    if (start >= clientMessage.Length - "(@)".Length - start)
                    {
                        string reply = GetReturnMsg("接收消息不完整");
                        SendMessage(reply, clientSocket);
                        return;
                    }
                    // Cuts away the count, the (@) marker and the trailing (&). For
                    // '7(@){"a":1}(&)', which is 14 characters long, start is 4 and the length is
                    // 14 - 3 - 4 = 7, leaving {"a":1}. Because (@) and (&) are both three
                    // characters long, subtracting "(@)".Length removes the (&) tail.
                    clientMessage = clientMessage.Substring(start, clientMessage.Length - "(@)".Length - start);

                    // An empty payload removes this client's entry from ClientSockets and returns,
                    // which ends the receive thread.
                    if (clientMessage.Length == 0)
                    {
                        //关闭连接:
                        try
                        {
                            if (clientSocket != null)
                            {
                                this.mClientSockets.Remove(clientSocket.RemoteEndPoint.ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        return;
                    }

                    try
                    {
                        // receiveNumber here is the byte count of the last chunk only, not of the
                        // whole message.
                        WXLog.Debug("手持端请求的数据为:" + receiveNumber + "手持端请求的数据为：" + clientMessage);
                    }
                    catch (Exception ex)
                    {

                    }

                    // The request is handled on this receive thread, so the loop does not read the
                    // next message until DelReceiveMsg has sent its reply.
                    DelReceiveMsg(clientMessage, clientSocket);

                }
            }
            catch (Exception ex)
            {
                try
                {
                    // This cleanup runs after a failed read: the entry is removed by its endpoint
                    // key, then the socket is shut down and closed. Errors during cleanup, such as
                    // a socket that DelReceiveMsg has already closed, are ignored.
                    WXLog.Info(DateTime.Now.ToString() + ":Exception1:" + ex.StackTrace); 
                    this.mClientSockets.Remove(clientSocket.RemoteEndPoint.ToString());
                    clientSocket.Shutdown(SocketShutdown.Both);
                    clientSocket.Close();
                }
                catch (Exception ex1)
                {


                }

            }
        }

        /// <summary>
        /// 反序列化客户端数据
        /// </summary>
        /// <param name="clientMessage"></param>
        private void DelReceiveMsg(string clientMessage, Socket socketWatch)
        {

            try
            {
                // Parses the whole request. A body that is not valid JSON, or one that leaves
                // Method null, throws and goes to the catch at the end, which replies with the
                // error and drops the connection.
                RquestJsonClass requestobj = JsonToObject<RquestJsonClass>(clientMessage);

                // With the check on, the order matters: an empty code is refused first, then a
                // code shorter than eight characters. Only an unknown code is checked against the
                // device cap and stored. A code already in subcodeList passes without touching the
                // count.
                if (this.isCheckSubPos)
                {
                    if (string.IsNullOrEmpty(requestobj.sub_pos_code))
                    {
                        string reply = GetReturnMsg("从机号不能为空");
                        SendMessage(reply, socketWatch);
                        return;
                    }
                    if (requestobj.sub_pos_code.Length < 8)
                    {
                        string reply = GetReturnMsg("从机号不能小于八位");
                        SendMessage(reply, socketWatch);
                        return;
                    }
                        if (!CheckSubCode(requestobj.sub_pos_code))
                        {
                            
                            // A new code is refused once currClientCount has reached
                            // maxClientCount. With the default cap of 5, a sixth distinct device
                            // gets 从机数量已达到上限, while the five registered ones keep working.
                            if (currClientCount >= maxClientCount)
                            {
                                string reply = GetReturnMsg("从机数量已达到上限");
                                SendMessage(reply, socketWatch);
                                return;
                            }


                            // SaveSubCode returns false only when the database work fails. A code
                            // that exists in the table but not in memory is accepted without being
                            // added again.
                            if (!SaveSubCode(requestobj.sub_pos_code))
                            {
                                string reply = GetReturnMsg("从机号保存失败");
                                SendMessage(reply, socketWatch);
                                return;
                            }
                        }
                }

                #region
                // Method names are compared exactly and case-sensitively. A Method that matches
                // none of these branches gets no reply, and this thread goes back to reading from
                // the client.
                if (requestobj.Method.Equals("GetData"))
                {
                    string responseMsg = GetData(requestobj);
                    SendMessage(responseMsg, socketWatch);
                    responseMsg = null;
                }
                else if (requestobj.Method.Equals("ChangeTable"))
                {
                    string responseMsg = ChangeTable(requestobj);
                    SendMessage(responseMsg, socketWatch );
                    // RefreshTable is raised after the reply has been sent, whatever ChangeTable
                    // returned, including a 转台失败 error. Subscribers receive the ParaList object
                    // unchanged.
                    __actRefreshTable(requestobj.ParaList);
                    responseMsg = null;
                }
                else if (requestobj.Method.Equals("UploadHaveChoseInfo"))
                {
                    string responseMsg = UploadHaveChoseInfo(requestobj);
                    SendMessage(responseMsg, socketWatch);
                    responseMsg = null;
                }
                else if (requestobj.Method.Equals("PrePrintOrder"))
                {
                    string responseMsg = PrePrintOrder(requestobj);
                    SendMessage(responseMsg, socketWatch);
                    responseMsg = null;
                }
                else if (requestobj.Method.Equals("GetDateTime"))
                {
                    string responseMsg = GetDateTime();
                    SendMessage(responseMsg, socketWatch);
                    responseMsg = null;
                }
                else if (requestobj.Method.Equals("UploadCashData"))
                {
                    string responseMsg = UploadCashData(requestobj);
                    SendMessage(responseMsg, socketWatch);
                    try
                    {
                        // The table refresh runs only when the reply text contains 上传成功. The
                        // failure replies begin with 上传失败 instead.
                        if (responseMsg.Contains("上传成功"))
                        {
                            __actRefreshTable(requestobj.ParaList);
                        }

                    }
                    catch (Exception ex)
                    {
                    }
                    responseMsg = null;
                }
                else if (requestobj.Method.Equals("Renew"))  //续单
                {
                    string responseMsg = Renew(requestobj);
                    SendMessage(responseMsg, socketWatch);
                    try
                    {
                        // The same rule applies here: RefreshTable fires only if the reply
                        // contains 续单成功, so refused renewals do not raise it.
                        if (responseMsg.Contains("续单成功"))
                        {
                            __actRefreshTable(requestobj.ParaList);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    responseMsg = null;
                }
                else if (requestobj.Method.Equals("applyAlipay"))  //支付宝
                {
                    string responseMsg = Alipay(requestobj);
                    SendMessage(responseMsg, socketWatch);
                    responseMsg = null;
                }
                else if (requestobj.Method.Equals("applyWechat")) //微信
                {
                    string responseMsg = WXpay(requestobj);
                    SendMessage(responseMsg, socketWatch);
                    responseMsg = null;
                }
                else if (requestobj.Method.Equals("uploadVipGilde")) //成为会员
                {
                    string responseMsg = uploadVipGilde(requestobj);
                    SendMessage(responseMsg, socketWatch);
                    responseMsg = null;
                }
                else if (requestobj.Method.Equals("GetTaken"))
                {
                    string responseMsg = GetTaken(requestobj);
                    // The third argument, false, keeps the token in this reply out of the debug
                    // log.
                    SendMessage(responseMsg, socketWatch, false);
                    responseMsg = null;
                }

                #endregion
            }

            catch (Exception ex)
            {
                try
                {
                    // The client receives the exception message and stack trace, prefixed by
                    // GetErrorMsg's hint about the JSON format.
                    string reply = GetErrorMsg(ex.Message + ex.StackTrace);
                    SendMessage(reply, socketWatch);
                }
                catch
                {

                }
                try
                {
                    // After any exception in dispatch, the connection is dropped: the entry is
                    // removed and the socket is closed. The next Receive in ReceiveMsg then
                    // throws, and its catch ends that thread.
                    WXLog.Info(DateTime.Now.ToString() + ":Exception1:" + ex.StackTrace); 
                    this.mClientSockets.Remove(socketWatch.RemoteEndPoint.ToString());
                    socketWatch.Shutdown(SocketShutdown.Both);
                    socketWatch.Close();
                }
                catch
                {


                }

            }
        }

        /// <summary>
        /// 转台*
        /// </summary>
        /// <param name="requestobj"></param>
        /// <returns></returns>
        public string ChangeTable(RquestJsonClass requestobj)
        {
            // Moves an open order to another table. The in-memory order gets the new table id, the
            // stored order row is updated from it, and the order's lines are loaded and bound. A
            // background thread then prints the move ticket using the old and new table codes.
            ReturnJsonClass responseObj = new ReturnJsonClass();

            try
            {
                ChangeTableClass table = null;

                table = JsonToObject<ChangeTableClass>(requestobj.ParaList.ToString());
                // Only a real move touches the database and prints. When the old and new ids are
                // equal, the method goes straight to the 转台成功 reply.
                if (table.oldTableId != table.tableId)
                {
                    // Each call opens its own database context on a new connection. The finally
                    // below closes and disposes both, whichever path leaves the block.
                    var connection = PosTrade.ReadAllOpt.GetConnectionNew(0);
                    BasicInfor mybasicMsg = new BasicInfor(connection);
                    if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                    {
                        mybasicMsg.Connection.Open();
                    }
                    int tableid = table.tableId;
                    // The order is looked up in the shared in-memory list and changed there first.
                    // The database row below copies tableid, tableamount and status from this
                    // object, so the two agree.
                    PosSaleOrder saleorder = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(d => d.id == table.posSaleOrderId).FirstOrDefault();
                    if (saleorder != null)
                        saleorder.tableid = tableid;

                    // oldTable supplies the code for the move ticket. If no table in memory has
                    // oldTableId, reading its Code below throws, and the outer catch replies 转台失败
                    // even though the order row may already have been saved.
                    PosTableControl oldTable = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Where(c => c.Id == table.oldTableId).FirstOrDefault();
                    try
                    {
                        try
                        {
                            //加载这一条桌台信息数据
                            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                            {
                                mybasicMsg.Connection.Open();
                            }
                            // If saleorder is null, evaluating saleorder.id throws when this query
                            // runs. The inner catch only logs that error, and the method goes on
                            // to load the lines and print.
                            var query = from psp in mybasicMsg.PosSaleOrder
                                        where psp.id == saleorder.id
                                        select psp;

                            PosSaleOrder storedOrder = query.FirstOrDefault();
                            if (storedOrder != null)
                            {
                                storedOrder.tableid = saleorder.tableid;
                                storedOrder.tableamount = saleorder.tableamount;
                                storedOrder.status = saleorder.status;
                                // A failure to save the row is only logged; it does not stop the
                                // lines from being bound or the move ticket from printing.
                                mybasicMsg.SubmitChanges();
                            }
                        }
                        catch (Exception ex)
                        {
                            WXLog.Debug("保存桌台信息过程中产生异常，异常信息：" + ex.ToString());
                        }


                        // The list starts empty, so an order with no stored lines is still bound
                        // with zero lines rather than null.
                        List<PosSaleOrderDetail> posSale = new List<PosSaleOrderDetail>();
                        var details = from oo in mybasicMsg.PosSaleOrderDetail
                                      where oo.saleid == table.posSaleOrderId
                                      select oo;
                        if (details.FirstOrDefault() != null)
                        {
                            posSale = details.ToList();
                        }


                        // BindingData receives the in-memory order with its new table id, together
                        // with the lines just read. SetCurrPrintTradeInfo is called before the
                        // thread starts, and trunGoods reads _printTradeInfo, _printRetails and
                        // _printPayments from the same CurrReadAllOpt.
                        PosCalculate.BindingData(saleorder, posSale);
                        // Both codes must be stored before the thread starts, because trunGoods
                        // reads these fields instead of taking arguments.
                        sOldTableInfo = oldTable.Code;

                        sNewTableInfo = table.tableCode;
                        CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();
                        Thread myThread;
                        // The print runs on a separate thread, so the reply goes out without
                        // waiting for the printer.
                        myThread = new Thread(trunGoods);
                        myThread.Start();
                    }
                    finally
                    {
                        mybasicMsg.Connection.Close();
                        mybasicMsg.Dispose();
                        connection.Dispose();
                    }
                }
                // This point is reached both for a real move and for an unchanged table.
                responseObj.result = "success";
                responseObj.newData = true;

                responseObj.message = "转台成功";
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                return ObjectToJson(responseObj);
            }
            catch (Exception ex)
            {
                responseObj.result = "error";
                responseObj.message = "转台失败";
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                WXLog.Error("异常", ex);
                return ObjectToJson(responseObj);

            }
        }

        /// <summary>
        /// Builds the move ticket from the shared print state. It sums the amount, converts the
        /// trade info, lines and payments into print records, and passes them to TurnGoods together
        /// with the two table codes.
        /// </summary>
        private void trunGoods()
        {
            PosPrintUtil.PosPrintController pc = new PosPrintUtil.PosPrintController();
            // Lines marked IsDel are left out of the total, which is flavor_price times Quantity
            // for each line. Lines of 12.5 × 2 and 8 × 1, plus a deleted 5 × 1, give 33.
            decimal sumTotalAmount = CurrUserLogin.CurrReadAllOpt._printRetails
                  .ToList()
                  .FindAll(p => !p.IsDel)
                  .Sum(p => p.flavor_price * p.Quantity);

            // ConverToPrintSaleDetail assigns specs through its out parameter, so the empty list
            // created below is replaced before TurnGoods uses it.
            PosSale posSale = PosConvert.ConvertToPrintSale(CurrUserLogin.CurrReadAllOpt._printTradeInfo, sumTotalAmount);
            List<PosSaleGoodsSpec> specs = new List<PosSaleGoodsSpec>();
            List<PosSaleDetail> details = PosConvert.ConverToPrintSaleDetail(CurrUserLogin.CurrReadAllOpt._printRetails, out specs);
            List<PosSalePayment> payments = PosConvert.ConverToPrintSalePayments(CurrUserLogin.CurrReadAllOpt._printTradeInfo.LsNo, CurrUserLogin.CurrReadAllOpt._printPayments);
            pc.TurnGoods(posSale, details, payments, specs, sOldTableInfo, sNewTableInfo);
        }
        /// <summary>
        /// Refresh*
        /// </summary>
        private static void Refresh(object obj)
        {
        }

        /// <summary>
        /// PrePrint*
        /// </summary>
        /// <param name="obj"></param>
        private static void PrePrint(object obj)
        {
        }

        /// <summary>
        /// 落单*
        /// </summary>
        /// <param name="obj"></param>
        private static void Luodan(object obj,object obj1)
        {
        }

        /// <summary>
        /// 落单反向传来的数据  同时刷新界面桌台
        /// </summary>
        /// <param name="requestobj"></param>
        /// <returns></returns>
        private string UploadHaveChoseInfo(RquestJsonClass requestobj)
        {
            // Places an order sent by the app. The upload must contain at least one line. The
            // current trade is cleared, package lines get their sub-items attached, and member
            // details are looked up when vipId is set. LuodanClick subscribers then receive the
            // lines and the table; this method itself stores nothing.
            ReturnJsonClass responseObj = new ReturnJsonClass();

            try
            {
                UploadHaveChoseClass uploadField = JsonToObject<UploadHaveChoseClass>(requestobj.ParaList.ToString());

                // A missing or empty line list is refused before any shared state is touched.
                if (uploadField.retailProdList == null || uploadField.retailProdList.Count == 0)
                {
                    responseObj.result = "error";
                    responseObj.message = "落单失败,落单明细不能为空";
                    responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                    return ObjectToJson(responseObj);
                }

                // The current table is saved first, because the reset and the member lookup below
                // write into CurrSaleTradeInfo.
                tableName = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                savedTableId = CurrUserLogin.CurrSaleTradeInfo.TableId;
                savedPeopleAmount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                // The shared retail lines are cleared and the trade data is reset before the app's
                // lines are prepared, so lines already on the shared trade are not mixed with
                // them.
                CurrUserLogin.CurrRetailProdInfo.Clear();

                PosCalculate.TradeDataReset(true, false, CurrUserLogin.CurrRetailListProdView);

                foreach (RetailProdInfo item in uploadField.retailProdList)
                {
                    if (item.IsPackage)//当下单里包含套餐是，重新赋值套餐子项id
                    {
                        // Collects the goods ids of this package's own sub-lines: lines that are
                        // not packages, are marked IsPackageRetail, and whose ParentRetailLocalId
                        // equals the package line's RetailLocalId. GetPackageGoods keeps only
                        // goods whose ids are in this list.
                        List<int> ids = uploadField.retailProdList.Where(u => !u.IsPackage && u.IsPackageRetail && u.ParentRetailLocalId.Equals(item.RetailLocalId)).Select(k => k.GoodsId).ToList();
                        // GetPackageGoods adds one GoodTemp for each matching goods record that
                        // the package does not already have.
                        GetPackageGoods(item, ids);//获取套餐下一共有多少件商品
                        //商品GoodTemps赋值
                        if (item.GoodTemps != null && item.GoodTemps.Count > 0)
                        {
                            foreach (var temp in item.GoodTemps)
                            {
                                // Each GoodTemp takes Quantity and RetailLocalId from the first
                                // sub-line of this package with the same goods id. If the same
                                // goods appears twice under one package, only the first line's
                                // quantity is used.
                                RetailProdInfo info = uploadField.retailProdList
                                            .Where(u => !u.IsPackage && u.IsPackageRetail && u.GoodsId == temp.Id && u.ParentRetailLocalId.Equals(item.RetailLocalId)).FirstOrDefault();
                                if (info != null)
                                {
                                    temp.Amount = info.Quantity;
                                    temp.RetailLocalId = info.RetailLocalId;
                                }
                            }
                        }
                    }
                    else if (!item.IsPackageRetail)
                    {
                        // Stand-alone lines get a fresh RetailLocalId. Package lines and their
                        // sub-lines keep the app's ids, because each sub-line is tied to its
                        // package through ParentRetailLocalId, which was matched above.
                        string retailLocalId = Guid.NewGuid().ToString();
                        item.RetailLocalId = retailLocalId;
                    }
                }

                // A remark replaces CurrUserLogin.Description only when one is sent; otherwise the
                // previous description stays.
                if (!string.IsNullOrEmpty(requestobj.remark))
                {
                    CurrUserLogin.Description = requestobj.remark;
                }
                // With a member id, the id is stored at once, and the remaining member fields are
                // filled from PosApi.QryVipById. Any exception from the lookup is rethrown and
                // ends in the 落单失败 reply.
                if (requestobj.vipId > 0)
                {
                    CurrUserLogin.CurrSaleTradeInfo.VipID = requestobj.vipId;

                    try
                    {
                        string jsonqueryVipById = PosApi.QryVipById(requestobj.vipId.ToString());
                        JObject jobjqueryVipById = PosApi.JsonToJobject(jsonqueryVipById);
                        // CustType is set to "2" before the result is checked. A lookup that does
                        // not return SUCCESS therefore still leaves CustType as "2", with only
                        // VipID filled in.
                        CurrUserLogin.CurrSaleTradeInfo.CustType = "2";
                        if ("SUCCESS".Equals((string)jobjqueryVipById["result"])) //成功
                        {
                            JObject jobj = (JObject)jobjqueryVipById["data"];
                            CurrUserLogin.CurrSaleTradeInfo.VipCode = (string)jobj["vipCode"];
                            CurrUserLogin.CurrSaleTradeInfo.VipName = (string)jobj["vipName"];
                            int typeid = 0;
                            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = (string)jobj["phone"];
                            CurrUserLogin.CurrSaleTradeInfo.VipID = Convert.ToInt32(requestobj.vipId.ToString());
                            try
                            {
                                // A typeId that is missing or not an integer falls back to 0,
                                // which is passed to GetPosMemberGrade like any other id.
                                typeid = (int)jobj["typeId"];
                            }
                            catch (Exception ex)
                            {
                                typeid = 0;
                            }
                            CurrUserLogin.CurrSaleTradeInfo.VipType = posTableBc.GetPosMemberGrade(typeid);
                        }
                    }
                    catch
                    {
                        throw;
                    }
                }
                savedTableId = CurrUserLogin.CurrSaleTradeInfo.TableId;
                savedPeopleAmount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                tableName = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                // LuodanClick subscribers receive the prepared line list and the table object
                // exactly as deserialized. The success reply is built only after they return, so
                // an exception from a subscriber produces 落单失败 with its message and stack trace.
                __actLuodan(uploadField.retailProdList, uploadField.table);
                responseObj.result = "success";
                responseObj.newData = true;

                responseObj.message = "落单成功";
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                return ObjectToJson(responseObj);
            }
            catch (Exception ex)
            {
                responseObj.result = "error";
                responseObj.message = "落单失败" + ex.Message + ex.StackTrace;
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                WXLog.Error("异常", ex);
                return ObjectToJson(responseObj);
            }
        }

        /// <summary>
        /// 下载数据*
        /// </summary>
        /// <param name="requestobj"></param>
        /// <returns></returns>
        private string GetData(RquestJsonClass requestobj)
        {
            // Answers a paged download of local tables. For each requested name it reads one page
            // of rows, filtered by update or creation time for most tables, and stores them under
            // that name in datas. A table with no rows in the page is stored as an empty list, and
            // success needs at least one recognized name.
            ReturnJsonClass responseObj = new ReturnJsonClass();
            try
            {
                // The finally below closes the connection and disposes both the context and the
                // connection on every path.
                var connection = ReadAllOpt.GetConnectionNew(0);
                var mybasicMsg = new BasicInfor(connection);
                try
                {
                    if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                    {
                        mybasicMsg.Connection.Open();
                    }
                    // The expected ParaList is an object whose tableNames member is a list. Each
                    // entry is a one-key object that maps a table name to its updatetime,
                    // startcount and endcount. A missing tableNames key throws
                    // KeyNotFoundException, which ends in the 获取数据失败 reply.
                    var reqVerReVoTableNames = JsonToObject<Dictionary<string, List<Dictionary<string, RequestTableClass>>>>(requestobj.ParaList.ToString());

                    var tableinfos = reqVerReVoTableNames["tableNames"];
                    int endcount = 0;
                    int startcount = 0;

                    List<dynamic> dynamiclist = new List<dynamic>();

                    // Entries are handled in the order they were sent. Only the first key and
                    // value of each entry are read, so extra keys in one entry are ignored.
                    foreach (var tableinfo in tableinfos)
                    {

                        var tablename = tableinfo.Keys.FirstOrDefault();
                        var updatedSince = tableinfo.Values.FirstOrDefault().updatetime;
                        // startcount and endcount are row positions in the filtered result, with
                        // endcount excluded: startcount 100 and endcount 150 skip 100 rows and
                        // take the next 50.
                        startcount = tableinfo.Values.FirstOrDefault().startcount;
                        endcount = tableinfo.Values.FirstOrDefault().endcount;

                        // Names are matched exactly and case-sensitively, except pos_sale_order
                        // and pos_sale_order_detail, which are compared after lower-casing.
                        if (tablename.Equals("Category"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.Category>();
                            var querytem = from oo in table
                                      where oo.lastupdateat >= updatedSince
                                      select oo;
                            // The filter keeps rows whose lastupdateat is at or after updatetime,
                            // so a client asking from its last sync time also gets rows updated at
                            // that same instant.
                            List<belbebex.wpos.App.DAL.CSPos.Category> categorylist = querytem.Skip(startcount).Take(endcount-startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.Category category in categorylist)
                            {

                                object o = category;
                                dynamics.Add(o);
                            }

                            // An empty page still adds the name, with the shared empty
                            // dynamiclist. The client can therefore tell a table with nothing new
                            // from a name that was not recognized.
                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("Goods"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.Goods>();
                            var goodsquerytem = from oo in table
                                      where oo.lastupdateat >= updatedSince
                                      select oo;
                            List<belbebex.wpos.App.DAL.CSPos.Goods> goodlist = goodsquerytem.Skip(startcount).Take(endcount-startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.Goods goods in goodlist)
                            {

                                object o = goods;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("GoodsSpec"))
                        {
                            // GoodsSpec, GoodsAndSpec, PackageGoods, Payment, GoodsSpecR,
                            // GroupGoods, Res and PosOpt have no time filter. For these, each
                            // request pages through the whole table whatever updatetime says.
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.GoodsSpec>();
                            var goodspecquerytem = from oo in table
                                                   select oo;
                            List<belbebex.wpos.App.DAL.CSPos.GoodsSpec> goodspeclist = goodspecquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.GoodsSpec goodsspec in goodspeclist)
                            {

                                object o = goodsspec;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("GoodsAndSpec"))
                        {
                            // GoodsAndSpec and GoodsSpecR below read the same GoodsGoodsSpecr
                            // table with the same paging, so both names return the same rows.
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.GoodsGoodsSpecr>();
                            var goodsandspecquerytem = from oo in table
                                                   select oo;
                            List<belbebex.wpos.App.DAL.CSPos.GoodsGoodsSpecr> goodsandspeclist = goodsandspecquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.GoodsGoodsSpecr goodsandspec in goodsandspeclist)
                            {

                                object o = goodsandspec;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("Package"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.Package>();
                            var packagequerytem = from oo in table
                                                   where oo.lastupdateat >= updatedSince
                                                   select oo;
                            List<belbebex.wpos.App.DAL.CSPos.Package> packagelist = packagequerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.Package package in packagelist)
                            {

                                object o = package;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("PackageGroup"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PackageGroup>();
                            var packagegroupquerytem = from oo in table
                                                  select oo;
                            // PackageGroup ignores both the time filter and the paging, so every
                            // row comes back on each request whatever startcount and endcount say.
                            List<belbebex.wpos.App.DAL.CSPos.PackageGroup> packagegrouplist = packagegroupquerytem.ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PackageGroup packagegroup in packagegrouplist)
                            {

                                object o = packagegroup;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("PackageGoods"))
                        {
                            // PackageGoods and GroupGoods below both read PackageGroupGoods with
                            // the same paging.
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PackageGroupGoods>();
                            var packagegroupgoodsquerytem = from oo in table
                                                          select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PackageGroupGoods> packagegroupgoodslist = packagegroupgoodsquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PackageGroupGoods packagegroupgoods in packagegroupgoodslist)
                            {

                                object o = packagegroupgoods;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("Promotion"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosPromotion>();
                            var promotionquerytem = from oo in table
                                                      where oo.lastupdateat >= updatedSince
                                                      select oo;
                            // Promotion filters by lastupdateat but ignores paging, so it returns
                            // every matching row. DietPromotion further down reads the same
                            // PosPromotion table with paging.
                            List<belbebex.wpos.App.DAL.CSPos.PosPromotion> promotionlist = promotionquerytem.ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosPromotion promotion in promotionlist)
                            {

                                object o = promotion;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("DietPromotionBuyGive"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosDietPromotionBuyGive>();
                            var dietpromotionbuygivequerytem = from oo in table
                                                    where oo.lastupdateat >= updatedSince
                                                    select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosDietPromotionBuyGive> dietpromotionbuygivelist = dietpromotionbuygivequerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosDietPromotionBuyGive dietpromotionbuygive in dietpromotionbuygivelist)
                            {

                                object o = dietpromotionbuygive;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("DietPromotionSatisfyReduce"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosDietPromotionSatisfyReduce>();
                            var dietpromotionsatisfyreducequerytem = from oo in table
                                                               where oo.lastupdateat >= updatedSince
                                                               select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosDietPromotionSatisfyReduce> dietpromotionsatisfyreducelist = dietpromotionsatisfyreducequerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosDietPromotionSatisfyReduce dietpromotionsatisfyreduce in dietpromotionsatisfyreducelist)
                            {

                                object o = dietpromotionsatisfyreduce;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("DietPromotionTotalReduce"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosDietPromotionTotalReduce>();
                            var dietpromotiontotalreducequerytem = from oo in table
                                                                     where oo.lastupdateat >= updatedSince
                                                                     select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosDietPromotionTotalReduce> dietpromotiontotalreducelist = dietpromotiontotalreducequerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosDietPromotionTotalReduce dietpromotiontotalreduce in dietpromotiontotalreducelist)
                            {

                                object o = dietpromotiontotalreduce;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("DietPromotionSpecial"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosDietPromotionSpecial>();
                            var dietpromotionspecialquerytem = from oo in table
                                                                   where oo.lastupdateat >= updatedSince
                                                                   select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosDietPromotionSpecial> dietpromotionspeciallist = dietpromotionspecialquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosDietPromotionSpecial dietpromotionspecial in dietpromotionspeciallist)
                            {

                                object o = dietpromotionspecial;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("Payment"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosPayment>();
                            var paymentquerytem = from oo in table                               
                                                                   select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosPayment> paymentlist = paymentquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosPayment payment in paymentlist)
                            {

                                object o = payment;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("Employee"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosEmployee>();
                            var employeequerytem = from oo in table
                                                      where oo.lastupdateat >= updatedSince
                                                      select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosEmployee> employeelist = employeequerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosEmployee employee in employeelist)
                            {

                                object o = employee;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if(tablename.Equals("Pos"))
                        {

                        }
                        else if (tablename.Equals("Branch"))
                        {
                            // The Pos branch just above adds nothing to datas, so a request that
                            // names only Pos ends in the 没有找到您请求的表名 reply.
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.Branch>();
                            var branchquerytem = from oo in table
                                                   where oo.lastupdateat >= updatedSince
                                                   select oo;
                            List<belbebex.wpos.App.DAL.CSPos.Branch> branchlist = branchquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.Branch branch in branchlist)
                            {

                                object o = branch;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("BranchTable"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosTable>();
                            var branchtablequerytem = from oo in table
                                                   where oo.lastupdateat >= updatedSince
                                                   select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosTable> branchtablelist = branchtablequerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosTable branchtable in branchtablelist)
                            {

                                object o = branchtable;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("BranchArea"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosArea>();
                            var brancharealquerytem = from oo in table
                                                      where oo.lastupdateat >= updatedSince
                                                      select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosArea> brancharealist = brancharealquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosArea brancharea in brancharealist)
                            {

                                object o = brancharea;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("GoodsUnit"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.GoodsUnit>();
                            var goodsunitquerytem = from oo in table
                                                    where oo.lastupdateat >= updatedSince
                                                    select oo;
                            List<belbebex.wpos.App.DAL.CSPos.GoodsUnit> goodsunitlist = goodsunitquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.GoodsUnit goodsunit in goodsunitlist)
                            {

                                object o = goodsunit;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("GoodsSpecR"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.GoodsGoodsSpecr>();
                            var goodsspecrquerytem = from oo in table
                                                    select oo;
                            List<belbebex.wpos.App.DAL.CSPos.GoodsGoodsSpecr> goodsspecrlist = goodsspecrquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.GoodsGoodsSpecr goodsspecr in goodsspecrlist)
                            {

                                object o = goodsspecr;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("GroupGoods"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PackageGroupGoods>();
                            var groupgoodsquerytem = from oo in table
                                                     select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PackageGroupGoods> groupgoodslist = groupgoodsquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PackageGroupGoods groupgoods in groupgoodslist)
                            {

                                object o = groupgoods;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("DietPromotion"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosPromotion>();
                            var dietpromotionquerytem = from oo in table
                                                     where oo.lastupdateat >= updatedSince
                                                     select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosPromotion> dietpromotionlist = dietpromotionquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosPromotion dietpromotion in dietpromotionlist)
                            {

                                object o = dietpromotion;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("DietPromotionDiscount"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosDietPromotionDiscount>();
                            var dietpromotiondiscountquerytem = from oo in table
                                                        where oo.lastupdateat >= updatedSince
                                                        select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosDietPromotionDiscount> dietpromotiondiscountlist = dietpromotiondiscountquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosDietPromotionDiscount dietpromotiondiscount in dietpromotiondiscountlist)
                            {

                                object o = dietpromotiondiscount;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("PosAuthority"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosAuthority>();
                            var authorityquerytem = from oo in table
                                                    where oo.lastupdateat >= updatedSince
                                                    select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosAuthority> authoritylist = authorityquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosAuthority authority in authoritylist)
                            {

                                object o = authority;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("Menu"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosMenu>();
                            var menuquerytem = from oo in table
                                                    where oo.lastupdateat >= updatedSince
                                                    select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosMenu> menulist = menuquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosMenu menu in menulist)
                            {

                                object o = menu;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("MenuGoods"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosMenuGoods>();
                            var menugoodsquerytem = from oo in table
                                                    where oo.lastupdateat >= updatedSince
                                                    select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosMenuGoods> menugoodslist = menugoodsquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosMenuGoods menugoods in menugoodslist)
                            {

                                object o = menugoods;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("Res"))
                        {
                            // Res pages through PosEmployeer, which is a different table from the
                            // PosEmployee table behind Employee.
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosEmployeer>();
                            var resquerytem = from oo in table
                                                   select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosEmployeer> reslist = resquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosEmployeer res in reslist)
                            {

                                object o = res;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("Vip"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosMember>();
                            var vipquerytem = from oo in table
                                              where oo.lastupdateat >= updatedSince
                                              select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosMember> viplist = vipquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosMember vip in viplist)
                            {

                                object o = vip;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("VipType"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosMemberGrade>();
                            var viptypequerytem = from oo in table
                                              where oo.lastupdateat >= updatedSince
                                              select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosMemberGrade> viptypelist = viptypequerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosMemberGrade viptype in viptypelist)
                            {

                                object o = viptype;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.ToLower().Equals("pos_sale_order"))
                        {
                            // The sale-order tables, and Pos_Sale and Pos_Sale_Detail below,
                            // filter on createat. A row created before updatetime is therefore not
                            // sent again even if it changed later. Pos_Sale_Payment filters on
                            // lastupdateat instead.
                            var table = mybasicMsg.GetTable<PosSaleOrder>();
                            var possaleorderquerytem = from oo in table
                                                  where oo.createat >= updatedSince
                                                  select oo;
                            List<PosSaleOrder> possaleorderlist = possaleorderquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (PosSaleOrder possaleorder in possaleorderlist)
                            {

                                object o = possaleorder;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                // The key is the name exactly as the client sent it, so its own
                                // casing comes back even when it only matched after lower-casing.
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.ToLower().Equals("pos_sale_order_detail"))
                        {
                            var table = mybasicMsg.GetTable<PosSaleOrderDetail>();
                            var possaleorderdetailquerytem = from oo in table
                                                       where oo.createat >= updatedSince
                                                       select oo;
                            List<PosSaleOrderDetail> possaleorderdetaillist = possaleorderdetailquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (PosSaleOrderDetail possaleorderdetail in possaleorderdetaillist)
                            {

                                object o = possaleorderdetail;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("PosOpt"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosOpt>();
                            var posoptquerytem = from oo in table
                                                       select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosOpt> posoptlist = posoptquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosOpt posopt in posoptlist)
                            {

                                object o = posopt;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("Pos_Sale"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosSale>();
                            var possalequerytem = from oo in table
                                                 where oo.createat >= updatedSince
                                                 select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosSale> possalelist = possalequerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosSale possale in possalelist)
                            {

                                object o = possale;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("Pos_Sale_Detail"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosSaleDetail>();
                            var possaledetailquerytem = from oo in table
                                                  where oo.createat >= updatedSince
                                                  select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosSaleDetail> possaledetaillist = possaledetailquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosSaleDetail possaledetail in possaledetaillist)
                            {

                                object o = possaledetail;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                        else if (tablename.Equals("Pos_Sale_Payment"))
                        {
                            var table = mybasicMsg.GetTable<belbebex.wpos.App.DAL.CSPos.PosSalePayment>();
                            var possalepaymentquerytem = from oo in table
                                                        where oo.lastupdateat >= updatedSince
                                                        select oo;
                            List<belbebex.wpos.App.DAL.CSPos.PosSalePayment> possalepaymentlist = possalepaymentquerytem.Skip(startcount).Take(endcount - startcount).ToList();
                            List<dynamic> dynamics = new List<dynamic>();
                            foreach (belbebex.wpos.App.DAL.CSPos.PosSalePayment possalepayment in possalepaymentlist)
                            {

                                object o = possalepayment;
                                dynamics.Add(o);
                            }

                            if (dynamics.Count > 0)
                            {
                                responseObj.datas.Add(tablename, dynamics);
                            }
                            else
                            {
                                responseObj.datas.Add(tablename, dynamiclist);
                            }
                        }
                    }

                    // Count is above 0 whenever a recognized name other than Pos was sent, even if
                    // every page came back empty. The error reply below therefore means no name
                    // was recognized, which also covers an empty tableNames list.
                    if (responseObj.datas.Count > 0)
                    {
                        responseObj.result = "success";
                        responseObj.newData = true;

                        responseObj.message = "成功";
                        responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                        return ObjectToJson(responseObj);
                    }
                    else
                    {
                        // newData is set to true on this error reply as well.
                        responseObj.result = "error";
                        responseObj.newData = true;
                        responseObj.message = "没有找到您请求的表名";
                        responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                        return ObjectToJson(responseObj);
                    }
                }
                catch (Exception)
                {
                    // Rethrowing lets the finally close the connection and lets the outer catch
                    // build the 获取数据失败 reply with the stack trace.
                    throw;
                }
                finally
                {
                    mybasicMsg.Connection.Close();
                    mybasicMsg.Dispose();
                    connection.Dispose();
                }
            }
            catch (Exception ex)
            {
                responseObj.result = "error";
                responseObj.message = "获取数据失败"+ex.StackTrace;
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                WXLog.Error("获取数据异常", ex);
                return ObjectToJson(responseObj);
            }

        }


        /// <summary>
        /// APP预打*
        /// </summary>
        /// <param name="requestobj"></param>
        /// <returns></returns>
        private string PrePrintOrder(RquestJsonClass requestobj)
        {
            // Passes the app's request, deserialized as PrePrintClass, to the PrePrintClick
            // subscribers. It replies 预打成功 once they have returned; this method does no printing
            // itself.
            ReturnJsonClass responseObj = new ReturnJsonClass();
            try
            {
                PrePrintClass field = JsonToObject<PrePrintClass>(requestobj.ParaList.ToString());
                __actPrePrintClick(field);
                responseObj.result = "success";
                responseObj.newData = true;

                responseObj.message = "预打成功";
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                return ObjectToJson(responseObj);
            }
            catch (Exception ex)
            {
                responseObj.result = "error";
                responseObj.message = "预打失败" + ex.StackTrace;
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                WXLog.Error("APP预打异常", ex);
                return ObjectToJson(responseObj);
            }
        }


        /// <summary>
        /// GetDateTime*
        /// </summary>
        /// <returns></returns>
        private string GetDateTime()
        {

            // Lets the app read the server clock: the useful part of the reply is returntime, the
            // current local time in GetFormatTime's format.
            ReturnJsonClass responseObj = new ReturnJsonClass();
            try
            {
                responseObj.result = "success";
                responseObj.newData = true;

                responseObj.message = "成功";
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                return ObjectToJson(responseObj);
            }
            catch (Exception ex)
            {
                responseObj.result = "error";
                responseObj.message = "失败" + ex.StackTrace;
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                WXLog.Error("APP请求异常", ex);
                return ObjectToJson(responseObj);
            }
        }


        /// <summary>
        /// 错误信息*
        /// </summary>
        /// <param name="exceptionmsg"></param>
        /// <returns></returns>
        private string GetErrorMsg(string exceptionmsg)
        {

            // Builds the reply sent when dispatch throws. The exception text is appended after the
            // fixed hint to check the JSON format.
            ReturnJsonClass responseObj = new ReturnJsonClass();

            responseObj.result = "error";
            responseObj.message = "操作失败，请检查json数据格式"+exceptionmsg;
            responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
            return ObjectToJson(responseObj);
        }

        /// <summary>
        /// 错误信息*
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private string GetReturnMsg(string msg)
        {

            // Wraps a plain message as an error reply. It is used for framing refusals and
            // sub-device refusals.
            ReturnJsonClass responseObj = new ReturnJsonClass();

            responseObj.result = "error";
            responseObj.message = msg;
            responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
            return ObjectToJson(responseObj);
        }


        /// <summary>
        /// UploadCashData*
        /// </summary>
        /// <param name="requestobj"></param>
        /// <returns></returns>
        private string UploadCashData(RquestJsonClass requestobj)
        {
            // Settles a bill paid on the app. Inside one transaction it inserts the uploaded sale
            // with fresh ids, its lines and its payments, marks the matching open order and its
            // stored lines as settled, recalculates and commits. It then adds payment history,
            // drops the order from the in-memory lists and prints the receipt on another thread.
            ReturnJsonClass responseObj = new ReturnJsonClass();
            try
            {
                UploadCashClass uploadCash = null;

                // The current table is saved before CurrSaleTradeInfo is pointed at the uploaded
                // sale's table below. On the success path it is written back at the end of the
                // method.
                savedTableId = CurrUserLogin.CurrSaleTradeInfo.TableId;
                savedPeopleAmount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                tableName = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                uploadCash = JsonToObject<UploadCashClass>(requestobj.ParaList.ToString());
                if (uploadCash != null)
                {
                    CurrUserLogin.CurrSaleTradeInfo.IsInXudan = false;
                    var connection = ReadAllOpt.GetConnectionNew(0);
                    var mybasicMsg = new BasicInfor(connection);
                    try
                    {
                        if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                        {
                            mybasicMsg.Connection.Open();
                        }
                        // All inserts and updates below share this transaction, so a failure
                        // before Commit rolls back the sale, its lines, its payments and the order
                        // changes together.
                        mybasicMsg.Transaction = mybasicMsg.Connection.BeginTransaction();//声明式事务操作
                        try
                        {

                            #region

                            //给返回当前结算线程数据赋值
                            CurrUserLogin.CurrSaleTradeInfo.DeskNo = uploadCash.Pos_Sale.tablecode;
                            CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = Convert.ToInt32(uploadCash.Pos_Sale.tableamount);
                            CurrUserLogin.CurrSaleTradeInfo.TableId = uploadCash.Pos_Sale.tableid;
                            Guid guid = Guid.NewGuid();
                            string saleid = guid.ToString();
                            // The uploaded sale gets a new GUID id, and every line and payment
                            // below is linked to it through saleid or possaleid, so ids sent by
                            // the app are not kept. lastsyncat and posOrderid are cleared before
                            // the sale is stored.
                            uploadCash.Pos_Sale.id = saleid;
                            uploadCash.Pos_Sale.openattendant = 0;
                            uploadCash.Pos_Sale.lastsyncat = null;
                            uploadCash.Pos_Sale.posOrderid = null;
                            try
                            {
                                // PayType and TransTerminal come from the current settings; if
                                // reading them throws, WPosPay and Self are used. The same
                                // fallback is applied to each line and each payment below.
                                uploadCash.Pos_Sale.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                uploadCash.Pos_Sale.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                            }
                            catch (Exception ex)
                            {
                                uploadCash.Pos_Sale.PayType = (int)PayType.WPosPay;
                                uploadCash.Pos_Sale.TransTerminal = (int)TransTerminal.Self;
                            }




                            // The member on the trade is kept only when the sale's vipid is above
                            // 0 and IsYunConnect is on. In every other case all member fields on
                            // CurrSaleTradeInfo are cleared.
                            if (uploadCash.Pos_Sale.vipid > 0 && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                            {
                                CurrUserLogin.CurrSaleTradeInfo.VipID = Convert.ToInt32(uploadCash.Pos_Sale.vipid);
                            }
                            else
                            {
                                CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
                                CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
                                CurrUserLogin.CurrSaleTradeInfo.VipName = "";
                                CurrUserLogin.CurrSaleTradeInfo.VipType = new PosMemberGrade();
                                CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
                            }

                            // InsertOnSubmit only queues the row, and nothing reaches the database
                            // until SubmitChanges. The early returns below for missing lines or
                            // payments therefore write nothing.
                            mybasicMsg.PosSale.InsertOnSubmit(uploadCash.Pos_Sale);
                            if (uploadCash.Pos_Sale_DetailList != null)
                            {
                                foreach (var item in uploadCash.Pos_Sale_DetailList)
                                {
                                    // Every line is linked to the new sale id and gets a fresh
                                    // localid.
                                    item.saleid = saleid;
                                    item.localid = Guid.NewGuid().ToString();

                                    try
                                    {
                                        item.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                        item.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                    }
                                    catch (Exception ex)
                                    {
                                        item.PayType = (int)PayType.WPosPay;
                                        item.TransTerminal = (int)TransTerminal.Self;
                                    }



                                    // A package line keeps its DetailLocalCode when the app sent
                                    // one; otherwise it gets a new GUID.
                                    if (Convert.ToBoolean(item.ispackage))
                                    {
                                        Guid temguid = Guid.NewGuid();
                                        string detaillocalcode = temguid.ToString();
                                        if (string.IsNullOrEmpty(item.DetailLocalCode))
                                        {
                                            item.DetailLocalCode = detaillocalcode;
                                        }

                                        List<PosSaleDetail> detailslist = uploadCash.Pos_Sale_DetailList.Where(p => p.parentpackagid == item.packageid && item.packageid != 0 && p.DetailLocalCode.Equals(item.DetailLocalCode)).ToList();
                                        foreach (var detail in detailslist)
                                        {
                                            if (string.IsNullOrEmpty(item.DetailLocalCode))
                                            {
                                                detail.DetailLocalCode = detaillocalcode;
                                            }

                                        }
                                    }
                                    // A null packageid is stored as 0. The matching of order lines
                                    // further down compares packageid values directly.
                                    if (item.packageid == null)
                                    {
                                        item.packageid = 0;
                                    }
                                }
                            }
                            else
                            {
                                try
                                {
                                    PosCalculate.TradeDataReset(false, false, CurrUserLogin.CurrRetailListProdView);
                                }
                                catch (Exception ex)
                                {

                                }
                                // Without lines the upload is refused: the trade data is reset and
                                // the error reply is returned before SubmitChanges. The finally
                                // then closes the connection with the transaction never committed.
                                responseObj.result = "error";
                                responseObj.message = "上传失败失败,上传订单明细不能为空"  ;
                                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                                return ObjectToJson(responseObj);
                            }

                            if (uploadCash.Pos_Sale_PaymentList != null)
                            {
                                foreach (var item in uploadCash.Pos_Sale_PaymentList)
                                {
                                    try
                                    {
                                        item.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                        item.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                    }
                                    catch (Exception ex)
                                    {
                                        item.PayType = (int)PayType.WPosPay;
                                        item.TransTerminal = (int)TransTerminal.Self;
                                    }

                                    // Each payment is linked to the new sale through possaleid and
                                    // to the order through salecode. It also takes the sale's
                                    // vipid, gets a fresh localid and has outtradeno cleared.
                                    item.possaleid = saleid;
                                    item.salecode = uploadCash.Pos_Sale.salecode;
                                    item.localid = Guid.NewGuid().ToString();
                                    item.isRenew = "1";//续单标志： 0：表示续单  1：表示非续单
                                    item.outtradeno = null;
                                    item.isscore = 1;//未计算，等同步完成才能重新计算积分
                                    item.vipid = uploadCash.Pos_Sale.vipid;
                                }
                            }
                            else
                            {
                                try
                                {
                                    PosCalculate.TradeDataReset(false, false, CurrUserLogin.CurrRetailListProdView);
                                }
                                catch (Exception ex)
                                {

                                }
                                responseObj.result = "error";
                                responseObj.message = "上传失败失败,上传流水信息不能为空";
                                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                                return ObjectToJson(responseObj);
                            }
                            // Lines and payments are queued only after both lists have been
                            // checked, so a refusal of either list leaves neither list queued.
                            mybasicMsg.PosSaleDetail.InsertAllOnSubmit(uploadCash.Pos_Sale_DetailList);
                            mybasicMsg.PosSalePayment.InsertAllOnSubmit(uploadCash.Pos_Sale_PaymentList);

                            //处理已经买单的订单数据
                            var orders = from x in mybasicMsg.PosSaleOrder
                                         where x.salecode == uploadCash.Pos_Sale.salecode
                                         select x;
                            // The open order is found by the uploaded salecode. If none exists,
                            // setting status throws, the catch rolls back, and the reply is 上传失败失败
                            // with the exception text.
                            PosSaleOrder possaleorder = orders.FirstOrDefault();
                            possaleorder.status = 1;
                            possaleorder.totalamount = uploadCash.Pos_Sale.totalamount;
                            possaleorder.receivedamount = uploadCash.Pos_Sale.receivedamount;
                            possaleorder.discountamount = uploadCash.Pos_Sale.discountamount;
                            // payat takes CurrentDateTime.Now, the same clock Renew uses for its
                            // one-hour limit.
                            possaleorder.payat = CurrentDateTime.Now;
                            // The matching order in the shared in-memory list gets the same
                            // status, totals and payat. It is removed from that list after the
                            // commit.
                            PosSaleOrder currPossaleorder = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Where(p => p.salecode.Equals(uploadCash.Pos_Sale.salecode)).FirstOrDefault();
                            currPossaleorder.status = possaleorder.status;
                            currPossaleorder.totalamount = possaleorder.totalamount;
                            currPossaleorder.receivedamount = possaleorder.receivedamount;
                            currPossaleorder.discountamount = possaleorder.discountamount;
                            currPossaleorder.payat = possaleorder.payat;
                            var details = from u in mybasicMsg.PosSaleOrderDetail
                                          where u.saleid == possaleorder.id
                                          select u;
                            // allposSaleOrderDetailLst holds the tracked database lines that are
                            // updated below. posSaleOrderDetailList holds the in-memory copies
                            // that are removed from the shared list after the commit.
                            List<PosSaleOrderDetail> allposSaleOrderDetailLst = details.ToList();
                            List<PosSaleOrderDetail> posSaleOrderDetailList = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Where(u => u.saleid == possaleorder.id).ToList();
                            #endregion

                            // Every stored line of the order is marked settled (status 1) and
                            // given a new localid before the branches below decide which prices to
                            // copy.
                            foreach (PosSaleOrderDetail detail in allposSaleOrderDetailLst)
                                {
                                    detail.status = 1;
                                    detail.localid = Guid.NewGuid().ToString();
                                if (detail.ispackage != true)
                                {
                                    // Sub-lines of a package, meaning lines with a non-zero
                                    // parentpackagid, keep their prices; only their status and
                                    // localid change.
                                    if (detail.parentpackagid != null && detail.parentpackagid != 0)
                                    {
                                        continue;
                                    }
                                    // A plain line takes salepriceactual and receivedamount from
                                    // the first uploaded line with the same packageid and goodsid.
                                    detail.salepriceactual = uploadCash.Pos_Sale_DetailList.FirstOrDefault(p => p.packageid == detail.packageid && p.goodsid == detail.goodsid).salepriceactual;
                                    detail.receivedamount = uploadCash.Pos_Sale_DetailList.FirstOrDefault(p => p.packageid == detail.packageid && p.goodsid == detail.goodsid).receivedamount;
                                    // cashierdiscount is the per-unit difference times the
                                    // quantity: saleprice 20, salepriceactual 18 and quantity 3
                                    // give 6.
                                    detail.cashierdiscount = (detail.saleprice - detail.salepriceactual) * detail.quantity;
                                    continue;
                                }
                                // A package line takes its prices and VipDscPrice from the first
                                // uploaded line with the same packageid.
                                detail.salepriceactual = uploadCash.Pos_Sale_DetailList.Where(p => p.packageid == detail.packageid).Select(u => u.salepriceactual).FirstOrDefault();
                                    detail.receivedamount = uploadCash.Pos_Sale_DetailList.Where(p => p.packageid == detail.packageid).Select(u => u.receivedamount).FirstOrDefault();
                                    string detaillocalcode = Guid.NewGuid().ToString();
                                // A package line without a DetailLocalCode gets a new code. Its
                                // stored sub-lines that also lack one get the same code, so the
                                // package and its sub-lines share a single code.
                                if (string.IsNullOrEmpty(detail.DetailLocalCode))
                                    {
                                        detail.DetailLocalCode = detaillocalcode;
                                        List<PosSaleOrderDetail> detailList = allposSaleOrderDetailLst.Where(p => p.parentpackagid == detail.packageid && detail.packageid != 0).ToList();
                                        foreach (var temdetail in detailList)
                                        {
                                            if (string.IsNullOrEmpty(temdetail.DetailLocalCode))
                                            {
                                                temdetail.DetailLocalCode = detaillocalcode;
                                            }
                                        }
                                    }
                                    detail.VipDscPrice = uploadCash.Pos_Sale_DetailList.Where(p => p.packageid == detail.packageid).FirstOrDefault().VipDscPrice;
                                    detail.salepriceactual = uploadCash.Pos_Sale_DetailList.Where(p => p.packageid == detail.packageid).FirstOrDefault().salepriceactual;
                                    detail.cashierdiscount = (detail.saleprice - detail.salepriceactual) * detail.quantity;
                                    detail.receivedamount = uploadCash.Pos_Sale_DetailList.Where(p => p.packageid == detail.packageid).FirstOrDefault().receivedamount;
                                }
                            // BindingData and CalTotal both run inside the transaction, before
                            // SubmitChanges and Commit.
                            PosCalculate.BindingData(possaleorder, allposSaleOrderDetailLst);
                            PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true,true);
                            // SubmitChanges writes the queued sale, lines and payments together
                            // with the changed order and order lines, and Commit then makes them
                            // permanent.
                            mybasicMsg.SubmitChanges();
                            mybasicMsg.Transaction.Commit();
                            // The direct-bill trade info is copied right after the commit, and the
                            // print thread started below reads this copy.
                            this.directBillTradeInfocopy = PosApi.CopyToT<CurrTradeInfo>(CurrUserLogin.CurrReadAllOpt.DirectBillTradeInfo, new CurrTradeInfo());
                            // Payments stored under the current LsNo are turned into history
                            // entries and appended to CurrHistLsPayDetailEntityInfo. IsNeedInsert
                            // is false because they are already in the database.
                            List<PosSalePayment> posSalePaymentList = posTableBc.GetPosSalePaymentsBySaleCode(CurrUserLogin.CurrSaleTradeInfo.LsNo);
                            if (posSalePaymentList.FirstOrDefault() != null)
                            {
                                foreach (var temp in posSalePaymentList)
                                {
                                    HistLsPayDetailEntityInfo histDetail = new HistLsPayDetailEntityInfo();

                                    histDetail.id = temp.pospaymentid;
                                    histDetail.PayType = temp.paymentcode;
                                    histDetail.PayName = temp.pospaymentname;
                                    histDetail.PayTotal = temp.amount;
                                    histDetail.IsScore = temp.isscore == 1;
                                    histDetail.IsNeedInsert = false;
                                    // A payment without isRenew is recorded as "0"; the uploaded
                                    // payments themselves carry "1".
                                    if (temp.isRenew != null)
                                    {
                                        histDetail.isRenew = temp.isRenew;
                                    }
                                    else
                                    {
                                        histDetail.isRenew = "0";
                                    }
                                    histDetail.LastUpdateAt = Convert.ToDateTime(temp.lastupdateat);
                                    // A null vipid is recorded as member 0.
                                    histDetail.VipID = temp.vipid == null ? 0 : Convert.ToInt32(temp.vipid);
                                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(histDetail);
                                }
                            }

                            // The order and its lines are removed from the shared in-memory lists
                            // only after the commit, so a rollback leaves them in place.
                            foreach (PosSaleOrderDetail posSaleOrderDetail in posSaleOrderDetailList)
                            {
                                CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Remove(posSaleOrderDetail);
                            }
                            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Remove(currPossaleorder);

                            try
                            {
                                // Failures in UpdateSyncById are swallowed. The sale is already
                                // committed at this point, so the reply does not become an error.
                                PosCalculate.UpdateSyncById(uploadCash.Pos_Sale, uploadCash.Pos_Sale_DetailList, uploadCash.Pos_Sale_PaymentList);
                            }
                            catch (Exception ex)
                            {

                            }

                        }
                        catch (Exception ex)
                        {
                            // Any failure before Commit rolls back everything queued or changed in
                            // this transaction. The error is then rethrown to the outer catch,
                            // which replies 上传失败失败 with the message and stack trace.
                            mybasicMsg.Transaction.Rollback();
                            throw;
                        }
                        try
                        {
                            // Printing starts only after the commit. The uploaded payments go to
                            // print as its start argument, so print can copy each HYQB payment's
                            // old balance onto the payment record it prints.
                            CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();
                            Thread myThread = new Thread(print);
                            myThread.Start(uploadCash.Pos_Sale_PaymentList);
                        }
                        catch (Exception ex)
                        {
                            responseObj.message = "上传流水成功但打印异常";
                        }
                    }
                    catch (Exception ex)
                    {
                        throw;
                    }
                    finally
                    {
                        mybasicMsg.Connection.Close();
                        mybasicMsg.Dispose();
                        connection.Dispose();
                    }
                }
                // After the upload, the trade data is reset and the table, desk and people count
                // saved at the start are written back, because the settlement pointed
                // CurrSaleTradeInfo at the app's table.
                try
                {
                    PosCalculate.TradeDataReset(true, false, CurrUserLogin.CurrRetailListProdView);
                }
                catch (Exception ex)
                {

                }
                CurrUserLogin.CurrSaleTradeInfo.DeskNo = tableName ;
                CurrUserLogin.CurrSaleTradeInfo.TableId = savedTableId;
                CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = savedPeopleAmount;
                responseObj.result = "success";
                responseObj.newData = true;
                responseObj.message = "上传成功";
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                return ObjectToJson(responseObj);
            }
            catch (Exception ex)
            {
                responseObj.result = "error";
                responseObj.message = "上传失败失败" + ex.Message + ex.StackTrace;
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                WXLog.Error("APP请求异常", ex);
                return ObjectToJson(responseObj);
            }


        }



        /// <summary>
        /// 续单*
        /// </summary>
        /// <param name="requestobj"></param>
        /// <returns></returns>
        private string Renew(RquestJsonClass requestobj)
        {
            ReturnJsonClass responseObj = new ReturnJsonClass();
            try
            {
                // Adds lines to a bill that is already settled. The sale must exist, must have no
                // retreatreason, must have no earlier renewal and must have been paid within the
                // last hour. The new lines are inserted as pending on the bill's order, their
                // totals are added to both the order and the sale, and the order goes back into
                // the in-memory list.
                RenewClass renew = JsonToObject<RenewClass>(requestobj.ParaList.ToString());

                // An empty line list is refused before any database work.
                if (renew.Pos_Sale_Order_DetailList == null || renew.Pos_Sale_Order_DetailList.Count == 0)
                {
                    responseObj.result = "error";
                    responseObj.message = "续单失败,续单明细为空，不能续单";
                    responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                    return ObjectToJson(responseObj);
                }
                var connection = ReadAllOpt.GetConnectionNew(0);
                var mybasicMsg = new BasicInfor(connection);
                if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                {
                    mybasicMsg.Connection.Open();
                }
                try
                {

                    // The lookups and updates share one transaction. A missing sale makes
                    // currrenew null, reading retreatreason then throws, and the catch rolls back
                    // and replies 续单失败.
                    mybasicMsg.Transaction = mybasicMsg.Connection.BeginTransaction();
                    var queryend = from x in mybasicMsg.PosSale
                                   where x.salecode == renew.sale_code
                                   select x;

                    PosSale currrenew = queryend.FirstOrDefault();
                    // A bill whose retreatreason is not empty is refused with the 退单 message.
                    if (!string.IsNullOrEmpty(currrenew.retreatreason))
                    {
                        responseObj.result = "error";
                        responseObj.message = "当前账单已完成退单（已取消的订单），无法续单";
                        responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                        return ObjectToJson(responseObj);
                    }

                    // xudanNum above 0 means lines have already been added once. It grows by the
                    // number of renew lines, so a single renewal of any size blocks all later
                    // ones.
                    if (currrenew.xudanNum > 0)
                    {
                        responseObj.result = "error";
                        responseObj.message = "当前账单已经续过一次单，无法继续续单！";
                        responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                        return ObjectToJson(responseObj);
                    }

                    // Bills paid more than an hour before the CurrentDateTime.Now clock are
                    // refused. With payat at 10:00, a request at 10:59 passes and a request at
                    // 11:01 is refused.
                    if (currrenew.payat < CurrentDateTime.Now.AddHours(-1))
                    {
                        mybasicMsg.Transaction.Rollback();
                        responseObj.result = "error";
                        responseObj.message = "续单失败,账单结算时间已过1小时，无法续单！";
                        responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                        return ObjectToJson(responseObj);
                    }

                    var queryorder = from x in mybasicMsg.PosSaleOrder
                                     where x.salecode == renew.sale_code
                                     select x;
                    // The order is matched by the same sale code, and the new lines take its id as
                    // their saleid.
                    PosSaleOrder currrenewOrder = queryorder.FirstOrDefault();
                    decimal totalamount = 0;
                    foreach (var item in renew.Pos_Sale_Order_DetailList)
                    {
                        item.saleid = currrenewOrder.id;
                        // Each line is stored as a new row, with id 0, a new localid and status 0,
                        // and its totalamount is added to the running sum.
                        item.id = 0;
                        item.localid = Guid.NewGuid().ToString();
                        item.status = 0; //0待结算  1已结算
                        totalamount += item.totalamount;
                    }

                    mybasicMsg.PosSaleOrderDetail.InsertAllOnSubmit(renew.Pos_Sale_Order_DetailList);

                    //更新订单主单数据
                    currrenewOrder.status = 0;
                    // The sum is added to both totals: lines of 30 and 15 raise the order and the
                    // sale by 45 each. The order goes back to status 0, so it is open again, and
                    // the sale's payat moves to now.
                    currrenewOrder.totalamount = currrenewOrder.totalamount + totalamount;

                    //更新销售主单数据
                    currrenew.totalamount = currrenew.totalamount + totalamount;
                    currrenew.payat = DateTime.Now;
                    // xudanNum grows by the number of lines, for example 2 for two lines, and the
                    // check above then treats the bill as already renewed.
                    currrenew.xudanNum = currrenew.xudanNum + renew.Pos_Sale_Order_DetailList.Count;

                    mybasicMsg.SubmitChanges();
                    mybasicMsg.Transaction.Commit();

                    // The reopened order is put back into the shared list that UploadCashData
                    // removed it from when the bill was settled.
                    CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Add(currrenewOrder);
                }
                catch (Exception ex)
                {
                    // A failure here rolls back, logs the error and replies 续单失败 without a stack
                    // trace. The outer catch, which adds the stack trace, only sees failures from
                    // deserializing the body or opening the connection.
                    mybasicMsg.Transaction.Rollback();
                    responseObj.result = "error";
                    responseObj.message = "续单失败";
                    responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                    WXLog.Error("APP请求续单异常", ex);
                    return ObjectToJson(responseObj);
                }
                finally
                {
                    mybasicMsg.Connection.Close();
                    mybasicMsg.Dispose();
                    connection.Dispose();
                }


                responseObj.result = "success";
                responseObj.newData = true;
                responseObj.message = "续单成功";
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                return ObjectToJson(responseObj);
            }
            catch (Exception ex)
            {
                responseObj.result = "error";
                responseObj.message = "续单失败" + ex.StackTrace;
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                WXLog.Error("APP请求续单异常", ex);
                return ObjectToJson(responseObj);
            }
        }


        /// <summary>
        /// 获取Taken*
        /// </summary>
        private string GetTaken(RquestJsonClass requestobj)
        {

            ReturnJsonClass responseObj = new ReturnJsonClass();
            try
            {
                // Returns the current access token to the app. When isnew is true, a fresh token
                // is requested from PosService first. In both cases the reply's message is
                // TakenInfo.TakenEd.access_token.
                TakenClass takenobj = JsonToObject<TakenClass>(requestobj.ParaList.ToString());

                string taken = "";

                if (takenobj.isnew == true)
                {
                    PosService.GetTaken();
                }

                taken = PosWeb.Util.TakenInfo.TakenEd.access_token;

                responseObj.result = "success";
                responseObj.newData = true;
                responseObj.message = taken;
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                return ObjectToJson(responseObj);
            }
            catch (Exception ex)
            {
                responseObj.result = "error";
                responseObj.message = "获取taken失败"+ex.StackTrace;
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                WXLog.Error("APP请求获取taken异常", ex);
                return ObjectToJson(responseObj);
            }
        }

        #region 支付打印*
        private void print(object list)
        {
            // Runs on its own thread after a settlement. It first prints the direct-bill tickets
            // when a copy exists, then builds the receipt from the shared print state, copies the
            // HYQB balances from the uploaded payments and prints the checkout receipt.
            PosPrintUtil.PosPrintController printController = new PosPrintUtil.PosPrintController();

            // The direct-bill tickets print only when UploadCashData left a copy in
            // directBillTradeInfocopy and DirectBillRetailInfo is set. The lines are first copied
            // into a new list, and package sub-lines are left out of both tickets.
            if (this.directBillTradeInfocopy != null && CurrUserLogin.CurrReadAllOpt.DirectBillRetailInfo != null)
            {
                List<RetailProdInfo> prolist = new List<RetailProdInfo>();
                foreach (RetailProdInfo prod in CurrUserLogin.CurrReadAllOpt.DirectBillRetailInfo)
                {
                    prolist.Add(prod);
                }

                printController.ChudaOrderToTable(this.directBillTradeInfocopy, prolist.FindAll(p => !p.IsPackageRetail), false);
                printController.TakeGoodOrderToTable(this.directBillTradeInfocopy, prolist.FindAll(p => !p.IsPackageRetail), false);
            }

            // This is the same total as in trunGoods: flavor_price times Quantity over the lines
            // not marked IsDel.
            decimal sumTotalAmount = CurrUserLogin.CurrReadAllOpt._printRetails
                                 .ToList()
                                 .FindAll(p => !p.IsDel)
                                 .Sum(p => p.flavor_price * p.Quantity);

            PosSale posSale = PosConvert.ConvertToPrintSale(CurrUserLogin.CurrReadAllOpt._printTradeInfo, sumTotalAmount);
            List<PosSaleGoodsSpec> specs = new List<PosSaleGoodsSpec>();
            List<PosSaleDetail> details = PosConvert.ConverToPrintSaleDetail(CurrUserLogin.CurrReadAllOpt._printRetails, out specs);
            // The argument is the uploaded payment list passed to Thread.Start; an argument of any
            // other type becomes null here.
            List<PosSalePayment> payments = list as List<PosSalePayment>;

            // tempayments, built from the stored print state, is the list that gets printed. The
            // uploaded payments only supply old balances to it.
            List<PosSalePayment> tempayments = PosConvert.ConverToPrintSalePayments(CurrUserLogin.CurrReadAllOpt._printTradeInfo.LsNo, CurrUserLogin.CurrReadAllOpt._printPayments);//获取数据库相关数据，用来参数赋值
            //找到会员钱包的支付信息，并获取原余额
            foreach (var item in payments)
            {
                // For each HYQB payment, the printed payment with the same code and salecode takes
                // its oldbanlance rounded to two places. decimal.Round rounds halves to even, so
                // 12.345 becomes 12.34 and 12.355 becomes 12.36.
                if (item.paymentcode == "HYQB")
                {
                    PosSalePayment tempayment = tempayments.Where(u => u.paymentcode == item.paymentcode && u.salecode == item.salecode).FirstOrDefault();
                    if (tempayment != null)
                    {
                        tempayment.oldbanlance = decimal.Round(Convert.ToDecimal(item.oldbanlance), 2);
                    }
                }
            }
            // The trade info and every retail line are copied with PosApi.CopyToT, and the receipt
            // is printed from these copies.
            CurrTradeInfo tradeInfo = PosApi.CopyToT<CurrTradeInfo>(CurrUserLogin.CurrReadAllOpt._printTradeInfo, new CurrTradeInfo());

            List<RetailProdInfo> infolist = new List<RetailProdInfo>();
            foreach (RetailProdInfo info in CurrUserLogin.CurrReadAllOpt._printRetails)
            {
                RetailProdInfo printRe = PosApi.CopyToT<RetailProdInfo>(info, new RetailProdInfo());
                infolist.Add(printRe);
            }

            // isJiezhang is set on the shared state and OpenTheBox is called before the receipt is
            // printed.
            CurrUserLogin.CurrReadAllOpt.isJiezhang = true;
            printController.OpenTheBox();

            //打印收银：
            printController.PayOutPrint(posSale, details, tempayments, specs, Sign == 2, tradeInfo, infolist);
        }
        #endregion

        #region 支付宝扫码支付
        /// <summary>
        /// 支付宝扫码支付*
        /// </summary>
        /// <param name="requestobj"></param>
        /// <returns></returns>
        private string Alipay(RquestJsonClass requestobj)
        {

            ReturnJsonClass responseObj = new ReturnJsonClass();
            try
            {
                // Reads outTradeNo, totalFee and dynamicId from the request, formats the fee with
                // two decimals and passes them to PosApi.AlipayBar. The gateway's response text is
                // returned unchanged inside message with result success, so the app has to read
                // that text to learn the payment outcome.
                JObject reqVerReVo = PosApi.JsonToJobject(requestobj.ParaList.ToString());
                string outTradeNo = String.IsNullOrEmpty((string)reqVerReVo["outTradeNo"]) ? "" : (string)reqVerReVo["outTradeNo"];

                // A missing or empty totalFee becomes 0. A value that is not a number throws on
                // the decimal cast, and the reply is 请求支付接口失败. A fee of 12.5 is sent as "12.50".
                decimal totalFree = String.IsNullOrEmpty((string)reqVerReVo["totalFee"]) ? 0 : (decimal)reqVerReVo["totalFee"];
                string dynamicId = String.IsNullOrEmpty((string)reqVerReVo["dynamicId"]) ? "" : (string)reqVerReVo["dynamicId"];
                string sub_pos_code = "";
                if (!string.IsNullOrEmpty((string)reqVerReVo["sub_pos_code"]))
                {
                    sub_pos_code = (string)reqVerReVo["sub_pos_code"];
                }
                string jsonstring = PosApi.AlipayBar(outTradeNo, totalFree.ToString("0.00"), dynamicId);
                responseObj.result = "success";
                responseObj.newData = true;
                responseObj.message = jsonstring;
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                return ObjectToJson(responseObj);
            }
            catch (Exception ex)
            {
                responseObj.result = "error";
                responseObj.message = "请求支付接口失败" + ex.StackTrace;
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                WXLog.Error("APP请求异常", ex);
                return ObjectToJson(responseObj);
            }
        }


        /// <summary>
        /// 微信扫码支付*
        /// </summary>
        /// <param name="requestobj"></param>
        /// <returns></returns>
        private string WXpay(RquestJsonClass requestobj)
        {

            ReturnJsonClass responseObj = new ReturnJsonClass();
            try
            {
                // Uses the same request fields as Alipay, but the fee goes to PosApi.WxPayScan as
                // an integer amount.
                JObject reqVerReVo = PosApi.JsonToJobject(requestobj.ParaList.ToString());
                string outTradeNo = String.IsNullOrEmpty((string)reqVerReVo["outTradeNo"]) ? "" : (string)reqVerReVo["outTradeNo"];

                decimal totalFree = String.IsNullOrEmpty((string)reqVerReVo["totalFee"]) ? 0 : (decimal)reqVerReVo["totalFee"];
                string dynamicId = String.IsNullOrEmpty((string)reqVerReVo["dynamicId"]) ? "" : (string)reqVerReVo["dynamicId"];
                string sub_pos_code = "";
                if (!string.IsNullOrEmpty((string)reqVerReVo["sub_pos_code"]))
                {
                    sub_pos_code = (string)reqVerReVo["sub_pos_code"];
                }
                // The amount is sent in whole cents, so 12.5 becomes 1250. Convert.ToInt32 rounds
                // halves to even, so a fee of 12.345 becomes 1234.
                string jsonstring = PosApi.WxPayScan(outTradeNo, Convert.ToInt32(totalFree * 100), dynamicId);
                responseObj.result = "success";
                responseObj.newData = true;
                responseObj.message = jsonstring;
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                return ObjectToJson(responseObj);
            }
            catch (Exception ex)
            {
                responseObj.result = "error";
                responseObj.message = "请求支付接口失败" + ex.StackTrace;
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                WXLog.Error("APP请求异常", ex);
                return ObjectToJson(responseObj);
            }
        }

        /// <summary>
        /// 成为会员*
        /// </summary>
        /// <param name="requestobj"></param>
        /// <returns></returns>
        private string uploadVipGilde(RquestJsonClass requestobj)
        {

            ReturnJsonClass responseObj = new ReturnJsonClass();
            try
            {
                // Reads outTradeNo, totalFee, dynamicId, sub_pos_code, vipcode and vipid, then
                // replies success with no message once all of them have been read. A read that
                // throws, such as a vipid that is not an integer, produces the error reply.
                JObject reqVerReVo = PosApi.JsonToJobject(requestobj.ParaList.ToString());
                string outTradeNo = String.IsNullOrEmpty((string)reqVerReVo["outTradeNo"]) ? "" : (string)reqVerReVo["outTradeNo"];

                decimal totalFree = String.IsNullOrEmpty((string)reqVerReVo["totalFee"]) ? 0 : (decimal)reqVerReVo["totalFee"];
                string dynamicId = String.IsNullOrEmpty((string)reqVerReVo["dynamicId"]) ? "" : (string)reqVerReVo["dynamicId"];
                string sub_pos_code = "";
                if (!string.IsNullOrEmpty((string)reqVerReVo["sub_pos_code"]))
                {
                    sub_pos_code = (string)reqVerReVo["sub_pos_code"];
                }
                string vipcode = "";
                if(!string.IsNullOrEmpty((string)reqVerReVo["vipcode"]))
                {
                   vipcode = (string)reqVerReVo["vipcode"];
                }
                int vipid = 0;
                if (!string.IsNullOrEmpty((string)reqVerReVo["vipid"]))
                {
                   vipid = (int)reqVerReVo["vipid"];
                }
                responseObj.result = "success";
                responseObj.newData = true;
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                return ObjectToJson(responseObj);
            }
            catch (Exception ex)
            {
                responseObj.result = "error";
                responseObj.message = "请求支付接口失败" + ex.StackTrace;
                responseObj.returntime = this.GetFormatTime(System.DateTime.Now);
                WXLog.Error("APP请求异常", ex);
                return ObjectToJson(responseObj);
            }
        }
        #endregion

        #region 从机号管理

        /// <summary>
        /// 初始化从机号
        /// </summary>
        public void IniSubCode()
        {
            // Loads every stored sub-device with status 1: currClientCount is set to their count,
            // and each row is appended to subcodeList. If the database read fails, the count keeps
            // its previous value and the list is left as it was.
            var connection = ReadAllOpt.GetConnectionNew(0);
            BasicInfor mybasicMsg = new BasicInfor(connection);
            try
            {
                if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                {
                    mybasicMsg.Connection.Open();
                }
                var query = mybasicMsg.SubPos.Where(u => u.status == 1).ToList();
                // The count and the list both come from the same query result, so after a first
                // call they agree.
                currClientCount = query.Count();
                foreach (var item in query)
                {
                    subcodeList.Add(item);
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                mybasicMsg.Connection.Close();
                mybasicMsg.Dispose();
                connection.Dispose();
            }

        }

        /// <summary>
        /// 检查从机号是否存在
        /// </summary>
        /// <param name="subcode"></param>
        /// <returns></returns>
        private bool CheckSubCode(string subcode)
        {
            // Searches the in-memory list with an exact, case-sensitive comparison and does not
            // consult the database. A code present only in the table is therefore treated as new
            // and goes through SaveSubCode.
            bool result = false;
            foreach (var item in subcodeList)
            {
                if (item.subposcode == subcode)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }


        /// <summary>
        /// 保存从机号
        /// </summary>
        /// <param name="subcode"></param>
        /// <returns></returns>
        private bool SaveSubCode(string subcode)
        {
            // Registers a code for the current branch and POS. If the table already has the code,
            // it returns true without adding a row and without changing currClientCount or
            // subcodeList. Otherwise it inserts the row with status 1 and a new GUID id, then
            // raises the count and adds the row to the list. Any database error returns false.
            bool result = false;
            SubPos sub = new SubPos();
            sub.id = Guid.NewGuid().ToString();
            sub.createat = System.DateTime.Now;
            sub.subposcode = subcode;
            sub.status = 1;
            sub.subbranchid = PosTrade.CurrUserLogin.BranchId;
            sub.subposid = PosTrade.CurrUserLogin.PosId;
            var connection = ReadAllOpt.GetConnectionNew(0);
            BasicInfor mybasicMsg = new BasicInfor(connection);
            try
            {
                if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                {
                    mybasicMsg.Connection.Open();
                }
                var query = mybasicMsg.SubPos.Where(u => u.subposcode == subcode).Count();
                if (query > 0)
                {
                    result = true;
                }
                else
                {
                    mybasicMsg.SubPos.InsertOnSubmit(sub);
                    mybasicMsg.SubmitChanges();
                    result = true;
                    currClientCount++;
                    subcodeList.Add(sub);
                }
            }
            catch (Exception ex)
            {
                result = false;
            }
            finally
            {
                mybasicMsg.Connection.Close();
                mybasicMsg.Dispose();
                connection.Dispose();
            }

            return result;
        }

        /// <summary>
        /// 根据Id删除从机号
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteSubCodeById(string id)
        {
            // Deletes the row with the given id. On success the count drops by one and every list
            // entry with that id is removed. A missing id or a database error returns false and
            // changes nothing in memory.
            bool result = false;

            var connection = ReadAllOpt.GetConnectionNew(0);
            BasicInfor mybasicMsg = new BasicInfor(connection);
            try
            {
                if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                {
                    mybasicMsg.Connection.Open();
                }
                var query = mybasicMsg.SubPos.Where(u => u.id == id).FirstOrDefault();
                if (query == null)
                {
                    result = false;
                }
                else
                {
                    mybasicMsg.SubPos.DeleteOnSubmit(query);
                    mybasicMsg.SubmitChanges();
                    result = true;
                    currClientCount--;
                    subcodeList.RemoveAll(u => u.id == query.id);

                }

            }
            catch (Exception ex)
            {
                result = false;
            }
            finally
            {
                mybasicMsg.Connection.Close();
                mybasicMsg.Dispose();
                connection.Dispose();
            }
            return result;
        }

        #endregion





        /// <summary>
        /// 获得套餐商品
        /// </summary>
        /// <param name="prodInfo"></param>
        /// <param name="ids"></param>
        public void GetPackageGoods(RetailProdInfo prodInfo, List<int> ids)
        {
            // The package is identified by the package line's GoodsId. The query below selects
            // non-deleted goods that belong, through a non-deleted group-goods link, to a
            // non-deleted group of that package. Errors are swallowed, so a failed query leaves
            // the line without sub-items.
            int packageid = prodInfo.GoodsId;
            List<Goods> pagegoods = new List<Goods>();
            var connection = ReadAllOpt.GetConnectionNew(0);
            var mybasicMsg = new BasicInfor(connection);
            try
            {
                if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                {
                    mybasicMsg.Connection.Open();
                }

                #region
                var goodsQuery = from good in mybasicMsg.Goods
                          where mybasicMsg.PackageGroupGoods
                                    .Where(groupgoods => mybasicMsg.PackageGroup
                                        .Where(gsp => gsp.packageid == packageid && !gsp.isdeleted)
                                        .Select(gsp => gsp.id)
                                        .Contains(groupgoods.groupid) && !groupgoods.isdeleted)
                                    .Select(groupgoods => groupgoods.goodsid)
                                    .Contains(good.id)
                                && !good.isdeleted
                          select good;

                pagegoods = goodsQuery.ToList();
                // Only goods whose id appears in ids are kept: with ids 3 and 7 and package goods
                // 3, 5 and 7, GoodTemps gets entries for 3 and 7. An empty ids list removes
                // everything and leaves GoodTemps untouched, possibly still null.
                pagegoods.RemoveAll(g => ids.Contains(g.id) == false);
                #endregion
                foreach (var item in pagegoods)
                {
                    // GoodTemps is created only when at least one goods record survives the
                    // filter.
                    if (prodInfo.GoodTemps == null)
                    {
                        prodInfo.GoodTemps = new List<GoodTemp>();
                    }
                    // A goods id already present in GoodTemps is not added again, so calling this
                    // twice for the same line adds no duplicates.
                    if (prodInfo.GoodTemps.Where(g => g.Id == item.id).Count() == 0)
                    {
                        GoodTemp temp = new GoodTemp(item);
                        prodInfo.GoodTemps.Add(temp);
                    }
                }
            }
            catch (Exception ex)
            { }
            finally
            {
                mybasicMsg.Connection.Close();
                mybasicMsg.Dispose();
                connection.Dispose();
            }

        }
    }
}
