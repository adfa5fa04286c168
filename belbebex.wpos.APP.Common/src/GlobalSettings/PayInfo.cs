/*
 * Payment settings serialized as XML attributes: the payment mode as a string and how many decimal
 * places an amount keeps.
 */
using System.Xml.Serialization;

namespace belbebex.wpos.App.Common.GlobalSettings
{
    public class PayInfo
    {
        /// <summary>
        /// 付款方式
        /// </summary>
        [XmlAttribute("PayMode")]
        public string PayMode
        {
            get;
            set;
        }

        /// <summary>
        /// 金额保留位(保留小数的位数)
        /// </summary>
        [XmlAttribute("AmountDigits")]
        public int AmountDigits
        {
            get;
            set;
        }
    }
}
