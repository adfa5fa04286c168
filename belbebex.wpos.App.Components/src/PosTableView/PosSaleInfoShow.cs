/*
 * Shows one sale as a row in a table view. The PosSaleInfoForTable setter copies seven fields into
 * seven labels, Selected grows the control to reveal a row of action buttons, and IsPay trims
 * those buttons. Each label click and each button click raises a public event whose single
 * argument is this control, so a host can read PosSaleInfoForTable or PosSaleOrder from the
 * sender. Button handlers raise their event first and then write a debug log line.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.Properties;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common;
namespace belbebex.wpos.App.Components.PosTableView
{
    public partial class PosSaleInfoShow : UserControl
    {
        private bool _selected;
        private PosTableModel.PosSaleInfoForTable _posSaleInfoForTable;
        private bool _isPay;
        public PosSaleOrder PosSaleOrder;

        public PosSaleInfoShow()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 键盘数字事件
        /// </summary>
        [Browsable(true)]
        [Description("键盘数字事件.")]
        public event Action<object> ControlClick;
        /// <summary>
        /// 转台事件.
        /// </summary>
        [Description("转台事件."), Browsable(true)]
        public event Action<object> ZhuanTaiClick;
        /// <summary>
        /// 修改就餐人数事件.
        /// </summary>
        [Browsable(true)]
        [Description("修改就餐人数事件.")]
        public event Action<object> ChangeNumClick;
        /// <summary>
        /// 点餐事件.
        /// </summary>
        [Browsable(true)]
        [Description("点餐事件.")]
        public event Action<object> OrderClick;
        /// <summary>
        /// 预打事件.
        /// </summary>
        [Browsable(true)]
        [Description("预打事件.")]
        public event Action<object> PerPrintClick;
        /// <summary>
        /// 结算事件.
        /// </summary>
        [Description("结算事件."), Browsable(true)]
        public event Action<object> PayOutClick;
        


        /// <summary>
        /// At height 100 the buttons that the designer places at y 56 to 57 are visible; at height
        /// 50 only the top panel, docked at 50 pixels high, fits, so the buttons are clipped out of
        /// view.
        /// </summary>
        public bool Selected
        {
            get { return _selected; }

            set
            {
                _selected = value;
                if (_selected)
                {
                    Height = 100;
                    BackColor = Color.FromArgb(246,246,246);
                }
                else
                {
                    Height = 50;
                    BackColor = Color.White;
                }
            }
        }

        public bool IsPay
        {
            get { return _isPay; }

            set
            {
                _isPay = value;
                // Only the true case changes the controls; setting false stores the flag but
                // leaves hidden buttons hidden and swapped images in place.
                if (IsPay)
                {
                    btnZhuanTai.Visible = false;
                    btnRenShu.Visible = false;
                    btnDianCan.Visible = false;
                    btnYuda.BackgroundImage = Resources.桌台操作icon_18;
                    btnJieSuan.BackgroundImage = Resources.桌台操作icon_19;
                }
            }
        }

        public PosTableModel.PosSaleInfoForTable PosSaleInfoForTable
        {
            get { return _posSaleInfoForTable; }
            set
            {
                // The value must not be null, because each following line reads one of its members
                // into a label.
                _posSaleInfoForTable = value;
                metroLabel1.Text = _posSaleInfoForTable.SaleCode;
                // The "0.00" format always gives two decimals, so 12.5 shows as 12.50; TableAmout
                // below uses its default ToString.
                metroLabel2.Text = _posSaleInfoForTable.TotalAmount.ToString("0.00");
                metroLabel3.Text = _posSaleInfoForTable.ReceivedAmout.ToString("0.00");
                // The custom pattern uses MM for month, dd for day and HH for a 24-hour clock, so
                // an opening at 5:22 pm ends in 17:22.
                metroLabel4.Text = _posSaleInfoForTable.TableOpenAt.ToString("MM月dd日 HH:mm");
                metroLabel5.Text = _posSaleInfoForTable.TableAmout.ToString();
                metroLabel6.Text = _posSaleInfoForTable.CashierName;
                metroLabel7.Text = _posSaleInfoForTable.PosCode;
                Invalidate();
            }

        }
        #region 点击事件
        /// <summary>
        /// All seven labels share this handler, so a click anywhere in the info row raises
        /// ControlClick once, passing this control rather than the clicked label.
        /// </summary>
        private void metroLabel1_Click(object sender, EventArgs e)
        {
            // Copying the delegate to a local means a subscriber removed on another thread between
            // the null check and the call cannot cause a NullReferenceException.
            var handler = ControlClick;
            if (handler != null) handler(this);
        }

        private void btnZhuanTai_Click(object sender, EventArgs e)
        {
            var handler = ZhuanTaiClick;
            if (handler != null) handler(this);
            // The event is raised before logging, and any exception from WXLog.Debug is swallowed
            // here, so a logging failure never reaches the caller of the click.
            try
            {
                WXLog.Debug("点击了【转台】按钮");
            }
            catch (Exception)
            {
            }
        }

        private void btnRenShu_Click(object sender, EventArgs e)
        {
            var handler = ChangeNumClick;
            if (handler != null) handler(this);
            try
            {
                WXLog.Debug("点击了【修改人数】按钮");
            }
            catch (Exception)
            {
            }
        }

        private void btnDianCan_Click(object sender, EventArgs e)
        {
            var handler = OrderClick;
            if (handler != null) handler(this);
            try
            {
                WXLog.Debug("点击了【点餐】按钮");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// btnYuda is the one button field declared public, and IsPay swaps its image instead of
        /// hiding it.
        /// </summary>
        private void btnYuda_Click(object sender, EventArgs e)
        {
            var handler = PerPrintClick;
            if (handler != null) handler(this);
            try
            {
                WXLog.Debug("点击了【预定】按钮");
            }
            catch (Exception)
            {
            }
        }

        private void btnJieSuan_Click(object sender, EventArgs e)
        {
            var handler = PayOutClick;
            if (handler != null) handler(this);
            try
            {
                WXLog.Debug("点击了【结算】按钮");
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
