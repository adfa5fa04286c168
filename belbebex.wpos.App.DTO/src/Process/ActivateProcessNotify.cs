/*
 * Process-activation notification with no payload of its own; its WriteLog override adds nothing
 * beyond the base class's header and routing lines.
 */
using System;
using log4net;
namespace belbebex.wpos.App.DTO.Process
{
    [Serializable]
    public class ActivateProcessNotify : ProcessNotify
    {
        #region ProcessNotify overrides
        public override string NotifyName
        {
            get { return "进程激活信号"; }
        }
        public override void WriteLog(ILog log)
        {
        }

        
        #endregion
    }
}
