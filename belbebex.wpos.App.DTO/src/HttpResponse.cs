/*
 * Base response shapes for HTTP calls. HttpResponse holds the server's status flags, error and
 * message lists, session data and paging counts, and its parameterless WriteLog hands a shared
 * logger to the subclass override. HttpWebPageResponse wraps a TResponse body that carries either
 * a list or a single item of the payload type.
 */
using System;
using System.Collections.Generic;
using log4net;
using System.Net;

namespace belbebex.wpos.App.DTO
{
    [Serializable]
    public abstract class HttpResponse : IHttpResponse, IWriteLog
    {
        private static ILog Logger = LogManager.GetLogger(@"DTO");

        #region IHttpResponse 成员

        public List<string> actionErrors { get; set; }

        public List<string> actionMessages { get; set; }

        /// <summary>
        /// Field errors keyed by field name, each with its own list of messages; SortedList keeps
        /// the keys in sorted order.
        /// </summary>
        public SortedList<string, List<string>> fieldErrors { get; set; }

        public bool hasActionErrors { get; set; }

        public bool hasFieldErrors { get; set; }

        public bool hasActionMessages { get; set; }

        public bool hasErrors { get; set; }

        public bool hasException { get; set; }

        public List<Message> messages { get; set; }

        public bool success { get; set; }

        public bool sessionTimeout { get; set; }

        public string sessionKey { get; set; }

        public string Sesssionid { get; set; }

        public CookieContainer Cookies { get; set; }

        /// <summary>
        /// Counts as sent by the server; nothing in this class derives them from the lists.
        /// </summary>
        public int results { get; set; }
        public int total { get; set; }

        #endregion

        #region IWriteLog 成员

        public abstract void WriteLog(ILog log);

        public void WriteLog()
        {
            this.WriteLog(Logger);
        }

        #endregion
    }
    /// <summary>
    /// responseURI采用扩展URI的形式的返回类型定义
    /// </summary>
    [Serializable]
    public abstract class HttpWebPageResponse<T> : HttpResponse
    {
        /// <summary>
        /// 返回体
        /// </summary>

        public TResponse<T> ResponseBody { get; set; }
    }
    [Serializable]
    public class TResponse<T>
    {
        public List<T> dataList { get; set; }//返回数组
        public T dataItem { get; set; }//返回一个对象
    }


    /// <summary>
    /// 消息
    /// </summary>
    [Serializable]
    public class Message
    {

    }
}
