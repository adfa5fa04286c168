/*
 * Footer section of the sales ticket, pairing a StyleInfo with the footer text; both serialize as
 * child elements.
 */
namespace belbebex.wpos.App.Common.GlobalSettings
{
    public class EndTitleInfo
    {
        /// <summary>
        /// 尾部样式
        /// </summary>
        public StyleInfo Style
        {
            get;
            set;
        }

        /// <summary>
        /// 尾部文字
        /// </summary>
        public string Text
        {
            get;
            set;
        }
    }
}
