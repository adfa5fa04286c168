/*
 * Reply to a configuration request, carrying the root, a node and its value as strings; NotifyName
 * is the same text as the request's.
 */
using System;
using log4net;
namespace belbebex.wpos.App.DTO.Process.Configuration
{
    [Serializable]
    public class ConfigurationNotifyResult : ProcessNotify
    {
        #region ProcessNotify overrides
        public override string NotifyName
        {
            get { return "配置请求通知信号"; }
        }
        public override void WriteLog(ILog log)
        {
        }
        #endregion

        #region 构造函数
      
        public ConfigurationNotifyResult()
        {
            
        }
        #endregion

        #region 属性

       /// <summary>
       /// All three strings are null until the responder sets them.
       /// </summary>
       public string Root { get; set; }
       public string NodeValue { get; set; }
       public string Node { get; set; }
       #endregion
    }
}
