/*
 * Serializable list of update file entries.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace belbebex.wpos.App.Common.LiveUpdate
{
    /// <summary>
    /// 包含更新文件的列表的信息
    /// </summary>
    [System.Serializable]
    public class LiveUpdateFileInfoList
    {
        public LiveUpdateFileInfoList()
        {
            // Starts with an empty list so callers can add entries without a null check.
            LiveUpdateFileInfos = new List<LiveUpdateFileInfo>();
        }
        /// <summary>
        /// Each entry is written as its own repeated Version element with no wrapper.
        /// </summary>
        [XmlElement("Version")]
        public List<LiveUpdateFileInfo> LiveUpdateFileInfos { get; set; }
    }
}
