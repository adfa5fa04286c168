/*
 * Turns a scanned or typed code from the shared input box into a new sale line. CodeSaleClick
 * first checks whether the code is a barcode-scale label: 13 or 18 characters starting with the
 * configured prefix, and only when table mode is off. If so, _tradeProdBc.GetScaleInfo extracts
 * the item code, weight and totals from it. GetProdID then resolves the product. An unknown
 * all-digit code can lead to the quick-create dialog, depending on data downloaded through PosApi.
 * A found product passes through promotion checks, package choice, weight or quantity entry and an
 * optional price prompt before AddEntity builds the line. The customer display and UpdatePlu are
 * then refreshed. Cancelling any dialog returns early without adding a line.
 */
using System.Windows.Forms;
namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    using belbebex.wpos.App.Common;
    using System;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Newtonsoft.Json.Linq;
    using belbebex.wpos.App.Components.PosMain;
    using belbebex.wpos.App.Components.PosTrade.Info;
    using belbebex.wpos.App.Components.PosTrade.View;
    using belbebex.wpos.App.Components.PosWeb;
    using belbebex.wpos.App.Components.Util;
    using belbebex.wpos.App.Components.PosConfig.View.GoodConfig;

    public partial class FrmMainController
    {
        /// <summary>
        /// biz clerk
        /// </summary>
        public  void btnClerk()
        {
            // Branches on the session step held as text in CurrUserLogin.Mstep, so the comparisons
            // must match those exact strings.
            if (CurrUserLogin.Mstep == "退货")
            {

            }

            if (CurrUserLogin.Mstep == "交易")
            {

            }
        }

        private void btnCodeSale_Click(object sender, EventArgs e)
        {
            // Runs NoVisibleChange before the sale flow. CodeSaleClick is public so other callers
            // can start the same flow without the button.
            NoVisibleChange();
            CodeSaleClick();
        }

        public void CodeSaleClick()
        {
            // Trimming means input made only of whitespace counts as empty and returns below with
            // no message.
            string inputCode = _textBoxWx.Text.Trim();
            WXLog.Debug("码销售的条码：" + inputCode);

            if (inputCode == "")
            {
                return;
            }

            GoodTemp goodTemp = new GoodTemp();
            // These locals are filled by reference from GetScaleInfo for scale labels. For
            // ordinary codes they keep these defaults (weight "0", totals and quantity 0), and
            // they are still passed to AddEntity.
            string barcode, itemcode;
            string weigth = "0";
            decimal tatolCashMoney, weighTotal, num;
            bool isWeigh = false;
            bool isTiWeigh = false;
            string errorInformation = "";
            weigth = "0";
            tatolCashMoney = 0;
            weighTotal = 0;
            num = 0;
            barcode = "";
            itemcode = "";
            bool isCheckLage = false;
            string preFlag = null;

            if (inputCode == "")
            {
                string drist = "请先输入编码！";
                FrmConfirmDialog f = new FrmConfirmDialog();
                f.SetInit(drist, false);
                f.ShowDialog();
                _textBoxWx.Focus();
                return;
            }
            // Scale-label parsing is skipped entirely in table mode, so there a 13- or
            // 18-character code is looked up as a plain product code.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                int iLageth = inputCode.Length;
                preFlag = CurrUserLogin.CurrReadAllOpt.PosOptPrm.optScalePreFlag;
                // The length test short-circuits, so Substring only runs on 13- or 18-character
                // input. For example, a 13-character code beginning with the configured prefix
                // sets isCheckLage, while a 12-character code or a different prefix does not.
                isCheckLage = ((iLageth == 13 || iLageth == 18) && inputCode.Substring(0, preFlag.Length) == preFlag);
                if (isCheckLage)
                {

                    // GetScaleInfo rewrites inputCode in place, so the lookup below uses the code it
                    // extracts rather than the scanned text.
                    if (!_tradeProdBc.GetScaleInfo(inputCode, ref inputCode, ref weigth, ref weighTotal, ref tatolCashMoney, ref num, ref barcode, ref itemcode, ref errorInformation, ref isTiWeigh))
                    {
                        if (errorInformation != "")
                        {
                        }
                        // A label GetScaleInfo cannot decode clears the box and ends the sale
                        // attempt without showing a dialog.
                        _textBoxWx.Focus();
                        _textBoxWx.Text = "";
                        return;
                    }
                    // isCheckLage already requires length 13 or 18, so at this point isWeigh ends
                    // up equal to isCheckLage.
                    if (iLageth == 13 || iLageth == 18)
                        isWeigh = true;
                }
            }
            // -999 stays as the PLU id only if GetProdID does not set it; the value is later
            // passed to UpdatePlu.
            int iProdPluID = -999;
            string strBarNo = "";
            if (isCheckLage)
            {
                strBarNo = "";
            }
            // GetProdID is told whether the code came from a scale label. It fills the PLU id and
            // goodTemp by reference, or errorInformation on failure.
            if (!_tradeProdBc.GetProdID(isCheckLage, inputCode, ref iProdPluID, ref errorInformation, ref goodTemp))
            {
                if (isCheckLage)
                {
                    // An unknown scale item is never offered quick creation; the box is cleared
                    // and the flow stops.
                    WindowsControl.ShowTextWindows("未检索到称重商品，请确认！");
                    _textBoxWx.Text = "";
                    _textBoxWx.Focus();
                    return;
                }
                // Only all-digit codes get the quick-create offer. Codes containing other
                // characters fall to the plain not-found message at the end of this block.
                if (Regex.IsMatch(inputCode, @"^\d+$"))
                {
                    WXLog.Debug("输入的商品编码或者条码不存在，是否需要快速建档?");
                    FrmConfirmDialog f = new FrmConfirmDialog();
                    f.SetInit("输入的商品编码或者条码不存在，是否需要快速建档?");
                    DialogResult r = f.ShowDialog();

                    if (r == DialogResult.OK)
                    {
                        // The request sends a fixed early timestamp as Branch. Every occurrence of
                        // the text "null" in the reply is turned into "0" before parsing, so null
                        // fields read as 0.
                        string branch = "1900-01-01 00:00:00";
                        string requestStr = "{\"Branch\":\"" + branch + "\"}";
                        string results = PosApi.SimuDownloadData(requestStr);
                        //把返回值序列化成json对象
                        JObject jsonData = PosApi.JsonToJobject(results.Replace("null", "0"));
                        // Quick creation needs both Result "SUCCESS" and NewData "true"; any other
                        // reply shows the not-found message and clears the box.
                        if ("SUCCESS".Equals((string)jsonData["Result"]) && "true".Equals((string)jsonData["NewData"]))
                        { 
                            JArray jarr = (JArray)jsonData["Data"];
                            // Only the first element of Data is read; its isManageGoods flag or a
                            // branchType of "0" decides whether quick creation is allowed.
                            JObject goods = (JObject)jarr[0];

                            //如果是商品管理模式3,0=连锁总部/门店联销
                            if ((bool)goods["isManageGoods"] || (string)goods["branchType"] == "0")
                            {
                                //调接口查询数据库是否有此商品
                                string ItemName = "";
                                // Searches the code through PosApi. When the reply reports success
                                // and a positive total, the first row's name pre-fills the
                                // quick-create form; otherwise the name field starts empty.
                                string selectData = PosApi.SelectGoods(1, inputCode, 1, 10);
                                JObject jsonObject = PosApi.JsonToJobject(selectData);
                                if ("true".Equals((string)jsonObject["result"]) && (int)jsonObject["data"]["total"] > 0)
                                {
                                    JArray jArray = (JArray)(jsonObject["data"]["rows"]);
                                    ItemName = (string)jArray[0]["name"];
                                }

                                GoodsQuickCreateS Gc = new GoodsQuickCreateS(this);
                                Gc.SetInit(inputCode);
                                Gc.goodsName.Text = ItemName;
                                DialogResult dr = Gc.ShowDialog();
                                // Both dialog results clear the box and return, so a newly created
                                // item is not added to the sale in this call and must be scanned
                                // again.
                                if (dr == DialogResult.OK)
                                {
                                    _textBoxWx.Text = "";
                                    _textBoxWx.Focus();
                                    return;
                                }
                                else
                                {
                                    if (Gc != null)
                                    {
                                        Gc.Dispose();
                                    }
                                    _textBoxWx.Text = "";
                                    _textBoxWx.Focus();
                                    return;
                                }
                            }
                            else
                            {
                                WindowsControl.ShowTextWindows("输入的商品编码或者条码不存在，请重新输入！");
                                _textBoxWx.Text = "";
                                _textBoxWx.Focus();
                                return;
                            }
                        }
                        else
                        {
                            WindowsControl.ShowTextWindows("输入的商品编码或者条码不存在，请重新输入！");
                            _textBoxWx.Text = "";
                            _textBoxWx.Focus();
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    WindowsControl.ShowTextWindows("输入的商品编码或者条码不存在，请重新输入！");
                    _textBoxWx.Text = "";
                    _textBoxWx.Focus();
                    return;
                }
            }
            // Items weighed by a barcode scale skip RepeatCheckPromotion. They are refused unless
            // quantities are configured with three decimal places (NumShow 3).
            if (!isTiWeigh)
            {
                ReadAllOpt.RepeatCheckPromotion();
            }
            else
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow != 3)
                {
                    WindowsControl.ShowTextWindows("使用条码秤时，请设置商品数量小数位数保留三位！");
                    return;
                }
            }
            int errorLine = 0;
            int iFlag = 1;
            GoodTemp currGoodTemp = goodTemp;
            if (currGoodTemp != null)
            {

                bool isManualPutIn = false;

                // Promotions are checked on the looked-up item before any package choice, so for
                // combined items this runs on the parent GoodTemp.
                if (!isTiWeigh)
                    _tradeProdBc.CheckPromotion(currGoodTemp);
                //查看组合商品
                if (currGoodTemp.From == 1)
                {
                    // Combined items (From 1) need a choice. In business types 1 and 5 the user
                    // picks in FrmPackageChoice, which returns the chosen GoodTemp in its Tag;
                    // cancelling aborts the sale.
                    if (CurrUserLogin.Bussiness == "1" || CurrUserLogin.Bussiness == "5")
                    {
                        FrmPackageChoice fpc = new FrmPackageChoice(_tradeProdBc, currGoodTemp);//多销售配置
                        fpc.TopMost = true;
                        if (fpc.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        else
                        {
                            currGoodTemp = fpc.Tag as GoodTemp;
                        }
                    }

                    if (CurrUserLogin.Bussiness == "2")//连锁
                    {
                        // In business type 2 the first sub-item is used directly, marked as manual
                        // input, and its quantity is locked.
                        currGoodTemp = currGoodTemp.GoodTempsList.FirstOrDefault();
                        isManualPutIn = true;
                        currGoodTemp.IsQtyOpen = false;
                    }
                }

                if (currGoodTemp.Toweigh == 1 || isTiWeigh)
                {
                    // A weight decoded from a scale label becomes the quantity directly; otherwise
                    // the user enters it in FrmTwoNumPutIn.
                    if (isCheckLage)
                    {
                        currGoodTemp.Amount = Convert.ToDecimal(num);
                        isManualPutIn = true;
                    }
                    else
                    {
                        using (FrmTwoNumPutIn InPut_Win = new FrmTwoNumPutIn())
                        {
                            try
                            {
                                InPut_Win.SetInit(0, currGoodTemp.SalePrice);
                                DialogResult dr1 = InPut_Win.ShowDialog();
                                if (dr1 == DialogResult.OK)
                                {
                                    string strCount = "";
                                    // The entered amount is rounded to the configured decimals.
                                    // For example, 2.5678 becomes 2.6 with NumShow 1, 2.568 with
                                    // NumShow 3 and 2.57 otherwise.
                                    if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                                    {
                                        strCount = (Convert.ToDecimal(InPut_Win.Tag)).ToString("0.0");
                                    }
                                    else if (3 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                                    {
                                        strCount = (Convert.ToDecimal(InPut_Win.Tag)).ToString("0.000");
                                    }
                                    else
                                    {
                                        strCount = (Convert.ToDecimal(InPut_Win.Tag)).ToString("0.00");
                                    }

                                    currGoodTemp.Amount = Convert.ToDecimal(strCount);
                                    isManualPutIn = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure here is only logged. The flow continues with Amount
                                // unchanged and isManualPutIn still false.
                                WXLog.Info("取重失败", ex);
                            }
                        }
                    }
                }

                // The price prompt appears only for price-changeable items that are not promotion
                // type 11, not weighed by a barcode scale, and only when showCurrentGood is on.
                // Cancelling it aborts the sale.
                if (currGoodTemp.IsChangePrice && currGoodTemp.PromotionType != 11 && isTiWeigh == false && CurrUserLogin.CurrReadAllOpt.PosOptPrm.showCurrentGood)
                {
                    FrmPricePutIn Pi_Win = new FrmPricePutIn();
                    Pi_Win.Tag = currGoodTemp.ProdName;
                    // The suggested price follows the member's type. Policy 0 uses the sale price.
                    // Policy 2 uses Memprice when usevipprice is 1 and Memprice2 otherwise. A
                    // discount rate applies when the item allows discounts; otherwise the plain
                    // sale price is used.
                    if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null && CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 0)
                    {
                        Pi_Win.saleprice = currGoodTemp.SalePrice;
                    }
                    else if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null && CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 2)
                    {
                        if (CurrUserLogin.CurrSaleTradeInfo.VipType.usevipprice == 1)
                        {
                            Pi_Win.saleprice = currGoodTemp.Memprice;
                        }
                        else
                        {
                            Pi_Win.saleprice = currGoodTemp.Memprice2;
                        }

                    }
                    else if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null && CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate != null && currGoodTemp.IsDscOpen)
                    {
                        // The rate is a percentage, for example 20.00 at rate 85 gives 17.00.
                        Pi_Win.saleprice = Convert.ToDecimal((currGoodTemp.SalePrice * CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate.Value) / 100);
                    }
                    else
                    {
                        Pi_Win.saleprice = currGoodTemp.SalePrice;
                    }
                    DialogResult dr = Pi_Win.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        // The entered price overwrites SalePrice on the GoodTemp that is passed to
                        // AddEntity.
                        currGoodTemp.SalePrice = Convert.ToDecimal(Pi_Win.Tag);
                        isManualPutIn = true;
                    }
                    else
                    {
                        return;
                    }
                }
                // AddEntity receives all scale-label data together with the manual-input and
                // weighing flags, and reports an error line by reference for UpdatePlu.
                RetailProdInfo retailProdInfo = _tradeProdBc.AddEntity(iFlag, currGoodTemp, strBarNo,
                                                                        isManualPutIn, isWeigh,
                                                                        barcode, itemcode, weigth,
                                                                        weighTotal, tatolCashMoney, num,
                                                                        ref errorLine);

                retailProdInfo.isTiWeight = isTiWeigh;

                if (currGoodTemp.Toweigh == 1)
                {
                    // For a weighed item read from a scale label, a positive label total replaces
                    // the Total that AddEntity computed.
                    if (isTiWeigh && isCheckLage)
                    {
                        if (weighTotal > 0)
                            retailProdInfo.Total = weighTotal;
                    }
                }

                // The customer display shows (actual price + flavor price) × quantity, e.g. (5.00
                // + 0.50) × 2 = 11.00; for items weighed by a barcode scale it shows the label
                // total instead.
                if (!isTiWeigh)
                    PosCalculate.ShowCustDisTotal((retailProdInfo.SalePriceActual + retailProdInfo.flavor_price) * retailProdInfo.Quantity, true);
                else
                    PosCalculate.ShowCustDisTotal(weighTotal, true);
                if (retailProdInfo != null)
                {
                    // Refreshes the PLU state using the id from GetProdID and the error line from
                    // AddEntity.
                    UpdatePlu(iProdPluID, false, errorLine, false);
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)//play
                    {
                        // When voice output is enabled, builds a multi-line text: the name centred
                        // in 40 characters, then quantity, unit price, discount and line total,
                        // followed by running subtotals from GetCurrTotal.
                        string posTalkVoice = belbebex.wpos.App.Common.PosPublic.PosPub.StrByCenterFormat(retailProdInfo.GoodsName, 40) + System.Environment.NewLine;

                        posTalkVoice += retailProdInfo.Quantity.ToString("0.##") + System.Environment.NewLine;
                        posTalkVoice += (retailProdInfo.SalePrice + retailProdInfo.flavor_price).ToString("0.00") + System.Environment.NewLine;
                        posTalkVoice += retailProdInfo.DscTotal.ToString("0.00") + System.Environment.NewLine;
                        posTalkVoice += (retailProdInfo.Total + retailProdInfo.flavor_price * retailProdInfo.Quantity).ToString("0.00") + System.Environment.NewLine;
                    
                        string posTalkTotal = "";
                        decimal TQty;
                        decimal Total;
                        decimal DscTotal;
                        TQty = 0;
                        Total = 0;
                        DscTotal = 0;
                        CurrUserLogin.CurrRetailListProdView.GetCurrTotal(ref TQty, ref Total, ref DscTotal);
                        posTalkTotal = "数量小计:" + TQty.ToString("0.##") + System.Environment.NewLine;
                        posTalkTotal += "金额小计:" + Total.ToString("0.00");
                    
                    }
                }
            }
            // Resets the input box for the next scan.
            _textBoxWx.Text = "";
            _textBoxWx.SelectionStart = 0;
            _textBoxWx.Focus();

        }
    }
}
