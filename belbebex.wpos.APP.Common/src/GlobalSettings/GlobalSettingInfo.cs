/*
 * Root of the global settings, grouping ticket style, cashier, general, member and
 * electronic-scale settings, and applying the wipe-zero rule to an amount. WipeZeroFormula reads
 * its rule from the info argument rather than from this instance, following CashierSettingInfo,
 * WipeZeroAndPay and WipeZero in turn, so all three must be non-null. ToString returns a fixed
 * label.
 */
using System;

namespace belbebex.wpos.App.Common.GlobalSettings
{
    /// <summary>
    /// 全局设置信息
    /// </summary>
    public class GlobalSettingInfo
    {
        /// <summary>
        /// 小票样式
        /// </summary>
        public TicketStyleInfo SalesTicketStyle
        {
            get;
            set;
        }

        /// <summary>
        /// 收银台设计信息
        /// </summary>
        public CashierSettingInfo  CashierSettingInfo
        {
            get;
            set;
        }
        
        /// <summary>
        /// 常规设置信息
        /// </summary>
        public GeneralSettingInfo GeneralSetting
        {
            get;
            set;
        }

        /// <summary>
        /// 会员设置信息
        /// </summary>
        public MemberSettingInfo MemberSetting
        {
            get;
            set;
        }

        /// <summary>
        /// 电子秤设置信息
        /// </summary>
        public EScalesSettingInfo EScalesSetting { get; set; }

        /// <summary>
        /// 按照抹零方式计算值
        /// </summary>
        /// <param name="Amount">计算的原值</param>
        /// <param name="info"></param>
        /// <returns></returns>
        public decimal WipeZeroFormula(decimal Amount, GlobalSettingInfo info)
        {
            decimal returnAmount = Amount;
            // Amounts below StartMoney come back unchanged. StartMoney is a string converted with
            // Convert.ToDecimal under the current culture, so it must parse as a decimal; for
            // example, with StartMoney "10", 9.99 is returned as is.
            if (Amount >= Convert.ToDecimal(info.CashierSettingInfo.WipeZeroAndPay.WipeZero.StartMoney))
            {
                var actualAmount = Amount;
                // Operation codes match GetWipeZeroOperation in SystemDictionary; any code outside
                // "1" to "4" falls to default and leaves the amount as is.
                switch (info.CashierSettingInfo.WipeZeroAndPay.WipeZero.WipeZeroOperation)
                {
                    case "1"://无
                        returnAmount = Amount;
                        break;
                    // Half-way values round away from zero: precision "2" turns 12.35 into 12.4,
                    // and precision "1" turns 12.5 into 13.
                    case "2":                       
                        switch (info.CashierSettingInfo.WipeZeroAndPay.WipeZero.WipeZeroPrecision)
                        {
                            //四舍五入
                            case "1"://元
                                // An unknown precision leaves returnAmount at Amount in this case and
                                // the two below, so a bad precision returns the original amount.
                                returnAmount = decimal.Round(Amount, 0, MidpointRounding.AwayFromZero);
                                break;
                            case "2"://角
                                returnAmount = decimal.Round(Amount, 1, MidpointRounding.AwayFromZero);
                                break;
                            case "3"://分 
                                returnAmount = decimal.Round(Amount, 2, MidpointRounding.AwayFromZero);
                                break;
                        }
                        break;
                    // Drops everything past the kept digit. With precision "2", 12.37 gives 12 +
                    // Truncate(3.7)/10 = 12.3; Truncate works toward zero, so -12.37 gives -12.3.
                    case "3":
                        switch (info.CashierSettingInfo.WipeZeroAndPay.WipeZero.WipeZeroPrecision)
                        {
                            //全舍
                            case "1"://元
                                returnAmount = decimal.Truncate(Amount);
                                break;
                            case "2"://角
                                returnAmount = decimal.Truncate(Amount) + (decimal.Truncate((Amount - decimal.Truncate(Amount)) * 10) / 10);
                                break;
                            case "3"://分
                                returnAmount = decimal.Truncate(Amount) + (decimal.Truncate((Amount - decimal.Truncate(Amount)) * 100) / 100);
                                break;
                        }
                        break;
                    case "4":
                        switch (info.CashierSettingInfo.WipeZeroAndPay.WipeZero.WipeZeroPrecision)
                        {
                            //全入
                            case "1"://元
                                // Any positive fraction moves the amount up one yuan: 12.01 gives
                                // 13, while 12.00 stays 12.
                                returnAmount = (Amount - decimal.Truncate(Amount)) > 0 ? (decimal.Truncate(Amount) + 1) : decimal.Truncate(Amount);
                                break;
                            case "2"://角
                                var jiao = Amount - decimal.Truncate(Amount);
                                // jiao is the fractional part; if the tenths leave a remainder,
                                // the tenths digit goes up by one. For 12.31, jiao*10 = 3.1 with
                                // remainder 0.1, and Truncate(4.1)/10 = 0.4, so the result is
                                // 12.4; 12.30 has no remainder and is returned unchanged.
                                returnAmount = (jiao * 10 - decimal.Truncate(jiao * 10)) > 0 ? (decimal.Truncate(jiao * 10 + 1) / 10 + decimal.Truncate(Amount)) : Amount;
                                break;
                            case "3"://分
                                var fen = Amount - decimal.Truncate(Amount);
                                // Same as above at hundredths: for 12.345, fen*100 = 34.5 and
                                // Truncate(35.5)/100 = 0.35, so the result is 12.35.
                                returnAmount = (fen * 100 - decimal.Truncate(fen * 100)) > 0 ? (decimal.Truncate(fen * 100 + 1) / 100 + decimal.Truncate(Amount)) : Amount;
                                break;
                        }
                        break;
                    default:
                        returnAmount = Amount;
                        break;
                }
            }
            else
            {
                returnAmount = Amount;
            }
            return returnAmount;
        }

        public override string ToString()
        {
            return "GlobalSetting";
        }

    }
}
