/*
 * Dialog for dispatching an order: on Load it pins itself topmost and passes its labels, buttons,
 * text boxes, the order and the type to a new SendControl. Set orderInfo before showing the form,
 * since Load reads it then. SetInit shows metroBtnByMT only when isMTOrder is true.
 */
using MetroFramework.Forms;
using MetroFramework;
using OrderDal;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MetroFramework.Controls;
using allaZa.FrmOrderMainControl;

namespace allaZa.View
{
    public partial class FrmOrderSend : MetroForm
    {
        [DllImport("user32.dll", EntryPoint = "SetWindowPos", CharSet = CharSet.Auto)]
        static extern int SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int Width, int Height, int flags);

        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow", CharSet = CharSet.Auto)]
        static extern IntPtr GetForegroundWindow();

        private SendControl sendControl = null;
        public PosOrderInfo orderInfo = null;
        public string sendway = "1";

        private int nType = 0;

        public FrmOrderSend(int type = 0)
        {
            nType = type;
            InitializeComponent();
        }

        private void FrmOrderSend_Load(object sender, EventArgs e)
        {
            // An insert-after value of -1 makes the window topmost, and flags 3 keep its current
            // position and size, so the zero coordinates are ignored.
            SetWindowPos(this.Handle, -1,0, 0, 0, 0, 3);
            sendControl = new SendControl(nType,orderInfo, metroLblSenderName, metroLblSenderTel, metroBtnByMySelf, metroBtnByMT, metroBtnSend, metroBtnCancel, metroTbSenderName, metroTbSenderTel,this);
            // Copied once at load, so later changes inside sendControl are not seen here.
            sendway = sendControl.sendway;
        }

        public void SetInit(bool isMTOrder)
        {
            if (isMTOrder)
                metroBtnByMT.Visible = true;
            else
                metroBtnByMT.Visible = false;
        }
    }
}
