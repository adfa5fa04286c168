/*
 * Names the kinds of configuration messages; the values are implicit, so LoadRoot is 0 and
 * GetVersification is 8.
 */
using log4net;

namespace belbebex.wpos.App.DTO.Process.Configuration
{
    /// <summary>
    /// 取消息枚举
    /// </summary>
    public enum ConfigurationNotifyType
    {
        LoadRoot, SaveRoot, SaveProfile, RemoteTempFileOperate, NodeElementLoad, NodeElementSave, NodeValueLoad, NodeValueSave, GetVersification
    }
}
