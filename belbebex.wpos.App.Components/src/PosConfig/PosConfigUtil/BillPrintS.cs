/*
 * Holds bill printing settings as public fields with no initializers or logic.
 */
namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Being plain fields, a new instance starts with every flag false, every string null and every
    /// number zero until the caller sets them.
    /// </summary>
    public class BillPrintS
    {
        public bool IsPrintHead;
        public bool IsPrintCode;
        public bool IsFlaver;
        public bool Isprintn;
        public string Head;
        public string SecondHead;
        public string FirstRow;
        public string SencondRow;
        public string ThirdRow;
        public int PrintCount;
        public bool NotPrintJiaoBan;
        public bool NotPrintJiaoBanDetail;
        public bool IsFullMemo;
        public bool IsPrintMember;
        public int PrnFont;
        public int PrintOrderNum;
        public int PrintGuide;
        public bool IsPrintDetailOrderByClass;
    }
}
