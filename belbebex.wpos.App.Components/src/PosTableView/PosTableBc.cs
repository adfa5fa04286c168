using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTableView
{
    /// <summary>
    /// 桌台点单的数据：桌台订单及其明细、订单的支付、会员等级（基础数据库）
    /// </summary>
    public class PosTableBc
    {
        public PosMemberGrade GetPosMemberGrade(int typeId)
        {
            return Query(db => db.PosMemberGrade.Where(o => o.id == typeId).ToList().FirstOrDefault());
        }

        public List<PosSalePayment> GetPosSalePaymentsBySaleCode(string saleCode)
        {
            return Query(db => db.PosSalePayment.Where(o => o.salecode == saleCode).ToList());
        }

        public PosSaleOrder GetPosSaleOrderBySalecode(string saleCode, int tableId)
        {
            return Query(db => db.PosSaleOrder.Where(o => o.salecode == saleCode && o.tableid == tableId).ToList().FirstOrDefault());
        }

        public List<PosSaleOrderDetail> FindDetailListById(string id)
        {
            return Query(db => db.PosSaleOrderDetail.Where(o => o.saleid == id).ToList());
        }

        public List<PosSaleOrderDetail> FindDetailListBySaleCode(string saleCode)
        {
            PosSaleOrder order = Query(db => db.PosSaleOrder.Where(o => o.salecode == saleCode).ToList().FirstOrDefault());
            return order == null ? new List<PosSaleOrderDetail>() : FindDetailListById(order.id);
        }

        public PosSale GetPosSaleBySaleCode(string saleCode)
        {
            return Query(db => db.PosSale.Where(o => o.salecode == saleCode).ToList().FirstOrDefault());
        }

        /// <summary>Settles the current table bill (CurrRetailProdInfo) as a normal checkout; bDirectBill prints the bill at once.</summary>
        public bool SaveSaleInfo(bool bDirectBill)
        {
            return PosTrade.Controller.PosCalculate.SaveSaleInfo(0, CurrUserLogin.CurrRetailProdInfo, bDirectBill);
        }

        private static T Query<T>(Func<BasicInfor, T> query)
        {
            BasicInfor db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            if (db.Connection.State == ConnectionState.Closed)
                db.Connection.Open();
            try
            {
                return query(db);
            }
            finally
            {
                db.Connection.Close();
            }
        }
    }
}
