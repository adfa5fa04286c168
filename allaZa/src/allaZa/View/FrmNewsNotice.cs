using OrderDal;
using belbebex.wpos.App.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using allaZa.FrmOrderMainControl;
using allaZa.GridData;

namespace allaZa.View
{
    public partial class FrmNewsNotice : Form
    {
        public FrmNewsNotice()
        {
            InitializeComponent();
        }

        #region 初始化数据
        public void SetInit(Boolean isFirst, Boolean isTimerBy, PosOrderInfo order, List<PosOrderDetail> orderDetails)
        {
            try
            {
                isTimerSet = isTimerBy;
                this.order = order;
                orderDetailList = orderDetails;
                // Ordermode 7 is titled 饿了么; any other mode gets the designer text back, as the pop-up is reused for the next order.
                metroLabel1.Text = this.order.ordermode == (int)PosOrderMode.Delicacy ? "饿了么外卖新订单" : "美团外卖新订单";
                newsNoticeControl = new NewsNoticeControl(isFirst, isTimerSet, order, orderDetails, metroLblCreateDate, metroLblServiceDate, metroGridDetailInfos, metroBtnReceive, metroBtnReject, detailInfoBs, this);

                Rectangle rect = new Rectangle();
                rect = System.Windows.Forms.Screen.GetBounds(this);
                // StartPosition is Manual, so this pins the popup to the screen's right edge, 57 px
                // down. For example, a 1920-wide screen and the 318 px client width give x = 1602
                // (under Mono the font scales the form wider).
                this.Location = new Point(rect.Width - Width, 57);

            }
            catch (Exception ex)
            {
                WXLog.Error("外卖接单页面初始化出错", ex);
            }
        }
        #endregion

        #region 弹出的界面拖动实现
        private void FrmMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (blnMouseDown)
            {
                ptMouseNewPos = Control.MousePosition;
                // Screen coordinates keep the drag consistent whether the form or a label raised
                // the event.
                ptFormNewPos.X = ptMouseNewPos.X - ptMouseCurrrnetPos.X + ptFormPos.X;
                ptFormNewPos.Y = ptMouseNewPos.Y - ptMouseCurrrnetPos.Y + ptFormPos.Y;
                this.Location = ptFormNewPos;
                // Rebase both points so the next move applies only its own delta.
                ptFormPos = ptFormNewPos;
                ptMouseCurrrnetPos = ptMouseNewPos;
            }
        }

        private void FrmMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                blnMouseDown = true;
                ptMouseCurrrnetPos = Control.MousePosition;
                ptFormPos = this.Location;
            }
        }

        private void FrmMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                blnMouseDown = false;
            }
        }

        private void FrmNewsNotice_Load(object sender, EventArgs e)
        {
            // -1 places the window in the topmost band. Flags 0x0001 and 0x0002 keep its current
            // size and position, so the zero coordinates are ignored.
            SetWindowPos(this.Handle, -1, 0, 0, 0, 0, 0x0001 | 0x0002); //窗体始终最顶层
        }

        #endregion
    }
}
