/*
 * Heading section of the sales ticket: a StyleInfo plus the heading text, both serialized as child
 * elements.
 */
namespace belbebex.wpos.App.Common.GlobalSettings
{
    public class TitleInfo
    {
        /// <summary>
        /// 标题样式
        /// </summary>
        public StyleInfo Style
        {
            get;
            set;
        }

        /// <summary>
        /// 标题文字
        /// </summary>
        public string Text
        {
            get;
            set;
        }
    }
}
