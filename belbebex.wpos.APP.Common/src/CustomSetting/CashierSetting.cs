/*
 * Cashier display and printing settings, serialized by XmlSerializer as attributes of one element.
 */
using System;
using System.Xml.Serialization;

namespace belbebex.wpos.APP.Common.CustomSetting
{
    public class CashierSetting
    {
        /// <summary>
        /// Each XmlAttribute name fixes the attribute written to and read from XML, so a renamed
        /// property still reads stored files only while its attribute name stays the same.
        /// </summary>
        [XmlAttribute("Priceline")]
        public Int32 Priceline
        {
            get;
            set;
        }
        [XmlAttribute("IsShowTakeOut")]
        public Boolean IsShowTakeOut
        {
            get;
            set;
        }
        [XmlAttribute("BussinessRemark")]
        public string BussinessRemark
        {
            get;
            set;
        }
        [XmlAttribute("IsHalfPrice")]
        public bool IsHalfPrice
        {
            get;
            set;
        }

        [XmlAttribute("PrintGuideMsg")]
        public string PrintGuideMsg
        {
            get;
            set;
        }

        [XmlAttribute("Delieiytitle")]
        public string Delieiytitle
        {
            get;
            set;
        }
    }
}
