/*
 * Sets up the full-screen POS checkout view. SetmyControl first calls SetConWidth to size the
 * panels to the screen. It then builds a TradeProdBC and hands it, along with the child views, to
 * a FrmMainController. Button captions, visibility and highlight images are set from the static
 * CurrUserLogin settings (business type, take-away flag) and from the _sign mode. State lives in
 * public fields and in CurrUserLogin. _isKeyOpen tracks whether the keyboard strip is hidden (0),
 * collapsed (1) or expanded (2).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using OrderDal;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosMember.Controller.Until;
using belbebex.wpos.App.POS.Properties;

namespace belbebex.wpos.App.POS
{
    /// <summary>
    /// POS收银模块主界面
    /// </summary>
    public partial class FormMain : UserControl
    {
        
        #region 成员变量
        /// <summary>
        /// 触发关闭
        /// </summary>
        [Browsable(true), Description("关闭事件.")]
        public event Action<object> CloseClick;
        /// <summary>
        /// 点击更多按钮
        /// </summary>
        [Browsable(true), Description("更多按钮的点击事件.")]
        public event Action<object> MoreClick;
        /// <summary>
        /// 是否能关闭,默认true
        /// </summary>
        public bool _canCloseFlg = true;
        /// <summary>
        /// Created in SetmyControl and shared with the controller as the retail data source, so it
        /// is null until SetmyControl has run.
        /// </summary>
        public TradeProdBC _tradeProdBC;
        /// <summary>
        /// Built in SetmyControl from the trade data and the child views; it is the one object the
        /// shown code gives all those views to together.
        /// </summary>
        public FrmMainController _frmMainController;
        public List<RetailProdInfo> _retailProdInfo;
        /// <summary>
        /// SetmyControl reads this to choose labels and visible buttons; any value other than 0, 1
        /// or 2 leaves those settings unchanged.
        /// </summary>
        private int _sign;// 0 是销售 1 零售 2 外卖
        private bool _isCanClose;
        private bool _isPreVip;//经过检索会员时 不需要加默认会员
        public decimal total;
        public decimal payTotal;
        public decimal changeTotal;
        private PosMemberUtil posMemberUtil;
        /// <summary>
        /// SetmyControl sets this to 0. btnKeyCode_Click only switches between 1 and 2, so while it
        /// is 0 a click on the keyboard button changes nothing.
        /// </summary>
        public int _isKeyOpen;

        private PosTableBc _posTableBc = new PosTableBc();
        private PosConfigBC _posConfigBc = new PosConfigBC();

        #region 控件
        private FrmOnDetaliView frmOnDetaliView;
        private IContainer components;
        public ClsProdView myclsProdView;
        public RetailListProdView myretailListProdView;
        private ChangeStr mychangeStr;
        private MetroPanel pnlPos;
        private MetroPanel pnlClient;
        private MetroPanel pnlLeft;
        private MetroPanel pnlRight;
        private MetroPanel pnlSaleInfo;
        private MetroButton btntangshi;
        private MetroButton btnwaimai;
        public KeyCodeSaleView keyCodeSaleView1;
        private MetroLabel labUpdateText;
        public Label lblVip;
        public MetroButton btnVip;
        private Timer timer2;
        public BottomControllView bottomControllView1;
        #endregion

        #endregion



        #region 构造函数
        public FormMain()
        {
            InitializeComponent();
            // A business type of "1" gives dine-in/take-away captions. Any other value gives
            // store-sale/delivery captions and hides the delivery button.
            this.btntangshi.Text = (CurrUserLogin.Bussiness == "1" ? "堂食" : "店售");
            this.btnwaimai.Text = (CurrUserLogin.Bussiness == "1" ? "外卖" : "外送");
            if (CurrUserLogin.Bussiness != "1")
            {
                this.btnwaimai.Visible = false;
            }
            // Key presses in the keyboard view's text box are routed to netrotext_keydown.
            this.keyCodeSaleView1.metroTextBox1.KeyDown += new KeyEventHandler(netrotext_keydown);
            posMemberUtil = new PosMemberUtil();
        }

        #endregion
 
        #region  控制添加控件的大小
        public void SetConWidth()
        {
            Rectangle rect = new Rectangle();
            // These are the bounds of the display holding this control, so the layout fills
            // whichever screen the form is on.
            rect = Screen.GetBounds(this);
            int width = rect.Width;
            int height = rect.Height;
            // Centers the change panel on the screen. For example, a 1920-wide screen and a
            // 400-wide panel give Left = (1920 - 400) / 2 = 760.
            this.mychangeStr.Left = (width - this.mychangeStr.Width) / 2;
            this.mychangeStr.Top = (height - this.mychangeStr.Height) / 2;

            this.Width = width;
            this.Height = height;
            this.Top = 0;
            this.Left = 0;

            // Setting the minimum and maximum to the same size pins the control to exactly the
            // screen size.
            this.MaximumSize = new Size(width, height);
            this.MinimumSize = new Size(width, height);
            this.pnlClient.Width = width;
            this.pnlClient.Top = 0;
            this.pnlClient.Left = 0;
            // The client panel stops 55 pixels short of the screen bottom.
            this.pnlClient.Height = height - 55;

            this.pnlSaleInfo.Top = 0;
            #region 右边

            this.myretailListProdView.Top = this.pnlSaleInfo.Height;

            #endregion
            #region 左边
            this.pnlLeft.Top = 0;
            this.pnlLeft.Left = 0;
            this.pnlLeft.Height = this.pnlClient.Height;
            // The left list panel has a fixed width of 321, and the right panel gets the rest. On
            // a 1920-wide screen that is 1920 - 321 = 1599.
            this.pnlLeft.Width = 321;

            this.myretailListProdView.Top = 0;
            this.myretailListProdView.Width = this.pnlLeft.Width;
            // Binds the list to no data with a count of 0 and sends a zero total to the customer
            // display, so each layout pass starts with an empty sale on screen.
            this.myretailListProdView.SetBindingSource(null, 0);
            PosCalculate.ShowCustDisTotal(new decimal(0), false);
            this.myretailListProdView.Height = this.pnlLeft.Height;
            #endregion

            #region 中心
            this.pnlRight.Top = 0;
            this.pnlRight.Left = this.pnlLeft.Width;
            this.pnlRight.Height = this.pnlClient.Height;
            this.pnlRight.Width = width - this.pnlLeft.Width;

            this.myclsProdView.Top = 0;
            this.myclsProdView.Width = this.pnlRight.Width;
            this.myclsProdView.Height = this.pnlRight.Height;
            this.myclsProdView.Left = 0;
            // Called after Width and Height are assigned, so the product view can size its inner
            // controls to the final dimensions.
            this.myclsProdView.SetControlWH();

            #endregion
        }
        #endregion

        #region 控件准备
        public void SetmyControl()
        {
            // Layout runs first, so the views passed to the controller below already have their
            // screen sizes.
            SetConWidth();
            this.SetStyle(ControlStyles.UserPaint, true); //自定义控件绘制
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); //禁止擦除背景.
            this.SetStyle(ControlStyles.DoubleBuffer, true); //双缓冲

            this._retailProdInfo = CurrUserLogin.CurrRetailProdInfo;
            _tradeProdBC = new TradeProdBC();  //零售数据源
            this._frmMainController = new Components.PosTrade.Controller.FrmMainController(this._tradeProdBC, this.myretailListProdView, this.myretailListProdView.saleCountNinfoView1, this.myclsProdView, this.mychangeStr, this.bottomControllView1, this.keyCodeSaleView1, this.pnlPos,pnlLeft); //主控制器


            // The width is one less than the list view's own width; _sign is passed along with it.
            this.myretailListProdView.SetColumnWidth(myretailListProdView.Width - 1, this._sign, false);  //设置零售列表实收列是否显示
            if (CurrUserLogin.Bussiness == "1")
            {
                // The keyboard strip starts hidden at height 0 with state 0.
                this.keyCodeSaleView1.Height = 0;
                this._isKeyOpen = 0;
            }
            else
            {
                this.keyCodeSaleView1.Height = 0;
                this._isKeyOpen = 0;
            }

            #region 设置二维码大小
            this.keyCodeSaleView1.metroTextBox1.Focus();
            // Business type "2" hides both mode buttons, overriding the captions set in the
            // constructor.
            if (CurrUserLogin.Bussiness == "2")
            {
                this.btnwaimai.Visible = false;
                this.btntangshi.Visible = false;
            }

            #endregion

            lblVip.Text = "点击输入会员";
            this.lblVip.Visible = false;
            // Clears any member left on the current sale, so the screen opens with no member and
            // the member label hidden.
            CurrUserLogin.CurrSaleTradeInfo.VipCode = null;
            CurrUserLogin.CurrSaleTradeInfo.VipName = null;
            if (_sign == 0)
            {
                this.bottomControllView1.btnguadan.Text = "取单";
                // In sale mode, the shared take-away flag decides which mode button looks pressed.
                // The pressed button gets the highlight image and white text. The checkout button
                // reads "下单" for take-away and "结账" otherwise.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                {
                    this.btnwaimai.BackgroundImage = Resources.WaiMaiDown;
                    this.btntangshi.BackgroundImage = null;
                    this.btntangshi.ForeColor = Color.FromArgb(93, 93, 93);
                    this.btnwaimai.ForeColor = Color.White;
                    this.bottomControllView1.btnjiezhang.Text = "下单";

                    this.btnVip.Visible = true;
                    this.lblVip.Visible = false;

                }
                else
                {
                    this.btntangshi.BackgroundImage = Resources.WaiMaiDown;
                    this.btnwaimai.BackgroundImage = null;
                    this.btntangshi.ForeColor = Color.White;
                    this.btnwaimai.ForeColor = Color.FromArgb(93, 93, 93);
                    this.bottomControllView1.btnjiezhang.Text = "结账";

                    this.btnVip.Visible = true;
                }
            }
            else if (_sign == 1)
            {
                // Retail mode hides both mode buttons and relabels the hold and checkout buttons.
                this.bottomControllView1.btnguadan.Text = "退货";
                this.btnwaimai.Visible = false;
                this.btntangshi.Visible = false;
                this.bottomControllView1.btnjiezhang.Text = "落单";
            }
            else if (_sign == 2)
            {
                // Mode 2 sets the shared take-away flag to true. This changes the static option
                // for any later code that reads it, not just this view.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = true;
                this.btnwaimai.BackgroundImage = Resources.WaiMaiDown;
                this.btntangshi.Visible = false;
                this.btntangshi.ForeColor = Color.FromArgb(93, 93, 93);
                this.btnwaimai.ForeColor = Color.White;
                this.bottomControllView1.btnjiezhang.Text = "下单";
                this.bottomControllView1.btnguadan.Text = "退商品";
                this.btnVip.Visible = false;
                this.lblVip.Visible = false;
            }
        }
        #endregion



        #region 唱收
        private void ChangeStrReturn(object sender, EventArgs e)
        {
            // When bPlayStart is set, the customer display is switched to goods-entry mode and
            // shows 0.00 before the change panel closes.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)
            {
                CustomerDisplay.DispiayType = CustomerDispiayType.InsertGoods;
                CustomerDisplay.DisplayData("0.00", true);
            }
            // Hides the change panel if it is visible, then repaints so it disappears at once.
            if (mychangeStr.Visible)
            {
                this.mychangeStr.Visible = false;
            }
            this.Refresh();
        }
        #endregion




        /// <summary>
        /// 收银键盘按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKeyCode_Click(object sender, EventArgs e)
        {
            // In state 2 the strip collapses to 34 pixels and gets the down-arrow image. Its Top
            // is recalculated so its bottom edge stays aligned with the product view's bottom. For
            // example, with a view height of 1025, Top = 1025 - 34 = 991.
            if (_isKeyOpen == 2)
            {
                this.keyCodeSaleView1.btnKeyCode.BackgroundImage = Resources.右滑剪头down;
                this.keyCodeSaleView1.Height = 34;
                this.keyCodeSaleView1.Top = this.myclsProdView.Height - this.keyCodeSaleView1.Height;
                _isKeyOpen = 1;
                this.Refresh();
            }
            else if (_isKeyOpen == 1)
            {
                // In state 1 the strip expands to 280 pixels, so Top moves up to keep the same
                // bottom edge. With a view height of 1025, Top = 1025 - 280 = 745.
                this.keyCodeSaleView1.btnKeyCode.BackgroundImage = Resources.右滑剪头normal;
                this.keyCodeSaleView1.Height = 280;
                this.keyCodeSaleView1.Top = this.myclsProdView.Height - this.keyCodeSaleView1.Height;
                _isKeyOpen = 2;
                this.Refresh();
            }
        }
    }
}
