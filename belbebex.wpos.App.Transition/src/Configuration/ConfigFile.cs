using System;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.Configuration.Cache;
using belbebex.wpos.App.DTO.Process.Configuration;
using belbebex.wpos.App.Util.Communication;

namespace belbebex.wpos.App.Transition.Configuration
{
    /// <summary>
    /// Reads and writes the configuration files for the processes that send ConfigurationNotify
    /// (WXXMLFile); the answer carries what was read.
    /// </summary>
    static class ConfigFile
    {
        internal static CommunicationData Answer(CommunicationData receivedData)
        {
            try
            {
                ConfigurationNotify notify = (ConfigurationNotify)receivedData.TransferData;
                ConfigurationNotifyResult result = new ConfigurationNotifyResult();
                switch (notify.NotifyType)
                {
                    case ConfigurationNotifyType.LoadRoot:
                        result.Root = ConfigureFile.GetRoot(notify.ConfigureType);
                        break;
                    case ConfigurationNotifyType.SaveRoot:
                        ConfigureFile.SaveRoot(notify.ConfigureType, notify.Root);
                        break;
                    case ConfigurationNotifyType.SaveProfile:
                        ConfigureFile.SaveProfile();
                        break;
                    case ConfigurationNotifyType.NodeValueLoad:
                        result.NodeValue = ConfigureFile.GetUniqueNodeValue(notify.ConfigureType, notify.nodeName);
                        break;
                    case ConfigurationNotifyType.NodeValueSave:
                        ConfigureFile.SaveUniqueNodeValue(notify.ConfigureType, notify.rootElementName, notify.UniqueNodeElement);
                        break;
                    case ConfigurationNotifyType.NodeElementLoad:
                        result.Node = ConfigureFile.GetUniqueNodeElement(notify.ConfigureType, notify.nodeName);
                        break;
                    case ConfigurationNotifyType.NodeElementSave:
                        ConfigureFile.SaveUniqueNodeElement(notify.ConfigureType, notify.rootElementName, notify.UniqueNodeElement);
                        break;
                    case ConfigurationNotifyType.RemoteTempFileOperate:
                        FileCache.ClearTempFile(notify.TempFileName);
                        break;
                    default:
                        throw new NotSupportedException();
                }
                return new CommunicationData(true, result);
            }
            catch (Exception ex)
            {
                WXLog.Error("ConfigFile.Answer failed", ex);
                return new CommunicationData();
            }
        }
    }
}
