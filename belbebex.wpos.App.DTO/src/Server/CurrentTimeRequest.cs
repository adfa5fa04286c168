/*
 * Builds the REST request that asks for the current time. It carries no data of its own, and its
 * URI is the same for every RequestType.
 */
using System;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.Locator;
using log4net;
using Newtonsoft.Json;

namespace belbebex.wpos.App.DTO.Server
{
    /// <summary>
    /// 当前时间的请求
    /// </summary>
    [Serializable]
    public class CurrentTimeRequest : RestRequest
    {
        public override IRestRequestOperationType RequestType { get; set; }

        /// <summary>
        /// 请求名
        /// </summary>
        public override string RequestName
        {
            get { return "当前时间请求"; }
        }

        /// <summary>
        /// 请求的URL
        /// </summary>
        public override string RequestURI
        {
            get
            {
                string requestURI = "";

                // The initial empty string is always replaced, so the getter returns this fixed
                // path whatever the state.
                requestURI = "/erp/currentTime";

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
          
           // Writes one line built from this object's ToString output, prefixed with the bar used
           // inside the response log blocks.
           log.Debug("┃ " + this.ToString());
        }


        public CurrentTimeRequest()
        {
            // 构造方法			
        }

        
    }

   

}
