/*
 * Holds the main sale controller's shared state: the business object, views, the scan text box,
 * the cashier and the current trade. The full constructor wires these up and hooks the list's up
 * and down buttons. It also takes the cashier and sale lines from CurrUserLogin, creates the
 * ClsProdController, resets trade data and sets the hold-button caption. The second constructor,
 * used for holding and recalling orders, sets only the business object, list view, sale lines and
 * trade info, so every other field keeps its default value.
 */
namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    using System.Collections.Generic;
    using DAL.CSPos;
    using MetroFramework.Controls;
    using Common;
    using Info;
    using View;
    using PosMain;
    using Util;

    public partial class FrmMainController
    {
        public ClsProdController _ClsProdController;
        /// <summary>
        /// 业务层
        /// </summary>
        private TradeProdBC _tradeProdBc;
        /// <summary>
        /// 增加商品扫描、金额扫描跳转焦点用
        /// </summary>
        private KeyCodeSaleView _keyCodeSaleView;
        private RetailListProdView _retailListProdView;
        private SaleCountNinfoView _saleCountNinfoView;
        /// <summary>
        /// 收银员信息
        /// </summary>
        public CashierRight _currCashier;
        /// <summary>
        /// 当前交易商品信息
        /// </summary>
        public CurrTradeInfo _currTradeInfo = new CurrTradeInfo();

        /// <summary>
        /// The scan input taken from the key-code view; CodeSaleClick reads, clears and refocuses
        /// it.
        /// </summary>
        public Components.UserDefined.Controls.MetroTextBox _textBoxWx;
        private ChangeStr _changeStr;
        private BottomControllView _bottomControllView;

        public string DoubleStr = "";

        //若不是顶级称的,则对顶级称进行重量和重量单价换算
        public RemainProdController rpc = new RemainProdController();

        public FrmMainController(TradeProdBC tradeProdBc
                                 , RetailListProdView retailListProdView
                                 , SaleCountNinfoView saleCountNinfoView
                                 , ClsProdView myclsProdView
                                , ChangeStr myChangeStr
            , BottomControllView bottomControllView
            , KeyCodeSaleView keyCodeSaleView, MetroPanel pnlPos, MetroPanel pnlLeft)
        {
            _tradeProdBc = tradeProdBc;
            _retailListProdView = retailListProdView;
            _saleCountNinfoView = saleCountNinfoView;
            _saleCountNinfoView.btnDown.Click += new System.EventHandler(btnDown_Click);
            _saleCountNinfoView.btnUp.Click += new System.EventHandler(btnUp_Click);
            _currCashier = CurrUserLogin.CurrentUserRight;
            // These are the session's sale lines; their count decides the hold button caption
            // below.
            _retailProdInfo = CurrUserLogin.CurrRetailProdInfo;
            _changeStr = myChangeStr;
            _bottomControllView = bottomControllView;
            _keyCodeSaleView = keyCodeSaleView;
            _textBoxWx = keyCodeSaleView.metroTextBox1;
            _ClsProdController = new ClsProdController(_retailListProdView, _tradeProdBc, myclsProdView,this, pnlPos, pnlLeft);
            _textBoxWx.Focus();
            PosCalculate.TradeDataReset(true, false, _retailListProdView);
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                // Table mode gives the button its dish-return caption. Otherwise it shows the hold
                // caption when lines exist and the recall caption when the sale is empty.
                _bottomControllView.btnguadan.Text = "退菜";

            }
            else
            {
                if (_retailProdInfo.Count > 0)
                {
                    _bottomControllView.btnguadan.Text= "挂单";
                }
                else
                {
                    _bottomControllView.btnguadan.Text = "取单";
                }
            }

        }

        /// <summary>
        /// 挂单取单构造方法（放弃当前交易专用）
        /// </summary>
        /// <param name="tradeProdBc"></param>
        /// <param name="retailListProdView"></param>
        /// <param name="retailProdInfo"></param>
        /// <param name="currTradeInfo"></param>
        public FrmMainController(TradeProdBC tradeProdBc, RetailListProdView retailListProdView, ref List<RetailProdInfo> retailProdInfo, ref CurrTradeInfo currTradeInfo)
        {
            _tradeProdBc = tradeProdBc;
            _retailListProdView = retailListProdView;
            // The ref parameters are only read here, so the controller keeps references to the
            // caller's list and trade info rather than copies.
            _retailProdInfo = retailProdInfo;
            _currCashier = CurrUserLogin.CurrentUserRight;
            _currTradeInfo = currTradeInfo;
        }
        List<RetailProdInfo> _retailProdInfo;
        private string ProTips;
        /// <summary>
        /// 品种集中下发
        /// </summary>
        public PosStackSell PosStackSellForGood;
    }
}
