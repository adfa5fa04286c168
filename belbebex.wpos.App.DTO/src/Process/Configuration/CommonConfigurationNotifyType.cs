using log4net;

namespace belbebex.wpos.App.DTO.Process.Configuration
{
    /// <summary>
    /// 取消息枚举
    /// </summary>
    public enum CommonConfigurationNotifyType
    {
        /// <summary>
        /// Numeric values follow declaration order: Load is 0 and Save is 1.
        /// </summary>
        Load, Save
    }
}
