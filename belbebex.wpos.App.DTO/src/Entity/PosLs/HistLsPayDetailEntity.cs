using System;

namespace belbebex.wpos.App.DTO.Entity.PosLs
{
    /// <summary>
    /// 销售单_销售付款方式明细表
    /// </summary>
    [Serializable]
    public class HistLsPayDetailEntity : BaseEntity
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
        /// 小票号
        /// </summary>
        public string LsId
        {
            get;
            set;
        }
        /// <summary>
        /// 付款类型
        /// </summary>
        public string PayType
        {
            get;
            set;
        }
        /// <summary>
        /// 付款代号
        /// </summary>
        public string PayCode
        {
            get;
            set;
        }
        /// <summary>
        /// 会员卡号
        /// </summary>
        public int? VipId
        {
            // Member card number held as an int, so leading zeros cannot survive.
            get;
            set;
        }
        /// <summary>
        /// 付款金额
        /// </summary>
        public decimal? Amount
        {
            // Amount actually taken; OldAmount keeps the figure before any adjustment.
            get;
            set;
        }
        /// <summary>
        /// 原始金额
        /// </summary>
        public decimal? OldAmount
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
            return @"HistLsPayDetail";
        }
    }
}
