using System;
using System.Xml.Serialization;
using belbebex.wpos.APP.Common.CustomSetting;

namespace belbebex.wpos.App.Common.SystemSettings
{
    /// <summary>
    /// 系统参数（SystemSettings.xml，根元素 SystemSettings）
    /// </summary>
    [Serializable]
    public class SystemSettingsInfo
    {
        [XmlElement("ProxyInfo")]
        public ProxyInfo ProxyInfo { get; set; }
    }

    /// <summary>
    /// 本机的注册信息（租户、门店、POS）和本地数据库版本，各自存为同名的XML属性
    /// </summary>
    [Serializable]
    public class ProxyInfo
    {
        [XmlAttribute("Tenant")]
        public string Tenant { get; set; }
        [XmlAttribute("Branch")]
        public string Branch { get; set; }
        [XmlAttribute("PosCode")]
        public string PosCode { get; set; }
        [XmlAttribute("PosPwd")]
        public string PosPwd { get; set; }
        [XmlAttribute("DeviceCode")]
        public string DeviceCode { get; set; }
        [XmlAttribute("DBVersion")]
        public string DBVersion { get; set; }
        [XmlAttribute("OrderDBVersion")]
        public string OrderDBVersion { get; set; }
    }

    /// <summary>
    /// 客户设定（CustomSetting.xml，根元素 CustomSetting）
    /// </summary>
    [Serializable]
    public class CustomSettingInfo
    {
        [XmlElement("CashierSetting")]
        public CashierSetting CashierSetting { get; set; }
    }
}
