/*
 * Reply to a system-setting request, returning only a Root string that stays null until the
 * responder sets it.
 */
using System;
using log4net;
namespace belbebex.wpos.App.DTO.Process.Configuration
{
    [Serializable]
    public class SystemSettingNotifyResult : ProcessNotify
    {
        #region ProcessNotify overrides
        public override string NotifyName
        {
            get { return "公共配置应答"; }
        }
        public override void WriteLog(ILog log)
        {
        }
        #endregion
        #region 构造函数
        /// <summary>
        /// Parameterless, so the result is built first and filled afterwards.
        /// </summary>
        public SystemSettingNotifyResult()
        {
        }
        #endregion
        #region 属性
        public string Root { get; set; } 
        #endregion
    }
}
