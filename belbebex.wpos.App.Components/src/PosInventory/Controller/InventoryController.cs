/*
 * Runs the stock-count entry screen. A barcode typed into the key-code text box is resolved to
 * goods through the InventoryBc. A quantity dialog is shown, and the entry is added to the shared
 * _retailProdInfo list. After each add or quantity change, the private UpdatePlu rebinds the grid,
 * sums its totals and copies them into _currTradeInfo. Row helpers read the grid's current row,
 * where -999 means none, and gate edits on cashier right 8. The tile and category panel is driven
 * by an InventoryClsProdController, which gets this controller as its owner.
 */
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosInventory.View;
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.wpos.App.Components.PosInventory.Controller
{
    using PosMember = belbebex.wpos.App.DAL.CSPos.PosMember;
    public class InventoryController
    {
        /// <summary>
        /// Tile and category panel controller; RefeshBodyDate and RefeshAllDate delegate to it.
        /// </summary>
        public InventoryClsProdController _ClsProdController;
        /// <summary>
        /// Receives the count, total and discount totals after every UpdatePlu refresh.
        /// </summary>
        public PosTrade.Info.CurrTradeInfo _currTradeInfo = new CurrTradeInfo();
        InventoryBc _tradeProdBc;
        KeyCodeSaleView _keyCodeSaleView;
        PosInventory.View.RetailListProdViewForInventory _retailListProdView;
        SaleCountNinfoView _saleCountNinfoView;
        public PosTrade.CashierRight _currCashier;//登陆钱箱信息
        private Components.UserDefined.Controls.MetroTextBox _textBoxWx;//KeyCodeSaleView的文本框   
        BottomControllView _bottomControllView;//底部按钮   
        /// <summary>
        /// Shared list of entered lines; the grid binds to it and rows are indexed into it by grid
        /// row number.
        /// </summary>
        public List<RetailProdInfo> _retailProdInfo;
        /// <summary>
        /// Screen mode passed in by the caller: 0 and 1 use the InventoryNum quantity dialog, any
        /// other value uses CheckInventoryNum.
        /// </summary>
        private int _status = 0;
        public string DoubleStr = "";
        public InventoryController(int status, InventoryBc tradeProdBc, PosInventory.View.RetailListProdViewForInventory retailListProdView, SaleCountNinfoView saleCountNinfoView, PosTrade.View.ClsProdView myclsProdView, BottomControllView bottomControllView, KeyCodeSaleView keyCodeSaleView, List<RetailProdInfo> retailProdInfo)
        {
            // The fields must be set before the child controller is built below, because it
            // receives this controller and the same grid view and business object.
            _status = status;
            _tradeProdBc = tradeProdBc;
            _retailListProdView = retailListProdView;

            _saleCountNinfoView = saleCountNinfoView;
            // Up and down buttons only scroll the product grid; see btnUp_Click and btnDown_Click.
            _saleCountNinfoView.btnDown.Click += new EventHandler(btnDown_Click);
            _saleCountNinfoView.btnUp.Click += new EventHandler(btnUp_Click);

            _currCashier = PosTrade.CurrUserLogin.CurrentUserRight;

            _retailProdInfo = retailProdInfo;

            _bottomControllView = bottomControllView;

            _keyCodeSaleView = keyCodeSaleView;
            // Barcode input is read from this box, and focus is returned to it after each entry.
            _textBoxWx = keyCodeSaleView.metroTextBox1;
            //平铺
            _ClsProdController = new InventoryClsProdController(status, _retailListProdView, _tradeProdBc, myclsProdView, this);

            //快捷键
            _textBoxWx.Focus();
        }

        public void btnClerk()
        {
            if (PosTrade.CurrUserLogin.Mstep != "退货" && PosTrade.CurrUserLogin.Mstep != "交易")
            {
                return;
            }
        }


        /// <summary>
        /// 功能名称：CodeSale-快捷键销售条形码检查新增（键按“Enter”后）
        /// </summary>
        public void CodeSaleClick()
        {
            // Input is trimmed, so a box holding only spaces is treated like a bare Enter and
            // ignored.
            string InputCode = _textBoxWx.Text.Trim();
            if (InputCode == "")  //直接回车判断
            {
                return;
            }

            decimal NoUse = 0;
            string Msg = "";                      //----调用存储过程后得到的相关信息 code
            string Qty = "0";                            //    解析计秤信息
            decimal Price = 0;
            decimal DscTotal = 0;
            string Unit = "";
            string ScaleTmpCode = "";
            bool IsScale = false;
            // A scale or colour-size code is recognised by length plus prefix. For example, a 13-
            // or 18-character input that starts with the scale prefix option, or a 14-character
            // input that starts with the colour-size prefix option.
            int charInputLength = InputCode.Length;         // 计重条码 将条形码前缀计重码域码前缀比较，一样则为计重码

            string prm_OptScalePreFlag = PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.optScalePreFlag;
            IsScale = ((charInputLength == 13 || charInputLength == 18) && InputCode.Substring(0, prm_OptScalePreFlag.Length) == prm_OptScalePreFlag);
            // The variable is reused for the second prefix, and the result is OR-ed with the first
            // test.
            prm_OptScalePreFlag = PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.optColorSizePreFlag;
            IsScale = IsScale || (charInputLength == 14 && InputCode.Substring(0, prm_OptScalePreFlag.Length) == prm_OptScalePreFlag);

            if (IsScale)
            {
                // InputCode is passed both by value and by ref, so GetScaleInfo can replace it
                // with the corrected lookup code used by GetProdID. A false result clears the box
                // and stops.
                if (!this._tradeProdBc.GetScaleInfo(InputCode, ref InputCode, ref Qty, ref DscTotal, ref Price, ref NoUse, ref Unit, ref ScaleTmpCode, ref Msg))
                {
                    _textBoxWx.Focus();
                    _textBoxWx.Text = "";
                    return;
                }
            }
            // -999 is the value left when GetProdID does not set an ID.
            int ProdID = -999;    //接受从函数中返回的 用修正的条形码检索主键ID

            if (_tradeProdBc.GetProdID(InputCode, ref ProdID, ref Msg))
            {
                //----------------判断商品是否存在，存在的话查出商品信息 
                Goods _objGoods = _tradeProdBc.GetGoods(ProdID);
                if (_objGoods != null)
                {
                    // Looks for an existing line with the same goods ID, so a repeat scan can be
                    // confirmed first.
                    RetailProdInfo goodsIsExistInfo = _retailProdInfo.Where(oo => oo.GoodsId == _objGoods.id).ToList().FirstOrDefault();
                    if (goodsIsExistInfo != null)
                    {
                        PosTrade.View.FrmConfirmDialog f = new PosTrade.View.FrmConfirmDialog();
                        f.SetInit("该商品已录入，重复录入会覆盖已录入的记录，是否继续？");
                        var r = f.ShowDialog();
                        // Only Cancel stops; any other dialog result goes on to add the goods
                        // again.
                        if (r == System.Windows.Forms.DialogResult.Cancel)
                        {
                            _textBoxWx.Text = "";
                            _textBoxWx.SelectionStart = 0;
                            _textBoxWx.Focus();    //文本框获得焦点
                            return;
                        }
                    }

                    int currRow = 0;
                    // Value 1 is passed to AddEntity, as in AddProd.
                    int isSafe = 1;// 单商品编辑入口

                    //将商品实体类转化为临时商品信息实体类

                    GoodTemp GoodTemp = new GoodTemp(_objGoods);
                    // Modes 0 and 1 share one dialog type, which is given the mode. GoodTemp
                    // travels through Tag, so the dialog can fill its fields before AddEntity
                    // reads it.
                    if (_status == 0 || _status == 1)
                    {
                        InventoryNum f = new InventoryNum(_status);
                        f.Tag = GoodTemp;
                        f.SetInit(false);

                        System.Windows.Forms.DialogResult dialogResult = f.ShowDialog();

                        if (dialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            // AddEntity reports the affected row through currRow, and UpdatePlu
                            // then reselects that row in the grid.
                            RetailProdInfo _objProdInfo = _tradeProdBc.AddEntity(isSafe, GoodTemp, ref currRow);
                            //------------重绘Grid表格
                            if (_objProdInfo != null)  //根据是否有记录返回来进行刷新
                            {
                                UpdatePlu(ProdID, false, currRow);
                            }
                        }
                    }
                    else
                    {
                        CheckInventoryNum f = new CheckInventoryNum();
                        f.Tag = GoodTemp;
                        f.SetInit();

                        System.Windows.Forms.DialogResult r = f.ShowDialog();

                        if (r == System.Windows.Forms.DialogResult.OK)
                        {
                            RetailProdInfo _objProdInfo = _tradeProdBc.AddEntity(isSafe, GoodTemp, ref currRow);
                            //------------重绘Grid表格
                            if (_objProdInfo != null)  //根据是否有记录返回来进行刷新
                            {
                                UpdatePlu(ProdID, false, currRow);
                            }
                        }
                    }
                }
            }
            else
            {
                // The "barcode does not exist" notice appears only when the lookup left a message;
                // in both cases the box is cleared.
                if (Msg != "")
                {
                    Components.Util.WindowsControl.ShowTextWindows("输入的条形码不存在，请重新输入！");
                }
                _textBoxWx.Focus();
                _textBoxWx.Text = "";
                return;
            }
            // Reached after an add or a dialog dismissal; it resets the box for the next scan.
            _textBoxWx.Text = "";
            _textBoxWx.SelectionStart = 0;
            _textBoxWx.Focus();    //文本框获得焦点
        }

        /// <summary>
        /// Public refresh by line object; a null line refreshes with product ID 0.
        /// </summary>
        public void UpdatePlu(RetailProdInfo retailProdInfo, bool IsAdjuct, int currRow)
        {
            if (retailProdInfo == null)
            {
                UpdatePlu(0, IsAdjuct, currRow);
            }
            else
            {
                UpdatePlu(retailProdInfo.GoodsId, IsAdjuct, currRow);
            }

        }

        /// <summary>
        /// The inventory screen refreshes without naming a row: the row selected in the list stays selected.
        /// </summary>
        public void UpdatePlu(RetailProdInfo retailProdInfo, bool IsAdjuct)
        {
            // Keeps the grid's current row selected across the refresh.
            UpdatePlu(retailProdInfo, IsAdjuct, _retailListProdView.GetCurrRow());
        }
        /// <summary>
        /// Central refresh. If IsAdjuct is true, the product's discount is recomputed on the shared
        /// list first. The grid is then rebound at CurrRow, its totals are read back and CalTotal
        /// runs. Finally the totals are stored in _currTradeInfo.
        /// </summary>
        private void UpdatePlu(int ProdID, bool IsAdjuct, int CurrRow)
        {
            if (IsAdjuct)
            {
                this._tradeProdBc.GetCurrProdDsc(ProdID, _retailProdInfo);
            }
            _retailListProdView.SetBindingSource(_retailProdInfo, CurrRow);   //表格最底层的刷新

            decimal CurrNum = 0;
            decimal CurrTotal = 0;
            decimal CurrDscTotal = 0;


            this._retailListProdView.GetCurrTotal(ref CurrNum, ref CurrTotal, ref CurrDscTotal);     //统计刷新

            // Both arguments are true, so customer-display totals are recalculated on every
            // refresh.
            this.CalTotal(true, true);
            //------------重绘Grid表格
            _currTradeInfo.currCount = CurrNum;
            _currTradeInfo.currDscTotal = CurrDscTotal;
            _currTradeInfo.currTotal = CurrTotal;
        }

        /// <summary>
        /// Delegates to PosCalculate using the logged-in session's retail line list.
        /// </summary>
        public void CalTotal(bool CustShowFlag, bool IsAllow = true)
        {
            PosTrade.Controller.PosCalculate.CalTotal(CustShowFlag, PosTrade.CurrUserLogin.CurrRetailProdInfo, true, false);
        }

        /// <summary>
        /// Sets the quantity of the selected line. The total is quantity × sale price − discount;
        /// for example, 3 × 2.50 − 1.00 = 6.50. The grid is refreshed with IsAdjuct true, so the
        /// discount is recomputed.
        /// </summary>
        public void keyCountN(decimal midc)
        {

            //计算总金额
            int row = this._retailListProdView.GetCurrRow();     //  此处可仿照前面取TAG
            if (row == -999)
            {
                return;
            }
            // A row equal to Count passes this check; the indexer then throws, and the catch below
            // turns that into null.
            if (row.CompareTo(this._retailProdInfo.Count) > 0)
            {
                return;
            }
            // The local shadows the list field; from here on, this._retailProdInfo is the list and
            // _retailProdInfo is the single line.
            RetailProdInfo _retailProdInfo = null;
            try
            {
                _retailProdInfo = this._retailProdInfo[row];    //  防止集合变动或为NULL的错误
            }
            catch
            {
                _retailProdInfo = null;
            }

            if (_retailProdInfo == null)
            {
                return;
            }
            // Multiplier fixed at 1, so the entered quantity is stored as is.
            int prodStatus = 1;
            _retailProdInfo.Quantity = midc * prodStatus; //商品的数量由用户输入控制
            //--------------------------------------------------------------------------------------------------| 修改当前行商品的总金额

            _retailProdInfo.Total = midc * _retailProdInfo.SalePrice * prodStatus - _retailProdInfo.DscTotal;

            //----------------------------------------重绘表格 
            UpdatePlu(_retailProdInfo.GoodsId, true, row);

            //顾客屏显示
            if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)
            {
                string StrProd = belbebex.wpos.App.Common.PosPublic.PosPub.StrByLeftFormat(_retailProdInfo.GoodsName, 40) + Environment.NewLine;
                StrProd = StrProd + "数  量:" + _retailProdInfo.Quantity.ToString("0.##") + Environment.NewLine;
                StrProd = StrProd + "原  价:" + _retailProdInfo.SalePrice.ToString("0.00") + Environment.NewLine;
                StrProd = StrProd + "优惠额:" + _retailProdInfo.DscTotal.ToString("0.00") + Environment.NewLine;
                StrProd = StrProd + "小  计:" + _retailProdInfo.Total.ToString("0.00") + Environment.NewLine;

                string StrTotal_Str = "";
                decimal CurrNum = 0;
                decimal CurrTotal = 0;
                decimal CurrDscTotal = 0;
                PosTrade.CurrUserLogin.CurrRetailListProdView.GetCurrTotal(ref CurrNum, ref CurrTotal, ref CurrDscTotal);
                StrTotal_Str = "数量小计:" + CurrNum.ToString("0.##") + Environment.NewLine;

                StrTotal_Str = StrTotal_Str + "金额小计:" + CurrTotal.ToString("0.00");
            }

        }

        /// <summary>
        /// 弹出窗口，输入数量
        /// </summary>
        private void btnCountN_Click(object sender, EventArgs e)
        {
            // Works only in the return or trade step.
            if (PosTrade.CurrUserLogin.Mstep != "退货" && PosTrade.CurrUserLogin.Mstep != "交易")
            {
                return;
            }
            string midc = "";
            if (midc == "")
            {
                return;
            }
            decimal mdec = 0;
            try
            {
                mdec = System.Convert.ToDecimal(midc);
            }
            catch (Exception)
            {
                string msg = "输入的不是数值！";
                PosTrade.View.FrmConfirmDialog FrmConfirmDialog1 = new PosTrade.View.FrmConfirmDialog();
                FrmConfirmDialog1.SetInit(msg,false);
                FrmConfirmDialog1.ShowDialog();
                return;
            }
            keyCountN(mdec);

        }

        /// <summary>
        /// 上翻按钮
        /// </summary>       
        private void btnUp_Click(object sender, EventArgs e)
        {
            // The grid gets focus after scrolling only when it can take it, so key handling
            // follows the grid.
            this._retailListProdView.UpProdGridView();
            if (this._retailListProdView.CanFocus)
            {
                this._retailListProdView.Focus();
            }
        }

        /// <summary>
        /// 下翻按钮
        /// </summary>       
        private void btnDown_Click(object sender, EventArgs e)
        {
            this._retailListProdView.DownProdGridView();
            if (this._retailListProdView.CanFocus)
            {
                this._retailListProdView.Focus();
            }
        }

        /// <summary>
        /// Adds prepared goods without a dialog and refreshes at the row that AddEntity reports. It
        /// returns null when AddEntity added nothing.
        /// </summary>
        public RetailProdInfo AddProd(GoodTemp goodTemp)
        {
            int currRow = 0;
            int isSafe = 1;// 单商品编辑入口           
            RetailProdInfo _objProdInfo = _tradeProdBc.AddEntity(isSafe, goodTemp, ref currRow);
            //------------重绘Grid表格
            if (_objProdInfo != null)  //根据是否有记录返回来进行刷新
            {
                UpdatePlu(goodTemp.Id, false, currRow);
            }
            return _objProdInfo;
        }

        /// <summary>
        /// 获取选中的商品信息
        /// </summary>
        /// <returns></returns>
        public RetailProdInfo GetselectGoodsInfo()
        {
            #region 判断权限及选中行

            // Returns null outside the return or trade step, with no row selected, or without
            // cashier right 8. The right check shows a notice first.
            if (PosTrade.CurrUserLogin.Mstep != "退货" && PosTrade.CurrUserLogin.Mstep != "交易")
            {
                return null;
            }
            int row = this._retailListProdView.GetCurrRow();
            if (row == -999)
            {
                return null;
            }
            if (row.CompareTo(this._retailProdInfo.Count) > 0)
            {
                return null;
            }
            //判断改数量的权限
            string msg;
            // Right 8 guards changes to the selected line; a failure shows a notice and ends with
            // null.
            if (!this._currCashier.GetCashierRight(8, true))
            {
                msg = "无此权限，不能进行此操作！";
                PosTrade.View.FrmConfirmDialog FrmConfirmDialog1 = new PosTrade.View.FrmConfirmDialog();
                FrmConfirmDialog1.SetInit(msg,false);
                FrmConfirmDialog1.ShowDialog();
                return null;
            }
            #endregion

            #region 获取当前行的商品信息

            RetailProdInfo _retailProdInfo = null;
            try
            {
                // An index error, including row equal to Count, is caught and ends with null.
                _retailProdInfo = this._retailProdInfo[row];    //  防止集合变动或为NULL的错误
            }
            catch
            {
                // 线程并发异常
                _retailProdInfo = null;
            }

            if (_retailProdInfo == null)
            {
                return null;
            }
            return _retailProdInfo;
            #endregion
        }

        /// <summary>
        /// 获取选中的行号
        /// </summary>
        /// <returns></returns>
        public int GeturrRow()
        {
            // Same checks as GetselectGoodsInfo except the step check. Every failure returns -999,
            // so callers test for that value, not for a negative one.
            int row = this._retailListProdView.GetCurrRow();
            if (row == -999)
            {
                return -999;
            }
            if (row.CompareTo(this._retailProdInfo.Count) > 0)
            {
                return -999;
            }
            if (!this._currCashier.GetCashierRight(8, true))
            {
                string msg;
                msg = "无此权限，不能进行此操作！";
                PosTrade.View.FrmConfirmDialog FrmConfirmDialog1 = new PosTrade.View.FrmConfirmDialog();
                FrmConfirmDialog1.SetInit(msg,false);
                FrmConfirmDialog1.ShowDialog();
                return -999;
            }
            return row;
        }

        /// <summary>
        /// Refreshes only the tile body of the product panel.
        /// </summary>
        public void RefeshBodyDate()
        {
            //刷新平铺
            _ClsProdController.RefeshBodyData();
        }


        /// <summary>
        /// Refreshes the category data of the product panel.
        /// </summary>
        public void RefeshAllDate()
        {
            //刷新平铺
            _ClsProdController.RefeshCatData();
        }

        /// <summary>
        /// 客服会员帐户
        /// </summary>
        public void InsertMember(PosMember posMember)
        {
            // Forwards the member record to the business object unchanged.
            _tradeProdBc.InsertMember(posMember);
        }
    }
}
