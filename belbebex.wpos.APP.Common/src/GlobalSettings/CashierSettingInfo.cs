/*
 * Cashier behaviour settings read and written with XmlSerializer: a nested wipe-zero and payment
 * object, two discount thresholds, the clerk-entry mode and two on/off switches.
 */
using System.Xml.Serialization;

namespace belbebex.wpos.App.Common.GlobalSettings
{
    /// <summary>
    /// IsOpenCashbox is stored under the attribute IsOpenCashierBox and IsOpenCashierForm under
    /// IsDefaultForm, so the XML names, not the property names, must stay fixed to read existing
    /// files.
    /// </summary>
    public class CashierSettingInfo
    {
        /// <summary>
        /// 抹零抹分设置值
        /// </summary>
        public WipeZeroAndPayInfo WipeZeroAndPay
        {
            get;
            set;
        }

        /// <summary>
        /// 单品折扣阀值
        /// </summary>
        [XmlAttribute("SingleDiscount")]
        public int SingleDiscount
        {
            get;
            set;
        }

        /// <summary>
        /// 整单折扣阀值
        /// </summary>
        [XmlAttribute("EntireDiscount")]
        public int EntireDiscount
        {
            get;
            set;
        }
        /// <summary>
        /// 店员录入
        /// </summary>
        [XmlAttribute("IsInputClerk")]
        public int IsInputClerk
        {
            get;
            set;
        }

        /// <summary>
        /// 开钱箱
        /// </summary>
        [XmlAttribute("IsOpenCashierBox")]
        public bool IsOpenCashbox
        {
            get;
            set;
        }

        /// <summary>
        /// 开收银界面
        /// </summary>
        [XmlAttribute("IsDefaultForm")]
        public bool IsOpenCashierForm
        {
            get;
            set;
        }
    }
}
