using System;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade.Info
{
    /// <summary>
    /// Working state of the order currently being rung up: customer, VIP, running totals, discounts
    /// and the e未来 card fields.
    /// </summary>
    public partial class CurrTradeInfo
    {
        /// <summary>
        ///  交易流水号码(本地生成)+eFutureRcode+eFutureVseqno
        /// </summary>
        public string LsNo { get; set; }
        /// <summary>
        /// 台号(带出为点菜台号)
        /// </summary>
        public string DeskNo { get; set; }
        /// <summary>
        /// 中间变量台号[Pos菜单查询，当SS的时候赋值上去，和FK关联，在VIP会员查询，当SS的时候，赋值给participantId，上传时顾客编号]
        /// </summary> 
        public string DeskNoCopy { get; set; }
        /// <summary>
        /// 交易类型标识
        /// </summary>
        public string TradeFlag { get; set; }
        /// <summary>
        /// 上笔流水
        /// </summary>
        public string LastLsNo { get; set; }
        /// <summary>
        /// 顾客类型
        /// </summary>
        public string CustType { get; set; }
        /// <summary>
        /// 顾客名称
        /// </summary>
        public string CustName { get; set; }
        /// <summary>
        /// VIP会员ID(主键)
        /// </summary>
        public int VipID { get; set; }
        /// <summary>
        /// VIP会员卡号
        /// </summary>
        public string VipCode { get; set; }
        /// <summary>
        /// VIP会员名称
        /// </summary>
        public string VipName { get; set; }
        /// <summary>
        /// VIP会员类型
        /// </summary>
        public PosMemberGrade VipType { get; set; }
        /// <summary>
        /// 电话号码
        /// </summary>
        public string PhoneNo { get; set; }
        /// <summary>
        /// 手机
        /// </summary>
        public string MobilePhone { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 预约或者外卖取货时间
        /// </summary>
        public string TakeAwayTime { get; set; }
        /// <summary>
        /// 当前单品总计(不含整单优惠,包含折扣)
        /// </summary>
        public decimal currTotal { get; set; }
        /// <summary>
        /// 当前数量统计
        /// </summary>
        public decimal currCount { get; set; }
        /// <summary>
        /// 当前单品折扣统计(折扣总金额)
        /// </summary>
        public decimal currDscTotal { get; set; }
        /// <summary>
        /// 转菜单引入的点菜数量
        /// </summary>
        public decimal CurrCountp { get; set; }
        /// <summary>
        /// 交易总金额
        /// </summary>
        public decimal Total { get; set; }
        /// <summary>
        /// 之前的总金额
        /// </summary>
        public decimal PreTotal { get; set; }
        /// <summary>
        /// 追单总金额
        /// </summary>  
        public decimal XuDanTotal { get; set; }
        /// <summary>
        /// 是否追单
        /// </summary>
        public bool IsInXudan { get; set; }
        /// <summary>
        /// 已付款金额
        /// </summary>
        public decimal PayedTotal { get; set; }
        /// <summary>
        /// 折扣金额
        /// </summary>
        public decimal DscTotal { get; set; }
        /// <summary>
        /// VIP折扣金额
        /// </summary>
        public decimal VipDscTotal { get; set; }
        /// <summary>
        /// 优免金额
        /// </summary>
        public decimal FreeTotal { get; set; }
        /// <summary>
        /// 自动折扣金额
        /// </summary>
        public decimal AutoDscTotal { get; set; }
        /// <summary>
        /// 整单促销金额
        /// </summary>
        public decimal TranDsc { get; set; }
        /// <summary>
        /// 付款合计金额
        /// </summary>
        public decimal TotalPay { get; set; }
        /// <summary>
        /// 找零金额
        /// </summary>
        public decimal Change { get; set; }
        /// <summary>
        /// Change amount as display text, kept next to the decimal Change value.
        /// </summary>
        public string ChangeStr { get; set; }
        /// <summary>
        /// 是否赠菜
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool IsFreeofCharge{get;set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Des { get; set; }
        /// <summary>
        /// 退菜原因
        /// </summary>
        public GiveBackReason RetreatReason { get; set; }
        /// <summary>
        /// 退菜原因编号
        /// </summary>
        public string RetreatReasonSring { get; set; }
        /// <summary>
        /// e未来RCode
        /// </summary>
        public string eFutureRcode { get; set; }
        /// <summary>
        /// e未来Vseqno
        /// </summary>
        public int eFutureVseqno { get; set; }
        /// <summary>
        /// e未来Vseqno日子
        /// </summary>
        public DateTime eFutureVseqnoOldDate { get; set; }
        /// <summary>
        /// e未来st卡
        /// </summary>
        public string eFutureCZK { get; set; }
        /// <summary>
        /// e未来st卡V序号
        /// </summary>
        public int eFutureCZKVseqno { get; set; }


        /// <summary>
        /// 用餐人数
        /// </summary>
        public int PeopleAmount { get; set; }


        /// <summary>
        /// Table the current order is seated at; DeskNo holds the table number used for ordering.
        /// </summary>
        public int TableId { get; set; }

        /// <summary>
        /// 开台时间
        /// </summary>
        public DateTime TableopenAt { get; set; }

        /// <summary>
        /// 当前点菜单ID
        /// </summary>
        public string PosOrderId { get; set; }

        /// <summary>
        /// 口味要求附加金额
        /// </summary>
        public decimal FlavorPrice { get; set; }


        /// <summary>
        /// 总折扣百分比
        /// </summary>
        public decimal DscPer { get; set; }

        /// <summary>
        /// 总折扣金额
        /// </summary>
        public decimal DscAmt { get; set; }
    }
}
