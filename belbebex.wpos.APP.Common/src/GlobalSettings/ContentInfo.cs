/*
 * Body section of the sales ticket: a nested StyleInfo for the item lines, and the print layout
 * key kept as an XML attribute.
 */
using System.Xml.Serialization;

namespace belbebex.wpos.App.Common.GlobalSettings
{
    public class ContentInfo
    {
        /// <summary>
        /// 明细样式
        /// </summary>
        public StyleInfo Style
        {
            get;
            set;
        }

        /// <summary>
        /// 打印样式
        /// </summary>
        [XmlAttribute("PrintStyle")]
        public string PrintStyle
        {
            get;
            set;
        }
    }
}
