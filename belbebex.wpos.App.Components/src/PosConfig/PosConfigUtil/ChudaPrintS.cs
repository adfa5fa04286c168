/*
 * Holds one group of printing settings as public fields: font sizes, copy count, print type and
 * display flags.
 */
namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// No defaults are set, so font sizes and PrintCount start at zero and all flags at false.
    /// </summary>
    public class ChudaPrintS
    {
        public int HeadFontSize;
        public int DetailFontSize;
        public int SqecFontSize;
        public bool IsPrintHead;
        public bool IsPrintCode;
        public int PrintCount;
        public int PrintType;
        public bool isShowPriceCBox;
        public bool isNumSum;
    }
}
