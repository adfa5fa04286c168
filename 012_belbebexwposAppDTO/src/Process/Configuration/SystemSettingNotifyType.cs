using log4net;

namespace belbebex.wpos.App.DTO.Process.Configuration
{
    /// <summary>
    /// 取消息枚举
    /// </summary>
    public enum SystemSettingNotifyType
    {
        /// <summary>
        /// Numeric values follow declaration order: GetRoot is 0 and SaveRoot is 1.
        /// </summary>
        GetRoot, SaveRoot
    }
}
