/*
 * Abstract base for REST responses. It holds a message code, message text, a token and a success
 * flag that the receiver fills in. Subclasses supply a display name and their own logging, and the
 * parameterless WriteLog hands them a shared logger named DTO.
 */
using System;
using log4net;

namespace belbebex.wpos.App.DTO
{
    /// <summary>
    /// 响应 抽象类 
    /// </summary>
    [Serializable]
    public abstract class RestResponse : IRestResponse, IWriteLog
    {
        #region Construction

        private static readonly ILog Logger = LogManager.GetLogger("DTO");
        /// <summary>
        /// 响应抽象类构造函数
        /// </summary>
        protected RestResponse()
        {
        }
        #endregion

        /// <summary>
        /// 响应名
        /// </summary>
        public abstract String ResponseName { get; }
        public WSMessageCode MessageCode { get; set; }
        public string MessageContent { get; set; }
        public string TokenCode { get; set; }

        private bool isSucceeded;
        /// <summary>
        /// Succeed is backed by an explicit field and stays false until something sets it.
        /// </summary>
        public bool Succeed
        {
            get { return this.isSucceeded; }
            set { this.isSucceeded = value; }
        }

        /// <summary>
        /// 输出日志
        /// </summary>
        public void WriteLog()
        {
            // Passes the shared DTO logger to the subclass's WriteLog override.
            WriteLog(Logger);
        }

        /// <summary>
        /// 输出日志
        /// </summary>
        /// <param name="log"></param>
        public abstract void WriteLog(ILog log);

    }
}
