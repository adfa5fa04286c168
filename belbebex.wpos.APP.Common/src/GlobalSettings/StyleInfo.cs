/*
 * Font and alignment for one ticket section, used by TitleInfo, ContentInfo and EndTitleInfo. All
 * four properties are strings written as XML attributes, so font size and style are held as text
 * and need converting before use.
 */
using System.Xml.Serialization;

namespace belbebex.wpos.App.Common.GlobalSettings
{
    /// <summary>
    /// 样式
    /// </summary>
    public class StyleInfo
    {
        /// <summary>
        /// 字体名称
        /// </summary>
        [XmlAttribute("FontName")]
        public string FontName
        {
            get;
            set;
        }

        /// <summary>
        /// 字体大小
        /// </summary>
        [XmlAttribute("FontSize")]
        public string FontSize
        {
            get;
            set;
        }

        /// <summary>
        /// 字体样式
        /// </summary>
        [XmlAttribute("FontStyle")]
        public string FontStyle
        {
            get;
            set;
        }

        /// <summary>
        /// 字体对齐方式
        /// 水平：左|中|右
        /// 垂直：顶|中|底
        /// </summary>
        [XmlAttribute("TextAlign")]
        public string TextAlign
        {
            get;
            set;
        }
    }
}
