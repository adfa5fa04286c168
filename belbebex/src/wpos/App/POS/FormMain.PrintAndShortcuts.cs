/*
 * Turns the print snapshot kept in CurrUserLogin.CurrReadAllOpt into receipts, kitchen tickets,
 * previews and labels, switches the sale between its in-store mode and phone takeaway, binds the
 * bottom-bar buttons and routes keyboard shortcuts to the same click handlers. The receipt,
 * kitchen and preview paths share one preparation step: they total the non-deleted snapshot lines
 * and convert the trade, lines and payments through PosConvert before calling PosPrintController.
 * The mode switches change shared CurrUserLogin state (IsTakeAway, DeskNo, VIP and customer
 * fields) and then reload goods through _frmMainController unless table mode is launched.
 * Detail-level shortcuts go through frmOnDetailShortCut, which needs a selected goods line.
 */
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.Util;
using System;
using System.Windows.Forms;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.Controller;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.Components.PosPrintUtil;

namespace belbebex.wpos.App.POS
{
    public partial class FormMain : UserControl
    {
        #region 打印小票。
        /// <summary>
        /// Prints the checkout receipt and then opens the cash drawer. It has no exception
        /// handling, so a failure in conversion or in PayOutPrint propagates to the caller and the
        /// drawer is not opened.
        /// </summary>
        private void print()
        {
            PosPrintController printController = new PosPrintController();
            var countPrime = (from p in CurrUserLogin.CurrReadAllOpt._printRetails.ToList<RetailProdInfo>()
                              where p.IsDel == false
                              select p).ToList().Sum(p => p.flavor_price * p.Quantity);
            PosSale posale = PosConvert.ConvertToPrintSale(CurrUserLogin.CurrReadAllOpt._printTradeInfo, countPrime);
            List<PosSaleGoodsSpec> posprodspec = new List<PosSaleGoodsSpec>();
            // The spec list is produced here through the out parameter, so the list created on the
            // line above is replaced.
            List<PosSaleDetail> saleDetail = PosConvert.ConverToPrintSaleDetail(CurrUserLogin.CurrReadAllOpt._printRetails, out posprodspec);
            List<PosSalePayment> saleDetailpayment = PosConvert.ConverToPrintSalePayments(CurrUserLogin.CurrReadAllOpt._printTradeInfo.LsNo, CurrUserLogin.CurrReadAllOpt._printPayments);

            // The trade header and goods passed to PayOutPrint are new objects filled by
            // PosApi.CopyToT from the live sale, not the live instances.
            CurrTradeInfo tradCopyInfo = PosApi.CopyToT(CurrUserLogin.CurrSaleTradeInfo, new CurrTradeInfo());
            List<RetailProdInfo> retallprodCopy = new List<RetailProdInfo>();
            // These lines come from CurrRetailProdInfo, the current sale, not from the
            // _printRetails snapshot used for the totals above.
            foreach (var item in CurrUserLogin.CurrRetailProdInfo)
            {
                var copyinfo = PosApi.CopyToT(item, new RetailProdInfo());
                retallprodCopy.Add(copyinfo);
            }
            printController.PayOutPrint(posale, saleDetail, saleDetailpayment, posprodspec, false, tradCopyInfo, retallprodCopy);
            // Runs only after PayOutPrint returns normally.
            printController.OpenTheBox();
        }
        #endregion

