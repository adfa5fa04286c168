/*
 * Lists held sales read through RemainProdController, and on confirmation restores the chosen
 * one's detail lines into the current sale, then deletes the held record. The constructor builds a
 * string-typed DataTable whose columns follow the designer grid, and InitPage (run from Load or
 * from the constructor) fills and binds it. OK, Enter or a single-record shortcut go through
 * PformBase, which turns each detail row into a RetailProdInfo appended to
 * CurrUserLogin.CurrRetailProdInfo and refreshes _retailListProdView. Cell clicks keep index in
 * step with the grid, and PformBase reads the chosen record from _rSum at that index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosTrade.Controller;

namespace belbebex.wpos.App.POS.PosTrade
{
    public partial class FrmRemainProd : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Backing table for lv; its columns are named after the designer grid headers, so
        /// ItemArray values in InitPage must follow the order ID, number, date, total, customer
        /// type.
        /// </summary>
        private DataTable datatable = new DataTable();
        /// <summary>
        /// View that receives the restored lines and supplies the totals and the total label shown
        /// on the second screen.
        /// </summary>
        public RetailListProdView _retailListProdView;
        /// <summary>
        /// Held-sale summaries from the last InitPage; the rows of datatable are added in this
        /// list's order, so a row position is also a position here.
        /// </summary>
        private List<RSum> _rSum;
        private List<RDetail> _rDetail;
        private RemainProdController rpc = new RemainProdController();
        /// <summary>
        /// When true and exactly one held sale exists, InitPage skips the list and goes straight to
        /// confirmation for that record.
        /// </summary>
        private bool _Hint;



        /// <summary>
        /// Position of the selected record in both datatable and _rSum; it keeps its default 0 in
        /// the single-record path, which is the position of that record.
        /// </summary>
        private int index;

        /// <summary>
        /// Used only to resolve each restored line's promotion from its type and diet promotion id.
        /// </summary>
        public TradeProdBC _tradeProdBC = new TradeProdBC();

        public FrmRemainProd(RetailListProdView RetailListProdView, bool HaveForm = true, bool Hint = true)
        {
            _retailListProdView = RetailListProdView;
            _Hint = Hint;
            // When no form is shown, the page is loaded at the end of the constructor, once lv
            // and the DataTable columns are built.
            InitializeComponent();
            #region 表格绑定
            // Copies each designer column's header text into a DataColumn, so a header such as
            // "挂账号" becomes the column name and caption.
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                DataColumn dc = new DataColumn();
                dc.ColumnName = lv.Columns[i].HeaderText;// 列名
                dc.Caption = lv.Columns[i].HeaderText;// 列标题文本 
                dc.DataType = typeof(string);
                datatable.Columns.Add(dc);
            }
            // Removing the designer columns lets the grid generate its columns from datatable when
            // it is bound; InitPage then styles them by position.
            lv.Columns.Clear();
            #endregion
            if (!HaveForm)
            {
                InitPage();
            }
        }
        private void FrmRemainProd_Load(object sender, EventArgs e)
        {
            // With HaveForm false the constructor has already run InitPage, so this handler fills
            // the page only for the shown form.
            InitPage();
        }

        private void InitPage()
        {
            string str = "";
            // A null list means the read failed and str carries the message to show; an empty list
            // is bound as an empty grid.
            _rSum = rpc.RemainProdReadRSum(out str);
            if (null == _rSum)
            {
                FrmConfirmDialog fm = new FrmConfirmDialog();
                fm.SetInit(str, false);
                fm.ShowDialog();
                this.Close();
                return;
            }
            else
            {
                // With one record and _Hint set the grid is never filled; closing or staying open
                // is left to PformBase.
                if (_Hint && _rSum.Count == 1)
                {
                    PformBase(_rSum[0].ID);
                    return;
                }
                else
                {
                    try
                    {
                        #region 绑定datatable
                        lv.DataSource = null;
                        DataRow dr;
                        decimal total;
                        foreach (var item in _rSum)
                        {
                            dr = datatable.NewRow();
                            // A null Total becomes 0 and is shown with two decimals, for example
                            // 12.5 becomes "12.50".
                            total = Convert.ToDecimal(item.Total ?? 0);
                            object[] objarray = { item.ID, item.RNo.ToString(), item.sDateTime.ToString(), total.ToString("0.00"), item.CustType };
                            dr.ItemArray = objarray;
                            datatable.Rows.Add(dr);
                        }
                    }
                    catch (Exception)
                    {


                    }
                    #endregion
                    lv.DataSource = datatable;
                    // The positions match the generated columns: 1 number, 2 date, 3 total, while
                    // 0 (ID) and 4 (customer type) are hidden but kept for lookups.
                    lv.Columns[1].FillWeight = 20;
                    lv.Columns[2].FillWeight = 50;
                    lv.Columns[3].FillWeight = 30;
                    lv.Columns[0].Visible = false;
                    lv.Columns[4].Visible = false;
                    if (lv.Rows.Count > 0)
                    {
                        // Selecting the first row and setting index to 0 lets OK or Enter work
                        // before any click.
                        lv.Rows[0].Selected = true;
                        index = 0;
                    }
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // btnOk carries DialogResult.OK, so when this form is shown modally it closes after
            // the click even if PformBase leaves it open.
            BackFormBase();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void BackFormBase()
        {
            // The grid row count decides the branch; the record itself is taken from _rSum at
            // index.
            if (lv.Rows.Count > 0)
            {
                // index follows the last clicked row and starts at 0; it is used as a position in
                // _rSum, taken from the clicked row's place in the DataTable.
                PformBase(_rSum[index].ID.ToString());
            }
            else
            {
                string msg = "没有挂账数据";
                FrmConfirmDialog fm = new FrmConfirmDialog();
                fm.SetInit(msg, false);
                fm.ShowDialog();
                this.Close();
            }
        }
        /// <summary>
        /// RnoID is the held-sale id used to read its details, delete it and look up its saved
        /// weight; CustType, VIP and guide data come from _rSum[index], so index must point at the
        /// same record.
        /// </summary>
        private void PformBase(string RnoID)
        {
            string strinfo = "";
            try
            {
                FrmConfirmDialog fm = new FrmConfirmDialog();
                fm.SetInit("是否选择当前挂账信息？");
                // Nothing is read or changed unless the user answers OK in the confirmation
                // dialog.
                DialogResult dialogResult = fm.ShowDialog();
                if (DialogResult.OK == dialogResult)
                {
                    _rDetail = rpc.RemainProdReadRDetail(RnoID, out strinfo);
                    if (null == _rDetail)
                    {
                        FrmConfirmDialog fm2 = new FrmConfirmDialog();
                        fm2.SetInit(strinfo, false);
                        fm2.ShowDialog();
                        this.Close();
                    }
                    else
                    {
                        // Customer type "2" copies the VIP fields from the held record, with a
                        // null VipID becoming -999; any other type clears the VIP and contact
                        // fields of the current sale.
                        CurrUserLogin.CurrSaleTradeInfo.CustType = _rSum[index].CustType.ToString();
                        if (CurrUserLogin.CurrSaleTradeInfo.CustType == "2")
                        {
                            string Id = _rSum[index].ID.ToString();
                            // Find returns the first record with this ID, which is the same record
                            // as _rSum[index] unless IDs repeat.
                            RSum rs = _rSum.Find(p => p.ID.Equals(Id));
                            CurrUserLogin.CurrSaleTradeInfo.VipID = Convert.ToInt32(rs.VipID ?? -999);
                            CurrUserLogin.CurrSaleTradeInfo.VipName = rs.VipName;
                            CurrUserLogin.CurrSaleTradeInfo.VipCode = rs.VipCode;
                        }
                        else
                        {
                            CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
                            CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
                            CurrUserLogin.CurrSaleTradeInfo.VipName = "";
                            CurrUserLogin.CurrSaleTradeInfo.Address = "";
                            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
                            CurrUserLogin.CurrSaleTradeInfo.PhoneNo = "";
                        }
                        // A null guideId compares false in the first test, so only positive ids
                        // reach the lookup; FirstOrDefault leaves CurrGuide null when no undeleted
                        // guide matches.
                        if (_rSum[index].guideId > 0 && _rSum[index].guideId != null)
                        {
                            CurrUserLogin.CurrReadAllOpt.CurrGuide = CurrUserLogin.CurrReadAllOpt.GuideList.Where(u => u.id == _rSum[index].guideId && u.isdeleted != true).FirstOrDefault();
                        }

                        // Every detail row, package children included, becomes its own entry;
                        // children also appear inside their parent's GoodTemps.
                        foreach (RDetail item in _rDetail)
                        {
                            RetailProdInfo rpif = new RetailProdInfo();
                            // DeskNo is overwritten for each row, so the last detail row's desk
                            // number remains.
                            CurrUserLogin.CurrSaleTradeInfo.DeskNo = item.DesKNo;
                            rpif.flavor_price = Convert.ToDecimal(item.flavorprice);
                            rpif.RecOrder = Convert.ToInt32((item.RecOrder == null ? 0 : item.RecOrder));
                            rpif.GoodsCode = item.ProdCode;
                            rpif.GoodsId = Convert.ToInt32(item.ProdID ?? -999);
                            rpif.BarCode = item.BarCode;
                            rpif.GoodsName = item.ProdName;
                            rpif.DscTotal = Convert.ToDecimal(item.DscTotal ?? 0);
                            // Rows flagged IsPackageRetail get zero prices here; their other
                            // values are still copied below.
                            if (item.IsPackageRetail == true)
                            {
                                rpif.Vip1Price = 0;
                                rpif.Vip2Price = 0;
                                rpif.SalePrice = 0;
                            }
                            else
                            {
                                rpif.Vip1Price = Convert.ToDecimal(item.VipPrice ?? 0);
                                rpif.Vip2Price = Convert.ToDecimal(item.VipPrice2 ?? 0);
                                rpif.SalePrice = Convert.ToDecimal(item.VipPrice3 ?? 0);
                            }
                            rpif.PrimeSalePrice = Convert.ToDecimal(item.PrimeSalePrice ?? 0);
                            rpif.Total = Convert.ToDecimal(item.Total ?? 0);
                            rpif.Quantity = Convert.ToDecimal(item.Amount ?? 0);
                            rpif.IsPackage = Convert.ToBoolean(item.IsPackage);
                            rpif.RetailLocalId = item.RetailLocalId;
                            rpif.ParentRetailLocalId = item.ParentRetailLocalId;
                            if (rpif.IsPackage == true)
                            {
                                rpif.GoodTemps = new List<GoodTemp>();
                                // Children are linked by ParentRetailLocalId equal to the parent's
                                // RetailLocalId; a package without such rows gets an empty
                                // GoodTemps list.
                                List<RDetail> rdList = _rDetail.FindAll(p => p.ParentRetailLocalId == rpif.RetailLocalId);
                                foreach (RDetail item1 in rdList)
                                {
                                    GoodTemp gt = new GoodTemp();
                                    gt.RetailLocalId = item1.RetailLocalId;
                                    gt.ProdName = item1.ProdName;
                                    // Child amounts are stored per single package: a child Amount
                                    // of 6 under a parent Quantity of 2 gives 3, and a null Amount
                                    // gives 0.
                                    gt.Amount = Convert.ToDecimal((item1.Amount == null) ? new decimal(0) : (item1.Amount / rpif.Quantity));
                                    gt.BarCode = item1.BarCode;
                                    gt.Catid = Convert.ToInt32(item1.CatID ?? 0);
                                    gt.From = 0;
                                    gt.Id = Convert.ToInt32(item1.ProdID ?? -999);
                                    gt.GoodScode = item1.ProdCode;
                                    gt.IsCanDel = item1.IsCanDel;
                                    // Flag columns hold strings, and only "1" maps to true; any
                                    // other value, null included, maps to false.
                                    if (item1.IsChange == "1")
                                    {
                                        gt.IsChangePrice = true;

                                    }
                                    else
                                    {
                                        gt.IsChangePrice = false;
                                    }
                                    if (item1.IsDel == "1")
                                    {
                                        gt.Isdeleted = true;
                                    }
                                    else
                                    {
                                        gt.Isdeleted = false;
                                    }
                                    if (item1.IsDsc == "1")
                                    {
                                        gt.IsDsc = true;
                                    }
                                    else
                                    {
                                        gt.IsDsc = false;
                                    }
                                    gt.IsDscOpen = item1.IsDscOpen;
                                    if (item1.IsLargess == "1")
                                    {
                                        gt.IsFree = true;
                                    }
                                    else
                                    {
                                        gt.IsFree = false;
                                    }
                                    gt.IsPriceOpen = item1.IsPriceOpen;
                                    gt.isPricetag = item1.ispricetag.Equals("1");
                                    gt.IsQtyOpen = item1.IsQtyOpen;
                                    gt.Memprice = Convert.ToDecimal(item1.VipPrice ?? 0);
                                    gt.Memprice2 = Convert.ToDecimal(item1.VipPrice2 ?? 0);
                                    gt.PackageNotice = item1.PackageNotice == null ? "" : item1.PackageNotice;
                                    gt.SalePrice = Convert.ToDecimal(item1.VipPrice3 ?? 0);
                                    rpif.GoodTemps.Add(gt);
                                }
                            }

                            rpif.IsPackageRetail = Convert.ToBoolean(item.IsPackageRetail);
                            if (item.IsDel == "1")
                            {
                                rpif.IsDel = true;
                            }
                            else
                            {
                                rpif.IsDel = false;
                            }
                            if (item.IsDsc == "1")
                            {
                                rpif.IsDsc = true;
                            }
                            else
                            {
                                rpif.IsDsc = false;
                            }
                            if (item.IsAdjust == "1")
                            {
                                rpif.IsAdjust = true;
                            }
                            else
                            {
                                rpif.IsAdjust = false;
                            }

                            if (item.IsChange == "1")
                            {
                                rpif.IsChange = true;
                            }
                            else
                            {
                                rpif.IsChange = false;
                            }
                            rpif.TradeFlag = item.TradeFlag;
                            rpif.SalePriceActual = Convert.ToDecimal(item.Price ?? 0);
                            rpif.MljTotal = Convert.ToDecimal(item.mljTotal ?? 0);
                            rpif.DscFlag = item.DscFlag;
                            rpif.PControl = item.PControl;
                            if (item.IsLargess == "1")
                            {
                                rpif.IsFree = true;
                            }
                            else
                            {
                                rpif.IsFree = false;
                            }
                            rpif.DefSCore = Convert.ToDecimal(item.DefSCore ?? 0);
                            rpif.DefSCoreRate = Convert.ToDecimal(item.DefSCoreRate ?? 0);
                            rpif.HandDscTotal = Convert.ToDecimal(item.HandDscTotal ?? 0);
                            rpif.HandUserId = Convert.ToInt32(item.HandUserID ?? -999);
                            rpif.GoodsSpecs = rpc.GetGoodsSpecs(item.ID);
                            rpif.Description = item.Description;
                            rpif.SpecNotice = item.SpecNotice;
                            rpif.PackageNotice = item.PackageNotice;
                            rpif.Taste = item.Taste;
                            if (item.IsIntCount == "1")
                            {
                                rpif.IsIntCount = true;
                            }
                            else
                            {
                                rpif.IsIntCount = false;
                            }
                            rpif.AutoDsc = 0;
                            rpif.DscTran = 0;

                            rpif.IsBarCodeProd = item.IsBarCodeProd;
                            rpif.IsPriceOpen = item.IsPriceOpen;
                            rpif.IsDscOpen = item.IsDscOpen;
                            rpif.IsQtyOpen = item.IsQtyOpen;
                            rpif.IsCanDel = item.IsCanDel;
                            rpif.DscRate = item.DscRate;
                            // A positive hand discount marks the line as changed whatever its
                            // IsChange column holds.
                            if (rpif.HandDscTotal > 0)
                            {
                                rpif.IsChange = true;
                            }
                            rpif.IsPricetag = item.ispricetag.Equals("1");
                            rpif.FreeReason = new GiveBackReason();
                            // For a free line flavor_price becomes the unit value Total /
                            // Quantity, for example 10 / 4 gives 2.5; a zero quantity gives 0
                            // instead of dividing.
                            if (rpif.IsFree)
                            {
                                rpif.flavor_price = rpif.Quantity == 0 ? 0 : rpif.Total / rpif.Quantity;
                            }
                            rpif.VipDscPrice = item.VipDscPrice.HasValue ? Convert.ToDecimal(item.VipDscPrice) : 0;
                            rpif.FreeGoodsId = !item.freeGoodsId.HasValue ? 0 : Convert.ToInt32(item.freeGoodsId);
                            rpif.PosPromotionId = !item.PosPromotionId.HasValue ? 0 : item.PosPromotionId.Value;
                            rpif.PromotionType = !item.PromotionType.HasValue ? 0 : item.PromotionType.Value;
                            // A null dietPromotionId is passed as its default value.
                            rpif.Promotion = _tradeProdBC.checkPromotion(rpif.PromotionType,item.dietPromotionId.GetValueOrDefault());
                            // If no goods entry has this GoodsId, Find returns null, the access
                            // throws, and UnitName is left unset.
                            try
                            {
                                rpif.UnitName = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Find(g => g.id == rpif.GoodsId).goodsunitname;
                            }
                            catch (Exception)
                            {

                            }
                            // Lines are appended to whatever the current sale already holds, so
                            // restoring adds to an open sale.
                            CurrUserLogin.CurrRetailProdInfo.Add(rpif);
                        }
                        // Only the discount total is used from GetCurrTotal; it is passed on for
                        // the customer-facing discount display.
                        _retailListProdView.SetBindingSource(CurrUserLogin.CurrRetailProdInfo, -999);

                        decimal total = 0;
                        decimal disTotal = 0;
                        decimal mljtotal = 0;
                        _retailListProdView.GetCurrTotal(ref total, ref disTotal, ref mljtotal);
                        PosCalculate.ShowCustDisTotal(disTotal, true);

                        // The held record is deleted only after all lines are added; if the delete
                        // fails the lines stay in the sale, a message is shown and the form stays
                        // open.
                        bool result = rpc.DelRemainProd(RnoID, out strinfo);
                        if (result)
                        {
                            this.Close();
                        }
                        else
                        {
                            string str = "挂账数据清除失败";
                            FrmConfirmDialog fm3 = new FrmConfirmDialog();
                            fm3.SetInit(str, false);
                            fm3.ShowDialog();
                        }
                        // The second screen is refreshed whether or not the delete succeeded,
                        // using the total label of the retail list view.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1 && null != Components.Util.WindowsControl.DoubleMain)
                        {

                            Components.DoubleShow.Screen.View.DoubleScreen.ShowReult(false);
                            Components.DoubleShow.Screen.View.DoubleScreen.SetLableGet(_retailListProdView.labTotal.Text);

                        }

                    }
                    // This block runs after any OK answer, including when the detail read failed;
                    // it copies the weight saved for this held sale, and any exception from the
                    // lookup leaves BalanceLastWeight unchanged.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                    {
                        try
                        {
                            var a = CurrUserLogin.CurrReadAllOpt.GuadanDic[RnoID];
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = CurrUserLogin.CurrReadAllOpt.GuadanDic[RnoID];
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string str = "挂账数据读取失败,原因：" + ex.Message;
                FrmConfirmDialog fm = new FrmConfirmDialog();
                fm.SetInit(str, false);
                fm.ShowDialog();
                // After the message the exception is rethrown, so it reaches the click, key or
                // load handler that started this call.
                throw;
            }
        }
        private void FrmRemainProd_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Enter and Escape arrive here even while the grid
            // has focus.
            if (e.KeyCode == Keys.Enter)
            {
                BackFormBase();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Both buttons share this handler; when mouse capture changes, focus goes back to lv if it
        /// is elsewhere.
        /// </summary>
        private void btnOk_MouseCaptureChanged(object sender, EventArgs e)
        {
            if (!lv.Focused)
            {
                lv.Focus();
            }
        }

        private void lv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Taking the position of the bound DataRow rather than e.RowIndex keeps index matching
            // _rSum even after the grid view is sorted.
            index = datatable.Rows.IndexOf(((DataRowView)lv.CurrentRow.DataBoundItem).Row);
        }
    }
}
