namespace belbebex.wpos.App.Common.GlobalSettings
{
    /// <summary>
    /// 销售单小票样式
    /// </summary>
    public class TicketStyleInfo
    {
        /// <summary>
        /// 标题部分
        /// </summary>
        public TitleInfo Title
        {
            get;
            set;
        }

        /// <summary>
        /// 明细部分
        /// </summary>
        public ContentInfo Content
        {
            get;
            set;
        }

        /// <summary>
        /// 尾部部分
        /// </summary>
        public EndTitleInfo EndTitle
        {
            get;
            set;
        }
    }
}
