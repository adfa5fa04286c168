/*
 * Wipe-zero rule kept as three string XML attributes: the operation code, the precision code and
 * the threshold amount.
 */
using System.Xml.Serialization;

namespace belbebex.wpos.App.Common.GlobalSettings
{
    /// <summary>
    /// 抹零信息
    /// </summary>
    public class WipeZeroInfo
    {
        /// <summary>
        /// 抹零运算方式
        /// </summary>
        [XmlAttribute("WipeZeroOperation")]
        public string WipeZeroOperation
        {
            get;
            set;
        }

        /// <summary>
        /// 抹零精度
        /// </summary>
        [XmlAttribute("WipeZeroPrecision")]
        public string WipeZeroPrecision
        {
            get;
            set;
        }

        /// <summary>
        /// Threshold kept as text; WipeZeroFormula converts it with Convert.ToDecimal and leaves
        /// smaller amounts untouched.
        /// </summary>
        [XmlAttribute("StartMoney")]
        public string StartMoney
        {
            get;
            set;
        }
    }
}
