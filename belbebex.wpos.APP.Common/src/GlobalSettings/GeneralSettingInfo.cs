/*
 * General settings stored as integer XML attributes: the number of days between data
 * synchronizations and the interval between information requests.
 */
using System.Xml.Serialization;

namespace belbebex.wpos.App.Common.GlobalSettings
{
    public class GeneralSettingInfo
    {
        /// <summary>
        /// 数据同步间隔天数
        /// </summary>
        [XmlAttribute("DataSynchronizationInterval")]
        public int DataSynchronizationInterval
        {
            get;
            set;
        }

        /// <summary>
        /// 请求信息间隔时间
        /// </summary>
        [XmlAttribute("RequestInterval")]
        public int RequestInterval
        {
            get;
            set;
        }
    }
}
