/*
 * Builds the REST request for syncing authorization data, with the URI chosen by RequestType. The
 * constructor formats the given time once through DateTimeUtil and keeps the text in a private
 * field. Only the Get URI uses that field; every other operation type targets the bare collection
 * path.
 */
using System;
using belbebex.wpos.App.DTO.Entity;
using Newtonsoft.Json;


namespace belbebex.wpos.App.DTO.Server.Authorization
{
    /// <summary>
    /// 权限同步的请求
    /// </summary>
    [Serializable]
    public class AuthorizationRequest : RestRequest
    {
        public override IRestRequestOperationType RequestType { get; set; }

        /// <summary>
        /// The field is private and written only by the constructor, so the sync time cannot change
        /// after construction.
        /// </summary>
        private string LastSynchTime;

        /// <summary>
        /// 请求名
        /// </summary>
        public override string RequestName
        {
            get { return "数据同步请求"; }
        }

        // /sys/authorization/lastSynchTime
        /// <summary>
        /// 请求的URL
        /// </summary>
        public override string RequestURI
        {
            get
            {
                string requestURI = "";

                // RequestType reads Get until it is assigned, since Get is the enum's zero value.
                // A new request therefore yields "/sys/authorization/" followed by the formatted
                // time, while Put, Post, Delete and GetList all get "/sys/authorization".
                if (RequestType == IRestRequestOperationType.Get)
                {
                    requestURI = "/sys/authorization/" + LastSynchTime;
                }
                else
                {
                    requestURI = "/sys/authorization";
                }

                return requestURI;
            }
        }

        public override Guid RequestUserID
        {
            get;
            set;
        }

        /// <summary>
        /// 输出日志
        /// </summary>
        public override void WriteLog(log4net.ILog log)
        {


        }

        public AuthorizationRequest(DateTime LastSynchTime)
        {
            //构造函数 查询传入时间
            this.LastSynchTime = belbebex.wpos.App.Common.DataConvert.DateTimeUtil.GetDateTimeDefaultFormat(LastSynchTime);
        }
    }
}
