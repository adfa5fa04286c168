using System;

namespace belbebex.wpos.App.Common.AccessControl
{
    /// <summary>
    /// A range restriction: book and chapter bounds, a date window, allowed column and version
    /// lists, and linked users.
    /// </summary>
    public class Limitation
    {
        /// <summary>
        /// 限制ID
        /// </summary>
        public Guid LimitID { get; set; }

        /// <summary>
        /// 开始书卷号
        /// </summary>
        public int BookNumberStart { get; set; }
        /// <summary>
        /// 结束书卷号
        /// </summary>
        public int BookNumberEnd { get; set; }

        /// <summary>
        /// 开始章号
        /// </summary>
        public int ChapterNumberStart { get; set; }
        /// <summary>
        /// 结束章号
        /// </summary>
        public int ChapterNumberEnd { get; set; }

        /// <summary>
        /// 文字开始时间
        /// </summary>
        public DateTime DateStart { get; set; }
        /// <summary>
        /// 文字结束时间
        /// </summary>
        public DateTime DateEnd { get; set; }

        /// <summary>
        /// 可用逐字稿列号
        /// </summary>
        public String InterlinearColumns { get; set; }
        /// <summary>
        /// 可用文本列号
        /// </summary>
        public String Versions { get; set; }

        /// <summary>
        /// 文本关联用户
        /// </summary>
        public string CopyVerseTextToUserIDs { get; set; }
    }
}
