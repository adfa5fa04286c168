/*
 * System-setting request notification that combines a SystemSettingNotifyType, a configuration
 * file type, file location and raw XML text with the same user, database, application, type and
 * name parameters used for shared configuration. Everything is set through properties after the
 * parameterless constructor, and nothing is validated here.
 */
using System;
using log4net;
namespace belbebex.wpos.App.DTO.Process.Configuration
{
    [Serializable]
    public class SystemSettingNotify : ProcessNotify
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
        public SystemSettingNotify()
        {
        }
        #endregion
        #region 属性
        /// <summary>
        /// 通知类型
        /// </summary>
        public SystemSettingNotifyType NotifyType { get; set; }
        public belbebex.wpos.App.Configuration.ConfigureFileType ConfigureType { get; set; }
        public string Root { get; set; }
        public string FileType { get; set; }
        public string FilePath { get; set; }
        /// <summary>
        /// Raw XML text carried as a plain string; this class does not parse it.
        /// </summary>
        public string StrXML { get; set; }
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
