/*
 * Works out the price a goods item actually sells at, and uploads a finished sale to the web
 * service. GetGoodsSalepriceactual takes the base price from the POS menu goods list when that
 * list has entries, and otherwise from the goods catalog. It reports that base price through the
 * ref parameter and, when the current trade has a member code, adjusts it by the member grade's
 * preferential policy. UpdateSyncById turns one sale, its detail rows and its payment rows into a
 * PosSaleS object with header, detail and payment lists, serializes it to JSON and posts it
 * through PosApi.SaveJournalAccount. Only a reply whose Result is SUCCESS leads to UpdateSync
 * being called with the sale id; failures and exceptions are only logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosPayOut;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;
using belbebex.wpos.App.DAL.CSPos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public static partial class PosCalculate
    {

        #region 商品单价

        /// <summary>
        /// 根据商品获取实际售价：算法：与vip优惠结合进行计算；
        /// 字段 saleprice-销售价格  memprice-会员价
        /// </summary>
        /// <param name="goodsId">商品Id</param>
        /// <param name="vipid">会员Id</param>
        /// <param name="saleprice">售价</param>
        /// <returns>实际售价 </returns>
        private static decimal GetGoodsSalepriceactual(int goodsId, int? vipid, BasicInfor mybasicMsg, ref decimal saleprice)
        {

            // Stays 0 when the menu list has entries but none for this goods id, or when the
            // catalog has no such goods, so those cases return 0 and leave saleprice unchanged.
            decimal price = 0;

            // The catalog entry is looked up even on the menu path, because the member discount
            // branch there reads its isdsc flag.
            Goods goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => p.id == goodsId).FirstOrDefault();

            // A non-empty menu goods list takes priority over the catalog, and there is no
            // fallback to the catalog when the goods is missing from the menu.
            if (CurrUserLogin.CurrReadAllOpt.PosMenuGoodses!=null && CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Count>0)
            {
                var mg = CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.FindAll(p => p.goodsid == goodsId).FirstOrDefault();

                if (mg != null)
                {
                    saleprice = mg.saleprice.Value;

                    // Member pricing depends on the trade's member code being set, while the
                    // member itself is found by vipid, so vipid must have a value whenever VipCode
                    // is non-empty.
                    if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                    {
                        int vid = vipid.Value;
                        #region Linq定制查询
                        // Finds the grade of member vid by joining grades to members on gradeid.
                        var vm = (from p in mybasicMsg.PosMemberGrade
                                  join g in mybasicMsg.PosMember on p.id equals g.gradeid
                                  where g.id == vid
                                  select p).FirstOrDefault();
                        #endregion

                        // An unknown member, or one whose grade is not found, yields price 0 even
                        // though saleprice has already been set.
                        if (vm == null)
                        {
                            return 0;
                        }

                        var all = vm;

                        // Policy 0 keeps the normal price, policy 2 picks a member price column,
                        // and any other value is treated as a percentage discount.
                        if (all.preferentialpolicy == 0)     //原价 
                        {
                            price = mg.saleprice.Value;
                        }
                        else if (all.preferentialpolicy == 2)   //会员价
                        {
                            // A usevipprice of 1 selects the first member price; any other value
                            // selects the second.
                            if (all.usevipprice == 1)     //显示会员价
                            {

                                price = mg.vipprice.Value;

                            }
                            else         //显示会员价2
                            {

                                price = mg.vipprice2.Value;
                            }
                        }
                        else            //会员折扣
                        {

                            // The discount applies only when the grade has a rate and the catalog
                            // goods is flagged as discountable. The rate is a percentage, so a
                            // price of 20 with rate 85 gives 20 * 85 / 100 = 17.
                            if (all.discountrate == null || !(goods.isdsc.Value))
                            {
                                price = mg.saleprice.Value;
                            }
                            else
                            {
                                price = mg.saleprice.Value * all.discountrate.Value / 100;
                            }
                        }


                    }
                    else
                    {
                        price = mg.saleprice.Value;
                    }
                }
            }
            else
            {                
                // The catalog path mirrors the menu path but reads saleprice, memprice and
                // memprice2 from the goods record.
                if(goods != null){
                    saleprice = goods.saleprice;

                    if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                    {
                        int vid = vipid.Value;
                        #region Linq定制查询
                        var vm = (from p in mybasicMsg.PosMemberGrade
                                  join g in mybasicMsg.PosMember on p.id equals g.gradeid
                                  where g.id == vid
                                  select p).FirstOrDefault();
                        #endregion

                        if (vm == null)
                        {
                            return 0;
                        }

                        var all = vm;

                        if (all.preferentialpolicy == 0)     //原价 
                        {
                            price = goods.saleprice;
                        }
                        else if (all.preferentialpolicy == 2)   //会员价
                        {
                            if (all.usevipprice == 1)     //显示会员价
                            {

                                price = goods.memprice;

                            }
                            else         //显示会员价2
                            {

                                price = goods.memprice2;
                            }
                        }
                        else            //会员折扣
                        {

                            if (all.discountrate == null || !(goods.isdsc.Value))
                            {
                                price = goods.saleprice;
                            }
                            else
                            {
                                price = goods.saleprice * all.discountrate.Value / 100;
                            }
                        }


                    }
                    else
                    {
                        price = goods.saleprice;
                    }
                                      
                }
            }

            return price;
        }       



        #endregion

        /// <summary>
        /// Builds the upload payload from sale, detail and payment rows passed in; possale.payat,
        /// cashier, vipid and isrefund feed every uploaded payment row.
        /// </summary>
        public static void UpdateSyncById(PosSale possale, List<PosSaleDetail> possaledetaillist, List<PosSalePayment> paymentlist)
        {
            PosSaleS posSaleweb = new PosSaleS();
            List<SalesTableS> splist = new List<SalesTableS>();
            // The payload carries exactly one header row, and its saleCode is copied onto every
            // detail row so they stay tied to that header.
            SalesTableS sp = PosConvert.NewSalesTableS(possale);
            splist.Add(sp);
            posSaleweb.Sale = splist;
            {
                #region 数据生成
                List<PosSaleDetail> posSaleDetailList = possaledetaillist;
                List<SaleDetailTableS> spdslist = new List<SaleDetailTableS>();
                if (posSaleDetailList.Count > 0)
                {
                    // A 1-based line number is passed to NewSaleDetial for each detail row, in
                    // list order.
                    int count = 0;
                    foreach (PosSaleDetail pod in posSaleDetailList)
                    {
                        count++;
                        SaleDetailTableS dsp = PosConvert.NewSaleDetial(pod, count, false, false);
                        //计算附加商品加价
                        dsp.specAmount = Convert.ToDecimal(pod.ispackage == true && pod.parentpackagid==null ? pod.flavorprice : posSaleDetailList.FindAll(p => p.ispackage == true && p.parentpackagid == pod.packageid && p.DetailLocalCode == pod.DetailLocalCode).Sum(p => p.flavorprice));
                        // The line total is the undiscounted unit price times quantity plus that
                        // charge, e.g. 12 * 2 + 3 = 27.
                        dsp.totalAmount = pod.primeSaleprice * pod.quantity + dsp.specAmount;
                        dsp.receivedAmount = dsp.receivedAmount;
                        dsp.discountAmount = Convert.ToDecimal(pod.discountamount);
                        // A goods row inside a package takes its price and total from the package
                        // fields. Its quantity is scaled by the quantity of the parent package row
                        // with the same DetailLocalCode, e.g. 2 per package times 3 packages gives
                        // 6.
                        if (pod.goodsid > 0 && pod.packageid > 0)
                        {
                            //给赠品套餐设置单价
                            dsp.salePriceActual = pod.packagerealprice;
                            dsp.totalAmount = pod.totalamount;
                            //套餐内商品的数量调取主套餐的数量乘以主套餐内商品ID对应的数量
                            dsp.quantity = dsp.quantity
                                * posSaleDetailList.FindAll(p => p.ispackage == true && p.packageid == pod.parentpackagid && p.DetailLocalCode == pod.DetailLocalCode).FirstOrDefault().quantity;
                        }
                        dsp.saleCode = sp.saleCode;

                        spdslist.Add(dsp);
                    }
                #endregion
                }

                posSaleweb.SaleDetail = spdslist;

                #region 支付数据同步

                List<PosSalePayment> paymentListGetCSH = paymentlist;
                List<SalesAndPaymentTableS> sppslist = new List<SalesAndPaymentTableS>();
                if (paymentListGetCSH.Count > 0)
	            {
                    int subIndex = 0;
                    // -999 marks that no change rows exist; otherwise this holds the summed change
                    // amount, which the cash step below adds to cash rows.
                    decimal Change = -999;    //找零
                    // Rows with paymentcode "0" record change; they are folded into Change and are
                    // not uploaded themselves.
                    List<PosSalePayment> _list = paymentListGetCSH.FindAll(g => g.paymentcode == "0");
                    if (_list.FirstOrDefault()!=null )
	                {
                        Change = _list.Sum(p => p.amount);
	                }
                    foreach (var item in paymentListGetCSH)
                    {
                        if (item.paymentcode != "0")
                        {
                            SalesAndPaymentTableS ps = PosConvert.NewSalesAndPaymentTableS(item);
                            ps.createAt = Convert.ToDateTime(possale.payat).ToString("yyyy-MM-dd HH:mm:ss");
                            ps.cashier = possale.cashier;
                            ps.vipId = Convert.ToInt32(possale.vipid);
                            ps.salePaymentCode = 1;
                            // A payment counts as a refund if either the whole sale or this
                            // payment row is one.
                            ps.isRefund = possale.isrefund || (bool) item.isrefund ? 1 : 0;

                            //添加逻辑处理：支付金额 > 会员金额; 销售金额 大于会员金额为负数时
                            if (item.paymentcode == "CSH")
                            {
                                // Change is netted against cash rows in list order until it is
                                // used up. With no change rows or zero change, payTotal is not
                                // assigned here for cash rows.
                                if (Change != 0 && Change !=-999 )
                                {
                                    // A cash row larger than the remaining change absorbs all of
                                    // it: with amount 100 and Change -30, the row becomes 70 and
                                    // Change becomes 0.
                                    if (ps.amount > Math.Abs(Change))
                                    {
                                        ps.payTotal = ps.amount + Change;
                                        ps.amount = ps.amount + Change;

                                        Change = 0;
                                    }
                                    else
                                    {
                                        // A smaller cash row is used up entirely and reduces the
                                        // remaining change: amount 20 with Change -30 leaves the
                                        // row at 0 and Change at -10 for the next cash row.
                                        Change += ps.amount;

                                        ps.payTotal =0;
                                        ps.amount = 0;

                                        // For refunds, the used-up row instead carries the
                                        // remaining change.
                                        if (ps.isRefund == 1)
                                        {
                                            ps.payTotal = Change;
                                            ps.amount = Change;
                                        }
                                    }


                                }
                            }
                            else
                            {
                                // Non-cash payments upload their full amount as payTotal.
                                ps.payTotal = ps.amount;
                            }

                            sppslist.Add(ps);
                            subIndex++;
                        }
                    }
	            }
                posSaleweb.SalePayment = sppslist;
                #endregion
            }

            try
            {

                // Serialization, the post and the reply parsing all sit inside the try, so any
                // exception is logged and the sale is not passed to UpdateSync.
                string posSaleweb1 = PosApi.ObjectToJson(posSaleweb);

                string result = PosApi.SaveJournalAccount(posSaleweb1);

                JObject resultjson = PosApi.JsonToJobject(result);
                // Only an exact SUCCESS in the reply's Result field counts; anything else,
                // including a missing field, is logged as a failure.
                if ("SUCCESS".Equals((string)resultjson["Result"]))
                {
                    UpdateSync(possale.id);
                    WXLog.Info("上传成功");
                }
                else
                {
                    WXLog.Info("上传失败");
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("上传发生异常。", ex);
            }
        }


        #region 定时任务

        public static string timestr = "";

        #endregion
    }
}
