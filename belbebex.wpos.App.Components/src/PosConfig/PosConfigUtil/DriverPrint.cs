/*
 * Holds the settings of one driver-based printer as public fields, including paper type, margins
 * and label text options.
 */
namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    using System.Runtime.CompilerServices;

    public class DriverPrint
    {
        public string PrintID;
        public string PrintName;
        public int PaperType;
        public bool IsChoosePaperType;
        public string Status;
        public bool priceTicket;
        public int leftMargin;
        public int topLine;
        public bool isLabelPrice;
        /// <summary>
        /// The isShow... flags pair with the string fields below; nothing here links them, so each
        /// string stays null until set.
        /// </summary>
        public bool isPrintgLogo;
        public bool isShowName;
        public bool isShowTimer;
        public bool isShowRemark1;
        public bool isShowRemark2;
        public string ShopNameInfo;
        public string TimerInfo;
        public string Remark1Info;
        public string Remark2Info;
    }
}
