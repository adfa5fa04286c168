/*
 * Keeps the shared sale state on CurrUserLogin in step while a sale is reset, cancelled or saved:
 * CurrSaleTradeInfo, the line-item list CurrRetailProdInfo, the payment-detail list, the bound
 * RetailListProdView and the eFutureMember card fields. TradeDataReset zeroes that state and then
 * either loads the day's serial numbers or moves the current serial forward by one. TradeCancle
 * can be called directly or through CanOtherFun. It marks the trade cancelled and calls
 * TradeReset(true), and LsNo and LastLsNo come out of that call unchanged. SaveSaleInfo runs
 * SaveSaleInfoOnce, which picks one of three save routines from the catering option and
 * bDirectBill, and retries once after an exception.
 */
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosPayOut.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.DAL;
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;


namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    /// <summary>
    /// 结算方法
    /// </summary>
    public static partial class PosCalculate
    {

        /// <summary>
        /// 数据清空
        /// </summary>
        /// <param name="isFirst">是否是第一次单时使用（清空所有的值）</param>
        /// <param name="haveCreateLsNo">是否已经创建该小票的流水号</param>
        public static void TradeDataReset(bool isFirst, bool haveCreateLsNo, RetailListProdView myRetailListProdView)
        {
            // Fields needed by both first and later resets are cleared here. Several of them are
            // cleared again further down together with the totals.
            CurrUserLogin.Mstep = "交易";         //模块步骤
            CurrUserLogin.CurrSaleTradeInfo.TradeFlag = "T";  //交易标记
            CurrUserLogin.CurrSaleTradeInfo.VipID = 0;                //会员ID
            CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = 0.00M;  //交易金额
            CurrUserLogin.CurrSaleTradeInfo.Change = 0.00M;       //找零
            CurrUserLogin.CurrSaleTradeInfo.ChangeStr = "";       //找零标记
            CurrUserLogin.CurrSaleTradeInfo.CurrCountp = 0.00M;    //当前商品条目数
            CurrUserLogin.CurrSaleTradeInfo.CustType = "0";        //顾客类型
            CurrUserLogin.CurrSaleTradeInfo.DscTotal = 0.00M;     //交易折扣
            CurrUserLogin.CurrSaleTradeInfo.PosOrderId = null;    //点菜单主表ID

            CurrUserLogin.CurrSaleTradeInfo.DscPer = 0.00M;       //交易折扣比例
            CurrUserLogin.CurrSaleTradeInfo.DscAmt = 0.00M;     //折扣金额
            // In catering mode the table number is left alone at this step. The non-first branch
            // below empties it anyway, so it survives only when isFirst is true.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable) //未开启餐饮条件下，清空桌台值
            {
                CurrUserLogin.CurrSaleTradeInfo.DeskNo = "";
            }

            // On a first reset both serial numbers come from the data layer, keyed by today's date
            // in yyyyMMdd form.
            if (isFirst)//是第一次单，设置相应的参数
            {
                //最大流水号
                CurrUserLogin.CurrSaleTradeInfo.LsNo = TradeProdBC.GetMaxLsNo(CurrentDateTime.Now.ToString("yyyyMMdd"));

                CurrUserLogin.CurrSaleTradeInfo.LastLsNo = TradeProdBC.GetCurrMaxLsNo(CurrentDateTime.Now.ToString("yyyyMMdd"));
            }

            //清除
            else
            {

                // On later resets the table link is dropped even in catering mode. TableId gets
                // -999, the same value later passed to SetBindingSource.
                CurrUserLogin.CurrSaleTradeInfo.DeskNo = "";  //当前交易台号
                CurrUserLogin.CurrSaleTradeInfo.TableId = -999;

                // The finished serial moves to LastLsNo before LsNo is advanced. Example: a
                // 13-character LsNo whose characters 9 to 12 are 0041 gives newi 42. The new LsNo
                // is the same first nine characters followed by "42" after it goes through
                // StrByRightFormat with width 4 and fill "0".
                if (haveCreateLsNo)
                {
                    CurrUserLogin.CurrSaleTradeInfo.LastLsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                    int newi = 0;
                    try
                    {
                        // If LsNo is shorter than 13 characters, or those four characters are not
                        // a number, Substring or Convert throws and the counter restarts at 1.
                        newi = Convert.ToInt32(CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(9, 4)) + 1;
                    }
                    catch (Exception)
                    {
                        newi = 1;
                    }
                    string newsno = newi.ToString();
                    if (newsno.Length > 6)
                    {
                        newsno = newsno.Substring(newsno.Length - 6, 6);
                    }
                    else
                    {
                        newsno = PosPub.StrByRightFormat(newsno, 4, "0");
                    }
                    // Only the first nine characters of the old serial are carried over; the
                    // counter part is replaced by newsno.
                    CurrUserLogin.CurrSaleTradeInfo.LsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(0, 9) + newsno;
                }
            }

            // The view passed in replaces the shared one before the lists are cleared, so the
            // rebinding below targets it. A null view skips the rebinding.
            CurrUserLogin.CurrRetailListProdView = myRetailListProdView;
            //清除主单表

            CurrUserLogin.CurrSaleTradeInfo.Total = 0.00M;        //进入支付界面终端  用做累计金额  
            CurrUserLogin.CurrSaleTradeInfo.DscTotal = 0.00M;     //交易打折
            CurrUserLogin.CurrSaleTradeInfo.TranDsc = 0.00M;      //交易后折扣
            CurrUserLogin.CurrSaleTradeInfo.TotalPay = 0.00M;     //交易实际应付款
            CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = 0.00M;  //交易金额
            CurrUserLogin.CurrSaleTradeInfo.FreeTotal = 0.00M;   //交易赠送金额
            CurrUserLogin.CurrSaleTradeInfo.Change = 0.00M;       //找零
            CurrUserLogin.CurrSaleTradeInfo.currCount = 0.00M;     //当前商品个数
            CurrUserLogin.CurrSaleTradeInfo.currDscTotal = 0.00M;  //当前商品折扣金额
            CurrUserLogin.CurrSaleTradeInfo.currTotal = 0.00M;     //当前商品零售总金额
            CurrUserLogin.CurrSaleTradeInfo.CurrCountp = 0.00M;    //当前商品条目数
            //清除会员信息
            CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
            CurrUserLogin.CurrSaleTradeInfo.VipID = 0;                //会员ID
            CurrUserLogin.CurrSaleTradeInfo.VipName = "";
            CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
            CurrUserLogin.CurrSaleTradeInfo.VipDscTotal = 0.00M;    //会员价词条价格  
            CurrUserLogin.CurrSaleTradeInfo.PhoneNo = "";
            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
            CurrUserLogin.CurrSaleTradeInfo.Address = "";
            CurrUserLogin.CurrSaleTradeInfo.Des = "";

            // A new GiveBackReason replaces any refund reason from the previous trade, so none of
            // it reaches the next sale.
            CurrUserLogin.CurrSaleTradeInfo.RetreatReason = new GiveBackReason();   //清空退单原因
            CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring = "";      //退单倒入的原因备注

            //清除eft信息
            eFutureMember.CardNo = "";
            eFutureMember.MemberName = "";
            eFutureMember.CardStatus = "";
            eFutureMember.CardMaxDate = "";
            eFutureMember.CardTrack = "";
            eFutureMember.MemberValue = 0.00F;
            eFutureMember.IsMember = "";
            eFutureMember.IsAddValue = "";

            CurrUserLogin.CurrSaleTradeInfo.eFutureVseqno = 0;
            CurrUserLogin.CurrSaleTradeInfo.eFutureCZKVseqno = 0;
            CurrUserLogin.CurrSaleTradeInfo.eFutureCZK = null;

            // Both lists are cleared in place rather than replaced, so any holder of a reference
            // to them, such as the view's binding, sees them empty.
            CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();  //付款明细单
            CurrUserLogin.CurrRetailProdInfo.Clear();  //交易词条表

            CurrUserLogin.Description = null;
           
            if (CurrUserLogin.CurrRetailListProdView != null)
            {
                // Rebinding to the now empty item list refreshes the grid.
                CurrUserLogin.CurrRetailListProdView.SetBindingSource(CurrUserLogin.CurrRetailProdInfo, -999);
            }

            // Only in business mode "2" does the label show the serial that was just loaded or
            // advanced above.
            if (CurrUserLogin.Bussiness == "2")//销售
            {
                CurrUserLogin.CurrRetailListProdView.metroLabel5.Text = "流水号：" + CurrUserLogin.CurrSaleTradeInfo.LsNo;
            }
        }

        /// <summary>
        /// 交易中止功能
        /// </summary>
        /// <returns></returns>
        public static bool TradeCancle()
        {
            // First branch, RowIndex zero or below. With items present, the trade is cancelled
            // without any cashier-right check. With no items there is nothing to cancel and true
            // is returned.
            if (CurrUserLogin.CurrRetailListProdView.RowIndex <= 0 && CurrUserLogin.CurrRetailListProdView != null) 
            {
                if (CurrUserLogin.CurrRetailProdInfo.Count > 0)
                {
                    try
                    {
                        bool bPlayStart = CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart;
                        CurrUserLogin.Mstep = "取消";
                        CurrUserLogin.CurrSaleTradeInfo.TradeFlag = "C"; //取消标记
                        CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear(); //付款情况
                        // LsNo and LastLsNo are copied before TradeReset(true) and written back
                        // after it. Whatever the reset assigns to them, both leave this method
                        // with the values they had on entry.
                        string LsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                        string LastLsNo = CurrUserLogin.CurrSaleTradeInfo.LastLsNo;
                        TradeReset(true);
                        CurrUserLogin.CurrSaleTradeInfo.LsNo = LsNo;
                        CurrUserLogin.CurrSaleTradeInfo.LastLsNo = LastLsNo; 
                        return true;
                    }
                    catch
                    {
                        // Any exception from the reset is swallowed and reported only as false.
                        return false;
                    }


                }
                else
                {
                    return true;
                }
            }
            else
            {
                //判断权限是否够退单
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(6, true))
                {
                    string msg = "无此权限，不能进行此操作！";
                    FrmConfirmDialog fr = new FrmConfirmDialog();
                    fr.SetInit(msg, false);
                    fr.ShowDialog();

                    return false;
                }

                try
                {
                    // Totals are recalculated first. Total is then the sum over items not marked
                    // deleted: items of 10 and 5, with the 5 flagged IsDel, give 10, and that
                    // figure goes into the log text.
                    PayOutNewController.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true);


                    CurrUserLogin.CurrSaleTradeInfo.Total = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.IsDel == false).Sum(pp => pp.Total);

                    // The cancel goes ahead only when BackICInfo returns true. On false the trade
                    // state is left as it is.
                    if (PayOutNewController.BackICInfo())
                    {
                        CurrUserLogin.Mstep = "取消";
                        CurrUserLogin.CurrSaleTradeInfo.TradeFlag = "C"; //取消标记
                        CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear(); //付款情况

                        // Every stack-sell entry has its locked quantity zeroed, whether or not it
                        // belongs to this trade.
                        foreach (PosStackSell p in CurrUserLogin.CurrReadAllOpt.PosStackList)
                        {
                            p.lockquantity = 0; //取消交易时清除销售接龙数量
                        }

                        //先保存数据
                        string str = "交易取消，取消金额" + CurrUserLogin.CurrSaleTradeInfo.Total;
                        // The log entry with code "1000" is written before the reset, while Total
                        // still holds the cancelled sum.
                        string Code = "1000";
                        TradeProdBC.WritePosLog(str, Code);
                        //更新清空
                        WXLog.Info("处理前CurrUserLogin.CurrSaleTradeInfo.LsNo:" + CurrUserLogin.CurrSaleTradeInfo.LsNo);
                        WXLog.Info("处理前CurrUserLogin.CurrSaleTradeInfo.LastLsNo:" + CurrUserLogin.CurrSaleTradeInfo.LastLsNo);
                        // Same save-and-restore of the two serials as in the first branch. The log
                        // lines around it record their values before and after.
                        string LsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                        string LastLsNo = CurrUserLogin.CurrSaleTradeInfo.LastLsNo;
                        TradeReset(true);
                        CurrUserLogin.CurrSaleTradeInfo.LsNo = LsNo;
                        CurrUserLogin.CurrSaleTradeInfo.LastLsNo = LastLsNo;
                        WXLog.Info("处理后CurrUserLogin.CurrSaleTradeInfo.LsNo:" + CurrUserLogin.CurrSaleTradeInfo.LsNo);
                        WXLog.Info("处理后CurrUserLogin.CurrSaleTradeInfo.LastLsNo:" + CurrUserLogin.CurrSaleTradeInfo.LastLsNo);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                catch (Exception)
                {
                    return false;
                }

            }


        }

        /// <summary>
        /// 判断是否能进入其他功能模块
        /// </summary>
        /// <returns></returns>
        public static bool CanOtherFun()
        {
            // The result is false only when RowIndex is above zero. Otherwise true is returned,
            // even when TradeCancle runs and fails, because its result is ignored.
            if (CurrUserLogin.CurrRetailListProdView.RowIndex > 0)
            {
                return false;
            }
            if (CurrUserLogin.CurrRetailProdInfo.Count > 0)
            {
                // RowIndex is at most zero here, so TradeCancle takes its first branch, which
                // needs no cashier right.
                TradeCancle();
                return true;
            }
            return true;

        }

        /// <summary>
        /// 保存销售信息
        /// </summary>
        /// <param name="sign">0代表普通弰建结帐 1代表强制弰建结帐（当没有付清款时）</param>
        /// <param name="retailProdInfos"></param>
        /// <param name="bDirectBill">true：直接弹出小票；false：先付款后弹小票</param>
        /// <returns></returns>
        public static bool SaveSaleInfo(int sign, List<RetailProdInfo> retailProdInfos, bool bDirectBill = false)
        {
            try
            {
                return SaveSaleInfoOnce(sign, retailProdInfos, bDirectBill);
            }
            catch (Exception ex)
            {
                try
                {
                    WXLog.Error("数据库操作失败", ex);
                    // Both the failure and the restart are logged before the second and last
                    // attempt.
                    WXLog.Info("重新开始结算  PosCalculate SaveSaleInfo");
                    // After a failure the whole save is run once more. An exception thrown inside
                    // that second attempt is caught by the inner catch below, which returns false.
                    return SaveSaleInfoOnce(sign, retailProdInfos, bDirectBill);
                }
                catch (Exception ex1)
                {
                    WXLog.Error("第二次链接失败", ex1);
                    return false;
                }

            }
            finally
            {
                // The finally block runs after success, after a failed retry and after a returned
                // false. The selected guide is therefore replaced by an empty PosEmployee after
                // every save call.
                CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();
            }

        }

        /// <summary>
        /// One attempt of SaveSaleInfo, made again once by SaveSaleInfo after a failure.
        /// </summary>
        private static bool SaveSaleInfoOnce(int sign, List<RetailProdInfo> retailProdInfos, bool bDirectBill)
        {
            // Catering mode splits on bDirectBill: false means payment first, true means the
            // receipt comes straight away. Both paths receive sign and the item list.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)//餐饮情形
            {
                if (bDirectBill == false)
                {
                    WXLog.Info("开始后结结算");
                    return SaveSaleInfoTable(sign, retailProdInfos);

                }
                else
                {
                    return SaveSaleInfoTableDirectBill(sign, retailProdInfos);
                }
                
            }
            else//零售情形
            {
                // The retail path receives only the item list; sign and bDirectBill are not passed
                // on.
                return SaveSaleInfoNotTable(retailProdInfos);
            }
        }
    }
}
