using System.Xml.Serialization;

namespace belbebex.wpos.App.Common.GlobalSettings
{
    /// <summary>
    /// 电子秤设置的类
    /// </summary>
    public class EScalesSettingInfo
    {
        /// <summary>
        /// 是否启用
        /// </summary>
        [XmlAttribute("Enable")]
        public bool Enable { get; set; }
        /// <summary>
        /// 标志码长度
        /// </summary>
        [XmlAttribute("FlagLength")]
        public int FlagLength { get; set; }
        /// <summary>
        /// 标志码
        /// </summary>
        [XmlAttribute("Flag")]
        public string Flag { get; set; }
        /// <summary>
        /// 商品码5位
        /// </summary>
        [XmlAttribute("CodeLength")]
        public int CodeLength { get; set; }
        /// <summary>
        /// 金额长度
        /// </summary>
        [XmlAttribute("AmountLength")]
        public int AmountLength { get; set; }
    }
}
