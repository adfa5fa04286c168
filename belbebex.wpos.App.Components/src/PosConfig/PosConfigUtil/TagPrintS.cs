/*
 * Holds one tag printing plan: its name, height, width, local id and a list of tag sizes.
 */
namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class TagPrintS
    {
        public string printPlanName;
        public int tagHeight;
        public int tagWidth;
        public int localId;
        /// <summary>
        /// The field shares its name with its element type and is not initialized, so it is null
        /// until assigned.
        /// </summary>
        public List<PosPrintTagSize> PosPrintTagSize;
    }
}
