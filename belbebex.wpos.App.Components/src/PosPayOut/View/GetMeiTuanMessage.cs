/*
 * Receives a JSON notification string through a COM-visible method and reads its "event" field.
 * For a "msg-coupon-checked" event it extracts the coupon codes and unit value and stores them in
 * the shared MeiTuanMsg holder. It then finds a top-level window by its title and sends it a
 * custom window message. Any other event clears the holder and sends nothing.
 */
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    /// <summary>
    /// 提供给外交调用
    /// </summary>
    [ComVisible(true)]
    public class GetMeiTuanMessage
    {
        /// <summary>
        /// 0x0400 is the Windows WM_USER base, so this is 1026; the same value is used as the
        /// message id sent below.
        /// </summary>
        public const int CUSTOM_MESSAGE = 0x0400 + 2;

        /// <summary>
        /// 向其它窗口发出消息，向指定窗口发消息
        /// </summary>
        /// <param name="hWnd">窗口句柄</param>
        /// <param name="msg">消息</param>
        /// <param name="wParam">32位附加的消息信息</param>
        /// <param name="lParam">32位附加的消息信息</param>
        /// <returns>操作是否成功（Windows API 返回值都在一定范围内，根据范围来确定）</returns>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(int hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// FindWindow 函数检索顶级窗口的句柄，其类名和窗口名与指定的字符串匹配
        /// </summary>
        /// <param name="lpClassName">类名</param>
        /// <param name="lpWindowName">窗口名</param>
        /// <returns>返回窗体（Long）</returns>
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern int FindWindow(string lpClassName, string lpWindowName);


        /// <summary>
        /// 监听消息传送
        /// </summary>
        /// <param name="MSG"></param>
        public void SendMsgToMainForm(int MSG)
        {
            string title = "美团团购";     // 获取窗体的标题  硬编码
            // With a null class name, FindWindow matches any window class whose title equals this
            // text, and it returns 0 when no such window exists.
            int hWindow = FindWindow(null, title);    //获取窗口句柄
            // SendMessage is synchronous and waits until the target window has handled the
            // message.
            SendMessage(hWindow, CUSTOM_MESSAGE, new IntPtr(14), IntPtr.Zero).ToInt64();    //向窗体发送相应的消息 
        }

        /// <summary>
        /// 接收美团发送通知
        /// </summary>
        /// <param name="message"></param>
        public void receiveMessage(string message)
        {
            // Every "null" substring becomes "0" before parsing, so JSON null values parse as the
            // number 0.
            JObject jon_recept = PosApi.JsonToJobject(message.Replace(@"null", "0"));
            string str = (string)jon_recept["event"];  //事件标识
            // Cuts from the first {"codes" to just before the last character. For example,
            // {"event":"e","data":{"codes":["A"]}} yields {"codes":["A"]}. If the marker is
            // absent, the result is an empty string.
            int index = message.IndexOf("{\"codes\"");
            string water = index < 0 ? "" : message.Substring(index, message.Length - index - 1);
            if (str.Equals("msg-coupon-checked"))
            {
                JObject jon = PosApi.JsonToJobject(water.Replace(@"null", "0"));
                string dealValue = (string)jon["dealValue"];   //美团单价
                string code = "";
                JArray lst_coupon = (JArray)jon["codes"];  //code 标识 成功返回消费码
                if (lst_coupon != null)
                {
                    // Each code is prefixed with "|", so ["A","B"] becomes "|A|B".
                    for (int i = 0; i < lst_coupon.Count; i++)
                    {
                        string msg = (string)lst_coupon[i];
                        code = code + "|" + msg;
                    }
                }
                // The total is the unit value times the number of codes, so "50" with 3 codes
                // gives "150".
                MeiTuanMsg.DealValue = (Convert.ToDecimal(dealValue) * lst_coupon.Count).ToString();
                MeiTuanMsg.Codes = code;
                MeiTuanMsg.Result = true;
                // The holder is filled first, so its values are already set when the window
                // receives the message.
                SendMsgToMainForm(CUSTOM_MESSAGE);
            }
            else
            {
                // Other events reset the shared values so that no earlier result remains.
                MeiTuanMsg.DealValue = "";
                MeiTuanMsg.Codes = "";
                MeiTuanMsg.Result = false;
            }
        }
    }

    /// <summary>
    /// Holds the last coupon result in one process-wide instance; its static properties read and
    /// write that instance's fields.
    /// </summary>
    class MeiTuanMsg
    {
        private static MeiTuanMsg _meituanmsg;

        #region 属性值
        private string _dealValue = null;

        public static string DealValue
        {
            get { return GetInstance()._dealValue; }
            set { GetInstance()._dealValue = value; }
        }

        private string _codes = null;

        public static string Codes
        {
            get { return GetInstance()._codes; }
            set { GetInstance()._codes = value; }
        }

        private bool _result = false;

        public static bool Result
        {
            get { return GetInstance()._result; }
            set { GetInstance()._result = value; }
        }

        #endregion
        /// <summary>
        /// Creates the instance on first use and returns the same one afterwards.
        /// </summary>
        public static MeiTuanMsg GetInstance()
        {
            if (_meituanmsg == null)
            {
                _meituanmsg = new MeiTuanMsg();
            }
            return _meituanmsg;
        }
    }
}
