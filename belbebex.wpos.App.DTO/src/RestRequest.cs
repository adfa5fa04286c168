/*
 * Abstract base for outgoing REST requests. Its constructor sets the target system to
 * ServiceID.Default and, when ServiceLocator has a current user, stamps that user's ID on the
 * request. Subclasses supply the operation type, a display name, the URI and their own logging.
 * RequestUserID, TokenCode and RequestSystem are excluded from JSON serialization, so they travel
 * only through whatever carries the request, not in its body.
 */
using System;
using belbebex.wpos.App.Common.Locator;
using Newtonsoft.Json;
using log4net;

namespace belbebex.wpos.App.DTO
{
    /// <summary>
    /// Request 抽象类
    /// </summary>
    [Serializable]
    public abstract class RestRequest: IRestRequest, IWriteLog

    {
        #region Private Properties

        /// <summary>
        /// One static logger named DTO is shared by all request types and is used by the
        /// parameterless WriteLog.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger("DTO");
        public const string REQUESTGET = "GET";
        public const string REQUESTPUT = "PUT";
        public const string REQUESTPOST = "POST";
        public const string REQUESTDELETE = "DELETE";

        #endregion

        #region Construction

        /// <summary>
        /// 请求抽象类构造函数
        /// </summary>
        public RestRequest()
        {
            // The user ID assignment goes through the virtual RequestUserID setter, so a subclass
            // that overrides the property receives the value in its own storage even though the
            // subclass constructor has not run yet.
            RequestSystem = ServiceID.Default;
            // With no current user, RequestUserID keeps Guid.Empty.
            if (ServiceLocator.CurrentUser != null)
            {
                this.RequestUserID = ServiceLocator.CurrentUser.UserID;
            }
        }

        #endregion
        
        public abstract IRestRequestOperationType RequestType { get; set; }

        [JsonIgnore()]
        public virtual System.Guid RequestUserID { get; set; }

        [JsonIgnore()]
        public string TokenCode { get; set; }
        public abstract String RequestName { get; }

        [JsonIgnore()]
        public ServiceID RequestSystem { get; set; }

        public abstract string RequestURI { get; }


        /// <summary>
        /// 输出日志
        /// </summary>
        public void WriteLog()
        {
            // Routes the call to the subclass's WriteLog with the shared DTO logger, so callers
            // need no logger of their own.
            WriteLog(Logger);
        }

        /// <summary>
        /// 输出日志
        /// </summary>
        /// <param name="log"></param>
        public abstract void WriteLog(ILog log);

    }
}
