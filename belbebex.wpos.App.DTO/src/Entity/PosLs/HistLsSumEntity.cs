using System;

namespace belbebex.wpos.App.DTO.Entity.PosLs
{
    /// <summary>
    /// 销售明细流水汇总帐
    /// </summary>
    [Serializable]
    public class HistLsSumEntity : BaseEntity
    {
        /// <summary>
        /// 主表
        /// </summary>
        public string Id
        {
            get;
            set;
        }

        /// <summary>
        /// 台POS号
        /// </summary>
        public int PosId
        {
            get;
            set;
        }
        /// <summary>
        /// 归属总部
        /// </summary>
        public int OrganId
        {
            get;
            set;
        }
        /// <summary>
        /// 经营类型
        /// </summary>
        public int StoreId
        {
            get;
            set;
        }
        /// <summary>
        /// 小票号
        /// </summary>
        public string LsNo
        {
            // Named LsNo here but LsId in the detail and payment entities, so joins must map the
            // two names.
            get;
            set;
        }
        /// <summary>
        /// 小票时间
        /// </summary>
        public string SDateTime
        {
            get;
            set;
        }
        /// <summary>
        /// 交易类型
        /// </summary>
        public string TradeFlag
        {
            get;
            set;
        }
        /// <summary>
        /// 收营员ID
        /// </summary>
        public int? CashierId
        {
            get;
            set;
        }
        /// <summary>
        /// 优惠金额
        /// </summary>
        public decimal? DscTotal
        {
            get;
            set;
        }
        /// <summary>
        /// 售货金额
        /// </summary>
        public decimal? Total
        {
            get;
            set;
        }
        /// <summary>
        /// 总付款方式金额
        /// </summary>
        public decimal? TotalPay
        {
            // Sum of payment amounts; Change is the surplus handed back, roughly TotalPay minus
            // Total, e.g. 100 - 86.5 = 13.5.
            get;
            set;
        }
        /// <summary>
        /// 找零金额
        /// </summary>
        public decimal? Change
        {
            get;
            set;
        }
        /// <summary>
        /// 顾客类型
        /// </summary>
        public string CustType
        {
            get;
            set;
        }
        /// <summary>
        /// 会员卡号
        /// </summary>
        public int? VipId
        {
            get;
            set;
        }
        /// <summary>
        /// 发票号
        /// </summary>
        public string InvCode
        {
            get;
            set;
        }
        /// <summary>
        /// 会员金额
        /// </summary>
        public decimal? VipTotal
        {
            get;
            set;
        }
        /// <summary>
        /// 销售积分
        /// </summary>
        public decimal? Tscore
        {
            // Points earned by the sale, separate from the member's point balance in VipScore.
            get;
            set;
        }
        /// <summary>
        /// 会员积分
        /// </summary>
        public decimal? VipScore
        {
            get;
            set;
        }
        /// <summary>
        /// 交易备注
        /// </summary>
        public string TradeMemo
        {
            get;
            set;
        }

        /// <summary>
        /// 是否上送
        /// </summary>
        public string IsUpSend
        {
            get;
            set;
        }
        /// <summary>
        /// 交易优惠金额
        /// </summary>
        public decimal? TranDscTotal
        {
            get;
            set;
        }
        /// <summary>
        /// 上送时间
        /// </summary>
        public string UploadTime
        {
            get;
            set;
        }

        /// <summary>
        /// 实体映射表名
        /// </summary>
        /// <returns></returns>
        public override string EntityTableName()
        {
            return @"HistLsSum";
        }
    }
}
