/*
 * Holds the state of the trade being rung up: member balances and contact details, bill-header
 * amounts and references, the payment-method fields prefixed with M, the staff who served, cashed
 * and issued goods, and cashier rights. Callers set and read the properties directly. The only
 * behaviour is CopyCurrTraceInfo, which builds a fresh instance from another one by copying a
 * fixed subset of properties and leaves every other property at its default.
 */
using System;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade.Info
{
    public partial class CurrTradeInfo
    {
        /// <summary>
        /// Does no work of its own; ReadAllOpt creates blank instances through it as targets for
        /// print snapshots.
        /// </summary>
        public CurrTradeInfo()
        { }
        public bool Receiption { get; set; }
        /// <summary>
        /// IntegBal and BalAdvance are decimal while the bill amounts below are double, so moving a
        /// value between the two groups needs an explicit conversion.
        /// </summary>
        public decimal IntegBal { get; set; }    //当前积分
        public decimal BalAdvance { get; set; }  //当前储值金额
        public decimal BalIntegral { get; set; } //会员积分
        public string NameBirthday { get; set; } //生日
        /// <summary>
        /// VipTel is not carried over by CopyCurrTraceInfo, unlike the member balances and birthday
        /// above it.
        /// </summary>
        public string VipTel { get; set; }

        #region 当前单据头数据

        /// <summary>
        /// BussType, TradeID and ApplID are copied by CopyCurrTraceInfo. CardID below is not, so a
        /// copy keeps CardName and CardCode but has CardID 0.
        /// </summary>
        public int BussType { get; set; }
        public int TradeID { get; set; }
        public int ApplID { get; set; } //结算方式
        public double DscMoney { get; set; }   //优惠金额
        public string Voucher { get; set; }    //凭证编号
        public string DscMemo { get; set; }    //优惠缘由
        public string Memo { get; set; }  //备注
        public string CardName { get; set; } //会员卡名
        public int CardID { get; set; }   //会员卡ID
        public string CardCode { get; set; }    //会员卡Code

        public string Direct { get; set; } //配送单
        /// <summary>
        /// BalAmount, BalPayAmount and TicketBal all reach a copy, so a copied trade keeps its due,
        /// paid and change amounts.
        /// </summary>
        public double BalAmount { get; set; }    //应收金额
        public double BalPayAmount { get; set; } //支付金额
        public double TicketBal { get; set; }     //现金找零    
        public DateTime m_CloseTime { get; set; } //单据时间 


        //==挂单功能新增====
        public string StockName { get; set; }   //当前提货仓库
        /// <summary>
        /// StockName and StockID are not part of CopyCurrTraceInfo, so a copy starts with no stock
        /// set.
        /// </summary>
        public int StockID { get; set; }      //当前货仓仓库

        //==优惠功能新增====
        public double OfflineVipDscTmpMoney { get; set; }  //临时VIP优惠金额
        /// <summary>
        /// None of the discount-limit or VIP-discount values in this group is copied by
        /// CopyCurrTraceInfo; a copy has them all at 0.
        /// </summary>
        public double TmpVPrm { get; set; }      //VIP优惠金额
        public double HDscAmount { get; set; } //手工优惠金额上限控制
        public double HDscRate { get; set; }   //手工优惠比率上限控制                                                 

        /// <summary>
        /// Held as a plain int; nothing here checks that it stays within the five listed kinds.
        /// </summary>
        public int VipTypeDetailResult { get; set; } //VIP子类型
        //VIP子类型有五种
        //1：非会员，未享有特价优惠，不可享有积分
        //2：非会员，未享有特价优惠，可享有积分
        //3：会员，未享有特价优惠，可享有积分
        //4：非会员，享有特价优惠，可享有积分
        //5：会员，享有特价优惠，可享有积分     

        public double MId { get; set; }
        /// <summary>
        /// The M-prefixed payment-method group is never copied by CopyCurrTraceInfo. A copy has
        /// strings null, numbers 0, and MasSale and MReturn set to the char '\0'.
        /// </summary>
        public string MFtype { get; set; }
        public string MPaycode { get; set; }
        public string MName { get; set; }
        public double MRate { get; set; }
        public char MasSale { get; set; }
        public char MReturn { get; set; }
        public int MAllowActive { get; set; }
        public int MRateExclusion { get; set; }
        public int MAllowType { get; set; }
        public int MValtInputMaxValue { get; set; }
        public int MLabelTable { get; set; }
        public string MParentCode { get; set; }
        public int MCashBox { get; set; }
        public string MActive { get; set; }
        public double ICBalAmount { get; set; }
        public int Mstate { get; set; }
        public string Mcode { get; set; }
        public int Mfocus { get; set; }

        #endregion

        /// <summary>
        /// 错误标记
        /// </summary>
        public bool Errored { get; set; }
        /// <summary>
        /// 获取或设置账单编号//流水号
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// SaleId and StayGoodsID are copied together with ID.
        /// </summary>
        public string SaleId { get; set; }
        public string StayGoodsID { get; set; }

        /// <summary>
        /// 营业员ID
        /// </summary> 
        public int GoodsManID { get; set; }
        /// <summary>
        /// 收款员ID
        /// </summary> 
        public int CashGoodsManID { get; set; }
        /// <summary>
        /// 领料员ID
        /// </summary> 
        public int AllotGoodsManID { get; set; }
        /// <summary>
        /// 促销还是VIP ，1 --促销，2-----VIP，0-----无促销或VIP
        /// </summary>
        public int SaleMode { get; set; }
        /// <summary>
        /// 零售业务类型//0-零售开单，1-零售退货；2-订货会货品分货开单
        /// 3------零售订单交货开单4---零售订单退货开单
        /// </summary>
        public int SaleType { get; set; }
        /// <summary>
        /// 单据号
        /// </summary>
        public string FNumber { get; set; }
        /// <summary>
        /// 原单据号，退货时用
        /// </summary>
        public string OldNumber { get; set; }
        /// <summary>
        /// 客户ID
        /// </summary>
        public int CustID { get; set; }
        /// <summary>
        /// 客户地址
        /// </summary>
        public string CustAddr { get; set; }
        /// <summary>
        /// 客户电话
        /// </summary>
        public string CustTele { get; set; }


        /// <summary>
        /// Copied by CopyCurrTraceInfo along with BussType.
        /// </summary>
        public bool UsingVoucher { get; set; }

        /// <summary>
        /// 会员折扣
        /// </summary>
        public Decimal Rebate { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 是否已挂单
        /// </summary>
        public bool HaveHang { get; set; }

        /// <summary>
        /// 是否开启礼包打印
        /// </summary>
        public bool IsPrintGift { get; set; }


        /// <summary>
        /// currCash and currPer are object references that CopyCurrTraceInfo leaves null in the
        /// copy.
        /// </summary>
        public CashierRight currCash { get; set; }
        public PosAuthority currPer { get; set; }

        /// <summary>
        /// authbrance and ServicesVendorID are not copied either.
        /// </summary>
        public string authbrance { get; set; }
        public int ServicesVendorID { get; set; }

        /// <summary>
        /// Builds a new CurrTradeInfo from mydata rather than from this instance, so it can be
        /// called on any instance. Only the properties assigned below reach the copy, one by one:
        /// value fields become independent, and strings share the same immutable text. Passing null
        /// throws NullReferenceException at the first read.
        /// </summary>
        public CurrTradeInfo CopyCurrTraceInfo(CurrTradeInfo mydata)
        {
            CurrTradeInfo mytemp = new CurrTradeInfo();
            // setdata is only a second name for mydata; it is read directly and no snapshot is
            // taken first.
            var setdata = mydata;
            mytemp.ID = setdata.ID;
            mytemp.SaleId = setdata.SaleId;
            mytemp.StayGoodsID = setdata.StayGoodsID;
            mytemp.GoodsManID = setdata.GoodsManID;
            mytemp.CashGoodsManID = setdata.CashGoodsManID;
            mytemp.AllotGoodsManID = setdata.AllotGoodsManID;
            mytemp.SaleMode = setdata.SaleMode;
            mytemp.SaleType = setdata.SaleType;
            mytemp.FNumber = setdata.FNumber;
            mytemp.OldNumber = setdata.OldNumber;
            mytemp.CustID = setdata.CustID;
            mytemp.CustName = setdata.CustName;
            mytemp.CustAddr = setdata.CustAddr;
            mytemp.CustTele = setdata.CustTele;
            mytemp.IntegBal = setdata.IntegBal;
            mytemp.BalAdvance = setdata.BalAdvance;
            mytemp.BalIntegral = setdata.BalIntegral;
            mytemp.NameBirthday = setdata.NameBirthday;
            mytemp.MobilePhone = setdata.MobilePhone;
            mytemp.UsingVoucher = setdata.UsingVoucher;
            mytemp.BussType = setdata.BussType;
            mytemp.TradeID = setdata.TradeID;
            mytemp.ApplID = setdata.ApplID;
            mytemp.DscMoney = setdata.DscMoney;
            mytemp.Voucher = setdata.Voucher;
            mytemp.DscMemo = setdata.DscMemo;
            mytemp.Memo = setdata.Memo;
            mytemp.CardName = setdata.CardName;
            mytemp.CardCode = setdata.CardCode;
            mytemp.Direct = setdata.Direct;
            mytemp.BalAmount = setdata.BalAmount;
            mytemp.BalPayAmount = setdata.BalPayAmount;
            mytemp.TicketBal = setdata.TicketBal;
            // m_CloseTime is copied as is, so a copy keeps the original bill time rather than the
            // moment of copying.
            mytemp.m_CloseTime = setdata.m_CloseTime;
            mytemp.Rebate = setdata.Rebate;
            // Last value carried over. Errored, HaveHang, IsPrintGift and Remark are never
            // assigned, so they stay false or null in the copy.
            mytemp.Receiption = setdata.Receiption;
            return mytemp;
        }
    }
}
