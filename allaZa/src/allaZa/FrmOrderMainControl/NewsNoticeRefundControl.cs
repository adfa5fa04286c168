/*
 * Shows an order's detail lines on a refund notice form and closes the form when OK is clicked.
 * The constructor stores the order, its lines and the form's label, grid, button and binding
 * source. It attaches the OK handler only when asked to, then calls BindData. BindData turns the
 * lines into numbered rows through ConvertToNoticeDetailInfo, rebinds the grid, shows the creation
 * time and shades the rows in stripes.
 */
using MetroFramework.Controls;
using OrderDal;
using belbebex.wpos.App.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MetroGrid = belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid;

namespace allaZa.FrmOrderMainControl
{
    public class NewsNoticeRefundControl
    {
        PosOrderInfo orderInfo = new PosOrderInfo();
        List<PosOrderDetail> orderDetailInfo = new List<PosOrderDetail>();
        private MetroLabel metroLblCreateDate;
        private MetroGrid metroGridDetailInfos;
        private MetroButton metroBtnOK;
        private BindingSource detailInfoBs;
        private allaZa.View.FrmNewsNoticeRefund frmNewsNoticeRefund;
        private allaZa.View.FrmRefundOrder frmRefundOrder;
        private allaZa.View.FrmRefusalReason frmRefusalReason;

        protected byte _fillChar = 32;
     
        bool isTimerSet = false;

        DateTime dtStart = Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
        DateTime dtEnd = Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");

        OrderDataBc _orderDataBc = null;

        /// <summary>
        /// BindData runs on every construction, but the Click handler is attached only when isFirst
        /// is true; each attachment adds one more handler to the same button.
        /// </summary>
        public NewsNoticeRefundControl(bool isFirst, bool isTimerBy,PosOrderInfo orderinfo, List<PosOrderDetail> orderDetailinfo, MetroLabel lblCreateDate, MetroGrid gridDetailInfos,MetroButton btnOK, BindingSource dataBs, allaZa.View.FrmNewsNoticeRefund form)
        {
            isTimerSet = isTimerBy;
            orderInfo = orderinfo;
            orderDetailInfo = orderDetailinfo;
            metroLblCreateDate = lblCreateDate;
            metroGridDetailInfos = gridDetailInfos;      
            metroBtnOK = btnOK;

            detailInfoBs = dataBs;
            frmNewsNoticeRefund = form;
           
            _orderDataBc = new OrderDataBc();
            
            if (isFirst)
                BindEvent();
            BindData();
            
        }


        private void BindEvent()
        {      
            metroBtnOK.Click += new EventHandler(metroBtnOK_Click);
        }

        /// <summary>
        /// Closing the form has its own try block, so a failure there is logged instead of escaping
        /// the click event.
        /// </summary>
        private void metroBtnOK_Click(object sender, EventArgs e)
        {         
            try
            {
            }
            catch (Exception ex)
            {
                WXLog.Error("点击接单按钮异常", ex);
            }

            try
            {
              frmNewsNoticeRefund.Close();               
            }
            catch (Exception ex)
            {
                WXLog.Debug("接单后出现异常：" + ex.ToString());
            }



        }


      /// <summary>
      /// 绑定数据
      /// </summary>
        private void BindData()
        {
            List<allaZa.GridData.NoticeDetailInfo> listNoticeDetailInfo = ConvertToNoticeDetailInfo(orderDetailInfo);
            // The grid is unbound before the list is rebuilt, so it is not bound to the binding
            // source while rows are added one by one.
            detailInfoBs.Clear();
            this.metroGridDetailInfos.DataSource = null;
            // Assigning a Type as DataSource makes the binding source an empty list of that item
            // type, which is what lets the following Add calls accept DetailInfoNoticeGridClass
            // objects.
            detailInfoBs.DataSource = typeof(allaZa.GridData.DetailInfoNoticeGridClass);
            foreach (allaZa.GridData.NoticeDetailInfo item in listNoticeDetailInfo)
            {
                detailInfoBs.Add(new allaZa.GridData.DetailInfoNoticeGridClass(item.No, item.nOrderId, item.sDetailName, item.sQty));
            }
            this.metroGridDetailInfos.DataSource = detailInfoBs;

            // The "tt" specifier puts the AM/PM designator before a 12-hour time, so 14:05 shows
            // as PM02:05 under an English culture; Convert.ToDateTime throws if createat cannot be
            // converted.
            this.metroLblCreateDate.Text = Convert.ToDateTime(orderInfo.createat).ToString("tthh:mm");
            if (this.metroGridDetailInfos.Rows.Count > 0)
            {
                int rowsCount = this.metroGridDetailInfos.Rows.Count;
                for (int i = 0; i < rowsCount;i++)
                {
                    // Rows with odd indexes (the second, fourth and so on) get the darker gray and
                    // the rest the lighter one, which gives alternating stripes over the rows just
                    // bound.
                    if (i % 2 == 1)
                        this.metroGridDetailInfos.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(217, 217, 217);
                    else
                        this.metroGridDetailInfos.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(231, 231, 231);
                }
                   
            }
        }

        /// <summary>
        /// Numbers rows from 1 in list order, and every row takes the stored order's id rather than
        /// a value from the line. A quantity of 2 becomes "X2.00"; a line whose quantity has no
        /// value makes .Value throw. An empty list gives an empty result.
        /// </summary>
        private List<allaZa.GridData.NoticeDetailInfo> ConvertToNoticeDetailInfo(List<PosOrderDetail> orderDetails) 
        {
            List<allaZa.GridData.NoticeDetailInfo> listNoticeDetailInfo = new List<allaZa.GridData.NoticeDetailInfo>();

            int noValue = 0;
            foreach (PosOrderDetail item in orderDetails)
            {
                noValue = noValue + 1;
                allaZa.GridData.NoticeDetailInfo detailInfoitem = new allaZa.GridData.NoticeDetailInfo();
                detailInfoitem.No = noValue;
                detailInfoitem.nOrderId = orderInfo.id;
                detailInfoitem.sDetailName = item.goodsinfoname;
                detailInfoitem.sQty = "X" + item.quantity.Value.ToString("0.00");
                listNoticeDetailInfo.Add(detailInfoitem);
            }



            return listNoticeDetailInfo;
        }




    }
}
