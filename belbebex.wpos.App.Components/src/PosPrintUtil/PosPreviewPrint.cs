using System.Collections.Generic;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    /// <summary>
    /// 打印预览: the lines of the last print made as a preview (PrintKind.Preview), for a PrintPreview control to show.
    /// </summary>
    public static class PosPreviewPrint
    {
        public static List<PosPrintSize> ps;
    }
}
