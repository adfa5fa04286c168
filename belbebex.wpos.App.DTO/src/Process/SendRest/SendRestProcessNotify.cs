/*
 * Wraps an IRestRequest so it can travel as a process notification; the request comes from the
 * constructor and can be replaced through the setter.
 */
using System;
using log4net;
namespace belbebex.wpos.App.DTO.Process.SendRest
{
    [Serializable]
    public class SendRestProcessNotify : ProcessNotify
    {
        #region ProcessNotify overrides
        public SendRestProcessNotify(IRestRequest request)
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
        public IRestRequest Request { get; set; }
        #endregion
    }
}
