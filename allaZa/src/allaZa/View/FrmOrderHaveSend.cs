/*
 * Shows the details of one order in a dialog that stays on top of other windows. The caller builds
 * the form and then calls SetInit with the order and its detail lines. SetInit gives that data,
 * the form's labels, grid, binding source and close button, and the form itself to a
 * HaveSendedControl.
 */
using MetroFramework;
using MetroFramework.Forms;
using OrderDal;
using belbebex.wpos.App.Components.UserDefined.Controls;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using allaZa.GridData;
using allaZa.FrmOrderMainControl;

namespace allaZa.View
{
    public partial class FrmOrderHaveSend : MetroForm
    {
        public FrmOrderHaveSend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays null until SetInit runs, so until then the labels show their designer placeholder
        /// text.
        /// </summary>
        HaveSendedControl haveSendedControl;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr GetForegroundWindow();
        [DllImport("user32.DLL", CharSet = CharSet.Auto)]
        static extern int SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int Width, int Heigh, int flags);

        private void FrmOrderHaveSend_Load(object sender, EventArgs e)
        {
            // Passing -1 (HWND_TOPMOST) as the insert-after handle pins the window above
            // non-topmost windows.
            SetWindowPos(this.Handle, -1, 0, 0, 0, 0, 2 + 1/* SWP_NOSIZE = 0x0001 SWP_NOMOVE = 0x0002*///窗体至顶
                  );
        }

        public void SetInit(PosOrderInfo order, List<PosOrderDetail> orderDetails)
        {
            // Each call builds a new controller and replaces any earlier one.
            haveSendedControl = new HaveSendedControl(order, orderDetails, metroLblCustomerName, metroLblCustomerTel,
                                                                metroLblCreateTime, metroLblSendWay,
                                                                metroLblCurrentStatus,
                                                                metroGridDetailInfo, OrderDetailBs, metroBtnClose,
                                                                this);
        }
    }
}
