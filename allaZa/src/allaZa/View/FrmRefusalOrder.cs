/*
 * Shows a topmost dialog with an order's creation time, customer name and phone, closed by its one
 * button. Callers fill the labels through SetInit before showing it, and Load lifts the window
 * above others.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Controls;
using System.Runtime.InteropServices;
using MetroFramework.Forms;
using allaZa.Properties;
using OrderDal;

namespace allaZa.View
{
    public partial class FrmRefusalOrder : MetroForm
    {
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowPos", CharSet = CharSet.Auto)]
        private static extern int SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int Width, int Height, int flags);
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetForegroundWindow", CharSet = CharSet.Auto)]
        private static extern IntPtr GetForegroundWindow();
        public FrmRefusalOrder()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 显示下单时间、顾客姓名和电话
        /// </summary>
        /// <param name="orderInfo"></param>
        public void SetInit(PosOrderInfo orderInfo)
        {
            // "tt" puts the culture's AM/PM marker before a 12-hour clock, so 15:37 shows as the
            // PM marker then 03:37.
            metroLblCreateTime.Text = orderInfo.createat.ToString("tthh:mm");
            metroLblCustomerName.Text = orderInfo.consignee;
            metroLblCustomerTel.Text = orderInfo.mobilephone;
        }
        private void metroButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmRefusalOrder_Load(object sender, EventArgs e)
        {
            // -1 is HWND_TOPMOST and 3 is SWP_NOSIZE|SWP_NOMOVE, so the zero position and size are
            // ignored.
            SetWindowPos(this.Handle, -1, 0, 0, 0, 0, 3);
        }
    }
}
