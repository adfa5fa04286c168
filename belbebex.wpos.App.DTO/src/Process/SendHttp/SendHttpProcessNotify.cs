/*
 * Wraps an IHttpRequest so it can travel as a process notification; the request comes from the
 * constructor and can be swapped through the setter.
 */
using System;
using log4net;
namespace belbebex.wpos.App.DTO.Process.SendHttp
{
    [Serializable]
    public class SendHttpProcessNotify : ProcessNotify
    {
        #region ProcessNotify overrides
        public SendHttpProcessNotify(IHttpRequest request)
        {
            this.Request = request;
        }
        public override string NotifyName
        {
            get { return "进程激活信号"; }
        }
        public override void WriteLog(ILog log)
        {
        }

        #endregion

        #region 属性
        public IHttpRequest Request { get; set; }
        #endregion
    }
}
