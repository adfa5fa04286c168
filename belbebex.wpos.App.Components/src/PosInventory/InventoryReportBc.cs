using System;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.Components.PosInventory
{
    /// <summary>
    /// 进销存报表：向云端分页查询采购进货、采购退货、盘点单、进销记录和库存，返回云端的 JSON
    /// </summary>
    public class InventoryReportBc
    {
        /// <summary>
        /// 采购进货单（上传时 orderType 为 1）
        /// </summary>
        public string QueryOrderPagesIn(DateTime startTime, DateTime endTime, int page, int rows)
        {
            return PosApi.QueryOrderPages(1, Format(startTime), Format(endTime), page, rows);
        }

        /// <summary>
        /// 采购退货单（上传时 orderType 为 2）
        /// </summary>
        public string QueryOrderPagesRefund(DateTime startTime, DateTime endTime, int page, int rows)
        {
            return PosApi.QueryOrderPages(2, Format(startTime), Format(endTime), page, rows);
        }

        public string QueryCheckPagers(DateTime startTime, DateTime endTime, int page, int rows)
        {
            return PosApi.QueryCheckPagers(Format(startTime), Format(endTime), page, rows);
        }

        public string QueryStoreAccountPager(DateTime startTime, DateTime endTime, int page, int rows)
        {
            return PosApi.QueryStoreAccountPager(Format(startTime), Format(endTime), page, rows);
        }

        public string QueryStorePager(int page, int rows, string barCode)
        {
            return PosApi.QueryStorePager(page, rows, barCode);
        }

        private static string Format(DateTime time)
        {
            return time.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
