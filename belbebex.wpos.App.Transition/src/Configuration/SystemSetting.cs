using System;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DTO.Process.Configuration;
using belbebex.wpos.App.Util.Communication;

namespace belbebex.wpos.App.Transition.Configuration
{
    /// <summary>
    /// Reads and saves a whole XML file for the processes that send SystemSettingNotify
    /// (WXXMLFile.GetXML/SaveXML).
    /// </summary>
    static class SystemSetting
    {
        internal static CommunicationData Answer(CommunicationData receivedData)
        {
            try
            {
                SystemSettingNotify notify = (SystemSettingNotify)receivedData.TransferData;
                SystemSettingNotifyResult result = new SystemSettingNotifyResult();
                if (notify.NotifyType == SystemSettingNotifyType.GetXML)
                {
                    result.Root = ConfigureFile.GetXML(notify.FilePath);
                }
                else
                {
                    ConfigureFile.SaveXML(notify.StrXML, notify.FilePath);
                }
                return new CommunicationData(true, result);
            }
            catch (Exception ex)
            {
                WXLog.Error("SystemSetting.Answer failed", ex);
                return new CommunicationData();
            }
        }
    }
}
