/*
 * Handles the sale lines on the main POS screen: pricing a line for the current member, changing a
 * line's quantity, adding and deleting lines, reading the selected row, putting the whole sale on
 * account, and showing the change box. Most row actions read the selected index from
 * _retailListProdView, index into _retailProdInfo with it, change that RetailProdInfo, and then
 * call UpdatePlu or UpdateOrderPlu to refresh the view. Member and sale state live on
 * CurrUserLogin.CurrSaleTradeInfo and are shared with the rest of the controller. Card payment
 * sends a fixed-width request through CreditTrans.
 */
using System;
using System.Windows.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Components.DoubleShow.Screen.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.wpos.App.Components.PosTrade.Controller;
using System.Linq;
using System.Text;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Common.DataDictionary;
namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    using PosMember = belbebex.wpos.App.DAL.CSPos.PosMember;
    public partial class FrmMainController
    {
        /// <summary>
        ///     获取当前的加价的总值
        /// </summary>
        private Decimal GetCurrRetailAddSpecPriceTotal(RetailProdInfo Retail)
        {
            // Sums the price of each spec chosen for the line, and a spec with no price adds zero.
            // For example, specs priced 2.00, null and 1.50 give 3.50. A null or empty spec list
            // returns 0.00.
            Decimal totalAddSpecPrice = 0.00M;

            if (Retail.GoodsSpecs == null || Retail.GoodsSpecs.Count == 0)
            {
                return totalAddSpecPrice;
            }
            else
            {
                foreach (var info in Retail.GoodsSpecs)
                {
                    totalAddSpecPrice += info.price.HasValue ? Convert.ToDecimal(info.price) : 0.00M;//添加的规格不为null，默认为0.00
                }
                return totalAddSpecPrice;
            }
        }

        private Decimal GetSalePrice(RetailProdInfo retail)
        {
            Decimal salePrice = 0.00M;
            // Picks the unit price in priority order. A line whose item or price was changed by
            // hand keeps its SalePrice and skips member rules. Otherwise a member code hands the
            // choice to the member grade, and with no member the plain SalePrice is used.
            if (retail.IsChange || retail.IsChangePrice)
            {
                salePrice = retail.SalePrice;
            }
            else if (!String.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
            {
                PosMemberGrade memberGrade = CurrUserLogin.CurrSaleTradeInfo.VipType;
                // Policy 0 keeps SalePrice. Policy 2 takes a VIP price, with usevipprice 1
                // choosing Vip1Price and any other value Vip2Price. Any other policy applies
                // discountrate, but only to a discountable line with no promotion.
                if (memberGrade.preferentialpolicy == 0)
                {
                    salePrice = retail.SalePrice;
                }
                else
                {
                    //Vip价格判断
                    if (memberGrade.preferentialpolicy == 2)
                    {
                        //查看是用原零售价还是会员表的vip价格
                        if (memberGrade.usevipprice == 1)
                        {
                            salePrice = retail.Vip1Price;
                        }

                        else
                        {
                            salePrice = retail.Vip2Price;
                        }
                    }
                    else if (memberGrade.discountrate != null && retail.IsDsc && retail.Promotion == null)
                    {
                        // discountrate is a percentage, so SalePrice 20.00 with rate 85 gives
                        // 20.00 × 85 / 100 = 17.00.
                        salePrice = Convert.ToDecimal(retail.SalePrice * memberGrade.discountrate.Value / 100);
                    }
                    else
                    {
                        // Reached when the rate is null, the line is not discountable, or a
                        // promotion is attached, so the list price stands.
                        salePrice = Convert.ToDecimal(retail.SalePrice);
                    }
                }
            }
            else
            {
                salePrice = retail.SalePrice;
            }
            return salePrice;
        }

        public void CalTotal(bool CustShowFlag, bool IsAllow = true)
        {
            // Package lines are filtered out before totalling. The last two arguments to
            // PosCalculate.CalTotal are fixed at true and false.
            PosCalculate.CalTotal(CustShowFlag, CurrUserLogin.CurrRetailProdInfo.FindAll(p => !p.IsPackageRetail), true, false);
        }

        public void keyCountN(decimal midc)
        {
            // Sets the selected line's quantity to midc, and a row of -999 means nothing is
            // selected.
            int CurRow = _retailListProdView.GetCurrRow();
            if (CurRow == -999) return;
            // A row equal to Count passes this check, but the indexer then throws and the catch
            // sets null, so the method returns without changing anything.
            if (CurRow.CompareTo(_retailProdInfo.Count) > 0)return;
            RetailProdInfo curInfo = null;
            try { curInfo = _retailProdInfo[CurRow]; }
            catch { curInfo = null; }

            if (curInfo == null) return;//只取激活的所有商品数据
            int pcount = 1;
            // pcount is 1, so the quantity becomes midc exactly. The total is quantity × price −
            // existing discount, for example 3 × 4.50 − 1.00 = 12.50, and DscTotal itself is not
            // rescaled.
            curInfo.Quantity = midc * pcount;
            curInfo.Total = midc * curInfo.SalePrice * pcount - curInfo.DscTotal;
            UpdatePlu(curInfo.GoodsId, true, CurRow, false);

            // Display text is built only when the customer display option is on, and the running
            // totals are read after UpdatePlu has run.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)
            {
                string curShow = PosPub.StrByLeftFormat(curInfo.GoodsName, 40) + Environment.NewLine;
                curShow += "数  量:" + curInfo.Quantity.ToString("0.##") + Environment.NewLine;
                curShow += "原  价:" + curInfo.SalePrice.ToString("0.00") + Environment.NewLine;
                curShow += "优惠额:" + curInfo.DscTotal.ToString("0.00") + Environment.NewLine;
                curShow += "小  计:" + curInfo.Total.ToString("0.00") + Environment.NewLine;

                string tolShow = "";
                decimal totqty = 0.00M;
                decimal totamt = 0.00M;
                decimal totmlj = 0.00M;
                CurrUserLogin.CurrRetailListProdView.GetCurrTotal(ref totqty, ref totamt, ref totmlj);
                tolShow = "数量小计:" + totqty.ToString("0.##") + Environment.NewLine;
                tolShow += "金额小计:" + totamt.ToString("0.00");
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // Hides the change box before moving the selection up, then returns focus to the grid
            // so keys keep going to it.
            NoVisibleChange();
            _retailListProdView.UpProdGridView();
            if (_retailListProdView.CanFocus)
                _retailListProdView.Focus();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            // Same as the up button, but moves the selection down.
            NoVisibleChange();
            _retailListProdView.DownProdGridView();
            if (_retailListProdView.CanFocus)
                _retailListProdView.Focus();
        }

        /// <summary>
        ///     商品增量
        /// </summary>
        /// <param name="goodTemp">添加的商品</param>
        /// <param name="isnew"></param>
        public RetailProdInfo AddProd(GoodTemp goodTemp, bool isnew = false)
        {
            int CurRow = 0;
            int pcount = 1;
            // Adds one unit through _tradeProdBc.AddEntity, which writes the affected row into
            // CurRow by ref. A null result means nothing was added, and null goes back to the
            // caller with no refresh.
            RetailProdInfo rpi = _tradeProdBc.AddEntity(pcount, goodTemp, "", isnew, false, "", "", "0", 0, 0, 0, ref CurRow);
            if (rpi != null)
            {
                // Passes false as the second flag here, while the quantity and delete paths pass
                // true.
                UpdatePlu(goodTemp.Id, false, CurRow, false);
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)
                {
                    string curShow = PosPub.StrByLeftFormat(rpi.GoodsName, 40) + Environment.NewLine;
                    curShow += "数  量:" + rpi.Quantity.ToString("0.##") + Environment.NewLine;
                    curShow += "原  价:" + rpi.SalePrice.ToString("0.00") + Environment.NewLine;
                    curShow += "优惠额:" + rpi.DscTotal.ToString("0.00") + Environment.NewLine;
                    curShow += "小  计:" + rpi.Total.ToString("0.00") + Environment.NewLine;

                    string tolShow = "";
                    decimal totqty = 0.00M;
                    decimal totamt = 0.00M;
                    decimal totmlj = 0.00M;
                    CurrUserLogin.CurrRetailListProdView.GetCurrTotal(ref totqty, ref totamt, ref totmlj);
                    tolShow = "数量小计:" + totqty.ToString("0.##") + Environment.NewLine;
                    tolShow += "金额小计:" + totamt.ToString("0.00");
                }
            }
            return rpi;
        }

        /// <summary>
        ///  生鲜排队叫号添加商品
        /// </summary>
        /// <param name="goodTemp"></param>
        /// <param name="isnew"></param>
        /// <returns></returns>
        public RetailProdInfo AddProdForOrder(GoodTemp goodTemp, bool isnew = false)
        {
            int CurRow = 0;
            int pcount = 1;
            // Works like AddProd but uses AddEntityForOrder and passes _retailProdInfo by ref, so
            // the callee can assign a different list to this field. The refresh then goes through
            // UpdateOrderPlu.
            RetailProdInfo rpi = _tradeProdBc.AddEntityForOrder(pcount, goodTemp, "", isnew, false, "", "", "0", 0, 0, 0, ref CurRow, ref _retailProdInfo);
            if (rpi != null)
            {
                UpdateOrderPlu(goodTemp.Id, false, CurRow);
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)
                {
                    string curShow = PosPub.StrByLeftFormat(rpi.GoodsName, 40) + Environment.NewLine;
                    curShow += "数  量:" + rpi.Quantity.ToString("0.##") + Environment.NewLine;
                    curShow += "原  价:" + rpi.SalePrice.ToString("0.00") + Environment.NewLine;
                    curShow += "优惠额:" + rpi.DscTotal.ToString("0.00") + Environment.NewLine;
                    curShow += "小  计:" + rpi.Total.ToString("0.00") + Environment.NewLine;

                    string tolShow = "";
                    decimal totqty = 0.00M;
                    decimal totamt = 0.00M;
                    decimal totmlj = 0.00M;
                    CurrUserLogin.CurrRetailListProdView.GetCurrTotal(ref totqty, ref totamt, ref totmlj);
                    tolShow = "数量小计:" + totqty.ToString("0.##") + Environment.NewLine;
                    tolShow += "金额小计:" + totamt.ToString("0.00");
                }
            }
            return rpi;
        }
        /// <summary>
        /// 删除商品
        /// </summary>
        public void DelProd()
        {
            // Deleting is allowed only in the return or trade step, and any other step returns
            // silently.
            if (CurrUserLogin.Mstep != "退货" && CurrUserLogin.Mstep != "交易")
            {
                return;
            }
            int CurRow = _retailListProdView.GetCurrRow();
            if (CurRow == -999) return;
            if (CurRow.CompareTo(_retailProdInfo.Count) > 0)return;
            // The cashier right is checked after the row checks but before the line is read.
            // Without it a warning dialog is shown and nothing changes.
            if (!_currCashier.GetCashierRight(8, true))
            {
                string rightWarnInfo = "无此权限，不能进行此操作！";
                FrmConfirmDialog rightWarnView = new FrmConfirmDialog();
                rightWarnView.SetInit(rightWarnInfo, false);
                rightWarnView.ShowDialog();
                return;
            }
            RetailProdInfo curInfo = null;
            try { curInfo = _retailProdInfo[CurRow]; }
            catch { curInfo = null; }
            if (curInfo == null) return;
            // The line is marked rather than removed, so it stays in _retailProdInfo with IsDel
            // set and TradeFlag "D", and the indexes of other lines do not shift.
            curInfo.IsDel = true;
            curInfo.TradeFlag = "D";
            // The refresh is pointed at the last row index, not at the row that was marked.
            CurRow = _retailProdInfo.Count - 1;
            UpdatePlu(curInfo.GoodsId, true, CurRow, false);
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)
            {
                string curShow = PosPub.StrByLeftFormat(curInfo.GoodsName, 40) + Environment.NewLine;
                curShow += "数  量:" + curInfo.Quantity.ToString("0.##") + Environment.NewLine;
                curShow += "原  价:" + curInfo.SalePrice.ToString("0.00") + Environment.NewLine;
                curShow += "优惠额:" + curInfo.DscTotal.ToString("0.00") + Environment.NewLine;
                curShow += "小  计:" + curInfo.Total.ToString("0.00") + Environment.NewLine;

                string tolShow = "";
                decimal totqty = 0.00M;
                decimal totamt = 0.00M;
                decimal totmlj = 0.00M;
                CurrUserLogin.CurrRetailListProdView.GetCurrTotal(ref totqty, ref totamt, ref totmlj);
                tolShow = "数量小计:" + totqty.ToString("0.##") + Environment.NewLine;
                tolShow += "金额小计:" + totamt.ToString("0.00");
            }
        }
        /// <summary>
        ///     获得当前的选中的行  -999 代表没有选择
        /// </summary>
        /// <returns></returns>
        public RetailProdInfo GetselectGoodsInfo()
        {
            // Runs the same checks as DelProd in the same order but hands back the line instead of
            // marking it. Every failure returns null, and a missing right also shows the warning.
            if (CurrUserLogin.Mstep != "退货" && CurrUserLogin.Mstep != "交易")
            {
                return null;
            }
            int CurRow = _retailListProdView.GetCurrRow();
            if (CurRow == -999) return null;
            if (CurRow.CompareTo(_retailProdInfo.Count) > 0) return null;
            if (!_currCashier.GetCashierRight(8, true))
            {
                string rightWarnInfo = "无此权限，不能进行此操作！";
                FrmConfirmDialog rightWarnView = new FrmConfirmDialog();
                rightWarnView.SetInit(rightWarnInfo, false);
                rightWarnView.ShowDialog();
                return null;
            }
            RetailProdInfo curInfo = null;
            try { curInfo = _retailProdInfo[CurRow]; }
            catch { curInfo = null; }
            if (curInfo == null) return null;
            return curInfo;
        }
        /// <summary>
        ///     获得当前的选中的行  -999 代表没有选择
        /// </summary>
        /// <returns></returns>
        public int GeturrRow()
        {
            // Runs the same row and right checks without the step check. Every failure returns
            // -999, so callers test one value.
            int CurRow = _retailListProdView.GetCurrRow();
            if (CurRow == -999) return -999;
            if (CurRow.CompareTo(_retailProdInfo.Count) > 0) return -999;
            if (!_currCashier.GetCashierRight(8, true))
            {
                string rightWarnInfo = "无此权限，不能进行此操作！";
                FrmConfirmDialog rightWarnView = new FrmConfirmDialog();
                rightWarnView.SetInit(rightWarnInfo, false);
                rightWarnView.ShowDialog();
                return -999;
            }
            return CurRow;
        }
        /// <summary>
        /// 挂账商品
        /// </summary>
        public void RemainProd()
        {
            FrmConfirmDialog RemainConfirm = new FrmConfirmDialog();
            RemainConfirm.SetInit("是否进行挂账操作？");
            // Only an OK answer goes on, and any other result leaves the sale untouched.
            DialogResult Re = RemainConfirm.ShowDialog();
            if (DialogResult.OK == Re)
            {
                //将挂账数据写入文件
                string strRmsg = "";
                string remaindocno = "";
                // RemainProdWrite saves the lines from the list view and returns the document
                // number. On failure strRmsg carries the message shown in the else branch.
                if (rpc.RemainProdWrite(_retailListProdView, out strRmsg, out remaindocno))
                {
                    //打印挂账单
                    PosPrintController printController = new PosPrintController();
                    // The slip is printed with the returned document number before any sale state
                    // is reset.
                    printController.PrintRemainProd(remaindocno);

                    //重置会员为散客
                    CurrUserLogin.CurrSaleTradeInfo.CustType = "0";
                    CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
                    CurrUserLogin.CurrSaleTradeInfo.VipName = "";
                    CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
                    // The desk number is cleared along with the member fields.
                    CurrUserLogin.CurrSaleTradeInfo.DeskNo = "";
                    //提示挂单成功
                    string Success = "挂账成功";
                    FrmConfirmDialog ConfirmDialog = new FrmConfirmDialog();
                    ConfirmDialog.SetInit(Success, false);
                    ConfirmDialog.ShowDialog();
                    //将导购员重置为空
                    CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();
                    _retailProdInfo.Clear();
                    _retailListProdView.SetBindingSource(_retailProdInfo, -999);
                    PosCalculate.ShowCustDisTotal(0, false);
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1 && WindowsControl.DoubleMain != null)
                    {
                        DoubleScreen.ClearDoubleSecreenReult();
                    }
                }
                else
                {
                    string warnInfo = strRmsg;
                    FrmConfirmDialog rightWarnView = new FrmConfirmDialog();
                    rightWarnView.SetInit(warnInfo, false);
                    rightWarnView.ShowDialog();
                }
            }
        }
        /// <summary>
        /// 是否有挂账商品
        /// </summary>
        public int HaveRemainProd()
        {
            // Returns the count held by rpc, and zero means there is nothing on account.
            return rpc.RemainProdCount();
        }

        /// <summary>
        ///     显示  NO change
        /// </summary>
        public void NoVisibleChange()
        {
            // Called before grid navigation so the change box does not cover the list.
            if (_changeStr.Visible == true) _changeStr.Visible = false;
        }

        /// <summary>
        ///     应收合计
        /// </summary>
        /// <param name="total">未优惠应收合计</param>
        /// <param name="totalGive">实收合计</param>
        /// <param name="changeTotal">找零合计</param>
        public void SetChangeCap(decimal total, decimal totalGive, decimal changeTotal)
        {
            // Labels use two decimals, so a total of 98.5, 100 given and change of 1.5 show as
            // 98.50, 100.00 and 1.50. With the customer display on, the change amount is sent to
            // it as well.
            _changeStr.labZongji.Text = "总计：" + total.ToString("0.00") + "元";
            _changeStr.labYiShou.Text = "已收" + totalGive.ToString("0.00") + "元";
            _changeStr.labZhaoling.Text = "找零" + changeTotal.ToString("0.00") + "元";
            //累计是否启动顾显
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)
            {
                CustomerDisplay.DispiayType = CustomerDispiayType.Change;
                CustomerDisplay.DisplayData(changeTotal.ToString("0.00"), true);
            }

            // The box is placed only when hidden, at left 10 and half the list height, so repeated
            // calls update the text without moving it.
            if (_changeStr.Visible == false)
            {
                _changeStr.Left = 10;
                _changeStr.Top = _retailListProdView.Height/2;
                _changeStr.Visible = true;
                _changeStr.BringToFront();
            }
        }

        /// <summary>
        ///     刷新body数据
        /// </summary>
        public void RefeshBodyDate()
        {
            // Refreshes only the body data through the product controller.
            _ClsProdController.RefeshBodyData();
        }

        /// <summary>
        ///     刷新全部数据包括：菜单数据和商品数据
        /// </summary>
        public void RefeshAllDate()
        {
            // Makes its refresh through RefeshCatData alone.
            _ClsProdController.RefeshCatData();
        }

        public void InsertMember(PosMember posMember)
        {
            // Passes the member straight to _tradeProdBc.
            _tradeProdBc.InsertMember(posMember);
        }

        public void OpenYinlian()
        {
            string respString = "";
            try
            {
                byte[] sInBusiFlag = new byte[33];
                byte[] psTrans = new byte[40];
                // The tenant and cashier code are each right-padded to at least 10 characters,
                // then a one-character type and a twelve-character field of zeros are added. With
                // single-byte characters that makes 10 + 10 + 1 + 12 = 33 bytes, the size of the
                // first buffer.
                string tranid = CurrUserLogin.PosTenant.PadRight(10, ' ');
                string casherid = CurrUserLogin.CurrentUserRight.CashierCode.ToString().PadRight(10, ' ');
                string temptype = "0";
                string jinetemp = "000000000000";

                // GetBytes returns a new array, so the 33-byte buffer allocated above is replaced
                // rather than filled.
                sInBusiFlag = Encoding.Default.GetBytes(tranid + casherid + temptype + jinetemp);

                // psTrans, 40 bytes, is passed as the output buffer and decoded with the same
                // Encoding.Default used for the request.
                CreditTrans.creditTrans(sInBusiFlag, psTrans);
                respString = System.Text.Encoding.Default.GetString(psTrans);
                respString.Substring(0, 2);
            } 
            catch (Exception)
            {
                // Any exception in the exchange shows the device warning and logs the same text.
                // Nothing is rethrown, so the caller carries on.
                string warnInfo = "请查看刷卡设备，按设备上的“取消”按钮恢复正常后重试！";
                FrmConfirmDialog rightWarnView = new FrmConfirmDialog();
                rightWarnView.SetInit(warnInfo, false);
                rightWarnView.ShowDialog();
                WXLog.Error("请查看刷卡设备，按设备上的“取消”按钮恢复正常后重试！");
            }
        }
    }
}
