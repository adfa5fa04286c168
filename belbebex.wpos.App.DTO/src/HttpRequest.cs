/*
 * Abstract base for outgoing HTTP request objects: subclasses supply the name, operation type and
 * URI, while the JSON-ignored members carry transport settings that stay out of the serialized
 * body.
 */
using System;
using log4net;
using System.Net;
using Newtonsoft.Json;
namespace belbebex.wpos.App.DTO
{
    [Serializable]
    public abstract class HttpRequest : IHttpRequest, IWriteLog
    {
        /// <summary>
        /// Shared by every request instance; the parameterless WriteLog passes this logger to the
        /// subclass override.
        /// </summary>
        private static ILog Logger = LogManager.GetLogger(@"DTO");
        #region IHttpRequest 成员
        [JsonIgnore]
        public abstract string RequestName
        {
            get;
        }
        [JsonIgnore]
        public string RequestSystem { get; set; }
        /// <summary>
        /// 请求类型，POST、GET等
        /// </summary>
        [JsonIgnore]
        public abstract IRestRequestOperationType RequestType { get; set; }
        [JsonIgnore]
        public abstract string RequestURI { get; }
        [JsonIgnore]
        public CookieContainer Cookies { get; set; }

        #endregion

        #region IWriteLog 成员
        public abstract void WriteLog(ILog log);

        #endregion

        /// <summary>
        /// Defaults to true, so a request is marked for JSON sending unless a caller clears it.
        /// </summary>
        private bool isSendJson = true;
        [JsonIgnore]
        public bool IsSendJson
        {
            get
            {
                return isSendJson;
            }
            set
            {
                isSendJson = value;
            }
        }

        #region IWriteLog 成员
        public void WriteLog()
        {
            this.WriteLog(Logger);
        }

        #endregion
    }
}
