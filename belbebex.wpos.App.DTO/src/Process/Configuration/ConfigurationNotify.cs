/*
 * Configuration request notification: NotifyType picks the operation, ConfigureType the kind of
 * configuration file, and the remaining strings name the root, a temporary file, a root element, a
 * node and a unique node element. All members are plain settable properties filled after the
 * parameterless constructor.
 */
using System;
using log4net;
using belbebex.wpos.App.Configuration;
namespace belbebex.wpos.App.DTO.Process.Configuration
{
    [Serializable]
    public class ConfigurationNotify : ProcessNotify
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
        public ConfigurationNotify()
        {
        }
        #endregion

        #region 属性
        /// <summary>
        /// 通知类型
        /// </summary>
        public ConfigurationNotifyType NotifyType { get; set; }
        public belbebex.wpos.App.Configuration.ConfigureFileType ConfigureType { get; set; }
        public string Root { get; set; }
        public string TempFileName { get; set; }
        //系统设置用到的参数
        public string rootElementName { get; set; }
        public string nodeName { get; set; }
        public string UniqueNodeElement { get; set; }
        #endregion
    }
}
