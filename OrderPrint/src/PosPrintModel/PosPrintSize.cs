/*
 * Pairs a piece of text with a float font size in a mutable holder; both properties pass straight
 * through to private fields, so str is null and fontsize is 0 until set.
 */
namespace OrderPrint.PosPrintModel
{
    public class PosPrintSize
    {
        private string str1;

        private float fontsize1;

        public string str
        {
            get
            {
                return this.str1;
            }
            set
            {
                this.str1 = value;
            }
        }

        public float fontsize
        {
            get
            {
                return this.fontsize1;
            }
            set
            {
                this.fontsize1 = value;
            }
        }
    }
}
