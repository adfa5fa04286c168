using log4net;

namespace belbebex.wpos.App.DTO.Process.Configuration
{
    /// <summary>
    /// 取消息枚举
    /// </summary>
    public enum CommonConfigurationNotifyType
    {
        /// <summary>
        /// Numeric values follow declaration order: GetNode is 0 and SetNode is 1.
        /// </summary>
        GetNode, SetNode
    }
}
