/*
 * Stamps the current time as the last sync time on a sale and its detail rows, and inserts a
 * VipTradeHistory record. Each method opens its own connection from
 * ReadAllOpt.GetConnectionNew(0), wraps it in a BasicInfor context, and closes and disposes both
 * in finally, even when a query or submit throws.
 */
using System;
using System.Data;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using belbebex.wpos.App.Components.PosTrade;
namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC
    {
        public void UpdateSync(string id)
        {
            IDbConnection c = ReadAllOpt.GetConnectionNew(0);
            BasicInfor db = new BasicInfor(c);
            if (db.Connection.State == ConnectionState.Closed)
                db.Connection.Open();
            try
            {
                // If no sale matches the id, nothing is stamped or submitted.
                var sale = db.PosSale.Where(ps => ps.id == id).ToList().FirstOrDefault();
                if (sale != null)
                {
                    sale.lastsyncat = DateTime.Now;
                    var saledetail = db.PosSaleDetail.Where(psd => psd.saleid == id).ToList();
                    //排除post表中无数据的update为空的情况显示时间
                    if (saledetail.Count > 0)
                    {
                        //修改[posSaleDetail]表中的字段LastsyncAt 为当前时间
                        foreach (var sd in saledetail)
                        {
                            // DateTime.Now is read again for each row, so these stamps can differ
                            // slightly from the sale's.
                            sd.lastsyncat = DateTime.Now;
                        }
                    }
                    // A single submit writes the sale's stamp and every detail stamp together.
                    db.SubmitChanges();
                }
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
                c.Dispose();
            }
        }

        //插入会员交易记录
        public void InsertVipTrade(VipTradeHistory viptrade)
        {
                IDbConnection c = ReadAllOpt.GetConnectionNew(0);
                BasicInfor db = new BasicInfor(c);
                if (db.Connection.State == ConnectionState.Closed)
                    db.Connection.Open();
                try
                {
                    // This only queues the record; the next call writes it.
                    db.VipTradeHistory.InsertOnSubmit(viptrade);
                    db.SubmitChanges();
                }
                finally
                {
                    db.Connection.Close();
                    db.Dispose();
                    c.Dispose();
                }
        }

    }
}
