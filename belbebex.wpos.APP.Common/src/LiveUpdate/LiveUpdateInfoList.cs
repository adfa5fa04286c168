/*
 * Root holding the update versions, each written as a repeated Version element.
 */
using System.Xml.Serialization;

namespace belbebex.wpos.App.Common.LiveUpdate
{
    public class LiveUpdateInfoList
    {
        /// <summary>
        /// ArrayOfLiveUpdateInfo，根结点。
        /// </summary>
        [XmlElement("Version")]
        public LiveUpdateInfo[] LiveUpdateInfos { get; set; }
    }
}
