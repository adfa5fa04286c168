using System.IO;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Common.MachineSettings;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.Profile;
using belbebex.wpos.App.Util.Utility;

namespace belbebex.wpos.App.Components.SystemSetting
{
    /// <summary>
    /// 系统设置：系统参数（SystemSettings.xml）的保存，设备设置（MachineSetting.xml：小票打印机、客显、读卡器、钱箱）的读取和保存
    /// </summary>
    public class SystemSettingBC
    {
        private static string FilePathMachineSetting
        {
            get { return Path.Combine(SystemFilePath.DirConf, "MachineSetting.xml"); }
        }

        /// <summary>
        /// 保存系统参数（ServiceLocator.SystemSettings）
        /// </summary>
        public void SaveSystemSettinsConfig()
        {
            WXXMLFile.SaveXML(ConfigureFileType.SystemSettingXML, XMLUtil.XmlSerialize(ServiceLocator.SystemSettings, "SystemSettings"), SystemFilePath.FilePathSystemSetting);
        }

        /// <summary>
        /// 读取设备设置到ServiceLocator.MachineSetting；文件不存在时为空设置
        /// </summary>
        public void MachineSettingInit()
        {
            if (File.Exists(FilePathMachineSetting))
            {
                ServiceLocator.MachineSetting = XMLUtil.XmlDeserialize<MachineSettingInfo>(WXXMLFile.GetXML(ConfigureFileType.TempFile, FilePathMachineSetting), "MachineSetting");
            }
            else
            {
                ServiceLocator.MachineSetting = new MachineSettingInfo
                {
                    SmallTicketPrinter = new TicketPrinterInfo { Parameter = new ParamInfo() },
                    GuestDisplayer = new GuestDisplayerInfo { Parameter = new ParamInfo() },
                    CardReader = new CardReaderInfo { Parameter = new ParamInfo() },
                    CashBox = new CashBoxInfo { Parameter = new ParamInfo() },
                };
            }
        }

        /// <summary>
        /// 保存设备设置（ServiceLocator.MachineSetting）
        /// </summary>
        public void SaveMachineSettingConfig()
        {
            WXXMLFile.SaveXML(ConfigureFileType.TempFile, XMLUtil.XmlSerialize(ServiceLocator.MachineSetting, "MachineSetting"), FilePathMachineSetting);
        }
    }
}
