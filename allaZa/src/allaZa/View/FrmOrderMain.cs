using System;
using System.Windows.Forms;
using allaZa.FrmOrderMainControl;

namespace allaZa.View
{
    /// <summary>
    /// The order list panel that the round widget (FrmMain) opens: new, to-send and sent tabs, search by order code,
    /// reprint buttons and the cloud connection state. OrderMainControl drives its controls; hiding it shows FrmMain again.
    /// </summary>
    public partial class FrmOrderMain : Form
    {
        private OrderMainControl orderMainControl;

        /// <summary>The widget shown again when this panel hides.</summary>
        public FrmMain FrmMain { get; private set; }

        public FrmOrderMain()
        {
            InitializeComponent();
            orderMainControl = new OrderMainControl(metroGridOrderInfos, metroBtnWjd, metroBtnKps, metroBtnYps, metroBtnHide, metroBtnSearch, metroLblClear, metroTbCode,
                metroLblWeb, metroLblTime, orderGridBs, reflushTimer, checkWebTimer, setTimer, btnIsSendOrder, metroBtnSetting, this);
        }

        /// <summary>The list refresh and clock start once the panel is on screen.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            reflushTimer.Start();
            setTimer.Start();
        }

        /// <summary>The widget's panel checks the cloud from the monitor's start, while still hidden (the check reports through Invoke, which needs the handle).</summary>
        public FrmOrderMain(FrmMain frmMain) : this()
        {
            FrmMain = frmMain;
            CreateHandle();
            checkWebTimer.Start();
        }
    }
}
