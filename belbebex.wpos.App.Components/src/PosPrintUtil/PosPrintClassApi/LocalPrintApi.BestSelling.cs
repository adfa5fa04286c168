/*
 * Prints a best-selling report by building a PrintFormatController set to the BestSelling print
 * type and the caller's printer settings, then passing it the sales rows and date range. The two
 * calls must run in this order, because the controller holds the layout settings before it
 * formats.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.DAL.CSPos;
using DbLinq.Linq;




namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    internal partial class LocalPrintApi
    {
        /// <summary>
        /// 最佳流水（销售报表打印）报表
        /// </summary>
        /// <param name="printKind">打印机种类：EPSON OR 45MM</param>
        /// <param name="paperType">打印机类型：三针或热敏</param>
        public void BestSell(List<ChangXiao> mbestselling, DateTime start, DateTime end, PrintKind printKind, int paperType, int bottomBlankNum, object print)
        {
            // The left margin comes from this partial class's shared _leftMargin field rather than
            // from a parameter, so all callers get the same margin.
            PrintFormatController p = new PrintFormatController(belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi.PrintType.BestSelling, printKind, paperType, _leftMargin, bottomBlankNum, print);
            // The list and both dates go to the controller unchanged; this method does no
            // filtering or validation of them.
            p.BestSell(mbestselling, start, end);
        }

    }
}
