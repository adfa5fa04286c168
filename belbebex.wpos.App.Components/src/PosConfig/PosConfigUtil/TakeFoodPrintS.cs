/*
 * Public-field settings for take-food printing: header switch and text, code switch and copy
 * count, with nothing validated.
 */
namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    public class TakeFoodPrintS
    {
        public bool IsPrintHead;

        public bool IsPrintCode;

        public int PrintCount;

        public string Head;
    }
}
