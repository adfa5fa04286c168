/*
 * Adds product lines to a point-of-sale sale detail list and provides database lookups and
 * receipt-number helpers for it. AddEntity works on the shared RetailEntity list. A repeat of a
 * product is merged into an existing line where allowed. Otherwise it builds a new line, resolves
 * colour and size codes through GetColorID and GetSizeID, applies weighed values and the Flag
 * multiplier, and expands package contents as zero-priced child lines. AddEntityForOrder follows
 * the same path on a caller-supplied list, without package expansion. Both finish with
 * GetCurrProdDsc, which rescales refund lines from their original sale lines. The static helpers
 * each open their own connection to write an operation log row or to build receipt numbers from
 * the POS code and a date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common.PosPublic;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.Components.PosTrade
{
    public partial class TradeProdBC
    {
        /// <summary>
        /// 增加一个明细
        /// </summary>
        /// <param name="goodTemp">添加记录的Model</param>
        /// <param name="BarCode">条码</param>
        /// <param name="isnew">是否第一次添加，默认不是第一次添加，即false。第一次添加时，禁止合并</param>
        public Components.PosTrade.Info.RetailProdInfo AddEntity(int Flag, GoodTemp goodTemp, string BarCode, bool isnew, bool HaveWeight, string ColorCode, string SizeCode, string IsBarWeight, decimal SubTotal, decimal price, decimal amount, ref int _RecOrder)
        {
            // -1 means no line position has been set yet. It is overwritten with the merged line's
            // index, the appended line's index or the last package child's index.
            _RecOrder = -1;
            //增加一个零售商品实体类

            #region 查询原明细，进行合并处理
            if (goodTemp.From == 0 && isnew == false && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoMerge == 0)//添加按钮
            {
                int i = 0;
                bool canMerge = false;
                foreach (Components.PosTrade.Info.RetailProdInfo p in RetailEntity)
                {
                    // && binds tighter than ||. In table mode (IsLaunchTable) only lines whose
                    // Status is 0 may take a merge; outside table mode every line may.
                    canMerge = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && p.Status == 0 || !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable;
                    // A candidate must be the same goods with the same FreeGoodsId, must not be a
                    // package child line and must not be deleted.
                    if (p.GoodsId == goodTemp.Id
                      && p.IsPackageRetail == false && goodTemp.From == 0
                        && p.FreeGoodsId == goodTemp.FreeGoodsId
                        && p.IsDel == false)
                    {
                        // The line's IsSupply must also equal the current user's IsSupply, so
                        // lines of a different supply mode are never merged into.
                        if (canMerge && p.IsSupply == CurrUserLogin.IsSupply)
                        {
                            // An unchanged line just gains one unit and its total is recomputed.
                            // For example, SalePrice 5 and Quantity 2 become Quantity 3 and Total
                            // 15. Flag, weighing values and GetCurrProdDsc are not applied on this
                            // path.
                            if (p.IsChange == false)
                            {
                                _RecOrder = i;
                                p.Quantity = p.Quantity + 1;
                                p.Total = p.SalePrice * p.Quantity;
                                return p;
                            }
                            // A changed line with a FreeGoodsId, an unchanged price, not free and
                            // not weighed takes the caller's amount as its quantity instead of
                            // being incremented.
                            if (p.IsChangePrice == false && p.FreeGoodsId != 0 && p.IsFree == false && p.Isweigh != "1")
                            {
                                _RecOrder = i;
                                p.Quantity = amount;
                                // With SalePrice 10, DscRate 80 and Quantity 2, MljTotal is
                                // 10*(100-80)/100*2 = 4.
                                p.MljTotal = p.SalePrice*(100-p.DscRate)/100*p.Quantity;
                                p.DscTotal = p.SalePrice * (100 - p.DscRate) / 100 * p.Quantity - p.MljTotal;
                                // The flavour price is charged per unit. With SalePrice 10,
                                // Quantity 2 and flavor_price 1, Total is 10*2 + 1*2 = 22.
                                p.Total = p.SalePrice * p.Quantity + p.flavor_price * p.Quantity;
                                // The zero-quantity guard avoids dividing by zero. Otherwise
                                // *Quantity/Quantity cancels, giving SalePrice*DscRate/100 +
                                // flavor_price, e.g. 10*80/100 + 1 = 9.
                                p.SalePriceActual = p.Quantity == 0 ? 0 : p.SalePrice * p.DscRate / 100 * p.Quantity / p.Quantity + p.flavor_price;
                                return p;
                            }
                        }
                    }
                    // i advances for every line, including non-matching ones, so _RecOrder is the
                    // line's index in RetailEntity.
                    i++;
                }
            }
            #endregion

            // myProdEntity builds the new line from the product record. A null result ends the add
            // with nothing appended.
            Components.PosTrade.Info.RetailProdInfo myProdInfo = this.myProdEntity(goodTemp, BarCode,null);//先取出商品的基本信息

            // A specification name is appended in parentheses unless it is "0". For example, "Tea"
            // with "Large" becomes "Tea(Large)".
            if (myProdInfo != null && !string.IsNullOrEmpty(goodTemp.StandardName))
            {
                myProdInfo.GoodsName = string.IsNullOrEmpty(goodTemp.StandardName)
              || (!string.IsNullOrEmpty(goodTemp.StandardName) && (goodTemp.StandardName.Equals("0")))
               ? myProdInfo.GoodsName : myProdInfo.GoodsName + "(" + goodTemp.StandardName + ")";
            }

           
            if (myProdInfo == null)
            {
                return null;
            }
            #region 检查颜色规格
            // ColorSize "1" requires a colour code, "2" a size code and "3" both. An empty
            // required code sends the user to AddColorSize. A null code does not equal "" and goes
            // to the lookup branch instead.
            bool blnResult = (myProdInfo.ColorSize == "1" && ColorCode == "")
                || (myProdInfo.ColorSize == "2" && SizeCode == "")
                || (myProdInfo.ColorSize == "3" && (ColorCode == "" || SizeCode == ""));
            if (blnResult)
            {//要求输入颜色尺码信息
                // AddColorSize receives the line by ref. A false result aborts the add before
                // anything is appended.
                blnResult = AddColorSize(ref myProdInfo);
                if (blnResult != true)
                    return null;
            }
            else
            {
                string ColorSize = myProdInfo.ColorSize;
                blnResult = (ColorSize == "1" || ColorSize == "2" || ColorSize == "3");
                if (blnResult == true)//检查的条形码的颜色码或尺码是否已经存在，如果不存在，要求客户维护颜色尺码信息
                {
                    // -999 and empty names are the values left in place when a lookup finds no
                    // code.
                    int colorid = -999, sizeid = -999;
                    string colorname = "", sizename = "";
                    blnResult = true;
                    if (ColorSize == "1")
                    {
                        blnResult = this.GetColorID(ColorCode, ref colorid, ref colorname);
                        if (blnResult == false)
                            blnResult = false;
                        else
                        {
                            myProdInfo.ColorID = colorid;
                            myProdInfo.ColorName = colorname;
                        }
                    }
                    else if (ColorSize == "2")
                    {
                        blnResult = this.GetSizeID(SizeCode, ref sizeid, ref sizename);
                        if (blnResult == false)
                            blnResult = false;
                        else
                        {
                            myProdInfo.SizeID = sizeid;
                            myProdInfo.SizeName = sizename;
                        }
                    }
                    else if (ColorSize == "3")
                    {
                        // For colour-and-size products both lookups run. The IDs and names are
                        // written only when both codes were found.
                        if (!this.GetColorID(ColorCode, ref colorid, ref colorname))
                            blnResult = false;
                        if (!this.GetSizeID(SizeCode, ref sizeid, ref sizename))
                            blnResult = false;
                        if (blnResult)
                        {
                            myProdInfo.ColorID = colorid;
                            myProdInfo.ColorName = colorname;
                            myProdInfo.SizeID = sizeid;
                            myProdInfo.SizeName = sizename;
                        }
                    }
                    // A code that is not in the colour/size table also falls back to AddColorSize,
                    // and failure there returns null.
                    if (blnResult != true)
                    {
                        blnResult = this.AddColorSize(ref myProdInfo);
                        if (blnResult != true)
                            return null;
                    }
                }
            }
            #endregion
            // Weighed items take quantity, subtotal, barcode-weight marker and unit price from the
            // caller instead of the product defaults.
            if (HaveWeight)
            {
                myProdInfo.Quantity = amount;
                myProdInfo.Total = SubTotal;
                myProdInfo.IsBarCodeProd = IsBarWeight;
                myProdInfo.SalePrice = price;
                myProdInfo.SalePriceActual = price;
            }
            // Flag scales quantity and total after the weighing step. For example, Flag -1 turns
            // Quantity 2 and Total 10 into -2 and -10.
            myProdInfo.Quantity = myProdInfo.Quantity * Flag;
            myProdInfo.Total = myProdInfo.Total * Flag;
            // Count is read before Add, so RecOrder equals the index the line will occupy.
            myProdInfo.RecOrder = RetailEntity.Count;
            myProdInfo.CashierID = CurrUserLogin.CurrentUserRight.CashierID;
            _RecOrder = myProdInfo.RecOrder;
            
            RetailEntity.Add(myProdInfo);

            // Each package component is added right after its parent with every price and discount
            // field zeroed, so the package amount stays on the parent line. DetailOldId and
            // ParentRetailLocalId tie the child to the parent. Components that myProdEntity cannot
            // resolve are skipped.
            if (myProdInfo.IsPackage)//是套餐，继续添加套餐内的明细，套餐内的明细，前面已经放入其它明细字段中，注意标识IsPackageRetail
            {
                foreach (GoodTemp gm in myProdInfo.GoodTemps)
                {
                    Components.PosTrade.Info.RetailProdInfo detailPackage = this.myProdEntity(gm,"",null);//查询套餐明细的商品信息
                    if (detailPackage != null)
                    {
                        detailPackage.AddPrice = gm.AddPrice;
                        detailPackage.DetailOldId = myProdInfo.DetailId;
                        detailPackage.RecOrder = RetailEntity.Count;
                        detailPackage.IsPackageRetail = true;
                        detailPackage.ParentRetailLocalId = myProdInfo.RetailLocalId;
                        detailPackage.SalePrice = 0;
                        detailPackage.SalePriceActual =0 ;
                        detailPackage.DscTotal = 0;
                        detailPackage.Total = 0;
                        detailPackage.PrimeSalePrice = 0;
                        detailPackage.PreTotal = 0;
                        detailPackage.RetailLocalId = gm.RetailLocalId;
                        detailPackage.PreDscTotal = 0;
                        detailPackage.Vip1Price = 0;
                        detailPackage.Vip2Price = 0;
                        detailPackage.VipDscPrice = 0;
                        detailPackage.HandDscTotal = 0;
                        detailPackage.MljTotal = 0;
                        // With a package, _RecOrder ends at the last child added rather than at
                        // the parent.
                        _RecOrder = detailPackage.RecOrder;
                        RetailEntity.Add(detailPackage);
                    }
                }
            }

            //处理是否买折后价
            GetCurrProdDsc(goodTemp.Id, RetailEntity);

            return myProdInfo;
        }

        /// <summary>
        /// 增加一个明细
        /// </summary>
        /// <param name="goodTemp">添加记录的Model</param>
        /// <param name="BarCode">条码</param>
        /// <param name="isnew">是否第一次添加，默认不是第一次添加，即false。第一次添加时，禁止合并</param>
        public Components.PosTrade.Info.RetailProdInfo AddEntityForOrder(int Flag, GoodTemp goodTemp, string BarCode, bool isnew, bool HaveWeight, string ColorCode, string SizeCode, string IsBarWeight, decimal SubTotal, decimal price, decimal amount, ref int _RecOrder,ref List<Components.PosTrade.Info.RetailProdInfo> tempCurrRetailProdInfo)
        {
            // Same flow as AddEntity, but on the caller's tempCurrRetailProdInfo list.
            _RecOrder = -1;
            //增加一个零售商品实体类

            #region 查询原明细，进行合并处理
            if (goodTemp.From == 0 && isnew == false && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoMerge == 0)//添加按钮
            {
                int i = 0;
                bool canMerge = false;
                // The merge scan runs over the caller's list, so _RecOrder is an index into that
                // list.
                foreach (Components.PosTrade.Info.RetailProdInfo p in tempCurrRetailProdInfo)
                {
                    canMerge = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && p.Status == 0 || !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable;
                    // Package lines themselves are excluded here (IsPackage), and unlike AddEntity
                    // there is no IsSupply check.
                    if (p.GoodsId == goodTemp.Id
                      && p.IsPackage == false && goodTemp.From == 0
                        && p.FreeGoodsId == goodTemp.FreeGoodsId
                        && p.IsDel == false)
                    {
                        if (canMerge)
                        {
                            if (p.IsChange == false)
                            {
                                _RecOrder = i;
                                p.Quantity = p.Quantity + 1;
                                p.Total = p.SalePrice * p.Quantity;
                                return p;
                            }
                            // A changed line whose Description equals the given text takes the
                            // caller's amount and shows the discounted amounts.
                            if (p.Description != null && p.Description.Equals("再买优惠")) //如果是折扣 将折扣价格显示
                            {
                                _RecOrder = i;
                                p.Quantity = amount;
                                // With SalePrice 10, DscRate 80 and Quantity 3, DscTotal is
                                // 10*20/100*3 = 6 and Total is 10*80/100*3 = 24.
                                p.DscTotal = p.SalePrice * (100 - p.DscRate) / 100 * p.Quantity;
                                p.Total = p.SalePrice * p.DscRate / 100 * p.Quantity;
                                return p;
                            }
                        }
                    }
                    i++;
                }
            }
            #endregion

            Components.PosTrade.Info.RetailProdInfo myProdInfo = this.myProdEntity(goodTemp, BarCode,null);//先取出商品的基本信息
            // Unlike AddEntity, no specification name is appended to GoodsName here.
            if (myProdInfo == null)
            {
                return null;
            }
            #region 检查颜色规格
            bool blnResult = (myProdInfo.ColorSize == "1" && ColorCode == "")
                || (myProdInfo.ColorSize == "2" && SizeCode == "")
                || (myProdInfo.ColorSize == "3" && (ColorCode == "" || SizeCode == ""));
            if (blnResult)
            {//要求输入颜色尺码信息
                blnResult = AddColorSize(ref myProdInfo);
                if (blnResult != true)
                    return null;
            }
            else
            {
                string ColorSize = myProdInfo.ColorSize;
                blnResult = (ColorSize == "1" || ColorSize == "2" || ColorSize == "3");
                if (blnResult == true)//检查的条形码的颜色码或尺码是否已经存在，如果不存在，要求客户维护颜色尺码信息
                {
                    int colorid = -999, sizeid = -999;
                    string colorname = "", sizename = "";
                    blnResult = true;
                    if (ColorSize == "1")
                    {
                        blnResult = this.GetColorID(ColorCode, ref colorid, ref colorname);
                        if (blnResult == false)
                            blnResult = false;
                        else
                        {
                            myProdInfo.ColorID = colorid;
                            myProdInfo.ColorName = colorname;
                        }
                    }
                    else if (ColorSize == "2")
                    {
                        blnResult = this.GetSizeID(SizeCode, ref sizeid, ref sizename);
                        if (blnResult == false)
                            blnResult = false;
                        else
                        {
                            myProdInfo.SizeID = sizeid;
                            myProdInfo.SizeName = sizename;
                        }
                    }
                    else if (ColorSize == "3")
                    {
                        if (!this.GetColorID(ColorCode, ref colorid, ref colorname))
                            blnResult = false;
                        if (!this.GetSizeID(SizeCode, ref sizeid, ref sizename))
                            blnResult = false;
                        if (blnResult)
                        {
                            myProdInfo.ColorID = colorid;
                            myProdInfo.ColorName = colorname;
                            myProdInfo.SizeID = sizeid;
                            myProdInfo.SizeName = sizename;
                        }
                    }
                    if (blnResult != true)
                    {
                        blnResult = this.AddColorSize(ref myProdInfo);
                        if (blnResult != true)
                            return null;
                    }
                }
            }
            #endregion
            if (HaveWeight)
            {
                myProdInfo.Quantity = amount;
                myProdInfo.Total = SubTotal;
                myProdInfo.IsBarCodeProd = IsBarWeight;
                myProdInfo.SalePrice = price;
                myProdInfo.SalePriceActual = price;
            }
            myProdInfo.Quantity = myProdInfo.Quantity * Flag;
            myProdInfo.Total = myProdInfo.Total * Flag;
            // The index comes from the caller's list, so it matches the line's position after the
            // Add below.
            myProdInfo.RecOrder = tempCurrRetailProdInfo.Count;
            myProdInfo.CashierID = CurrUserLogin.CurrentUserRight.CashierID;
            _RecOrder = myProdInfo.RecOrder;

            // Package contents are not expanded into child lines on this path.
            tempCurrRetailProdInfo.Add(myProdInfo); ;

            //处理是否买折后价
            GetCurrProdDsc(goodTemp.Id,tempCurrRetailProdInfo);

            return myProdInfo;
        }
        /// <summary>
        /// 统计商品数量，并按原销售明细计算退货明细的金额
        /// </summary>
        /// <param name="PordID">商品ID</param>
        /// <param name="RetailEntity">明细临时表</param>
        public void GetCurrProdDsc(int PordID, List<Components.PosTrade.Info.RetailProdInfo> RetailEntity)
        {
            decimal Qty = 0;
            decimal Orderprice1 = 0;
            decimal Orderprice2 = 0;
            decimal Orderprice3 = 0;
            decimal PrimeOrderprice = 0;
            string oLastIt = "0";
            //货品总数目
            foreach (Components.PosTrade.Info.RetailProdInfo reProdEntity in RetailEntity)
            {
                if (!reProdEntity.IsDel && !reProdEntity.IsAdjust && !reProdEntity.IsDsc && !reProdEntity.IsFree && reProdEntity.GoodsId == PordID)
                {
                    Qty = Qty + reProdEntity.Quantity;
                } 
                #region 有退货时按原销售明细计算金额
                // A refund line is priced pro rata from the original sale line whose DetailId
                // matches its DetailOldId in CurrUserLogin.CurrRetailProdInfo. If there is no
                // match, its amounts stay as they were.
                if (reProdEntity.IsRefund)
                {
                    decimal thisQty = reProdEntity.Quantity;
                    Components.PosTrade.Info.RetailProdInfo oMasterRetailProd = CurrUserLogin.CurrRetailProdInfo.Find(
                        delegate(Components.PosTrade.Info.RetailProdInfo reProd) { return reProd.DetailId == reProdEntity.DetailOldId; });
                    if (oMasterRetailProd != null)
                    {
                        // For example, an original Total of 30 for Quantity 3 and a refund
                        // Quantity of -1 gives 30*(-1/3) = -10. DscTotal is scaled by the same
                        // ratio.
                        reProdEntity.Total = oMasterRetailProd.Total * (reProdEntity.Quantity / oMasterRetailProd.Quantity);
                        reProdEntity.DscTotal = oMasterRetailProd.DscTotal * (reProdEntity.Quantity / oMasterRetailProd.Quantity);
                    }
                }
                #endregion
            }

            if (Orderprice1.CompareTo(Orderprice2) > 0) { Orderprice1 = Orderprice2; oLastIt = "1"; }
            if (Orderprice1.CompareTo(Orderprice3) > 0) { Orderprice1 = Orderprice3; oLastIt = "2"; }
            if (Orderprice1.CompareTo(PrimeOrderprice) > 0) { Orderprice1 = PrimeOrderprice; oLastIt = "3"; }
        }


        /// <summary>
        /// 检查颜色ID并返回颜色名称
        /// </summary>
        /// <param name="ColorCode">颜色码</param>
        /// <param name="ColorName">颜色名称</param>
        public bool GetColorID(string ColorCode, ref int ColorID, ref string ColorName)
        {
            // Each lookup opens its own connection and closes and disposes it in finally, so
            // nothing stays open between calls.
            IDbConnection myConn;
            BasicInfor myfirst;
            myConn = ReadAllOpt.GetConnectionNew(0);
            myfirst = new BasicInfor(myConn);
            if (myfirst.Connection.State == ConnectionState.Closed)
                myfirst.Connection.Open();
            try
            {
                // ColorSizeItem holds colours and sizes in one table. ItemType "0" selects colours
                // here and "1" selects sizes in GetSizeID.
                var mydiscount = from o in myfirst.ColorSizeItem
                                 where o.ItemType == "0"
                                 && o.ItemCode == ColorCode
                                 select o;
                // When no row matches, the ref outputs are reset to -999 and "" and false is
                // returned. Callers treat false as an unknown code.
                if (mydiscount.ToList().Count <= 0)
                {
                    ColorID = -999;
                    ColorName = "";
                    return false;
                }
                // If several rows share the code, the first one returned supplies the ID and name.
                ColorID = mydiscount.ToList().FirstOrDefault().ID;
                ColorName = mydiscount.ToList().FirstOrDefault().ItemName;
                return true;
            }
            finally
            {
                myfirst.Connection.Close();
                myfirst.Dispose();
                myConn.Dispose();
            }
        }

        /// <summary>
        /// 检查尺码ID并返回尺码名称
        /// </summary>
        /// <param name="SizeCode">尺码</param>
        /// <param name="SizeID">返回值，绑定商品的尺码ID</param>
        /// <param name="SizeName">尺码名称，返回值，绑定尺码值</param>
        public bool GetSizeID(string SizeCode, ref int SizeID, ref string SizeName)
        {
            IDbConnection myConn;
            BasicInfor myfirst;
            myConn = ReadAllOpt.GetConnectionNew(0);
            myfirst = new BasicInfor(myConn);
            if (myfirst.Connection.State == ConnectionState.Closed)
                myfirst.Connection.Open();
            try
            {
                // Same lookup as GetColorID, restricted to size rows (ItemType "1").
                var mydiscount = from o in myfirst.ColorSizeItem
                                 where o.ItemType == "1"
                                 && o.ItemCode == SizeCode
                                 select o;
                // No match resets SizeID to -999 and SizeName to "" and returns false.
                if (mydiscount.ToList().Count <= 0)
                {
                    SizeID = -999;
                    SizeName = "";
                    return false;
                }
                SizeID = mydiscount.ToList().FirstOrDefault().ID;
                SizeName = mydiscount.ToList().FirstOrDefault().ItemName;
                return true;
            }
            finally
            {
                myfirst.Connection.Close();
                myfirst.Dispose();
                myConn.Dispose();
            }
        }

        /// <summary>
        /// 写操作日志
        /// </summary>
        public static void WritePosLog(string PosLog,string FuncCode)
        {
            IDbConnection myConn;
            BasicInfor myfirst;
            myConn = ReadAllOpt.GetConnectionNew(0);
            myfirst = new BasicInfor(myConn);
            if (myfirst.Connection.State == ConnectionState.Closed)
                myfirst.Connection.Open();
            try
            {
                // The function name for FuncCode prefixes the log text. An unknown code or an
                // empty name leaves the prefix empty.
                var oFuncName = from o in myfirst.tsysfunc
                                        where o.FuncCode == FuncCode
                                        select o.FuncName;
                string pFuncName = oFuncName.FirstOrDefault();
                string vFuncName = "";
                if (pFuncName != null && pFuncName != "")
                {
                    vFuncName = pFuncName;
                }

                HistLSPosLog myEntity = new HistLSPosLog();
                // Each log row gets a fresh GUID string as its key.
                myEntity.ID = Convert.ToString(Guid.NewGuid());
                myEntity.DesOperation = vFuncName + PosLog;
                myEntity.FuncCode = FuncCode;
                // IsUpSend "0", an empty UploadTime and StoreID -999 are the values stored on
                // every new row.
                myEntity.IsUpSend = "0";
                myEntity.OrganID = CurrUserLogin.OragId;
                // A non-numeric PosCode throws here. The outer catch logs that failure and no row
                // is written.
                myEntity.POSID = Int32.Parse(CurrUserLogin.PosCode);
                myEntity.StoreID = -999;
                myEntity.UploadTime = "";
                // Any exception while reading the cashier ID leaves UserID null instead of
                // aborting the log write.
                try
                {
                    myEntity.UserID = CurrUserLogin.CurrentUserRight.CashierID;
                }
                catch (Exception)
                {
                    myEntity.UserID = null;
                }
                // The timestamp is stored as text in year-month-day hour:minute:second form.
                myEntity.sDateTime = CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                myfirst.HistLSPosLog.InsertOnSubmit(myEntity);
                WXLog.Debug("登录时间11：" + CurrentDateTime.Now.ToString());
                myfirst.SubmitChanges();
                WXLog.Debug("登录时间12：" + CurrentDateTime.Now.ToString());
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so a logging error never reaches the caller.
                WXLog.Error("写操作日志失败", ex);
            }
            finally
            {
                myfirst.Dispose();
                myConn.Dispose();
            }
        }

        /// <summary>
        /// 获取线上退款数据的小票号
        /// </summary>
        public static string GetMaxLsNo(string CurrDate)
        {
            IDbConnection myConn;
            BasicInfor myfirst;
            myConn = ReadAllOpt.GetConnectionNew(0);
            myfirst = new BasicInfor(myConn);
            if (myfirst.Connection.State == ConnectionState.Closed)
                myfirst.Connection.Open();
            try
            {
                // The receipt prefix is the last three characters of PosCode followed by CurrDate
                // minus its first two characters. For an 8-character CurrDate this is a
                // 9-character prefix ahead of a 4-digit serial.
                string tPosCode = CurrUserLogin.PosCode.Substring(CurrUserLogin.PosCode.Length - 3, 3);
                string beginCode = tPosCode + CurrDate.Substring(2);//前面截去了2个字符;
                string endCode = tPosCode + CurrDate.Substring(2) + "9999";
                string oMax = "";
                // In table mode the highest number is taken from PosSaleOrder, otherwise from
                // PosSale. Both match on the prefix and use string Max, which orders equal-width
                // serials correctly.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    var myMax = from o in myfirst.PosSaleOrder
                                where o.salecode.StartsWith(beginCode)
                                select o.salecode;
                    oMax = myMax.Max();
                }
                else
                {
                    var myMax = from o in myfirst.PosSale
                                where o.salecode.StartsWith(beginCode)
                                select o.salecode;
                    oMax = myMax.Max();
                }
                if (oMax != null && oMax != "")
                {
                    string oNewNo = "0001";
                    try
                    {
                        // Substring(9) reads the serial after the 9-character prefix. For example,
                        // serial 0042 parses to 42 and 43 is formatted to width 4 with "0". A
                        // parse failure falls back to "0001".
                        int iNewNo = Convert.ToInt32(oMax.Substring(9)) + 1;
                        oNewNo = PosPub.StrByRightFormat(Convert.ToString(iNewNo), 4, "0");
                    }
                    catch (Exception)
                    {
                        oNewNo = "0001";
                    }
                    return tPosCode + CurrDate.Substring(2) + oNewNo;
                }
                // With no local number for the prefix, the web API is asked for the latest number,
                // and the result is parsed as JSON.
                string rst = PosApi.GetMaxLsNo();
                JObject json = PosApi.JsonToJobject(rst);
                bool reqresult = (bool)json["isSuccess"];
                if (reqresult)
                {
                    string omaxlyzfsno = (string)json["data"];
                    // The API number is used only if the six characters before its last four match
                    // the date part of CurrDate. Otherwise numbering restarts at "0001".
                    if (omaxlyzfsno != null && omaxlyzfsno != "" && omaxlyzfsno.Substring(omaxlyzfsno.Length - 10, 6).Equals(CurrDate.Substring(2)))
                    {
                        string oNewNo = "0001";
                        try
                        {
                            int iNewNo = Convert.ToInt32(omaxlyzfsno.Substring(9)) + 1;
                            oNewNo = PosPub.StrByRightFormat(Convert.ToString(iNewNo), 4, "0");
                        }
                        catch (Exception)
                        {
                            oNewNo = "0001";
                        }
                        return tPosCode + CurrDate.Substring(2) + oNewNo;
                    }
                    else
                    {
                        return tPosCode + CurrDate.Substring(2) + "0001";
                    }
                }else
                {
                    // An unsuccessful API reply also restarts the serial at "0001" for this POS
                    // and date.
                    return tPosCode + CurrDate.Substring(2) + "0001";
                }              
            }
            finally
            {
                myfirst.Connection.Close();
                myfirst.Dispose();
                myConn.Dispose();
            }
        }

        /// <summary>
        /// 获取当前交班销售单汇总的最大小票码
        /// </summary>
        public static string GetCurrMaxLsNo(string CurrDate)
        {
            IDbConnection myConn;
            BasicInfor myfirst;
            myConn = ReadAllOpt.GetConnectionNew(0);
            myfirst = new BasicInfor(myConn);
            if (myfirst.Connection.State == ConnectionState.Closed)
                myfirst.Connection.Open();
            try
            {
                string tPosCode = CurrUserLogin.PosCode.Substring(CurrUserLogin.PosCode.Length - 3, 3);
                string beginCode = tPosCode + CurrDate.Substring(2);//前面截去了2个字符;
                string endCode = tPosCode + CurrDate.Substring(2) + "9999";
                // Receipt numbers are taken from HistLsSum rows that start with the POS-and-date
                // prefix.
                var myMax = from o in myfirst.HistLsSum
                            where o.LsNo.StartsWith(beginCode)
                            select o.LsNo;
                // Max returns null when no row matches, and the method then returns an empty
                // string instead of a number.
                string oMax = myMax.Max();
                if (oMax != null && oMax != "")
                {
                    return oMax;
                }
                else
                {
                    return "";
                }
            }
            finally
            {
                myfirst.Connection.Close();
                myfirst.Dispose();
                myConn.Dispose();
            }
        }
    }
}