        #region 打印厨打。
        /// <summary>
        /// Prints the kitchen ticket from the same converted data as the receipt. It passes the
        /// _printRetails snapshot itself rather than copies, and an empty string as the last
        /// argument.
        /// </summary>
        private void printLD()
        {
            try
            {
                PosPrintController printController = new PosPrintController();
                var countPrime = (from p in CurrUserLogin.CurrReadAllOpt._printRetails.ToList<RetailProdInfo>()
                                  where p.IsDel == false
                                  select p).ToList().Sum(p => p.flavor_price * p.Quantity);
                PosSale posale = PosConvert.ConvertToPrintSale(CurrUserLogin.CurrReadAllOpt._printTradeInfo, countPrime);
                List<PosSaleGoodsSpec> posprodspec = new List<PosSaleGoodsSpec>();
                List<PosSaleDetail> saleDetail = PosConvert.ConverToPrintSaleDetail(CurrUserLogin.CurrReadAllOpt._printRetails, out posprodspec);
                List<PosSalePayment> saleDetailpayment = PosConvert.ConverToPrintSalePayments(CurrUserLogin.CurrReadAllOpt._printTradeInfo.LsNo, CurrUserLogin.CurrReadAllOpt._printPayments);

                CurrTradeInfo tradCopyInfo = PosApi.CopyToT(CurrUserLogin.CurrSaleTradeInfo, new CurrTradeInfo());
                printController.TablePrint(posale, saleDetail, saleDetailpayment, posprodspec, tradCopyInfo, CurrUserLogin.CurrReadAllOpt._printRetails, "");
            }
            catch (Exception ex)
            {
                // Errors are only logged, and a failure while logging is swallowed too, so no
                // exception leaves this method.
                try
                {
                    WXLog.Error("FormMain窗体printLD发生异常", ex);
                }
                catch (Exception) { }
            }
        }
        #endregion

        #region 打印预览。

        /// <summary>
        /// Sends the converted sale, lines, specs and payments to PrePrint. It has no trade-info
        /// copy and no exception handling, unlike printLD.
        /// </summary>
        private void prePrint()
        {
            PosPrintController printController = new PosPrintController();
            var countPrime = (from p in CurrUserLogin.CurrReadAllOpt._printRetails.ToList<RetailProdInfo>()
                              where p.IsDel == false
                              select p).ToList().Sum(p => p.flavor_price * p.Quantity);
            PosSale posale = PosConvert.ConvertToPrintSale(CurrUserLogin.CurrReadAllOpt._printTradeInfo, countPrime);
            List<PosSaleGoodsSpec> posprodspec = new List<PosSaleGoodsSpec>();
            List<PosSaleDetail> saleDetail = PosConvert.ConverToPrintSaleDetail(CurrUserLogin.CurrReadAllOpt._printRetails, out posprodspec);
            List<PosSalePayment> saleDetailpayment = PosConvert.ConverToPrintSalePayments(CurrUserLogin.CurrReadAllOpt._printTradeInfo.LsNo, CurrUserLogin.CurrReadAllOpt._printPayments);
            printController.PrePrint(posale, saleDetail, saleDetailpayment, posprodspec);
        }
        #endregion

        #region 打印标签。
        /// <summary>
        /// Builds copies of the current trade and of every snapshot line and passes them to Xianjie
        /// with two empty strings. No totals or payment conversion are done on this path.
        /// </summary>
        private void printLable()
        {
            PosPrintController printController = new PosPrintController();
            CurrTradeInfo tradCopyInfo = PosApi.CopyToT(CurrUserLogin.CurrSaleTradeInfo, new CurrTradeInfo());
            List<RetailProdInfo> retallprodCopy = new List<RetailProdInfo>();
            foreach (var item in CurrUserLogin.CurrReadAllOpt._printRetails)
            {
                var copyinfo = PosApi.CopyToT(item, new RetailProdInfo());
                retallprodCopy.Add(copyinfo);
            }
            printController.Xianjie(tradCopyInfo, retallprodCopy, "", "");
        }
        #endregion

        #region 外卖完成

