using System;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DTO.Process.Configuration;
using belbebex.wpos.App.Profile;
using belbebex.wpos.App.Util.Communication;

namespace belbebex.wpos.App.Transition.Configuration
{
    /// <summary>
    /// Loads and saves a node of the common configuration for the processes that send
    /// CommonConfigurationNotify (Profile's CommonConfig); the local file is edited here only.
    /// </summary>
    static class CommonConfigFile
    {
        internal static CommunicationData Answer(CommunicationData receivedData)
        {
            try
            {
                CommonConfigurationNotify notify = (CommonConfigurationNotify)receivedData.TransferData;
                CommonConfigType type = (CommonConfigType)Enum.Parse(typeof(CommonConfigType), notify.ConfigType);
                CommonConfigurationNotifyResult result = new CommonConfigurationNotifyResult();
                if (notify.NotifyType == CommonConfigurationNotifyType.Load)
                {
                    result.Node = CommonConfig.GetNode(notify.APPName, type, notify.Name);
                }
                else
                {
                    CommonConfig.SetNode(notify.APPName, type, notify.Name, notify.Node);
                }
                return new CommunicationData(true, result);
            }
            catch (Exception ex)
            {
                WXLog.Error("CommonConfigFile.Answer failed", ex);
                return new CommunicationData();
            }
        }
    }
}
