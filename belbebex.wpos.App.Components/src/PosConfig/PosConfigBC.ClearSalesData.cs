/*
 * Deletes every row of the sale, sale detail, payment, pre-order and pre-order detail tables
 * through one data context, then passes that context to two ReadAllOpt readers; errors are logged,
 * not thrown.
 */
using System;
using System.Data;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosConfig
{
    public partial class PosConfigBC
    {
        public void deleteData()
        {
            IDbConnection conn = Components.PosTrade.ReadAllOpt.GetConnectionNew(0);
            BasicInfor bic = new BasicInfor(conn);
            // The connection is opened only when closed, so one that is already open is reused as
            // is.
            if (bic.Connection.State == ConnectionState.Closed)
                bic.Connection.Open();

            try
            {
                //清空销售数据
                bic.PosSale.DeleteAllOnSubmit(bic.PosSale);
                //清空销售详情
                bic.PosSaleDetail.DeleteAllOnSubmit(bic.PosSaleDetail);
                //清空销售支付方式
                bic.PosSalePayment.DeleteAllOnSubmit(bic.PosSalePayment);
                //清空预下单信息
                bic.PosSaleOrder.DeleteAllOnSubmit(bic.PosSaleOrder);
                //清空预下单详情
                bic.PosSaleOrderDetail.DeleteAllOnSubmit(bic.PosSaleOrderDetail);
                // DeleteAllOnSubmit only queues the deletes, and nothing is removed until here;
                // the two reads below run only if this succeeds.
                bic.SubmitChanges();

                Components.PosTrade.ReadAllOpt.ReadPosSaleInfo(bic);
                Components.PosTrade.ReadAllOpt.ReadTableInfo(bic);
            }
            catch (Exception ex)
            {
                // The exception is swallowed here, so callers get no sign that the clear failed.
                Common.WXLog.Error("清除数据过程中发生错误：" + ex.ToString());
            }
            finally
            {
                bic.Connection.Close();
                bic.Dispose();
                conn.Dispose();
            }
        }
    }
}
