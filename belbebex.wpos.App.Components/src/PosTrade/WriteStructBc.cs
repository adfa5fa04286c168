/*
 * Turns point-of-sale data into readable multi-line text, one block per sale detail line or a
 * single block for the whole trade. Both methods are static and keep no state between calls. Each
 * one walks a fixed list of properties and appends a "Name :value" line for each.
 * GetStringFromRetail numbers its blocks and ends each line with a semicolon. GetStringFromTrade
 * prints one unnumbered block without semicolons. No call order is needed, and neither method
 * changes the objects it reads.
 */
using System.Collections.Generic;
using belbebex.wpos.App.Components.PosTrade.Info;


namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// Holds no fields, so the two methods can be called from anywhere in any order. The only link
    /// between them is the brace-delimited block layout they share.
    /// </summary>
    public class WriteStructBc
    {
        /// <summary>
        /// 将销售明细拼成文本
        /// </summary>
        public static string GetStringFromRetail(List<RetailProdInfo> retailList)
        {
            // The result starts empty and only grows inside the loop, so an empty list returns an
            // empty string rather than a header.
            string strInfo = "";
            // The zero-based counter is used only for the block label, so the first detail is
            // printed as 第0个 and the second as 第1个.
            int index = 0;
            // Iterating a null list throws a NullReferenceException, and so does a null element,
            // on its first property read below. The caller must pass a non-null list of non-null
            // items.
            foreach (RetailProdInfo retail in retailList)
            {
                // The header means "detail N is shown as follows", followed by an opening brace on
                // its own line. The previous block ends with "}" and no line break, so from the
                // second detail on this header starts on the same line as that brace. With two
                // details the text reads "...;\r\n\r\n}第1个明细显示如下:\r\n{\r\n...".
                strInfo += "第" + index + "个明细显示如下:\r\n{\r\n";
                // Every field line has the shape "Label :value;\r\n". Non-string values go through
                // their ToString during concatenation, so numbers follow the formatting of the
                // current culture.
                strInfo = strInfo + "AddPrice :" + retail.AddPrice + ";\r\n";
                strInfo = strInfo + "AutoDsc :" + retail.AutoDsc + ";\r\n";
                // String-valued fields are guarded so that a missing value prints as nothing after
                // the colon, for example "BarCode :;".
                strInfo = strInfo + "BarCode :" + (null == retail.BarCode ? "" : retail.BarCode) + ";\r\n";
                strInfo = strInfo + "CashierID :" + retail.CashierID + ";\r\n";
                strInfo = strInfo + "ClsID :" + retail.ClsID + ";\r\n";
                strInfo = strInfo + "ColorGrpID :" + retail.ColorGrpID + ";\r\n";
                strInfo = strInfo + "ColorID :" + retail.ColorID + ";\r\n";
                strInfo = strInfo + "ColorName :" + (null == retail.ColorName ? "" : retail.ColorName) + ";\r\n";
                strInfo = strInfo + "ColorSize :" + (null == retail.ColorSize ? "" : retail.ColorSize) + ";\r\n";
                strInfo = strInfo + "DefSCore :" + retail.DefSCore + ";\r\n";
                strInfo = strInfo + "DefSCoreRate :" + retail.DefSCoreRate + ";\r\n";
                // IsNullOrEmpty gives the same printed result as the plain null checks above,
                // because an empty value is replaced by an empty string either way.
                strInfo = strInfo + "Description :" + (string.IsNullOrEmpty(retail.Description) ? "" : retail.Description) + ";\r\n";
                strInfo = strInfo + "DetailId :" + retail.DetailId + ";\r\n";
                strInfo = strInfo + "DetailLocalCode :" + (string.IsNullOrEmpty(retail.DetailLocalCode) ? "" : retail.DetailLocalCode) + ";\r\n";
                strInfo = strInfo + "DetailOldId :" + retail.DetailOldId + ";\r\n";
                strInfo = strInfo + "DscFlag :" + (null == retail.DscFlag ? "" : retail.DscFlag) + ";\r\n";
                strInfo = strInfo + "DscRate :" + retail.DscRate + ";\r\n";
                strInfo = strInfo + "DscTotal :" + retail.DscTotal + ";\r\n";
                strInfo = strInfo + "DscTran :" + retail.DscTran + ";\r\n";
                strInfo = strInfo + "DscZhengDan :" + retail.DscZhengDan + ";\r\n";
                strInfo = strInfo + "flavor_price :" + retail.flavor_price + ";\r\n";
                strInfo = strInfo + "FreeGoodsId :" + retail.FreeGoodsId + ";\r\n";
                strInfo = strInfo + "FreeReasonString :" + (string.IsNullOrEmpty(retail.FreeReasonString) ? "" : retail.FreeReasonString) + ";\r\n";
                strInfo = strInfo + "GoodsCode :" + (null == retail.GoodsCode ? "" : retail.GoodsCode) + ";\r\n";
                strInfo = strInfo + "GoodsId :" + retail.GoodsId + ";\r\n";
                strInfo = strInfo + "GoodsName :" + (null == retail.GoodsName ? "" : retail.GoodsName) + ";\r\n";
                strInfo = strInfo + "GoodTemps :" + (null == retail.GoodTemps ? "" : retail.GoodTemps) + ";\r\n";
                strInfo = strInfo + "HandDscTotal :" + retail.HandDscTotal + ";\r\n";
                strInfo = strInfo + "HandUserId :" + retail.HandUserId + ";\r\n";
                strInfo = strInfo + "IsAdjust :" + retail.IsAdjust + ";\r\n";
                strInfo = strInfo + "IsBarCodeProd :" + (null == retail.IsBarCodeProd ? "" : retail.IsBarCodeProd) + ";\r\n";
                strInfo = strInfo + "IsCanDel :" + retail.IsCanDel + ";\r\n";
                // The labels are literal text and are not derived from the property names. A few,
                // such as this one and TakeOutPrice, have no space before the colon, so anything
                // that searches this text must match each label exactly as written.
                strInfo = strInfo + "IsCanGive:" + retail.IsCanGive + ";\r\n";
                strInfo = strInfo + "IsChange :" + retail.IsChange + ";\r\n";
                strInfo = strInfo + "IsChangePrice :" + retail.IsChangePrice + ";\r\n";
                strInfo = strInfo + "IsDel :" + retail.IsDel + ";\r\n";
                strInfo = strInfo + "IsDsc :" + retail.IsDsc + ";\r\n";
                strInfo = strInfo + "IsDscOpen :" + retail.IsDscOpen + ";\r\n";
                strInfo = strInfo + "IsFree :" + retail.IsFree + ";\r\n";
                strInfo = strInfo + "IsIntCount :" + retail.IsIntCount + ";\r\n";
                strInfo = strInfo + "IsPackage :" + retail.IsPackage + ";\r\n";
                strInfo = strInfo + "IsPackageRetail :" + retail.IsPackageRetail + ";\r\n";
                strInfo = strInfo + "IsPriceOpen :" + retail.IsPriceOpen + ";\r\n";
                strInfo = strInfo + "IsPricetag :" + retail.IsPricetag + ";\r\n";
                strInfo = strInfo + "IsQtyOpen :" + retail.IsQtyOpen + ";\r\n";
                strInfo = strInfo + "IsRefund :" + retail.IsRefund + ";\r\n";
                strInfo = strInfo + "IsScore :" + retail.IsScore + ";\r\n";
                strInfo = strInfo + "IsSupply :" + retail.IsSupply + ";\r\n";
                strInfo = strInfo + "IsTemp :" + retail.IsTemp + ";\r\n";
                strInfo = strInfo + "Isweigh :" + (null == retail.Isweigh ? "" : retail.Isweigh) + ";\r\n";
                strInfo = strInfo + "MljTotal :" + retail.MljTotal + ";\r\n";
                strInfo = strInfo + "PackageNotice :" + (string.IsNullOrEmpty(retail.PackageNotice) ? "" : retail.PackageNotice ) + ";\r\n";
                strInfo = strInfo + "ParentRetailLocalId :" + ( string.IsNullOrEmpty(retail.ParentRetailLocalId) ? "" : retail.ParentRetailLocalId ) + ";\r\n";
                strInfo = strInfo + "PControl :" + (null == retail.PControl ? "" : retail.PControl) + ";\r\n";
                strInfo = strInfo + "PosPromotionId :" + retail.PosPromotionId + ";\r\n";
                strInfo = strInfo + "PreDscTotal :" + retail.PreDscTotal + ";\r\n";
                strInfo = strInfo + "PreTotal :" + retail.PreTotal + ";\r\n";
                strInfo = strInfo + "PrimeSalePrice :" + retail.PrimeSalePrice + ";\r\n";
                strInfo = strInfo + "PrimeSalePricePrim :" + retail.PrimeSalePricePrim + ";\r\n";
                strInfo = strInfo + "ProDsc :" + retail.ProDsc + ";\r\n";
                strInfo = strInfo + "PromotionId :" + retail.PromotionId + ";\r\n";
                strInfo = strInfo + "PromotionType :" + retail.PromotionType + ";\r\n";
                strInfo = strInfo + "Quantity :" + retail.Quantity + ";\r\n";
                strInfo = strInfo + "RecOrder :" + retail.RecOrder + ";\r\n";
                strInfo = strInfo + "ReFundAmount :" + retail.ReFundAmount + ";\r\n";
                strInfo = strInfo + "RetailLocalId :" + (null == retail.RetailLocalId ? "" : retail.RetailLocalId) + ";\r\n";
                strInfo = strInfo + "SalePrice :" + retail.SalePrice + ";\r\n";
                strInfo = strInfo + "SalePriceActual :" + retail.SalePriceActual + ";\r\n";
                strInfo = strInfo + "SalePriceActualPrim :" + retail.SalePriceActualPrim + ";\r\n";
                strInfo = strInfo + "SalePricePrim :" + retail.SalePricePrim + ";\r\n";
                strInfo = strInfo + "SpecNotice :" + (string.IsNullOrEmpty(retail.SpecNotice) ? "" : retail.SpecNotice ) + ";\r\n";
                strInfo = strInfo + "Status :" + retail.Status + ";\r\n";
                strInfo = strInfo + "TakeOutPrice:" + retail.TakeOutPrice + ";\r\n";
                strInfo = strInfo + "Taste :" + ( string.IsNullOrEmpty(retail.Taste) ? "" : retail.Taste ) + ";\r\n";
                strInfo = strInfo + "Total :" + retail.Total + ";\r\n";
                strInfo = strInfo + "TradeFlag :" + (null == retail.TradeFlag ? "" : retail.TradeFlag) + ";\r\n";
                strInfo = strInfo + "Vip1Price :" + retail.Vip1Price + ";\r\n";
                strInfo = strInfo + "Vip2Price :" + retail.Vip2Price + ";\r\n";
                // The last field adds an extra blank line and then the closing brace, with no line
                // break after it. This is what lets the next block's header follow the brace
                // directly.
                strInfo = strInfo + "VipDscPrice :" + retail.VipDscPrice + ";\r\n\r\n}";
                // The counter moves on only after a whole block has been appended, so labels stay
                // in list order with no gaps.
                index++;
            }
                // The combined text for every detail is returned, or an empty string if the list
                // had none.
                return strInfo;

        }

        /// <summary>
        /// 将交易信息拼成文本
        /// </summary>
        public static string GetStringFromTrade(CurrTradeInfo trade)
        {

                // The trade is not checked for null, so a null argument throws on the first
                // property read below.
                string strInfo = "";
                // The header means "sales information is shown as follows". It is written once,
                // because this method describes a single trade and not a list.
                strInfo += "销售信息显示如下:\r\n{\r\n";
                // Trade lines use "Label :value\r\n" with no trailing semicolon, unlike the detail
                // lines, so the two outputs cannot be read with the same line pattern.
                strInfo = strInfo + "Address :" + (null == trade.Address ? "" : trade.Address) + "\r\n";
                // This label has two spaces before the colon. It is printed exactly as written,
                // like every other label.
                strInfo = strInfo + "AutoDscTotal  :" + trade.AutoDscTotal + "\r\n";
                strInfo = strInfo + "Change :" + trade.Change + "\r\n";
                strInfo = strInfo + "ChangeStr :" + (null == trade.ChangeStr ? "" : trade.ChangeStr) + "\r\n";
                strInfo = strInfo + "currCount :" + trade.currCount + "\r\n";
                strInfo = strInfo + "CurrCountp :" + trade.CurrCountp + "\r\n";
                strInfo = strInfo + "currDscTotal :" + trade.currDscTotal + "\r\n";
                strInfo = strInfo + "currTotal :" + trade.currTotal + "\r\n";
                strInfo = strInfo + "CustName :" + (null == trade.CustName ? "" : trade.CustName) + "\r\n";
                strInfo = strInfo + "CustType :" + (null == trade.CustType ? "" : trade.CustType) + "\r\n";
                strInfo = strInfo + "Des :" + (null == trade.Des ? "" : trade.Des) + "\r\n";
                strInfo = strInfo + "DeskNo :" + (null == trade.DeskNo ? "" : trade.DeskNo) + "\r\n";
                strInfo = strInfo + "DscAmt :" + trade.DscAmt + "\r\n";
                strInfo = strInfo + "DscPer :" + trade.DscPer + "\r\n";
                strInfo = strInfo + "DscTotal :" + trade.DscTotal + "\r\n";
                strInfo = strInfo + "eFutureCZK :" + (null == trade.eFutureCZK ? "" : trade.eFutureCZK) + "\r\n";
                strInfo = strInfo + "eFutureCZKVseqno :" + trade.eFutureCZKVseqno + "\r\n";
                strInfo = strInfo + "eFutureRcode :" + (null == trade.eFutureRcode ? "" : trade.eFutureRcode ) + "\r\n";
                strInfo = strInfo + "eFutureVseqno :" + trade.eFutureVseqno + "\r\n";
                strInfo = strInfo + "eFutureVseqnoOldDate :" + trade.eFutureVseqnoOldDate + "\r\n";
                strInfo = strInfo + "FlavorPrice :" + trade.FlavorPrice + "\r\n";
                strInfo = strInfo + "FreeTotal :" + trade.FreeTotal + "\r\n";
                strInfo = strInfo + "IsFreeofCharge :" + trade.IsFreeofCharge + "\r\n";
                strInfo = strInfo + "IsInXudan :" + trade.IsInXudan + "\r\n";
                strInfo = strInfo + "LastLsNo :" + (null == trade.LastLsNo ? "" : trade.LastLsNo) + "\r\n";
                strInfo = strInfo + "LsNo :" + (null == trade.LsNo ? "" : trade.LsNo) + "\r\n";
                strInfo = strInfo + "MobilePhone :" + (null == trade.MobilePhone ? "" : trade.MobilePhone) + "\r\n";
                strInfo = strInfo + "PayedTotal :" + trade.PayedTotal + "\r\n";
                strInfo = strInfo + "PeopleAmount :" + trade.PeopleAmount + "\r\n";
                strInfo = strInfo + "PhoneNo :" + (null == trade.PhoneNo ? "" : trade.PhoneNo) + "\r\n";
                strInfo = strInfo + "PosOrderId :" + (null == trade.PosOrderId ? "" : trade.PosOrderId) + "\r\n";
                strInfo = strInfo + "PreTotal :" + trade.PreTotal + "\r\n";
                // Casting to object lets the null comparison compile whether the property is a
                // reference type or a value type. For a non-nullable value type the boxed value is
                // never null, so ToString always runs. For a null reference the check prevents a
                // call on null.
                strInfo = strInfo + "RetreatReason :" + (null == (object)trade.RetreatReason ? "" : trade.RetreatReason.ToString() ) + "\r\n";
                strInfo = strInfo + "RetreatReasonSring :" + (null == trade.RetreatReasonSring ? "" : trade.RetreatReasonSring) + "\r\n";
                strInfo = strInfo + "TableId :" + trade.TableId + "\r\n";
                strInfo = strInfo + "TableopenAt :" + trade.TableopenAt + "\r\n";
                strInfo = strInfo + "TakeAwayTime :" + (null == trade.TakeAwayTime ? "" : trade.TakeAwayTime ) + "\r\n";
                strInfo = strInfo + "Total :" + trade.Total + "\r\n";
                strInfo = strInfo + "TotalPay :" + trade.TotalPay + "\r\n";
                strInfo = strInfo + "TradeFlag :" + (null == trade.TradeFlag ? "" : trade.TradeFlag ) + "\r\n";
                strInfo = strInfo + "TranDsc :" + trade.TranDsc + "\r\n";
                strInfo = strInfo + "VipCode :" + (null == trade.VipCode ? "" : trade.VipCode) + "\r\n";
                strInfo = strInfo + "VipDscTotal :" + trade.VipDscTotal + "\r\n";
                strInfo = strInfo + "VipID :" + trade.VipID + "\r\n";
                strInfo = strInfo + "VipName :" + (null == trade.VipName ? "" : trade.VipName) + "\r\n";
                // VipType uses the same object-cast null check as RetreatReason, with ToString run
                // only when a value is present.
                strInfo = strInfo + "VipType :" + (null == (object)trade.VipType ? "" : trade.VipType.ToString() ) + "\r\n";
                // Unlike the detail blocks, the trade block closes with "}\r\n", so any text
                // appended after it begins on a new line.
                strInfo = strInfo + "XuDanTotal :" + trade.XuDanTotal + "\r\n}\r\n";
                 // Returns the single trade block. The text always holds the header and every
                 // label, even when all the values are empty.
                 return strInfo;
            
 
        }
    }
}
