/*
 * Switches which screen is visible inside one host panel of the POS main window, and builds the
 * end-of-shift summary shown when the cashier exits. ControlView shows the panel's UserControl
 * children whose runtime type matches the given view and hides the other UserControls, then sets
 * the top-bar title and runs that screen's setup, keeping references to some of the screens it has
 * been given. MainClose reads the current sales, refund and member top-up records through
 * MainChooseBC, groups them by payment method into print rows, and composes a confirmation text.
 * The FormMain reference that ControlView stores is later read by MainClose to decide whether to
 * cancel the open trade.
 */
using MetroFramework.Controls;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosBill;
using belbebex.wpos.App.POS.PosConfig;
using belbebex.wpos.App.POS.PosOrder;
using belbebex.wpos.App.POS.PosReport;
using belbebex.wpos.App.POS.PosStack;
using belbebex.wpos.App.POS.PosTableView;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.POSMain.Controller
{
    public class PosMainChooseController
    {
        /// <summary>
        /// Cleared after the order screen is first shown, so BindEvent runs only on that first
        /// switch, while SetInit and LOadData run on every switch to it.
        /// </summary>
        private bool _isOrderFirst = true;
        /// <summary>
        /// 声明容器包含：收银界面，登录界面，设置界面，会员界面，订单界面
        /// </summary>
        private MetroPanel _pnlControl;
        /// <summary>
        /// Top bar whose toptitle text is rewritten by ControlView for each recognised screen type.
        /// </summary>
        private PosTopView _posTopView;

        /// <summary>
        /// Set only when ControlView receives a FormMain; MainClose reads its _retailProdInfo, so
        /// while the cashier screen has never been shown this stays null and MainClose skips the
        /// trade-cancel step.
        /// </summary>
        private FormMain _formMain;
        private FrmPosBill _frmPosBill;
        private FrmConfigMain _frmConfigMain;
        private OrderMain _orderMain;
        private FrmOutOfStock _frmOutOfStock;
        private TableMain _tableMain;
        private FrmMessage mFrmMessage;
        #region 构造函数


        /// <summary>
        /// The panel must already hold the screen controls as direct children: ControlView only
        /// toggles their visibility and never adds the view to the panel.
        /// </summary>
        public PosMainChooseController(MetroPanel pnlControl, PosTopView posTopView)
        {
            this._pnlControl = pnlControl;
            this._posTopView = posTopView;
        }

        #endregion

        #region 控制方法

        /// <summary>
        /// 控制视图切换的方法
        /// 1.显示指定的界面
        /// 2.隐藏其他界面
        /// 3.判断那些属性能够进行操作
        /// </summary>
        /// <param name="view"></param>
        public void ControlView(Object view)
        {
            //外层循环获取所有的组件
            //判断类型是否系统一致的，如果是
            //判断是否用户控件，如果是，显示  View.Visible = true;
            //如果不是用户控件，隐藏 View.Visible = false;
            UserControl userControl;
            // Only direct children are examined, and only UserControls are touched. If the view is
            // not among them, every UserControl is hidden and nothing is shown, yet the title and
            // setup below still run.
            foreach (Control control in _pnlControl.Controls)
            {
                //如果类型一致
                if (control.GetType().FullName.Equals(view.GetType().FullName))
                {
                    userControl = control as UserControl;
                    if (userControl != null)
                    {
                        userControl.Visible = true;
                    }
                }
                else
                {
                    userControl = control as UserControl;
                    if (userControl != null)
                    {
                        userControl.Visible = false;
                    }
                }
            }
            // Reset on every switch and set true only in the OrderMain branch, so the flag is true
            // exactly while the order screen is the one last chosen.
            CurrUserLogin.CurrReadAllOpt.IsDingDan = false;
            if (view is FormMain)
            {
                _posTopView.toptitle.Text = "收银台";
                _formMain = (FormMain)view;

                // Focuses the cashier screen's first text box so keyboard input lands there right
                // after switching.
                _formMain.keyCodeSaleView1.metroTextBox1.Focus();
            }
            else if(view is TableMain)
            {
                // The table screen shares the cashier title but gets no setup call.
                _posTopView.toptitle.Text = "收银台";
                _tableMain = (TableMain)view;
            }
            else if (view is FrmPosBill)
            {
                _frmPosBill = (FrmPosBill)view;
                _posTopView.toptitle.Text = "账单";
                // SetInit runs on every switch to the bill screen, not just the first.
                _frmPosBill.SetInit();
            }
            else if (view is OrderMain)
            {
                CurrUserLogin.CurrReadAllOpt.IsDingDan = true;
                _orderMain = (OrderMain)view;
                _posTopView.toptitle.Text = "订单管理";
                // Order of calls: SetInit, then BindEvent on the first switch only, then LOadData,
                // so data is loaded after events are wired.
                _orderMain.SetInit();
                if (_isOrderFirst)
                {
                    _orderMain.BindEvent();
                    _isOrderFirst = false;
                }
                _orderMain.LOadData();
            }
            else if (view is FrmPosReport)
            {
                // The report screen only gets its title; no setup is called.
                _posTopView.toptitle.Text = "报表";
            }
            else if (view is FrmMessage)
            {
                _posTopView.toptitle.Text = "通知";
                mFrmMessage = (FrmMessage)view;
                mFrmMessage.SetInit();
            }

            // These tests sit outside the else-if chain, so they run for every view; a view
            // matching none of the listed types leaves the previous title unchanged.
            if (view is FrmOutOfStock)
            {
                _posTopView.toptitle.Text = "沽清";
                _frmOutOfStock = (FrmOutOfStock)view;
                // setpostion runs each time this screen is shown.
                _frmOutOfStock.setpostion();
            }
            if (view is FrmConfigMain)
            {
                _posTopView.toptitle.Text = "设置";
            }
            if (view is FrmMemberManage)
            {
                _posTopView.toptitle.Text = "卡务管理";
            }
        }

        /// <summary>
        /// 收银机退出操作 
        /// 判断是否有未操作订单商品，
        ///     有，则提示要求先取消操作
        ///     无，则提示最后支付总结，总结收银机支付方式
        /// </summary>
        /// <returns></returns>
        public bool MainClose(out List<PosPrintPayment> posList, out string text, out List<PosPrintPayment> tuikuanposList, out List<VipTradeHistory> chongzhengList)
        {
            //收入
            posList = new List<PosPrintPayment>();
            //出款
            tuikuanposList = new List<PosPrintPayment>();
            // All out lists are created up front so they are assigned even on the early return
            // below; text is assigned on both paths.
            chongzhengList = new List<VipTradeHistory>();
            // The unfinished-sale check applies only when table mode is off. RowIndex above zero
            // counts as an open sale; then a dialog is shown and false is returned with empty text
            // and empty lists.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                if (CurrUserLogin.CurrRetailListProdView != null && CurrUserLogin.CurrRetailListProdView.RowIndex > 0)
                {
                    string message = "交易尚未结束，请先取消交易再退出！";
                    FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                    frmConfirmDialog.SetInit(message, false);
                    frmConfirmDialog.ShowDialog();
                    text = "";
                    return false;
                }
            }

            // Opening sentence of the summary, with the login time formatted as year-month-day and
            // 24-hour time.
            text = "您从" + ServiceLocator.CurrentUser.LoginTime.ToString("yyyy-MM-dd HH:mm:ss") + "开班，至现在，共收到：";
            MainChooseBC mainChooseBC = new MainChooseBC();
            //  查询所有支付信息
            List<PosSalePayment> pos = mainChooseBC.PosSalePayments("","");
            //  查询所有支付退款信息
            List<PosSalePayment> tuikuan = mainChooseBC.PosSalePaymentsTuikuan();
            //查询充值记录
            chongzhengList = mainChooseBC.Get_VipTradeHistory_list();
            //  支付方式基本列表
            var pospayment = tuikuan.Select(aa => new { aa.pospaymentid, aa.paymentcode, aa.pospaymentname }).ToList().Distinct();
            // Refund rows go into tuikuanposList only; nothing from refunds is added to the text.
            if (pospayment.Any())
            {
                #region 退款
                // Distinct works on the anonymous type's value equality over id, code and name, so
                // each such triple yields one candidate row.
                foreach (var pc in pospayment)
                {
                    // Rows with code "0" get no row of their own; their positive amounts are
                    // folded into the CSH row below.
                    if (!pc.paymentcode.Equals("0"))
                    {
                        if (pc.paymentcode.Equals("CSH"))
                        {
                            PosPrintPayment posprintpayment = new PosPrintPayment();
                            posprintpayment.Id = pc.pospaymentid;
                            posprintpayment.Paymentname = pc.pospaymentname;
                            posprintpayment.Count = tuikuan.FindAll(p => p.paymentcode == pc.paymentcode).Count;
                            // Only positive amounts are summed, but Count counts every CSH row.
                            // Example: CSH refunds 10 and 5 plus a code "0" refund of 3 give Count
                            // 2 and Denomination 18.
                            posprintpayment.Denomination = tuikuan.FindAll(p => p.paymentcode == pc.paymentcode && p.amount > 0).Sum(p => p.amount) + tuikuan.FindAll(p => p.paymentcode == "0" && p.amount > 0).Sum(p => p.amount);
                            posprintpayment.Value = posprintpayment.Denomination;
                            tuikuanposList.Add(posprintpayment);
                        }
                        else
                        {
                            PosPrintPayment posprintpayment = new PosPrintPayment();
                            posprintpayment.Id = pc.pospaymentid;
                            posprintpayment.Paymentname = pc.pospaymentname;
                            // Codes containing "ZDY" are grouped by pospaymentid rather than code,
                            // so methods sharing such a code still get separate rows. Rows flagged
                            // isbalance are left out here and reported in the 长款 row.
                            if (pc.paymentcode.Contains("ZDY"))
                            {
                                posprintpayment.Count = tuikuan.FindAll(p => p.pospaymentid == pc.pospaymentid && !Convert.ToBoolean(p.isbalance)).Count;
                                posprintpayment.Denomination = tuikuan.FindAll(p => p.pospaymentid == pc.pospaymentid && !Convert.ToBoolean(p.isbalance) && p.amount > 0).Sum(p => p.amount);
                            }
                            else
                            {
                                posprintpayment.Count = tuikuan.FindAll(p => p.paymentcode == pc.paymentcode && !Convert.ToBoolean(p.isbalance)).Count;
                                posprintpayment.Denomination = tuikuan.FindAll(p => p.paymentcode == pc.paymentcode && !Convert.ToBoolean(p.isbalance) && p.amount > 0).Sum(p => p.amount);
                            }
                            posprintpayment.Value = posprintpayment.Denomination;
                            tuikuanposList.Add(posprintpayment);
                        }
                    }
                }
                //计算长款退款
                decimal znjskt = tuikuan.FindAll(p => Convert.ToBoolean(p.isbalance)).Sum(p => p.amount);
                // All isbalance rows, whatever their method, are summed into one extra row with Id
                // -1; when that sum is zero the row is omitted even if such rows exist.
                if (znjskt != 0)
                {
                    PosPrintPayment posprintpaymentzn = new PosPrintPayment();
                    posprintpaymentzn.Id = -1;
                    posprintpaymentzn.Paymentname = "长款";
                    posprintpaymentzn.Count = tuikuan.FindAll(p => Convert.ToBoolean(p.isbalance)).Count;
                    posprintpaymentzn.Denomination = znjskt;
                    posprintpaymentzn.Value = znjskt;
                    tuikuanposList.Add(posprintpaymentzn);
                }
                #endregion
            }
            //按支付方式放到集合里面，点击查看时只查同一种支付方式
            var posp = pos.Select(aa => new { aa.pospaymentid, aa.paymentcode, aa.pospaymentname }).ToList().Distinct();
            // Income rows differ from refunds: every amount is summed, not only positive ones.
            // Example: CSH payments 100 and 50 plus a code "0" payment of 20 give Count 2,
            // Denomination 170, and append "name 共收入：170.00 " to the text.
            if (posp.Any())
            {
                #region 收款
                foreach (var pc in posp)
                {
                    if (!pc.paymentcode.Equals("0"))
                    {
                        if (pc.paymentcode.Equals("CSH"))
                        {
                            PosPrintPayment posprintpayment = new PosPrintPayment();
                            // result recomputes the same total as Denomination, used only for the
                            // text.
                            decimal result = 0;//计算某一个支付方式总和
                            posprintpayment.Id = pc.pospaymentid;
                            posprintpayment.Paymentname = pc.pospaymentname;
                            posprintpayment.Count = pos.FindAll(p => p.paymentcode == pc.paymentcode).Count;
                            posprintpayment.Denomination = pos.FindAll(p => p.paymentcode == pc.paymentcode).Sum(p => p.amount) + pos.FindAll(p => p.paymentcode == "0").Sum(p => p.amount);
                            result = pos.FindAll(p => p.paymentcode == pc.paymentcode).Sum(p => p.amount) + pos.FindAll(p => p.paymentcode == "0").Sum(p => p.amount);
                            posprintpayment.Value = posprintpayment.Denomination;
                            posList.Add(posprintpayment);
                            // The amount is rounded to two decimals and then printed with exactly
                            // two decimal places.
                            text += pc.pospaymentname + " 共收入：" + Math.Round(result, 2).ToString("0.00") + " ";
                        }
                        else
                        {
                            PosPrintPayment posprintpayment = new PosPrintPayment();
                            decimal result = 0;//计算某一个支付方式总和
                            posprintpayment.Id = pc.pospaymentid;
                            posprintpayment.Paymentname = pc.pospaymentname;
                            if (pc.paymentcode.Contains("ZDY"))
                            {
                                posprintpayment.Count = pos.FindAll(p => p.pospaymentid == pc.pospaymentid && !Convert.ToBoolean(p.isbalance)).Count;
                                posprintpayment.Denomination = pos.FindAll(p => p.pospaymentid == pc.pospaymentid && !Convert.ToBoolean(p.isbalance)).Sum(p => p.amount);
                                result = pos.FindAll(p => p.pospaymentid == pc.pospaymentid && !Convert.ToBoolean(p.isbalance)).Sum(p => p.amount);
                            }
                            else
                            {
                                posprintpayment.Count = pos.FindAll(p => p.paymentcode == pc.paymentcode && !Convert.ToBoolean(p.isbalance)).Count;
                                posprintpayment.Denomination = pos.FindAll(p => p.paymentcode == pc.paymentcode && !Convert.ToBoolean(p.isbalance)).Sum(p => p.amount);
                                result = pos.FindAll(p => p.pospaymentid == pc.pospaymentid && !Convert.ToBoolean(p.isbalance)).Sum(p => p.amount);
                            }
                            posprintpayment.Value = posprintpayment.Denomination;
                            posList.Add(posprintpayment);
                            text += pc.pospaymentname + " 共收入：" + Math.Round(result, 2).ToString("0.00") + " ";
                        }
                    }
                }
                //计算长款收款
                decimal znjbtn = pos.FindAll(p => Convert.ToBoolean(p.isbalance)).Sum(p => p.amount);
                // The income 长款 row goes into posList but is not mentioned in the text.
                if (znjbtn != 0)
                {
                    PosPrintPayment posprintpaymentzn = new PosPrintPayment();
                    posprintpaymentzn.Id = -1;
                    posprintpaymentzn.Paymentname = "长款";
                    posprintpaymentzn.Count = pos.FindAll(p => Convert.ToBoolean(p.isbalance)).Count;
                    posprintpaymentzn.Denomination = znjbtn;
                    posprintpaymentzn.Value = znjbtn;
                    posList.Add(posprintpaymentzn);
                }
                #endregion
            }
            else
            {
                // Reached only when there are no income records at all; if there are only code "0"
                // records, no amount is added to the text.
                text += "0元";
            }
            text += " 请确认！";

            //退出后调用取消交易
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && _formMain != null && _formMain._retailProdInfo != null && _formMain._retailProdInfo.Count > 0)
            {
                // The open trade is cancelled only after the summary is built, and only when table
                // mode is off and the remembered cashier screen still holds product rows.
                PosCalculate.TradeCancle();
            }

            // True tells the caller the summary is ready and the exit may proceed to confirmation.
            return true;
        }

        #endregion
    }
}
