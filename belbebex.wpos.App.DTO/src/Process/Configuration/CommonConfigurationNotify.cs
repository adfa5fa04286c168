/*
 * Request for shared configuration: NotifyType selects the operation, and the string properties
 * carry the parameters for either system settings or local configuration. Every property starts at
 * its default and is filled by the caller after the parameterless constructor.
 */
using System;
using log4net;
namespace belbebex.wpos.App.DTO.Process.Configuration
{
    [Serializable]
    public class CommonConfigurationNotify : ProcessNotify
    {
        #region ProcessNotify overrides
        public override string NotifyName
        {
            get { return "公共配置请求信号"; }
        }
        public override void WriteLog(ILog log)
        {
        }
        #endregion
        #region 构造函数
        public CommonConfigurationNotify()
        {
        }
        #endregion
        #region 属性
        /// <summary>
        /// 通知类型
        /// </summary>
        public CommonConfigurationNotifyType NotifyType { get; set; }
        /// <summary>
        /// Used alongside NotifyType; null until set.
        /// </summary>
        public string FileType { get; set; }
        //系统设置用到的参数
        public string UserID { get; set; }
        public string DBName { get; set; } 
        public string APPName { get; set; }
        public string ConfigType { get; set; } 
        public string Name { get; set; }
        //本地配置用到的参数
        public string Node { get; set; }
        #endregion
    }
}
