using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using belbebex.wpos.App.Common;
    using belbebex.wpos.App.Components.PosConfig.View;
    using belbebex.wpos.App.Components.PosPayOut.Controller;
    using belbebex.wpos.App.Components.PosPayOut.Info;
    using belbebex.wpos.App.Components.PosTrade;
    using belbebex.wpos.App.Components.PosTrade.Controller;
    using belbebex.wpos.App.Components.PosTrade.Info;
    using belbebex.wpos.App.Components.PosTrade.View;
    using belbebex.wpos.App.Components.PosWeb;
    using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
    using belbebex.wpos.App.Components.Util;
    using belbebex.wpos.App.POS.PosMember.Controller.Until;
    using belbebex.wpos.App.POS.PosConfig;
    using belbebex.wpos.App.Components.DoubleShow.Screen.View;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// 继续付款窗口
    /// </summary>
    public partial class FrmPayOutNew : Form
    {
        /// <summary>
        /// 判断门店左关键字里的堂食标识：堂食/外卖/外卖订单
        /// </summary>
        public static int TangShi = 0;
        /// <summary>
        /// Values of Sign for dine-in, delivery and delivery order.
        /// </summary>
        public static int WaiMai = 2;
        public static int WaiMaiDingDan = 1;


        private string payCodeNew;

        #region 属性
        public HistLsPayDetailEntityInfo tmpPayInfo = new HistLsPayDetailEntityInfo(); //存储当前付款方式的支付信息

        /// <summary>
        /// 找零合计金额
        /// </summary>
        public decimal changeTotal;

        /// <summary>
        /// 销售总金额
        /// </summary>
        public decimal total;

        /// <summary>
        /// 支付总金额
        /// </summary>
        public decimal payTotal;

        /// <summary>
        /// 当前交易是否发生了退货退款
        /// </summary>
        public bool IsTranCancle;

        public CashierRight _currCashier;


        private PayOutNewController _payOutNewController;

        private PosPayOutNewBC _posPayOutNewBc;

        private int _clickCount = 0;
        /// <summary>
        /// 是否可以关闭
        /// </summary>
        public bool canClose = false;

        public List<RetailProdInfo> _retailProdInfos; //当前销售列表

        public string TotalNew = "";

        public int Sign = TangShi;
        public string LsId = "";
        public decimal PreTotal = new decimal(0);
        public decimal RefundTotal = new decimal(0);
        private bool isExistPromotionZhengdan = false; //当前交易是否发生了整单优惠

        public TradeInfo[] _TradeInfos = new TradeInfo[3];

        public TradeProdBC _tradeProdBC;//商品业务

        public PosMemberUtil posMemberUtil = new PosMemberUtil();

        private bool bDirectBill;

        public bool _tradeFlag;

        public bool _canClose;
        #endregion

        #region 构造函数
        /// <summary>
        /// -999 means no sign was given, so Sign keeps its dine-in default.
        /// </summary>
        public FrmPayOutNew(bool bIsDirectBill = false, int sign = -999)
        {
            _tradeProdBC = new TradeProdBC();
            InitializeComponent();
            _retailProdInfos = new List<RetailProdInfo>();
            _retailProdInfos = CurrUserLogin.CurrRetailProdInfo;
            labWay.Text = CurrUserLogin.Bussiness == "1" ? "堂食" : "店售";
            bDirectBill = bIsDirectBill;
            if (sign != -999)
            {
                Sign = sign;
            }
        }

        public FrmPayOutNew(int sign)
        {
            _tradeProdBC = new TradeProdBC();
            Sign = sign;
            InitializeComponent();
            _retailProdInfos = new List<RetailProdInfo>();
            labWay.Text = CurrUserLogin.Bussiness == "1" ? "堂食" : "店售";
            _retailProdInfos = CurrUserLogin.CurrRetailProdInfo;
        }


        /// <summary>
        /// 外卖的构造函数
        /// </summary>
        /// <param name="retailProdInfos"></param>
        public FrmPayOutNew(List<RetailProdInfo> retailProdInfos)
        {
            InitializeComponent();
            Sign = WaiMaiDingDan;
            _retailProdInfos = new List<RetailProdInfo>();

            // The shared basket is cleared and refilled with copies, so later edits here do not
            // touch the caller's list.
            CurrUserLogin.CurrRetailProdInfo.Clear();

            foreach (var a in retailProdInfos)
            {
                CurrUserLogin.CurrRetailProdInfo.Add(PosApi.CopyToT<RetailProdInfo>(a, new RetailProdInfo()));
            }
            _retailProdInfos = CurrUserLogin.CurrRetailProdInfo;
            labWay.Text = CurrUserLogin.Bussiness == "1" ? "堂食" : "店售";
        }

        /// <summary>
        /// 挂单开单构造函数
        /// </summary>
        /// <param name="totalNew"></param>
        /// <param name="lsId"></param>
        public FrmPayOutNew(string totalNew, string lsId, int sign)
        {
            LsId = lsId;
            Sign = sign;
            TotalNew = totalNew;
            _tradeProdBC = new TradeProdBC();
            InitializeComponent();
            _retailProdInfos = CurrUserLogin.CurrRetailProdInfo;
        }
        #endregion

        #region 窗口初始化，关闭等事件
        public void SetConPosition()
        {
            _posPayOutNewBc = new PosPayOutNewBC();
            _payOutNewController = new PayOutNewController(this, _posPayOutNewBc);
            payOutKeyView1.txtPayOut.SelectAll();
        }

        /// <summary>
        /// Relies on SetConPosition having created the controller and business object. Because
        /// Shown calls Init, SetConPosition must be called before the form is shown.
        /// </summary>
        public void Init()
        {
            // Payment methods are reloaded only when none are cached.
            if (CurrUserLogin.CurrReadAllOpt.PayInfoList.Count < 1) { CurrUserLogin.CurrReadAllOpt.ReadParam(); }
            _currCashier = CurrUserLogin.CurrentUserRight;
            _payOutNewController.InitPages();
            // Totals are recalculated before the promotion so that tier thresholds compare against
            // current line totals.
            _payOutNewController.CalculateTotal(true, _retailProdInfos, true);

            foreach (RetailProdInfo _retailProdInfo in _retailProdInfos)
            {
                WXLog.Info("PayOutNew页面Init方法" + _retailProdInfo.GoodsName + "gg.Amount::" + _retailProdInfo.Quantity + "行数143");
            }


            // PreTotal is the list value before any discount, priced at the prime price plus
            // flavour. Refund lines are subtracted. With two sold at 10+1 and one refunded at
            // 10+1, PreTotal is 11. Because it accumulates, Init must run only once per form.
            foreach (RetailProdInfo retail in _retailProdInfos)
            {
                if (!retail.IsDel)
                {
                    if (!retail.IsRefund)
                        PreTotal += retail.Quantity * (retail.PrimeSalePrice + retail.flavor_price);
                    else
                        RefundTotal += retail.Quantity * (retail.PrimeSalePrice + retail.flavor_price);
                }
                // Each line's PreTotal and PreDscTotal are fixed here, before the whole-order
                // promotion; the eligible-base calculation reads them.
                retail.PreTotal = retail.Total;
                retail.PreDscTotal = retail.DscTotal;
            }

            PreTotal -= RefundTotal;

            CurrUserLogin.CurrSaleTradeInfo.PreTotal = CurrUserLogin.CurrSaleTradeInfo.Total;
            retailListProdView1.SetColumnWidth(323, 0, true);
            retailListProdView1.SetBindingSource(_retailProdInfos, -999);

            // The promotion must run after PreTotal is fixed and before the labels are filled, so
            // the labels show post-promotion totals.
            PromotionZhengdan(); //处理整单优惠
            if (!CurrUserLogin.CurrSaleTradeInfo.IsInXudan)
            {
                this.btnYouhui.Visible = this.btnZhekou.Visible = true;
            }
            else
            {
                this.btnYouhui.Visible = this.btnZhekou.Visible = false;
            }
            // For trade flag "R" the amounts are shown negated.
            this.payOutKeyView1.labWF.Text = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? (-CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00") : CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00");
            this.payOutKeyView1.txtPayOut.Text = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? (-CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00") : CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00");
            
            retailListProdView1.payOutInforView1.lblTotal.Text = Math.Round((CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -PreTotal : PreTotal), 2).ToString("0.00");
            retailListProdView1.payOutInforView1.lblGet.Text = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? (-(CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.PayedTotal)).ToString("0.00") : (CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.PayedTotal).ToString("0.00");
            retailListProdView1.payOutInforView1.lblZengsong.Text = CurrUserLogin.CurrSaleTradeInfo.FreeTotal.ToString("0.00");
            // The displayed reduction is discount plus automatic discount minus free goods, shown
            // without sign. With 10 + 5 - 3, it shows 12.00.
            retailListProdView1.payOutInforView1.lblyouhui.Text = Math.Abs(CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal - CurrUserLogin.CurrSaleTradeInfo.FreeTotal).ToString("0.00");

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart == true)
            {
                CustomerDisplay.DispiayType = CustomerDispiayType.Total;
                CustomerDisplay.DisplayData(CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00"), true);
            }

            //双屏幕
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
            {
                if (WindowsControl.DoubleMain != null)
                {
                    DoubleScreen.ShowReult(true);
                    DoubleScreen.SetLableGet(retailListProdView1.payOutInforView1.lblGet.Text, retailListProdView1.payOutInforView1.lblyouhui.Text, retailListProdView1.payOutInforView1.lblZengsong.Text);
                }
            }

            posTopView1.toptitle.Text = "结账";
            posTopView1.labname.Text = CurrUserLogin.CurrentUserRight.CashierName;
            posTopView1.btnReturn.BackgroundImage = Properties.Resources.结账返回normal;
            posTopView1.btnReturn.BackgroundImageLayout = ImageLayout.Stretch;
            posTopView1.btnReturn.BackgroundImageUp = Properties.Resources.结账返回normal;
            posTopView1.btnReturn.BackgroundImageDown = Properties.Resources.结账返回down;
            posTopView1.btnReturn.Click += BtnReturnClick;

            // The payment list is rebuilt from storage below; cash is made the current payment
            // method first.
            CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
            GetPayInfo("CSH");
            SetPayedSalePaymentInfo();


            if (!String.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && Sign == TangShi)
            {
                lblVip.Visible = true;
                btnVip.Visible = false;
                // Shows phone1 if present, otherwise idcode, and falls back to vipcode when idcode
                // is empty.
                string name = posMemberUtil.posMember.vipname + "  " + ((!string.IsNullOrEmpty(posMemberUtil.posMember.phone1)) ? posMemberUtil.posMember.phone1 : ((string.IsNullOrEmpty(posMemberUtil.posMember.idcode)) ? posMemberUtil.posMember.vipcode : posMemberUtil.posMember.idcode)) + Environment.NewLine;
                string info = "余额:" + (posMemberUtil.posMember.vipstore == null ? "0" : posMemberUtil.posMember.vipstore.ToString()) + " 积分:" + Convert.ToInt32(posMemberUtil.posMember.remainingscore);
                // The balance and points line is cut to 19 characters plus ".." when longer than
                // 20, to fit the label.
                if (info.Length > 20)
                {
                    info = info.Substring(0, 19) + "..";
                }                
                lblVip.Text = name + info;
            }
            else
            {
                lblVip.Visible = false;
                btnVip.Visible = true;
            }
            if (Sign == TangShi)
            {
                if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNo))
                {
                    labWay.Text = "桌台:" + CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                }
                else
                {
                    labWay.Text = CurrUserLogin.Bussiness == "1" ? "堂食" : "店售";
                }
            }
            else if (Sign == WaiMai || Sign == WaiMaiDingDan)
            {
                labWay.Text = CurrUserLogin.Bussiness == "1" ? "外卖" : "外送";
            }

            if (CurrUserLogin.Mstep == "退货") 
            {
                WindowsControl.ShowTextWindows("当前将生成退商品流水，请谨慎操作"); 
            }
            payOutKeyView1.txtPayOut.SelectAll();
        }

        /// <summary>
        /// 显示已付款的支付信息
        /// </summary>
        private void SetPayedSalePaymentInfo()
        {
            List<PosSalePayment> posSalePayments = _posPayOutNewBc.GetPosSalePaymentsBySaleCode(CurrUserLogin.CurrSaleTradeInfo.LsNo);
            if (posSalePayments.FirstOrDefault() != null)
            {
                // -999 means no change row was found, so cash rows keep their stored amounts.
                decimal changeAmount = new decimal(-999);
                PosSalePayment changePayment = posSalePayments.FindAll(g => g.paymentcode == "0").FirstOrDefault();
                if (changePayment != null)
                {
                    changeAmount = changePayment.amount;
                }
                foreach (PosSalePayment saleP in posSalePayments)
                {
                    // The change row only adjusts cash rows and is never listed as a payment of
                    // its own.
                    if (saleP.paymentcode == "0")
                    {
                        continue;
                    }
                    var payInfo = new HistLsPayDetailEntityInfo();
                    payInfo.id = saleP.pospaymentid;
                    payInfo.PayType = saleP.paymentcode;
                    payInfo.PayName = saleP.pospaymentname;
                    payInfo.PayTotal = saleP.amount;
                    payInfo.isRenew = saleP.isRenew;
                    payInfo.IsScore = saleP.isscore == 1 ? true : false;

                    if (saleP.paymentcode == "CSH")
                    {
                        // The change row (payment code "0") is netted against cash rows in turn.
                        // With a cash row of 100 and a change row of -20, cash shows 80 and the
                        // change is used up. With a cash row of 10 and a change of -20, cash shows
                        // 0 and the remaining -10 carries on to the next cash row.
                        if (changeAmount != new decimal(0) && changeAmount != new decimal(-999))
                        {
                            if (saleP.amount > Math.Abs(changeAmount))
                            {
                                payInfo.PayTotal += changeAmount;
                                changeAmount = new decimal(0);
                            }
                            else
                            {
                                changeAmount += saleP.amount;
                                payInfo.PayTotal = new decimal(0);
                            }
                        }
                        else
                        {
                            payInfo.PayTotal = saleP.amount;
                        }
                    }


                    // These payments are already stored against the sale, so they are flagged as
                    // not needing insertion again.
                    payInfo.IsNeedInsert = false;
                    payInfo.LastUpdateAt = Convert.ToDateTime(saleP.lastupdateat);
                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(payInfo);
                }
                _payOutNewController.ShowPayLst(0);
            }
        }

        void BtnReturnClick(object sender, EventArgs e)
        {
            //微支付/支付宝/支付不可以返回
            bool bIsReturn = true;
            // Returning is blocked once an Alipay, WeChat or coupon payment exists; these must be
            // undone through trade cancel so they get refunded.
            foreach (var item in CurrUserLogin.CurrHistLsPayDetailEntityInfo)
            {
                if (item.PayType == "ZFB" || item.PayType == "WX")
                {
                    bIsReturn = false;
                    break;
                }
                else if (item.PayType.Contains("YHQ"))//卡券不可以返回
                {
                    bIsReturn = false;
                    break;
                }
            }
            if (bIsReturn)
            {
                Close();
            }
            else
            {
                string info = "当前已发生移动支付，请点击交易取消进行退款";
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(info, false);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 得到支付方式信息
        /// </summary>
        /// <param name="payCode"></param>
        public void GetPayInfo(string payCode)
        {
            // tmpPayInfo is one reused object. When no payment matches the code, only PayID
            // changes and the other fields keep their earlier values.
            payCodeNew = payCode.ToString();
            PosPayment tmpPayObj = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == payCodeNew).FirstOrDefault();
            if (tmpPayObj != null)
            {
                tmpPayInfo.RecOrder = 9999;
                tmpPayInfo.id = tmpPayObj.id;
                tmpPayInfo.PayType = tmpPayObj.paymentcode;
                tmpPayInfo.PayName = tmpPayObj.paymentname;
                tmpPayInfo.IsChange = tmpPayObj.tochange;
                tmpPayInfo.IsGetCode = tmpPayObj.IsGetCode;
                // Rates are stored so that 100 means the base currency; see the check in Tran_Dsc.
                tmpPayInfo.ExchgRate = Convert.ToDecimal(tmpPayObj.currencyrate);
                tmpPayInfo.NoDsc = tmpPayObj.Nodsc;
                tmpPayInfo.IsNeedInsert = true;
                tmpPayInfo.IsScore = Convert.ToBoolean(tmpPayObj.isscore);
                if (tmpPayObj.isvoucher == 1)
                {
                    tmpPayInfo.isvoucher = true;
                }
                else
                {
                    tmpPayInfo.isvoucher = false;
                }
            }
            else
            {
                tmpPayInfo.PayID = "(无)";
            }
        }

        /// <summary>
        /// 点击购物车付款按钮进行付款
        /// </summary>
        public void BtnFinishClick()
        {

            // Empty input is ignored without a message.
            if (payOutKeyView1.txtPayOut.Text.Trim() == "")
            {
                return;
            }

            decimal tradeTotal = new Decimal(0);
            try
            {
                tradeTotal = Math.Abs(Convert.ToDecimal(payOutKeyView1.txtPayOut.Text.Trim()));
            }
            catch (Exception)//发生异常 
            {
                string info = "输入的金额不正确，请重新输入！";
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(info, false);
                frm.ShowDialog();
                return;
            }
            if ((tradeTotal.CompareTo(new decimal(0))) < 0)//判断输入特殊字符时发生异常 
            {
                payOutKeyView1.txtPayOut.Focus();
                return;
            }

            //本次销售不应该存在多笔同时付款  tmpPayInfo
            if (_tradeFlag)//如果有本次销售不应该存在多笔同时付款  tmpPayInfo 的其他交易现在进行付款，本次付款无效
            {
                return;
            }

            // Mobile payments need the cloud connection; other payment types still work offline.
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                if ("ZFB".Equals(tmpPayInfo.PayType) || "WX".Equals(tmpPayInfo.PayType) || "HZF".Equals(tmpPayInfo.PayType))
                {
                    string conninfo = "断网状态下无法使用移动支付，请检查后再试";
                    FrmConfirmDialog connfrm = new FrmConfirmDialog();
                    connfrm.SetInit(conninfo, false);
                    connfrm.ShowDialog();
                    return;
                }
            }


            if (tmpPayInfo.PayName == "美团团购")
            {
                //1外卖与团购，2外卖，3团购
                var meituan = CurrUserLogin.MeiTuanBusiness;
                // MeiTuanBusiness "1" enables delivery and group-buy and "3" group-buy only; "2"
                // is delivery alone and is refused here.
                if (meituan != "1" && meituan != "3")
                {
                    string info = "美团团购未开通，请使用（设置->第三方团购/外卖设置->美团团购）功能进行开通！";
                    FrmConfirmDialog frm = new FrmConfirmDialog();
                    frm.SetInit(info, false);
                    frm.ShowDialog();
                    return;
                }
                var frmChkCoupon = new FrmChkCoupon();
                frmChkCoupon.ShowDialog();
                //0验证失败，1验证成功
                if (!MeiTuanMsg.Result)
                {
                    string info = "美团团购券验证失败，请重试！";
                    FrmConfirmDialog frm = new FrmConfirmDialog();
                    frm.SetInit(info, false);
                    frm.ShowDialog();
                    return;
                }
                tmpPayInfo.otherCode = MeiTuanMsg.Codes;
                var payTotal = MeiTuanMsg.DealValue;
                // A verified group-buy coupon pays its own deal value, replacing the amount typed
                // in.
                tradeTotal = decimal.Parse(payTotal);
                frmChkCoupon.Close();
            }

            _tradeFlag = true;   //标识开始交易

            PosPayment tempPosPayment = CurrUserLogin.CurrReadAllOpt.PayInfoList.Find(p => p.paymentcode
            .Equals(tmpPayInfo.PayType));
            // Vouchers always pay their fixed face value, whatever amount was typed.
            if (tempPosPayment.isvoucher == 1)
            {
                tradeTotal = tempPosPayment.fixvalue.Value;
            }

            try
            {
                _forceOpen = false;
                // Counts every payment attempt on this form and is passed to the controller.
                _clickCount++;
                // The amount due is parsed back from its label, which is always formatted "0.00".
                if (_payOutNewController.EnterTranOverDeal(tmpPayInfo, tradeTotal, false, Sign, _clickCount, bDirectBill, Convert.ToDecimal(retailListProdView1.payOutInforView1.lblGet.Text)))
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                    {
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = new Decimal(0);
                    }

                    if (_payOutNewController.changeTotal.CompareTo(new decimal(0)) != 0)
                        changeTotal = _payOutNewController.changeTotal;
                    else
                        changeTotal = new Decimal(0);
                    try
                    {
                        // canClose is true only during this Close call, so FormClosing skips the
                        // confirm prompt and refunds; the finally block puts it back.
                        canClose = true;
                        DialogResult = DialogResult.OK;
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart == true)
                        {
                            CustomerDisplay.DispiayType = CustomerDispiayType.Price;
                            CustomerDisplay.DisplayData("0.00", true);
                        }
                        Close();
                    }
                    finally
                    {
                        canClose = false;
                    }
                }
                else
                {
                    // After a failed payment, the next close request is swallowed once by
                    // FormClosing, so the form stays open for another attempt.
                    _forceOpen = true;
                }
            }
            finally { _tradeFlag = false; }
        }

        public void ShowWbTotal(decimal wbTotal)
        {
            string info = "应付金额：" + this.payOutKeyView1.labWF.Text;
            info += "支付方式：" + tmpPayInfo.PayType + "-" + tmpPayInfo.PayName;
            info += "兑换率为" + tmpPayInfo.ExchgRate.ToString("0.####");
            info += "使用本支付方式，应付：" + wbTotal.ToString("0.00");
            FrmConfirmDialog frm = new FrmConfirmDialog();
            frm.SetInit(info, false);
            frm.ShowDialog();
            payOutKeyView1.txtPayOut.Text = wbTotal.ToString("0.00");
            payOutKeyView1.txtPayOut.Focus();
            payOutKeyView1.txtPayOut.SelectAll();
        }

        #endregion

        /// <summary>
        /// Takes a payment without closing the form, for split payments; zero amounts are refused.
        /// </summary>
        private void BtnOkClick(object sender, EventArgs e)
        {
            if (payOutKeyView1.txtPayOut.Text.Trim() == "")
            {
                return;
            }

            decimal tradeTotal = new decimal(0);
            try
            {
                tradeTotal = Convert.ToDecimal(payOutKeyView1.txtPayOut.Text.Trim());
            }
            catch (Exception) //发生异常 
            {
                string info = "输入的金额不正确，请重新输入！";
                FrmConfirmDialog frm = new FrmConfirmDialog();
                frm.SetInit(info, false);
                frm.ShowDialog();
                return;
            }
            if ((tradeTotal.CompareTo(new Decimal(0)) == 0))//判断输入特殊字符时发生异常  
            {
                payOutKeyView1.txtPayOut.Focus();
                return;
            }

            if (_tradeFlag)//如果有本次销售不应该存在多笔同时付款  tmpPayInfo 的其他交易现在进行付款，本次付款无效
            {
                return;
            }

            _tradeFlag = true;   //标识开始交易
            try
            {
                if (_payOutNewController.EnterTranOverDeal(tmpPayInfo, tradeTotal, false, Sign, 0, false, new decimal(0)))
                {

                    if (_payOutNewController.changeTotal.CompareTo(new decimal(0)) != 0)
                        changeTotal = _payOutNewController.changeTotal;
                    else
                        changeTotal = new decimal(0);
                }
            }
            finally { _tradeFlag = false; }
        }

        #region 窗口初始化，增加ALT+D,ALT+A事件等

        private void FrmPayOutNew_Shown(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// 优惠
        /// </summary>
        public void Tran_Dsc(int aFtype)
        {
            decimal unDscTotal = new Decimal(0);
            decimal unPayWBTotal;
            decimal DscTotal = new Decimal(0);
            // This shares the busy flag with payment, so a discount cannot run while a payment is
            // in progress and the other way round.
            if (_tradeFlag)
            {
                return;
            }
            _tradeFlag = true;   //标识开始交易
            List<RetailProdInfo> tmpRetailInfos = new List<RetailProdInfo>();
            // Lines with Status 2, lines without discount enabled, and package lines take no part
            // in a rate discount.
            tmpRetailInfos = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status != 2 && p.IsDscOpen == true && p.IsPackageRetail != true).ToList();
            try
            {
                // Whole-order discounts are refused once any payment exists, because they would
                // change an amount that has been partly paid.
                if (CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count > 0)
                {
                    string info = "本次销售已经付了一部分款，不能进行整单优惠！";
                    FrmConfirmDialog frmConfirm = new FrmConfirmDialog();
                    frmConfirm.SetInit(info, false);
                    frmConfirm.ShowDialog();
                    return;
                }
                //排除掉  满减   扣率的商品
                if (tmpRetailInfos.FindAll(p => p.IsRefund == false && (p.Quantity - p.ReFundAmount) > 0).Count == 0 && aFtype == 0)
                {
                    string info = "当前交易商品均不参与折扣！";
                    FrmConfirmDialog frmConfirm = new FrmConfirmDialog();
                    frmConfirm.SetInit(info, false);
                    frmConfirm.ShowDialog();
                    return;
                }
                decimal dscPer = new Decimal(-1);
                decimal dscAmt = new Decimal(-1);

                FrmProdDsc frm = null;
                try
                {
                    frm = new FrmProdDsc();
                    frm.AFtype = aFtype;//设置优惠还是折扣
                    frm.SetInit();
                    if (frm.ShowDialog() == DialogResult.Cancel) { return; }
                    dscPer = frm.DscPer;
                    dscAmt = frm.DscAmt;

                    if (frm.DscPer > 0)
                    {
                        CurrUserLogin.CurrSaleTradeInfo.DscPer = frm.DscPer;
                    }

                    if (frm.DscAmt > 0)
                    {
                        CurrUserLogin.CurrSaleTradeInfo.DscAmt = frm.DscAmt;
                    }
                }
                finally
                {
                    if (frm != null) { frm.Dispose(); frm = null; }
                }

                // Both values start at -1, so when the dialog returns neither value, neither
                // branch runs. The constant here is 0.00 and the one below is 100.00.
                if (dscPer.CompareTo(new decimal(0, 0, 0, false, 2)) >= 0) //输入的是折扣率
                {
                    decimal DscRate = Math.Abs(dscPer);
                    if ((DscRate.CompareTo(new decimal(10000, 0, 0, false, 2))) > 0)
                    {
                        string s = "折扣率不允许超过100％！";
                        FrmConfirmDialog sFrm = new FrmConfirmDialog();
                        sFrm.SetInit(s, false);
                        sFrm.ShowDialog();
                        return;
                    }
                    if (CurrUserLogin.Mstep != "退货" && dscPer.CompareTo(new decimal(0, 0, 0, false, 2)) > 0)
                    {
                        // HDscRate is the lowest rate this cashier may enter, since a lower rate
                        // means a bigger discount. With HDscRate 80, an entry of 70 is refused.
                        // Returns mode skips this check.
                        if (dscPer.CompareTo(CurrUserLogin.CurrentUserRight.HDscRate) < 0)
                        {
                            string s = "折扣率过大，已超过本收款员的权限！";
                            FrmConfirmDialog sFrm = new FrmConfirmDialog();
                            sFrm.SetInit(s, false);
                            sFrm.ShowDialog();
                            return;
                        }
                    }
                    // The base is sale lines minus refund lines, less threshold reductions on
                    // promotion types 7 and 11, less flavour surcharges. Package lines and lines
                    // without discount enabled were filtered out above.
                    DscTotal = tmpRetailInfos.FindAll(p => !p.IsRefund && !p.IsDel).Sum(p => p.Total) -
                        tmpRetailInfos.FindAll(p => p.IsRefund && !p.IsDel).Sum(p => p.Total) -
                        tmpRetailInfos.FindAll(p => !p.IsRefund && !p.IsDel && (p.PromotionType == 11 || p.PromotionType == 7)).Sum(p => p.MljTotal) +
                        tmpRetailInfos.FindAll(p => p.IsRefund && !p.IsDel && (p.PromotionType == 11 || p.PromotionType == 7)).Sum(p => p.MljTotal) -

                        tmpRetailInfos.FindAll(p => !p.IsRefund && !p.IsDel).Sum(p => p.flavor_price * p.Quantity) +
                        tmpRetailInfos.FindAll(p => p.IsRefund && !p.IsDel).Sum(p => p.flavor_price * p.Quantity);

                    // dscPer is the percentage paid. With a base of 200.00 and a rate of 85, the
                    // reduction is 30.00.
                    unDscTotal = Math.Round((DscTotal * (100 - dscPer)) / 100, 2);

                    if (CurrUserLogin.CurrentUserRight.HDscRate != new decimal(0) && CurrUserLogin.Mstep != "退货")
                    {
                        decimal hDscRate = CurrUserLogin.CurrentUserRight.HDscRate;
                        if (hDscRate.CompareTo(new decimal(10000, 0, 0, false, 2)) < 0)
                        {
                            // The DscTotal and AutoDscTotal terms appear on both sides, so this
                            // refuses a reduction larger than the current Total.
                            if ((unDscTotal + CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).CompareTo(CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal) > 0)
                            {
                                string s = "累计优惠额过大，已超过本收款员的权限！";
                                FrmConfirmDialog sFrm = new FrmConfirmDialog();
                                sFrm.SetInit(s, false);
                                sFrm.ShowDialog();
                                return;
                            }
                        }
                    }
                    CurrUserLogin.CurrSaleTradeInfo.DscAmt = new decimal(0);
                    var _DscRetailProdInfos = _payOutNewController.TranDscNew(tmpRetailInfos, unDscTotal, true, DscTotal, true, false);
                    int _row1 = CurrUserLogin.CurrRetailProdInfo.Count();
                    int index = -1;
                    int num = _DscRetailProdInfos.Count;
                    // Each line that appears in the returned list is replaced at its own position,
                    // so the line order on screen and the snapshot indexes stay aligned.
                    for (int _row = 0; _row < _row1; _row++)
                    {
                        index = _DscRetailProdInfos.IndexOf(CurrUserLogin.CurrRetailProdInfo[_row], 0, num);
                        if (index >= 0)
                        {
                            CurrUserLogin.CurrRetailProdInfo.RemoveAt(_row);
                            CurrUserLogin.CurrRetailProdInfo.Insert(_row, _DscRetailProdInfos[index]);
                        }
                    }
                    _retailProdInfos = CurrUserLogin.CurrRetailProdInfo;
                    _payOutNewController.CalculateTotal(true, _retailProdInfos, true);

                    _TradeInfos[2] = GetCurrTradeInfo();

                }
                else if (dscAmt.CompareTo(new decimal(0, 0, 0, false, 2)) >= 0)
                {
                    tmpRetailInfos = new List<RetailProdInfo>();

                    tmpRetailInfos = CurrUserLogin.CurrRetailProdInfo.FindAll(P => P.Status != 2 && !P.IsDel);
                    unDscTotal = dscAmt;
                    // An amount of zero makes no change and leaves the totals as they were.
                    if (unDscTotal == new decimal(0))
                    {
                        return;
                    }
                    DscTotal = GetDscTotalForBenfint();

                    decimal dscTotal = Math.Abs(DscTotal);
                    // The reduction may not exceed the eligible base computed above, whatever its
                    // sign.
                    if (dscTotal.CompareTo(Math.Abs(unDscTotal)) < 0)
                    {
                        string s = "优惠金额过大！";
                        FrmConfirmDialog sFrm = new FrmConfirmDialog();
                        sFrm.SetInit(s, false);
                        sFrm.ShowDialog();
                        return;
                    }

                    if (CurrUserLogin.Mstep != "退货" && unDscTotal.CompareTo(new decimal(0)) > 0)
                    {
                        decimal hDscRate = CurrUserLogin.CurrentUserRight.HDscRate;

                        if (hDscRate.CompareTo(new decimal(10000, 0, 0, false, 2)) < 0 && unDscTotal.CompareTo(CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal) > 0)
                        {
                            string s = "优惠额过大，已超过本收款员的权限！";
                            FrmConfirmDialog sFrm = new FrmConfirmDialog();
                            sFrm.SetInit(s, false);
                            sFrm.ShowDialog();
                            return;
                        }
                    }
                    if (CurrUserLogin.Mstep != "退货" && unDscTotal.CompareTo(new decimal(0)) > 0)
                    {
                        decimal hDscRate = CurrUserLogin.CurrentUserRight.HDscRate;
                        if (hDscRate.CompareTo(new decimal(10000, 0, 0, false, 2)) < 0)
                        {
                            if ((unDscTotal + CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).CompareTo(CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal) > 0)
                            {
                                string s = "累计优惠额过大，已超过本收款员的权限！";
                                FrmConfirmDialog sFrm = new FrmConfirmDialog();
                                sFrm.SetInit(s, false);
                                sFrm.ShowDialog();
                                return;
                            }
                        }
                    }
                    // A positive amount in normal sale mode is capped by the cashier's maximum
                    // discount amount.
                    if (CurrUserLogin.Mstep != "退货" && unDscTotal.CompareTo(new decimal(0)) > 0)
                    {
                        decimal hDscAmount = CurrUserLogin.CurrentUserRight.HDscAmount;
                        if (hDscAmount.CompareTo(unDscTotal) < 0)
                        {
                            string s = "优惠额过大，已超过本收款员的权限！";
                            FrmConfirmDialog sFrm = new FrmConfirmDialog();
                            sFrm.SetInit(s, false);
                            sFrm.ShowDialog();
                            return;
                        }
                    }
                    _payOutNewController.TranDscNew(CurrUserLogin.CurrRetailProdInfo, unDscTotal, true, DscTotal, false, false);
                    _payOutNewController.CalculateTotal(true, _retailProdInfos, true);
                }
            }
            finally
            {
                _tradeFlag = false;
                // Shown after a discount taken, and after a cancelled or refused entry too, as the
                // caller has already put back the earlier state. With a payment recorded, the
                // amounts stay as that payment left them.
                if (CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count == 0)
                {
                    unPayWBTotal = Math.Abs(CurrUserLogin.CurrSaleTradeInfo.Total);
                    // An exchange rate of 100 means the payment is in the base currency. Any other
                    // rate converts the amount due through CalcWBTotal.
                    if (tmpPayInfo.ExchgRate.CompareTo(new Decimal(100)) != 0)
                    {
                        unPayWBTotal = _payOutNewController.CalcWBTotal(unPayWBTotal, tmpPayInfo.ExchgRate);
                    }
                    payOutKeyView1.txtPayOut.Text = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? (-unPayWBTotal).ToString("0.00") : unPayWBTotal.ToString("0.00");
                    payOutKeyView1.labWF.Text = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? (-CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00") : CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00");
                    retailListProdView1.payOutInforView1.lblyouhui.Text = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal - CurrUserLogin.CurrSaleTradeInfo.FreeTotal).ToString("0.00");
                    retailListProdView1.payOutInforView1.lblGet.Text = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? (-CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00") : CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00");
                    retailListProdView1.payOutInforView1.lblTotal.Text = (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -PreTotal : PreTotal).ToString("0.00");
                }
            }

            //客显 菜品部分
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart == true)
            {
                CustomerDisplay.DispiayType = CustomerDispiayType.Total;
                CustomerDisplay.DisplayData(retailListProdView1.payOutInforView1.lblGet.Text, true);
            }
        }

        public void PromotionZhengdan(bool ismemre = false)
        {
            // A recalculation called with ismemre keeps the original snapshot in slot 0.
            if (!ismemre)
            {
                _TradeInfos[0] = GetCurrTradeInfo(); //记录原始收银信息
            }
            // Continued orders get no whole-order promotion, and the discount buttons are hidden
            // for them in Init.
            if (CurrUserLogin.CurrSaleTradeInfo.IsInXudan)
            {
                return;
            }

            // 1 selects member promotions and 2 selects non-member ones; promotions with
            // forcustomertype 0 apply to both.
            int customerType = 0;
            decimal Total = new decimal(0); //正单优惠或者 折扣金额
            bool isVipFirstTradeDsc = CheckVipFirstTradeDsc(); //Vip首次优惠   1=优惠
            if (String.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
            {
                customerType = 2;
            }
            else
            {
                customerType = 1;
            }
            var posDietPromotionTotalReduceVip = CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionTotalReduce.Join(
                   CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions, oo => oo.dietpromotionid, p => p.id, (oo, p) => new
                   {
                       oo,
                       p
                   }).Where(a => a.oo.isdeleted == false && a.p.isdeleted == false && a.p.promotiontype == 9
                   && (a.p.forcustomertype == customerType || a.p.forcustomertype == 0)  //适用于Vip,或者全部
                   && a.p.promotionstatus == 0
                   );

            var posDietPromotionTotalReduceList = posDietPromotionTotalReduceVip.Select(a => new
            {
                satisfy = a.oo.satisfy,
                reducetype = a.oo.reducetype,
                reduction = a.oo.reduction,
                discount = a.oo.discount
            }).OrderBy(p => p.satisfy).ToList();
            // Tiers are sorted by threshold ascending, and a tier is chosen when Total is at least
            // its threshold and below the next one. With thresholds 50, 100 and 200 and a Total of
            // 150, the 100 tier is chosen. When two tiers share a threshold, only the later one
            // can be chosen.
            int max_index = -1;
            int count = posDietPromotionTotalReduceList.Count();
            if (count > 0)
            {
                for (int index = 0; index < count; index++)
                {
                    if (index + 1 < count)
                    {
                        if (CurrUserLogin.CurrSaleTradeInfo.Total >= posDietPromotionTotalReduceList[index].satisfy && CurrUserLogin.CurrSaleTradeInfo.Total < posDietPromotionTotalReduceList[index + 1].satisfy)
                        {
                            max_index = index;
                        }
                    }
                    else
                    {
                        if (CurrUserLogin.CurrSaleTradeInfo.Total >= posDietPromotionTotalReduceList[index].satisfy)
                        {
                            max_index = index;
                        }
                    }
                }
            }
            // The first-visit member discount takes precedence over every threshold tier. It
            // applies even when no tier is reached.
            if ((max_index == -1 && isVipFirstTradeDsc) || (max_index != -1 && isVipFirstTradeDsc && posDietPromotionTotalReduceList[max_index].satisfy <= CurrUserLogin.CurrSaleTradeInfo.Total))
            {
                // The first-visit discount is half of the eligible base. An eligible base of 88.00
                // gives 44.00 off.
                Total = Math.Round((GetDscTotalForDis() * 50) / 100, 2);
                isExistPromotionZhengdan = true;
                _payOutNewController.TranDscZhengDan(Total, true); //折扣方式1：金额，2：折扣 
                _payOutNewController.CalculateTotal(true, _retailProdInfos, true); //计算整单优惠金额
                CurrUserLogin.CurrSaleTradeInfo.PreTotal = CurrUserLogin.CurrSaleTradeInfo.Total;
                _TradeInfos[1] = GetCurrTradeInfo(); //记录处理促销信息

                return;
            }
            if ((max_index != -1 && !isVipFirstTradeDsc) && posDietPromotionTotalReduceList[max_index].satisfy <= CurrUserLogin.CurrSaleTradeInfo.Total)
            {
                // reducetype 1 takes a fixed reduction amount; any other value takes a percentage.
                if (posDietPromotionTotalReduceList[max_index].reducetype == 1)
                {
                    Total = Convert.ToDecimal(posDietPromotionTotalReduceList[max_index].reduction);
                    isExistPromotionZhengdan = true;
                    _payOutNewController.TranDscZhengDan(Total, false); //折扣方式1：金额，2：折扣 
                    _payOutNewController.CalculateTotal(true, _retailProdInfos, true); //计算整单优惠金额
                }
                else
                {
                    // A discount value is a percentage paid. With discount 90 and an eligible base
                    // of 200.00, the reduction is 20.00.
                    Total = Math.Round((GetDscTotalForDis() * (100 - Convert.ToInt32(posDietPromotionTotalReduceList[max_index].discount))) / 100, 2);
                    isExistPromotionZhengdan = true;
                    _payOutNewController.TranDscZhengDan(Total, true); //折扣方式1：金额，2：折扣 
                    _payOutNewController.CalculateTotal(true, _retailProdInfos, true); //计算整单优惠金额
                }
                CurrUserLogin.CurrSaleTradeInfo.PreTotal = CurrUserLogin.CurrSaleTradeInfo.Total;
                _TradeInfos[1] = GetCurrTradeInfo(); //记录处理促销信息

            }
        }

        /// <summary>
        /// 得到整单优惠的可用金额
        /// </summary>
        /// <returns></returns>
        private decimal GetDscTotalForDis()
        {
            decimal DscTotal = new Decimal(0);

            List<RetailProdInfo> tmpRetailInfos = new List<RetailProdInfo>();
            tmpRetailInfos = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status != 2 && p.IsDscOpen == true).ToList();

            foreach (RetailProdInfo retail in tmpRetailInfos)
            {
                if (retail.IsDel != true && retail.DscFlag != "0")
                {
                    // Lines whose PControl has "1" as its second character are excluded. A null or
                    // one-character PControl counts as eligible.
                    if ((retail.PControl == null) || (retail.PControl.Length < 2) || (retail.PControl.Substring(1, 1) != "1"))
                    {
                        if (retail.DscFlag != "7")
                        {
                            // A line contributes PreTotal minus automatic, whole-order and
                            // threshold reductions and flavour surcharges. For PreTotal 30,
                            // AutoDsc 2, DscZhengDan 0, MljTotal 3 and flavor price 1 at quantity
                            // 2, this gives 23. Refund lines subtract the same amount.
                            if (retail.IsRefund == false)
                                DscTotal = DscTotal + retail.PreTotal -
                                    retail.AutoDsc - retail.DscZhengDan - retail.MljTotal - retail.flavor_price
                                     * retail.Quantity;
                            else
                                DscTotal = DscTotal - retail.PreTotal +
                                    retail.AutoDsc + retail.DscZhengDan + retail.MljTotal + retail.flavor_price
                                     * retail.Quantity;
                        }
                    }
                }
            }
            return DscTotal;
        }

        /// <summary>
        /// 得到整单优惠的可用金额（按优惠）
        /// </summary>
        /// <returns></returns>
        private decimal GetDscTotalForBenfint()
        {
            decimal DscTotal = new Decimal(0);

            //剔除掉不进行参与整单优惠的商品
            List<RetailProdInfo> tmpRetailInfos = new List<RetailProdInfo>();
            tmpRetailInfos = CurrUserLogin.CurrRetailProdInfo.FindAll(P => P.Status != 2 && P.IsDel == false);

            // This is the net of sale lines minus refund lines. Reductions already given on
            // promotion type 11 lines are taken off so they are not discounted twice.
            DscTotal = tmpRetailInfos.FindAll(p => p.IsRefund == false).Sum(p => p.Total) - tmpRetailInfos.FindAll(p => p.IsRefund == true).Sum(p => p.Total) - tmpRetailInfos.FindAll(p => p.IsRefund == false && p.PromotionType == 11).Sum(p => p.AutoDsc) - tmpRetailInfos.FindAll(p => p.IsRefund == false && p.PromotionType == 11).Sum(p => p.DscZhengDan) - tmpRetailInfos.FindAll(p => p.IsRefund == false && p.PromotionType == 11).Sum(p => p.MljTotal) + tmpRetailInfos.FindAll(p => p.IsRefund == true && p.PromotionType == 11).Sum(p => p.AutoDsc) + tmpRetailInfos.FindAll(p => p.IsRefund == true && p.PromotionType == 11).Sum(p => p.DscZhengDan) + tmpRetailInfos.FindAll(p => p.IsRefund == true && p.PromotionType == 11).Sum(p => p.MljTotal);
            // Threshold reductions on promotion type 6 lines are excluded only when table service
            // is off.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)//增加桌台判断标志
            {
                DscTotal = DscTotal - tmpRetailInfos.FindAll(p => p.IsRefund == false && p.PromotionType == 6).Sum(p => p.MljTotal);
            }

            return DscTotal;
        }

        private bool CheckVipFirstTradeDsc()
        {
            var conn = PosTrade.ReadAllOpt.GetConnectionNew(belbebex.wpos.App.Components.Util.WindowsControl.UserConnectString);
            var dc = new BasicInfor(conn);
            // The connection is opened only if it is closed, and it is always closed and disposed
            // in the finally block.
            if (dc.Connection.State == ConnectionState.Closed)
            {
                dc.Connection.Open();
            }
            try
            {

                bool flag = false;
                // This applies only when the option is on and a member is attached. The visit
                // counts as first when the member has no history row with tradetype 1.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsVipFirstAndDsc == 1 && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName))
                {
                    string vipCode = CurrUserLogin.CurrSaleTradeInfo.VipCode;

                    var posVipTradeHistory = (dc.VipTradeHistory.Where(viptrade => viptrade.vipcode == vipCode && viptrade.tradetype == 1).ToList()).FirstOrDefault();
                    if (posVipTradeHistory == null)
                    {
                        flag = true;
                    }
                }
                return flag;
            }
            finally
            {
                dc.Connection.Close();
                dc.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Snapshot of the trade header and deep copies of every line. Slot 0 holds the original
        /// state, slot 1 the state after the whole-order promotion, and slot 2 the state after a
        /// rate discount. Because this is a struct, a slot that was never filled has a null
        /// _DscPreTradeInfo.
        /// </summary>
        public struct TradeInfo
        {
            public CurrTradeInfo _DscPreTradeInfo;

            public List<RetailProdInfo> _DscPreRetaileProdInfo;

        }

        private TradeInfo GetCurrTradeInfo()
        {
            TradeInfo tf = new TradeInfo();
            // Side effect: the live trade's PreTotal is set to its current Total before the copy
            // is taken.
            CurrUserLogin.CurrSaleTradeInfo.PreTotal = CurrUserLogin.CurrSaleTradeInfo.Total;
            tf._DscPreTradeInfo
            = PosApi.CopyToT<CurrTradeInfo>(CurrUserLogin.CurrSaleTradeInfo, new CurrTradeInfo());
            tf._DscPreRetaileProdInfo = new List<RetailProdInfo>();
            foreach (RetailProdInfo retail in CurrUserLogin.CurrRetailProdInfo)
            {
                tf._DscPreRetaileProdInfo.Add(PosApi.CopyToT<RetailProdInfo>(retail, new RetailProdInfo()));
            }
            return tf;

        }

        /// <summary>
        /// Copies a snapshot back into the existing trade and line objects by position. The current
        /// basket must still have at least as many lines, in the same order, as when the snapshot
        /// was taken.
        /// </summary>
        private void SetCurrTradeInfoBack(int index)
        {
            CurrUserLogin.CurrSaleTradeInfo = PosApi.CopyToT<CurrTradeInfo>(_TradeInfos[index]._DscPreTradeInfo, CurrUserLogin.CurrSaleTradeInfo);
            for (int i = 0; i < _TradeInfos[index]._DscPreRetaileProdInfo.Count; i++)
            {
                CurrUserLogin.CurrRetailProdInfo[i] = PosApi.CopyToT<RetailProdInfo>(_TradeInfos[index]._DscPreRetaileProdInfo[i], CurrUserLogin.CurrRetailProdInfo[i]);
            }
        }

        #endregion
        private void metroButton3_Click(object sender, EventArgs e)
        {
            WXLog.Debug("点击了【整单折扣】按钮");
            try
            {
                if (!_currCashier.GetCashierRight(AuthorityRight.zhengdanzhekou, true))
                {
                    string info = "无此权限无法进行操作";
                    FrmConfirmDialog frm = new FrmConfirmDialog();
                    frm.SetInit(info, false);
                    frm.ShowDialog();
                    return;
                }
                // Restores the state after the whole-order promotion, or the original state if no
                // promotion applied, before discounting again. Repeated discount entries therefore
                // replace each other rather than stacking.
                if (_TradeInfos[1]._DscPreTradeInfo == null)
                {
                    SetCurrTradeInfoBack(0);
                }
                else
                {
                    SetCurrTradeInfoBack(1);
                }
                Tran_Dsc(0);
                //双屏幕
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                {
                    if (WindowsControl.DoubleMain != null)
                    {
                        DoubleScreen.ShowReult(true);
                    }
                }
                payOutKeyView1.txtPayOut.SelectAll();
            }
            catch (Exception ex)
            {
                WXLog.Error("点击了【整单折扣】按钮后发生异常", ex);
            }
        }

        private void metroButton2_Click(object sender, EventArgs e)
        {
            WXLog.Debug("点击了【整单优惠】按钮");
            try
            {
                if (CurrUserLogin.CurrentUserRight.HDscAmount == new Decimal(0))
                {
                    string info = "当前收款员优惠金额目前未设置";
                    FrmConfirmDialog frm = new FrmConfirmDialog();
                    frm.SetInit(info, false);
                    frm.ShowDialog();
                    return;
                }

                // Slot 2 holds the state after a rate discount. An amount discount starts from it
                // when present, so the amount applies on top of the rate; otherwise it starts from
                // the promotion or original state.
                if (_TradeInfos[2]._DscPreTradeInfo == null)
                {
                    if (_TradeInfos[1]._DscPreTradeInfo == null)
                    {
                        SetCurrTradeInfoBack(0);
                    }
                    else
                    {
                        SetCurrTradeInfoBack(1);
                    }

                }
                else
                {
                    SetCurrTradeInfoBack(2);
                }

                Tran_Dsc(1);
                //双屏幕
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                {
                    if (WindowsControl.DoubleMain != null)
                    {
                        DoubleScreen.ShowReult(true);
                        DoubleScreen.SetLableGet(retailListProdView1.payOutInforView1.lblGet.Text, retailListProdView1.payOutInforView1.lblyouhui.Text, retailListProdView1.payOutInforView1.lblZengsong.Text);
                    }
                }
                payOutKeyView1.txtPayOut.SelectAll();
            }
            catch (Exception ex)
            {
                WXLog.Error("点击了【整单优惠】按钮后发生异常", ex);
            }
        }

        #region 窗口关闭事件

        private void FrmPayOutNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A pending force-open cancels exactly one close and then clears itself.
            if (_forceOpen)
            {
                _forceOpen = false;
                e.Cancel = true;
                return;
            }
            if (!canClose)
            {
                var cFrm = new FrmConfirmDialog();
                cFrm.SetInit("本窗口将中止付款，继续进行商品销售，确定要退出吗？");
                DialogResult dr = cFrm.ShowDialog();
                if (DialogResult.OK != dr)
                {
                    e.Cancel = true;
                    return;
                }
                try
                {
                    foreach (HistLsPayDetailEntityInfo item in CurrUserLogin.CurrHistLsPayDetailEntityInfo)
                    {
                        // Card payments are left alone when a bank terminal is configured.
                        if (item.PayType.Contains("CRD") && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BankPosType != 0) { continue; }

                        if (item.PayType.Contains("ZFB"))
                        {
                            // The Alipay refund passes the order number as both the trade number
                            // and the refund request number, for the full paid amount.
                            var result = PosApi.AlipayRefund(item.OutTradeNo, item.OutTradeNo, item.PayTotal.ToString("0.00"));
                            JObject response = PosApi.JsonToJobject(result);
                            if ("SUCCESS".Equals((string)response["result"]))
                            {
                                continue;
                            }
                            else
                            {
                                string info = "支付宝退款失败";
                                e.Cancel = true;
                                FrmConfirmDialog frm = new FrmConfirmDialog();
                                frm.SetInit(info, false);
                                frm.ShowDialog();
                                return;
                            }
                        }
                        if (item.PayType.Contains("WX"))
                        {
                            var result = PosApi.WxPayScanReverse(item.OutTradeNo);
                            JObject response = PosApi.JsonToJobject(result);
                            if ("SUCCESS".Equals((string)response["result"]))
                            {
                                continue;
                            }
                            else
                            {
                                string info = "微信退款失败";
                                e.Cancel = true;
                                FrmConfirmDialog frm = new FrmConfirmDialog();
                                frm.SetInit(info, false);
                                frm.ShowDialog();
                                return;
                            }
                        }
                        // Stored-value payments are not refunded here.
                        if (item.PayType.Contains("HYQB")) { continue; }//会员储值不要处理
                        if (item.PayType.Contains("HZF"))
                        {
                            bool bIsOk = false;
                            try
                            {
                                // Hui-pay payments are cancelled only on the day they were made;
                                // any other day counts as a failed refund.
                                if (item.LastUpdateAt.Date.Equals(DateTime.Now.Date))
                                {
                                    var result = PosApi.HZFCancel(item.OutTradeNo, item.PayTotal.ToString());
                                    JObject response = PosApi.JsonToJobject(result);
                                    if ("SUCCESS".Equals((string)response["result"]))
                                    {
                                        bIsOk = true;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                            if (bIsOk)
                            {
                                continue;
                            }
                            #region
                            else
                            {
                                string info = "惠支付退款失败！";
                                e.Cancel = true;
                                FrmConfirmDialog frm = new FrmConfirmDialog();
                                frm.SetInit(info, false);
                                frm.ShowDialog();
                                return;
                            }
                            #endregion
                        }
                        if (item.PayType.Contains("YHQ"))
                        {
                            var result = PosApi.backupCard(item.YHQCode);
                            JObject response = PosApi.JsonToJobject(result);
                            if ("True".Equals((string)response["isSuccess"]))
                            {
                                continue;
                            }
                            else
                            {
                                string info = "卡券回退失败，券号为:" + item.YHQCode;
                                e.Cancel = true;
                                FrmConfirmDialog frm = new FrmConfirmDialog();
                                frm.SetInit(info, false);
                                frm.ShowDialog();
                                return;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    WXLog.Error("关闭付款窗口退款时发生异常", ex);
                    e.Cancel = true;
                    return;
                }

                // Cancelling payment returns the trade and lines to the state captured before any
                // whole-order promotion or discount.
                SetCurrTradeInfoBack(0);


                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart == true)
                {
                    CustomerDisplay.DispiayType = CustomerDispiayType.Price;
                    CustomerDisplay.DisplayData("0.00", true);
                }

                // Ends the pending payment through the controller after the trade state has been
                // restored.
                _payOutNewController.FuncExit();

                e.Cancel = false;
            }

            //双屏幕

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
            {
                if (WindowsControl.DoubleMain != null)
                {
                    // Launch mode 1 always clears the second screen; otherwise it is cleared only
                    // after a completed payment.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == 1)
                    {
                        DoubleScreen.ShowReult(true);
                        DoubleScreen.ClearDoubleSecreenReult();
                    }
                    else
                    {
                        if (canClose == true)
                        {
                            DoubleScreen.ShowReult(true);
                            DoubleScreen.ClearDoubleSecreenReult();
                        }
                        else
                        {
                            DoubleScreen.ShowReult(true);
                        }
                    }
                }
            }
            _payOutNewController = null;
            try
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                WXLog.Error("线程异常，但是不影响使用", ex);
            }
        }

        public bool _forceOpen = false; //当某种情况下面下，不能进行关闭操作

        private void metroButton4_Click(object sender, EventArgs e)
        {
            WXLog.Debug("点击了【取消交易】按钮");
            try
            {
                // Clears any pending force-open, so the close requested below is not swallowed.
                _forceOpen = false;  //对于有些取消交易按钮点击后无效的问题进行处理
                if (_tradeFlag)
                {
                    return;
                }
                try
                {
                    FrmConfirmDialog frm = new FrmConfirmDialog();
                    frm.SetInit("将清除所有的商品和支付信息并退出，是否确认？");
                    DialogResult dr = frm.ShowDialog();
                    if (dr != DialogResult.OK)
                    {
                        return;
                    }
                    // Every mobile and coupon payment is refunded before the trade is cancelled.
                    // The first failure stops the cancel and keeps the form open.
                    foreach (HistLsPayDetailEntityInfo item in CurrUserLogin.CurrHistLsPayDetailEntityInfo)
                    {
                        if (item.PayType.Contains("CRD") && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BankPosType != 0) { continue; }
                        if (item.PayType.Contains("ZFB"))
                        {
                            var result = PosApi.AlipayRefund(item.OutTradeNo, item.OutTradeNo, item.PayTotal.ToString("0.00"));
                            JObject response = PosApi.JsonToJobject(result);
                            if ("SUCCESS".Equals((string)response["result"]))
                            {
                                continue;
                            }
                            else
                            {
                                string info = "支付宝退款失败";
                                FrmConfirmDialog frms = new FrmConfirmDialog();
                                frms.SetInit(info, false);
                                frms.ShowDialog();
                                return;
                            }
                        }
                        if (item.PayType.Contains("WX"))
                        {
                            var result = PosApi.WxPayScanReverse(item.OutTradeNo);
                            JObject response = PosApi.JsonToJobject(result);
                            if ("SUCCESS".Equals((string)response["result"]))
                            {
                                continue;
                            }
                            else
                            {
                                string info = "微信退款失败";
                                FrmConfirmDialog frms = new FrmConfirmDialog();
                                frms.SetInit(info, false);
                                frms.ShowDialog();
                                return;
                            }
                        }
                        if (item.PayType.Contains("HYQB")) { continue; }//会员储值不要处理
                        if (item.PayType.Contains("HZF"))
                        {
                            bool bIsOk = false;
                            try
                            {
                                if (item.LastUpdateAt.Date.Equals(DateTime.Now.Date))
                                {
                                    var result = PosApi.HZFCancel(item.OutTradeNo, item.PayTotal.ToString());
                                    JObject response = PosApi.JsonToJobject(result);
                                    if ("SUCCESS".Equals((string)response["result"]))
                                    {
                                        bIsOk = true;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                            if (bIsOk)
                            {
                                continue;
                            }
                            #region
                            else
                            {
                                string info = "惠支付退款失败！";
                                FrmConfirmDialog frms = new FrmConfirmDialog();
                                frms.SetInit(info, false);
                                frms.ShowDialog();
                                return;
                            }
                            #endregion
                        }
                        if (item.PayType.Contains("YHQ"))
                        {
                            var result = PosApi.backupCard(item.YHQCode);
                            JObject response = PosApi.JsonToJobject(result);
                            if ("True".Equals((string)response["isSuccess"]))
                            {
                                continue;
                            }
                            else
                            {
                                string info = "卡券回退失败，券号为:" + item.YHQCode;
                                FrmConfirmDialog frms = new FrmConfirmDialog();
                                frms.SetInit(info, false);
                                frms.ShowDialog();
                                return;
                            }
                        }
                    }
                    // Stock is updated first; the form closes only when TradeCancle succeeds.
                    _tradeFlag = true;   //标识开始交易
                    //先修改数据库中的库存
                    if (PosCalculate.TradeCancle())
                    {
                        try
                        {
                            canClose = true;
                            IsTranCancle = true;
                            // Cancel plus IsTranCancle tells the caller the whole trade was
                            // voided, not just this window closed.
                            DialogResult = DialogResult.Cancel;
                            Close();
                        }
                        finally
                        {
                            canClose = false;
                        }
                    }
                }
                finally { _tradeFlag = false; }
            }
            catch (Exception ex)
            {
                WXLog.Error("点击了【取消交易】按钮后发生异常", ex);
            }
        }

        #region 免单
        /// <summary>
        /// 免单
        /// </summary>
        public void metroButton1_Click()
        {
            FrmConfirmDialog frm = new FrmConfirmDialog();
            frm.lbltext.Text = "请确认免单";
            frm.btnOk.Text = "确认";
            frm.btnCancel.Text = "取消";
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // A free order records the current payment method and sets the whole Total as
                // discount.
                var oldDscTotal = CurrUserLogin.CurrSaleTradeInfo.DscTotal;
                var oldFreeofCharge = CurrUserLogin.CurrSaleTradeInfo.IsFreeofCharge;
                var oldDescription = CurrUserLogin.Description;
                CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(tmpPayInfo);
                // The confirm dialog returns its reason text in Tag; it is appended to any
                // existing description.
                string info = frm.Tag as string;
                CurrUserLogin.CurrSaleTradeInfo.DscTotal = CurrUserLogin.CurrSaleTradeInfo.Total;
                CurrUserLogin.CurrSaleTradeInfo.IsFreeofCharge = true;
                if (CurrUserLogin.Description != null)
                {
                    CurrUserLogin.Description = CurrUserLogin.Description + info;
                }
                else
                {
                    CurrUserLogin.Description = info;
                }
                // The form closes with Yes only after a successful save, which resets the trade
                // and clears the payment list.
                if (_posPayOutNewBc.SaveSaleInfo(Sign, _retailProdInfos, bDirectBill))
                {
                    PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrRetailListProdView);
                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
                }
                else
                {
                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.Remove(tmpPayInfo);
                    CurrUserLogin.CurrSaleTradeInfo.DscTotal = oldDscTotal;
                    CurrUserLogin.CurrSaleTradeInfo.IsFreeofCharge = oldFreeofCharge;
                    CurrUserLogin.Description = oldDescription;
                    FrmConfirmDialog sFrm = new FrmConfirmDialog();
                    sFrm.SetInit("免单保存失败", false);
                    sFrm.ShowDialog();
                    return;
                }
                canClose = true;
                _forceOpen = false;
                DialogResult = DialogResult.Yes;
                Close();
            }
        }
        #endregion
        #endregion

        private void FrmPayOutNew_KeyDown(object sender, KeyEventArgs e)
        {
            // Every shortcut is checked independently, so one key bound to two actions fires both.
            checkResult(CurrUserLogin.shortCutList().weixinzhifuShortCut, e);
            checkResult(CurrUserLogin.shortCutList().chuzhizhifuShortCut, e);
            checkResult(CurrUserLogin.shortCutList().zhifubaoShortCut, e);
            checkResult(CurrUserLogin.shortCutList().xianjinzhifuShortCut, e);
            checkResult(CurrUserLogin.shortCutList().zhengdanyouhuiShortCut, e);
            checkResult(CurrUserLogin.shortCutList().zhengdanzhekouShortCut, e);
            checkResult(CurrUserLogin.shortCutList().huizhifuShortCut, e);
            // Modifiers are compared to single keys, so Escape and F1 act unless exactly Alt,
            // Shift or Control alone is held.
            if (e.Modifiers != Keys.Alt && e.Modifiers != Keys.Shift &&
                        e.Modifiers != Keys.Control)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    metroButton4_Click(this, EventArgs.Empty);
                }
                else if (e.KeyCode == Keys.F1)
                {
                    FrmShortcutKeys shortCutkeys = new FrmShortcutKeys();
                    shortCutkeys.ShowDialog();
                }
            }
        }
        /// <summary>
        /// 根据快捷键做出反应
        /// </summary>
        /// <param name="code">快捷键的code值</param>
        /// <param name="qiehuan">切换  数量 = 1  折扣=2   原价=3  重量=4</param>
        /// <param name="primarykey">附件组合键  shitf = shitf   contrl = contrl   alt = alt  nothis = 空</param>
        public void ShotcutClick(string code, int qiehuan, string primarykey)
        {
            ShortcutKey _shortcutKey = _tradeProdBC.GetShortcutKey(PosConvert.ConvertKeyCode(code));
            if (_shortcutKey != null)
            {
                // Only case 4 is handled. With Alt, the listed key names open the matching payment
                // method; with no modifier they run the discount or cancel buttons.
                if (qiehuan == 4 && primarykey == "alt")
                {
                    MetroFramework.Controls.MetroButton iHZF = new MetroFramework.Controls.MetroButton();
                    switch (_shortcutKey.keyname)
                    {
                        case "录入修改数量":
                            iHZF.Text = "现金";
                            iHZF.Tag = "CSH";
                            _payOutNewController.PaymentButtonClick(iHZF, EventArgs.Empty);
                            break;
                        case "单品折扣":
                            iHZF.Text = "会员储值";
                            iHZF.Tag = "HYQB";
                            _payOutNewController.PaymentButtonClick(iHZF, EventArgs.Empty);
                            break;
                        case "整单备注":
                            iHZF.Text = "支付宝";
                            iHZF.Tag = "ZFB";
                            _payOutNewController.PaymentButtonClick(iHZF, EventArgs.Empty);
                            break;
                        case "微信支付":
                            iHZF.Text = "微支付";
                            iHZF.Tag = "WX";
                            _payOutNewController.PaymentButtonClick(iHZF, EventArgs.Empty);
                            break;


                    }
                }
                else if (qiehuan == 4 && string.IsNullOrEmpty(primarykey))
                {
                    switch (_shortcutKey.keyname)
                    {
                        case "锁屏":
                            metroButton2_Click(this, EventArgs.Empty);
                            break;
                        case "交班":
                            metroButton3_Click(this, EventArgs.Empty);
                            break;
                        case "弹窗取消":
                            metroButton4_Click(this, EventArgs.Empty);
                            break;
                    }
                }

            }
        }
        /// <summary>
        /// 判断是否是快捷键操作
        /// </summary>
        /// <param name="stcut"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool checkResult(ShortCutUtil stcut, KeyEventArgs e)
        {
            bool result = false;
            bool isbasekey = e.Modifiers != Keys.Alt && e.Modifiers != Keys.Shift &&
                 e.Modifiers != Keys.Control;
            // A shortcut without a base key matches only when no single modifier is held; one with
            // a base key needs exactly that modifier.
            if ((!stcut.IsBaseKey && stcut.KeyValue == e.KeyValue && isbasekey != false)
                || (stcut.IsBaseKey && e.Modifiers == stcut.BaseKey && stcut.KeyValue == e.KeyValue))
            {
                ShotcutClick(stcut.Name);
                result = true;
            }
            return result;
        }

        #region 与ShotcutClick(string code,int qiehuan,string primarykey)的方法对应，方法已作修改
        /// <summary>
        /// 根据快捷键做出反应
        /// </summary>
        /// <param name="controlname">快捷键的控件名称</param>
        public void ShotcutClick(string controlname)
        {
            if (controlname != null)
            {
                // A throwaway button carries the payment code in Tag, which PaymentButtonClick
                // reads as if a payment button were pressed.
                MetroFramework.Controls.MetroButton iHZF = new MetroFramework.Controls.MetroButton();
                switch (controlname)
                {
                    case "xianjinzhifu":
                        iHZF.Text = "现金";
                        iHZF.Tag = "CSH";
                        _payOutNewController.PaymentButtonClick(iHZF, EventArgs.Empty);
                        break;
                    case "chuzhizhifu":
                        iHZF.Text = "会员储值";
                        iHZF.Tag = "HYQB";
                        _payOutNewController.PaymentButtonClick(iHZF, EventArgs.Empty);
                        break;
                    case "zhifubao":
                        iHZF.Text = "支付宝";
                        iHZF.Tag = "ZFB";
                        _payOutNewController.PaymentButtonClick(iHZF, EventArgs.Empty);
                        break;
                    case "weixinzhifu":
                        iHZF.Text = "微支付";
                        iHZF.Tag = "WX";
                        _payOutNewController.PaymentButtonClick(iHZF, EventArgs.Empty);
                        break;
                    case "zhengdanyouhui"://正单优惠
                        metroButton2_Click(this, EventArgs.Empty);
                        break;
                    case "zhengdanzhekou"://正单折扣
                        metroButton3_Click(this, EventArgs.Empty);
                        break;
                    case "huizhifu":
                        iHZF.Text = "惠支付";
                        iHZF.Tag = "HZF";
                        _payOutNewController.PaymentButtonClick(iHZF, EventArgs.Empty);
                        break;
                }
            }
        }
        #endregion

        #region 过度绘制
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the form and its children double-buffered,
                // which reduces flicker when many controls redraw.
                param.ExStyle |= 0x02000000;
                return param;
            }
        }
        #endregion

        private void FrmPayOutNew_Load(object sender, EventArgs e)
        {
            // Puts focus on the amount box with its text selected, so the cashier can type over
            // the suggested amount.
            payOutKeyView1.txtPayOut.Focus();
            payOutKeyView1.txtPayOut.Select(payOutKeyView1.txtPayOut.Text.Length, 0);
            payOutKeyView1.txtPayOut.SelectionStart = payOutKeyView1.txtPayOut.Text.Length;
            payOutKeyView1.txtPayOut.SelectAll();
        }
    }
}
