using System;

namespace belbebex.wpos.App.DTO.Entity.PosLs
{
    /// <summary>
    /// 其他明细流水帐
    /// </summary>
    [Serializable]
    public class HistOtherLsEntity : BaseEntity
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
        /// 额外金额
        /// </summary>
        public decimal? Total
        {
            // Extra amount of the non-sale transaction, with no split into discount or payment.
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
            return @"HistOtherLs";
        }
    }
}
