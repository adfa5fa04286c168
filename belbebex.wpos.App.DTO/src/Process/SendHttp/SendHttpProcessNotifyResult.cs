/*
 * Reply to a sent HTTP request, carrying the IHttpResponse from the constructor and, separately, a
 * WSMessageCode reason for failure.
 */
using System;
using log4net;
namespace belbebex.wpos.App.DTO.Process.SendHttp
{
    [Serializable]
    public class SendHttpProcessNotifyResult : ProcessNotify
    {
        #region ProcessNotify overrides
        public override string NotifyName
        {
            get { return "Server Send信号应答"; }
        }
        public override void WriteLog(ILog log)
        {
        }

        #endregion

        #region 属性
        public IHttpResponse Response { get; set; }
        /// <summary>
        /// Not set by the constructor, so it keeps its default unless a caller assigns it.
        /// </summary>
        public WSMessageCode FailedReason { get; set; }
        #endregion

        #region 构造函数
        public SendHttpProcessNotifyResult(IHttpResponse response)
        {
            this.Response = response;
        }
        #endregion
    }
}
