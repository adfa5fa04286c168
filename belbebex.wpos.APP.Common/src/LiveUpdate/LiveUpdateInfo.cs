using System.Xml.Serialization;

namespace belbebex.wpos.App.Common.LiveUpdate
{
    /// <summary>
    /// 包含更新文件的列表信息
    /// </summary>
    [System.Serializable]
    public class LiveUpdateInfo
    {
        /// <summary>
        /// 服务器列表中的版本号。
        /// </summary>
        [XmlAttribute("ServerVersion")]
        public string ServerVersion { get; set; }

        /// <summary>
        /// 服务器版本是否必须整体更新
        /// </summary>
        [XmlAttribute("MustUpdate")]
        public bool MustUpdate { get; set; }

        /// <summary>
        /// 需更新的文件
        /// </summary>
        [XmlElement("UpdateFiles")]
        public LiveUpdateFileInfo[] UpdateFiles { get; set; }
    }
}
