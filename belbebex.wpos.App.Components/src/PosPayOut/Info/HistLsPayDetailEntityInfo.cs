using System;

namespace belbebex.wpos.App.Components.PosPayOut.Info
{
     /// <summary>
     /// Serializable, so instances can be copied or persisted as one payment line of a trade.
     /// </summary>
     [Serializable]//读取交易流水
    public class HistLsPayDetailEntityInfo
    {
        /// <summary>
        /// 当前付款信息在付款明细中的序号
        /// </summary>
        public int RecOrder { get; set; }


         /// <summary>
        /// 自动ID
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 付款方式编码
        /// </summary>
        public string PayType { get; set; }
        /// <summary>
        /// 付款方式名称
        /// </summary>
        public string PayName { get; set; }

        /// <summary>
        /// 是否现金找零
        /// </summary>
        public bool IsChange { get; set; }

        /// <summary>
        /// 换取的券
        /// </summary>
        public string IsGetCode { get; set; }


        /// <summary>
        /// Stored value or points balance before this payment line.
        /// </summary>
        public decimal OldBalance { get; set; }//原来积分或储值金额


        /// <summary>
        /// Stored value or points balance after this payment line.
        /// </summary>
        public decimal ScoreBalance { get; set; }//本次积分或储值金额

        /// <summary>
        /// Points exchange factor used when this payment line is paid with points.
        /// </summary>
        public decimal PointsFactor { get; set; }//积分兑换系数

        /// <summary>
        /// 付款金额
        /// </summary>
        public decimal PayTotal { set; get; }
        /// <summary>
        /// 币种汇率
        /// </summary>
        public decimal ExchgRate { get; set; }

        /// <summary>
        /// 值原始金额的介入
        /// </summary>
        public decimal OriginTotal { set; get; }
        /// <summary>
        /// 付款方式id
        /// </summary>
        public string PayID { get; set; }
        /// <summary>
        /// 会员名称
        /// </summary>
        public string VipName { get; set; }
        /// <summary>
        /// 会员id
        /// </summary>
        public int VipID { get; set; }
        /// <summary>
        /// 禁止整单折扣标识(用于储值支付方式控制金额)
        /// </summary>
        public string NoDsc { get; set; }

        /// <summary>
        /// 国外券的种类 1为CUP,2为JCB
        /// </summary>
        public string GWQKindCode { get; set; }


        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// 最后更新时间
        /// </summary>
        public  DateTime LastUpdateAt { get; set; }

        /// <summary>
        /// 外围交易流水号 支付宝和微信付款管理
        /// </summary>
        public string OutTradeNo { get; set; }

        /// <summary>
        ///是否需要插入3方 支付宝和微信付款管理
        /// </summary>
        public bool IsNeedInsert { get; set; }

        //用于优惠券和积分的问题
        public bool IsBalance { get; set; }


        /// <summary>
        /// Flags the line as paid with points, as opposed to IsBalance for coupon and balance use.
        /// </summary>
        public bool IsScore { get; set; }
        public string vipCardNo { get; set; }
        public string vipCode { get; set; }

        /// <summary>
        /// 储值本地码
        /// </summary>
        public string nLocadId { get; set; }

        /// <summary>
        /// 其他方式生成的外码
        /// </summary>
        public string otherCode  { get; set; }

        /// <summary>
        /// Flags the payment line as a voucher.
        /// </summary>
        public bool isvoucher
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as a string flag, unlike the other flags here, which are bool.
        /// </summary>
        public string isRenew
        {
            get;
            set;
        }

        #region 优惠券和面值，类型属性
        /// <summary>
        /// 券代码
        /// </summary>
        public string YHQCode
        {
            get;
            set;
        }

        /// <summary>
        /// 券类型
        /// </summary>
        public string YHQType
        {
            get;
            set;
        }

        #endregion
        /// <summary>
        /// 是否手工录入，用于类别99
        /// </summary>
        public bool IsByHand { get; set; }
    }
}
