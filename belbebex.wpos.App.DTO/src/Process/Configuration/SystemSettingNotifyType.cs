using log4net;

namespace belbebex.wpos.App.DTO.Process.Configuration
{
    /// <summary>
    /// 取消息枚举
    /// </summary>
    public enum SystemSettingNotifyType
    {
        /// <summary>
        /// Numeric values follow declaration order: GetXML is 0 and Save is 1.
        /// </summary>
        GetXML, Save
    }
}
