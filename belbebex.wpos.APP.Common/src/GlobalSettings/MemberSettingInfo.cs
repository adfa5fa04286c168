/*
 * Member settings holding one XML attribute flag that marks member records as not editable.
 */
using System.Xml.Serialization;

namespace belbebex.wpos.App.Common.GlobalSettings
{
    public class MemberSettingInfo
    {
        /// <summary>
        /// 会员资料不可修改
        /// </summary>
        [XmlAttribute("NotModifyMember")]
        public bool NotModifyMember
        {
            get;
            set;
        }

    }
}