        /// <summary>
        /// Puts the screen back into the non-takeaway state after a takeaway order. It clears the
        /// VIP code and name and restores the button styling and the "结账" label.
        /// </summary>
        private void WaiMaiFinish()
        {
            lblVip.Visible = false;
            btnVip.Visible = true;
            //清空会员信息
            CurrUserLogin.CurrSaleTradeInfo.VipCode = null;
            CurrUserLogin.CurrSaleTradeInfo.VipName = null;

            // The mode button reads "堂食" only when Bussiness is "1" and "店售" for any other value.
            btntangshi.Text = CurrUserLogin.Bussiness == "1" ? "堂食" : "店售";
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = false;
            btntangshi.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.WaiMaiDown;
            btnwaimai.BackgroundImage = null;
            btntangshi.ForeColor = System.Drawing.Color.White;
            btnwaimai.ForeColor = System.Drawing.Color.FromArgb(93, 93, 93);
            this.bottomControllView1.btnjiezhang.Text = "结账";
            // The body refresh runs before CustName and MobilePhone are cleared below, so it still
            // sees the takeaway customer values.
            if (_isPreVip)
            {
                this.RefeshDodyData();
            }
            CurrUserLogin.CurrSaleTradeInfo.CustName = null;
            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = null;
        }

        #endregion
        #region 初始化页面信息
        /// <summary>
        /// Stores the sign before SetmyControl runs. Sign 2 sets IsLaunchWaiMai, and any other
        /// value clears it.
        /// </summary>
        public void SetInit(int sign)
        {
            this._sign = sign;
            CurrUserLogin.IsLaunchWaiMai = sign == 2;
            SetmyControl();
        }
        #endregion
        #region 堂食、外卖按钮操作
        private void btntangshi_Click(object sender, EventArgs e)
        {
            // The direct cast requires the sender to be a Button. Any other sender throws
            // InvalidCastException.
            var button = (Button)sender;
            WXLog.Debug("点击了【" + button.Text + "】按钮");
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = false;
            btntangshi.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.WaiMaiDown;
            btnwaimai.BackgroundImage = null;
            btntangshi.ForeColor = System.Drawing.Color.White;
            btnwaimai.ForeColor = System.Drawing.Color.FromArgb(93, 93, 93);
            this.bottomControllView1.btnjiezhang.Text = "结账";
            // In table mode the goods list is not reloaded. Unlike WaiMaiFinish, this path leaves
            // the VIP, customer and button-text fields unchanged.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                this.RefeshGoodAll();
            }
        }
        /// <summary>
        /// 点击外卖按钮事件。
        /// </summary>
        private void btnwaimai_Click(object sender, EventArgs e)
        {
            string msg = "电话外卖不支持促销、优惠和套餐";
            // Bussiness "5" gets the wording about combination goods, and every other value gets
            // the wording about set meals.
            if (CurrUserLogin.Bussiness == "5") {
                msg = "电话外卖不支持促销、优惠和组合商品";
            }
            FrmConfirmDialog fd = new FrmConfirmDialog();
            fd.SetInit(msg, false);
            // This notice is always shown before any checks. Its result is ignored.
            fd.ShowDialog();
            try {
                // Runs only when IsShowTakeOut is set. It asks about lines that are non-deleted
                // promotion lines, or package lines whatever their IsDel value. Choosing cancel
                // leaves the method with the mode unchanged.
                if (CurrUserLogin.CurrReadAllOpt.IsShowTakeOut) {
                    if (_retailProdInfo.Where(r => (r.Promotion != null && !r.IsDel) || r.IsPackage).Count() > 0) {
                        string str = "电话外卖不支持促销和优惠，您确定要删除促销和优惠商品吗?";
                        FrmConfirmDialog frm = new FrmConfirmDialog();
                        frm.SetInit(str, "提示", "确定", "取消");
                        var dr = frm.ShowDialog();
                        if (dr == DialogResult.OK) {
                            DelPromotion();
                        } else {
                            return;  // 若取消，则不删除，
                        }
                    }
                }
            } catch (Exception) {
            }
            var button = (Button)sender;
            WXLog.Debug("点击了【" + button.Text + "】按钮");
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = true;
            // Takeaway has no table, so the desk number is cleared.
            CurrUserLogin.CurrSaleTradeInfo.DeskNo = "";
            btntangshi.Text = CurrUserLogin.Bussiness == "1" ? "堂食" : "店售";
            btnwaimai.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.WaiMaiDown;
            btntangshi.BackgroundImage = null;
            btntangshi.ForeColor = System.Drawing.Color.FromArgb(93, 93, 93);
            btnwaimai.ForeColor = System.Drawing.Color.White;
            this.bottomControllView1.btnjiezhang.Text = "下单";
            //信息确认
            FrmConfirmDialog dialog = new FrmConfirmDialog();
            // If the confirm dialog is accepted, the phone number typed into FrmNumPutIn(1) is
            // read from its Tag and stored, and then the takeaway info form opens. The mode stays
            // takeaway even if either dialog is cancelled.
            if (DialogResult.OK == dialog.ShowDialog()) {

                FrmNumPutIn frmnuminput = new FrmNumPutIn(1);
                if (frmnuminput.ShowDialog() == DialogResult.OK) {
                    CurrUserLogin.CurrSaleTradeInfo.MobilePhone = frmnuminput.Tag.ToString();
                    var frm = new belbebex.wpos.App.POS.PosOrder.FrmTakeOutInfo(true);
                    frm.SetInit();
                    frm.ShowDialog();
                }
            }
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable) {
                this.RefeshGoodAll();
            }


        }
        #endregion
        #region 退货完成后刷新界面
        /// <summary>
        /// Reloads only the body data through the controller. Callers include WaiMaiFinish when
        /// _isPreVip is set.
        /// </summary>
        public void RefeshDodyData()
        {
            this._frmMainController.RefeshBodyDate();
        }

        /// <summary>
        /// Reloads all data through the controller. Both mode buttons call it outside table mode.
        /// </summary>
        public void RefeshGoodAll()
        {
            this._frmMainController.RefeshAllDate();
        }

        #endregion
        private void timer1_Tick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 常用点击按钮事件委托
        /// </summary>
        public void BindEvent()
        {
            //结账
            this.bottomControllView1.btnjiezhang.Click += btnPayOut_Click;
            //挂单
            this.bottomControllView1.btnguadan.Click += btnRemainProd_Click;
            //清空
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable) {
                // The clear button's text and handler are chosen once, from IsLaunchTable at bind
                // time. Later changes to that flag do not rebind it. Every handler here is
                // attached with +=, so calling BindEvent twice makes each button fire its handler
                // twice.
                this.bottomControllView1.btnqingkong.Text = "直接结账";
                this.bottomControllView1.btnqingkong.Click += btnDirectBill_Click;
            } else
            {
            this.bottomControllView1.btnqingkong.Text = "清空";
            this.bottomControllView1.btnqingkong.Click += btnQingKong_Click;
            }

            //更多
            this.bottomControllView1.btnMore.Click += btnMore_Click;



            //商品列表点击订单商品
            this.myretailListProdView.ProdGridView.CellClick += cellProd_Enter;
            //备注
            this.bottomControllView1.btnbeizhu.Click += CodeSaleView_Click;
            //APP直接录入
            this.keyCodeSaleView1.btnKeyCode.Click += btnKeyCode_Click;
            this.keyCodeSaleView1.metroTextBox1.KeyPress += txtCountSale_KeyPress;
            this.keyCodeSaleView1.btnCancelClick += btnCancelClick;
            this.mychangeStr.btnReturn.Click += ChangeStrReturn;
        }
        /// <summary>
        /// Disables itself first, so each time the timer is enabled it fires only once. The null
        /// checks skip the right-panel initialisation while the controller or its product
        /// controller is missing.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            if (_frmMainController != null && _frmMainController._ClsProdController != null)
            {
                _frmMainController._ClsProdController.InitpCenterRight1();
            }
        }
        #region 快捷键
        /// <summary>
        /// Looks up the shortcut for the converted key code and returns when none is configured. It
        /// acts only when qiehuan is 1 and primarykey is "alt". It then matches the configured key
        /// name to the same handler its button uses, passing this and EventArgs.Empty.
        /// </summary>
        public void ShotcutClick(string code, int qiehuan, string primarykey)
        {
            var info = this._tradeProdBC.GetShortcutKey(PosConvert.ConvertKeyCode(code));
            if (info == null)
                return;
            if (qiehuan == 1)
            {
                if (primarykey == "alt")//转换
                {
                    switch (info.keyname)
                    {
                        case "清空":
                            btnQingKong_Click(this, EventArgs.Empty);
                            break;
                        case "挂单":
                            btnRemainProd_Click(this, EventArgs.Empty);
                            break;
                        case "码录入":
                            CodeSaleView_Click(this, EventArgs.Empty);
                            break;
                        case "结账":
                            btnPayOut_Click(this, EventArgs.Empty);
                            break;
                        case "退货":
                            btnReturnProd_Click(this, EventArgs.Empty);
                            break;
                        case "开钱箱":
                            OpenCash_Click(this, EventArgs.Empty);
                            break;
                        case "数据更新":
                            GetNewData_Click(this, EventArgs.Empty);
                            break;
                        case "整单备注":
                            BtnBeiZhuClick(this, EventArgs.Empty);
                            break;
                        // Key names with no handler here are ignored.
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        public void ShotcutClick(string controlname)
        {
            // A null control name is ignored. The first eight names call the same handlers as the
            // key-name overload.
            if (controlname != null)
            {
                switch (controlname)
                { 
                     case "qingkong":
                        btnQingKong_Click(this, EventArgs.Empty);
                        break;

                    case "guadanqudan":
                        btnRemainProd_Click(this, EventArgs.Empty);
                        break;

                    case "maluru":
                        CodeSaleView_Click(this, EventArgs.Empty);
                        break;

                    case "jiezhang":
                        btnPayOut_Click(this, EventArgs.Empty);
                        break;

                    case "tuihuo":
                        btnReturnProd_Click(this, EventArgs.Empty);
                        break;

                    case "kaiqianxiang":
                        OpenCash_Click(this, EventArgs.Empty);
                        break;

                    case "shujugengxin":
                        GetNewData_Click(this, EventArgs.Empty);
                        break;

                    case "zhengdanbeizhu":
                        BtnBeiZhuClick(this, EventArgs.Empty);
                        break;
                    // Every goods-line action from here down is forwarded unchanged to the detail
                    // view through frmOnDetailShortCut.
                    case "caipinzengsong":
                        frmOnDetailShortCut(controlname);
                        break;
                    case "diancanshuliangjia":
                        frmOnDetailShortCut(controlname);
                        break;
                    case "diancanshuliangjian":
                        frmOnDetailShortCut(controlname);
                        break;
                    case "luruxiugaishuliang":
                        frmOnDetailShortCut(controlname);
                        break;
                    case "gaijia":
                        frmOnDetailShortCut(controlname);
                        break;
                    case "danpinzhekou":
                        frmOnDetailShortCut(controlname);
                        break;
                    case "caipinshanchu":
                        frmOnDetailShortCut(controlname);
                        break;
                    // Unrecognised control names do nothing.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Does nothing unless the controller reports a selected goods line. Otherwise it prepares
        /// the detail view, forwards the control name to it, and then closes the view again for the
        /// quantity plus and minus actions, so those act without leaving the view open.
        /// </summary>
        private void frmOnDetailShortCut(string controlname, bool isBringToFront = false, bool isShow = true)
        {
            if (_frmMainController.GetselectGoodsInfo() == null)
            {
                return;
            }
            ChangeGoodsInfoView(isBringToFront, isShow);
            frmOnDetaliView.ShotcutClick(controlname);
            if (controlname == "diancanshuliangjia" || controlname == "diancanshuliangjian")
            {
                if (frmOnDetaliView != null && !frmOnDetaliView.IsDisposed)
                {
                    frmOnDetaliView.Close();
                }
            }
        }
        #endregion

        #region 按键事件处理
        private void netrotext_keydown(object sender, KeyEventArgs e)
        {
            // Key value 27 is Escape. It collapses the code-entry panel to zero height, clears its
            // text and resets _isKeyOpen.
            if (e.KeyValue == 27)       // ESC
            {
                _isKeyOpen = 0;
                keyCodeSaleView1.Height = 0;
                keyCodeSaleView1.metroTextBox1.Text = "";
            }
        }

        /// <summary>
        /// 导购员
        /// </summary>
        public void btnEnterGuide_Click(object sender, EventArgs e)
        {
            try
            {
                // Guides cannot be set in takeaway mode.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway) {
                    return;
                }
                WXLog.Debug("点击了【导购员】按钮");
                if (CurrUserLogin.CurrReadAllOpt.CurrGuide == null)
                {
                    // An empty PosEmployee is put in place before the dialog, so CurrGuide is no
                    // longer null even if the entry is cancelled or fails.
                    CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();
                }
                var wf = new FrmNumPutIn(10);
                var dialog = wf.ShowDialog();
                if (dialog == DialogResult.OK)
                {
                    var guidecode = wf.Tag as string;
                    if (!string.IsNullOrEmpty(guidecode))
                    {
                        // Matches the exact code among guides whose isdeleted is false or null.
                        // Null and false both pass, and true is rejected.
                        var guide = CurrUserLogin.CurrReadAllOpt.GuideList.Where(u => u.code.Equals(guidecode) && (!u.isdeleted.GetValueOrDefault() || !u.isdeleted.HasValue)).FirstOrDefault();
                        if (guide != null && !string.IsNullOrEmpty(guide.code))
                        {
                            CurrUserLogin.CurrReadAllOpt.CurrGuide = guide;
                            string str = "导购员添加成功";
                            // In launch mode 1 the notice is shown without an owner. Otherwise the
                            // form is the owner only when the sender is a Button whose text
                            // contains "结账".
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == 1)
                            {
                                WindowsControl.ShowTextWindows(str);
                            }
                            else
                            {
                                var button = sender as Button;
                                if (button != null && button.Text.Contains("结账"))
                                {
                                    WindowsControl.ShowTextWindows(this, str);
                                }
                                else
                                {
                                    WindowsControl.ShowTextWindows(str);
                                }
                            }
                        }
                        else
                        {
                            // An unknown code and a code that matches only a deleted guide get the
                            // same message, and CurrGuide keeps its earlier value.
                            string str = "该导购员工号不存在或已禁用";
                            FrmConfirmDialog dialog2 = new FrmConfirmDialog();
                            dialog2.SetInit(str, false);
                            dialog2.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("点击了【导购员】按钮后发生异常", ex);
            }
        }

        /// <summary>
        /// Marks promotion lines and package lines as deleted, sets their TradeFlag to "D", and
        /// refreshes through UpdatePlu(false) only if at least one was marked.
        /// </summary>
        private void DelPromotion() {
            try {
                int count = 0;
                // Where is evaluated lazily during the loop, so a line marked deleted earlier in
                // this loop (for example as a child) is skipped when reached and is not counted.
                foreach (var item in _retailProdInfo.Where(r => r.Promotion != null && !r.IsDel)) {
                    item.IsDel = true;
                    item.TradeFlag = "D";
                    count++;
                    //找对应执行价
                    RetailProdInfo parentFlavorPrice = _retailProdInfo.Where(r => r.ParentRetailLocalId == item.RetailLocalId && !r.IsDel).FirstOrDefault();
                    if( parentFlavorPrice !=null ) {
                      parentFlavorPrice.IsDel = true;
                      parentFlavorPrice.TradeFlag = "D";
                    }

                }
                // This pass also removes IsPackageRetail lines, which the takeaway check in
                // btnwaimai_Click does not look at.
                foreach (var item in _retailProdInfo.Where(r => (r.IsPackage || r.IsPackageRetail) && !r.IsDel)) {
                    item.IsDel = true;
                    item.TradeFlag = "D";
                    count++;
                }
                if (count > 0) {
                    UpdatePlu(false);
                }
            } catch (Exception ex) {
                // A failure part-way leaves the lines already marked as deleted and skips the
                // UpdatePlu refresh.
                WXLog.Error("删除促销商品发生异常",ex);
            }
        }
        #endregion  
    }
}
