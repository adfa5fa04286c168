/*
 * Pairs the wipe-zero rule with payment settings; WipeZeroFormula reads WipeZero through this
 * object, so it must be set.
 */
namespace belbebex.wpos.App.Common.GlobalSettings
{
    public class WipeZeroAndPayInfo
    {
        /// <summary>
        /// 抹零
        /// </summary>
        public WipeZeroInfo WipeZero
        {
            get;
            set;
        }

        /// <summary>
        /// 付款
        /// </summary>
        public PayInfo Pay
        {
            get;
            set;
        }
    }
}
