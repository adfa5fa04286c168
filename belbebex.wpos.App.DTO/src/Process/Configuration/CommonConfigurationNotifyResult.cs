/*
 * Reply to a shared configuration request, returning a single string in Node; it is built empty
 * and filled through the setter.
 */
using System;
using log4net;
namespace belbebex.wpos.App.DTO.Process.Configuration
{
    [Serializable]
    public class CommonConfigurationNotifyResult : ProcessNotify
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
        public CommonConfigurationNotifyResult()
        { }
        #endregion
        #region 属性
        /// <summary>
        /// Null until the responder assigns it.
        /// </summary>
        public string Node { get; set; } 
        #endregion
    }
}
