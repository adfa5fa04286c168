/*
 * Holds two values for a bill view: whether to print, and the member's phone number, which starts
 * as an empty string rather than null.
 */
namespace belbebex.wpos.App.Components.PosBill.View
{
   public class IsPrintandVipphon
    {
        private bool isPrint;
        public bool IsPrint
        {
            get { return isPrint; }
            set { isPrint = value; }
        }
        /// <summary>
        /// 会员手机
        /// </summary>
        private string vipPhon=string.Empty;

        public string VipPhon
        {
            get { return vipPhon; }
            set { vipPhon = value; }
        }
    }
}
