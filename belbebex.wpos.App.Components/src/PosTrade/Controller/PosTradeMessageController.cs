using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.PosWeb.Util.PosOrder;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    /// <summary>
    /// The sale screen's data update (获取数据): pulls the cloud's newer rows table by table through
    /// DowloadBaseDate, applies them to the basic database, and shows on a label that an update runs.
    /// </summary>
    public class PosTradeMessageController
    {
        public PosTradeMessageBC posTradeMessageBC = new PosTradeMessageBC();

        private static readonly string[] BaseTables = { "Branch", "Employee", "Res", "PosAuthority", "GoodsSpec", "Goods",
            "GoodsSpecR", "GoodsUnit", "Category", "Package", "GroupGoods", "PackageGroup", "VipType", "DietPromotion",
            "PromotionCatR", "PromotionGoodsR", "DietPromotionBuyGive", "DietPromotionDiscount", "DietPromotionSatisfyReduce",
            "DietPromotionSpecial", "DietPromotionTotalReduce", "GiveBackReason", "Menu", "MenuGoods" };

        /// <summary>"0" when the cloud answers its status check, so the full download may run; "1" otherwise.</summary>
        public string syncTradeCode()
        {
            try
            {
                return "SUCCESS".Equals((string)PosApi.JsonToJobject(PosApi.Status())["Result"]) ? "0" : "1";
            }
            catch (Exception ex)
            {
                WXLog.Error("数据更新：查询云后台状态失败", ex);
                return "1";
            }
        }

        public void SetPosLabeText(Label label) { SetText(label, "正在更新数据   "); }

        public void SetPosNULLText(Label label) { SetText(label, ""); }

        /// <summary>Downloads the named table, or every base table when null, and applies the rows.</summary>
        public void DownloadData(string tableName)
        {
            Download(tableName == null ? BaseTables : new[] { tableName });
        }

        /// <summary>The till's configuration, rights and payments; the options are read again afterwards.</summary>
        public void DownloadconfigByCondition()
        {
            Download("PosConfig", "PosAuthority", "Payment");
            ReadAllOpt.InitParam();
        }

        /// <summary>Members, kept locally so they can be found while the cloud is unreachable.</summary>
        public void WriteOffline() { Download("Vip"); }

        public void DownloadLogs() { Download("Log"); }

        public void DownloadHintData() { Download("Hint"); }

        public void DownloadSaleLimit() { Download("SaleLimit"); }

        public void DownloadBriback() { Download("Briback"); }

        public void DownloadTable() { Download("BranchTable"); }

        public void DownloadTableTeam() { Download("BranchArea"); }

        public void DownloadTableObj() { Download("TableObj"); }

        public void DownloadDutyLog() { Download("DutyLog"); }

        /// <summary>Pre-posted orders of the last eight hours (first 100) that are not stored yet go into the order table.</summary>
        public void DownloadOrder()
        {
            try
            {
                int total = 0;
                var orders = DownloadPosOrder.ConvertToPosOrder(PosApi.DownloadOrder(CurrentDateTime.Now.AddHours(-8), CurrentDateTime.Now, 1), ref total);
                BasicInfor db = new BasicInfor(ReadAllOpt.GetConnectionNew());
                if (db.Connection.State == ConnectionState.Closed) db.Connection.Open();
                try
                {
                    foreach (PosOrderInfo order in orders)
                    {
                        if (!db.PosOrderInfo.Where(o => o.id == order.id).ToList().Any())
                            db.PosOrderInfo.InsertOnSubmit(order);
                    }
                    db.SubmitChanges();
                }
                finally
                {
                    db.Connection.Close();
                    db.Dispose();
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("数据更新：下载预下单订单失败", ex);
            }
        }

        /// <summary>Each table's newer rows are fetched (a table the till does not keep brings nothing), then all are applied.</summary>
        private static void Download(params string[] tables)
        {
            foreach (string table in tables)
                DowloadBaseDate.GetNewData(table);
            DowloadBaseDate.CommitData();
        }

        private static void SetText(Label label, string text)
        {
            if (label == null || !label.IsHandleCreated) return;
            label.Invoke(new Action(() =>
            {
                label.Text = text;
                label.Visible = text != "";
            }));
        }
    }
}
