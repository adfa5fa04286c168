using System;

namespace belbebex.wpos.App.DTO.Entity
{
    /// <summary>
    /// 商品基本资料表
    /// </summary>

    [Serializable]
    public class ProductEntity
    {
        /// <summary>
        /// Empty constructor kept so serializers can create instances.
        /// </summary>
        public ProductEntity()
        { }

        /// <summary>
        /// main 商品ID
        /// </summary>
        public int? ID
        {
            // Nullable ID so a new product can be sent before it has a key.
            get;
            set;
        }

        /// <summary>
        /// 商品货号
        /// </summary>
        public string ProdCode
        {
            get;
            set;
        }

        /// <summary>
        /// 条码
        /// </summary>
        public string BarCode
        {
            get;
            set;
        }

        /// <summary>
        /// 商品名称 
        /// </summary>
        public string ProdName
        {
            get;
            set;
        }

        /// <summary>
        /// 商品简称
        /// </summary>
        public string ShortName
        {
            get;
            set;
        }

        /// <summary>
        /// 助记码
        /// </summary>
        public string AidCode
        {
            get;
            set;
        }


        /// <summary>
        /// 所属品类
        /// </summary>
        public int? ClsID
        {
            get;
            set;
        }
        
        /// <summary>
        ///供应商ID
        /// </summary>
        public int? SupID
        {
            get;
            set;
        }

        /// <summary>
        /// 系统现在不能使用
        /// </summary>
        public string ColorSize
        {
            get;
            set;
        }
        /// <summary>
        /// 颜色组
        /// </summary>
        public int? ColorGrpID
        {
            get;
            set;
        }
        /// <summary>
        /// 尺码组
        /// </summary>
        public int? SizeGrpID
        {
            get;
            set;
        }
        /// <summary>
        /// 品牌ID
        /// </summary>
        public int? BrandID
        {
            get;
            set;
        }
        /// <summary>
        /// 商品规格
        /// </summary>
        public string Spec
        {
            get;
            set;
        }
        /// <summary>
        /// 产地
        /// </summary>
        public string ProdAdr
        {
            get;
            set;
        }
        /// <summary>
        /// 商品单位
        /// </summary>
        public string Unit
        {
            get;
            set;
        }

        /// <summary>
        /// 父单位
        /// </summary>
        public string PUnit
        {
            get;
            set;
        }

        /// <summary>
        /// 父单位数量
        /// </summary>
        public decimal? PUnitAmt
        {
            // Number of base units in one parent unit, e.g. PUnit "box", Unit "bottle", PUnitAmt
            // 12.
            get;
            set;
        }

        /// <summary>
        /// 商品类型：P商品 S服务
        /// </summary>
        public string ProdType
        {
            get;
            set;
        }

        /// <summary>
        /// 扣率标志，1按ProdType 2按品牌 3按保底毛利
        /// </summary>
        public string ScaleType
        {
            // Coded string: 1 by ProdType, 2 by brand, 3 by guaranteed margin.
            get;
            set;
        }

        /// <summary>
        /// 数量控制标志.0不控制.1停零售.2停进货.3停零售+进货
        /// </summary>
        public string IsIntCount
        {
            // 0 is no control, 1 stops retail, 2 stops purchasing, 3 stops both.
            get;
            set;
        }

        /// <summary>
        /// 包装条码
        /// </summary>
        public string BoxCode
        {
            get;
            set;
        }
        /// <summary>
        /// 包装价
        /// </summary>
        public decimal? BoxPrice
        {
            get;
            set;
        }
        /// <summary>
        /// 零售吊牌价
        /// </summary>
        public decimal? StdPrice
        {
            // Tag price, kept separate from StdOPrice, the original retail price.
            get;
            set;
        }

        /// <summary>
        /// 零售原价
        /// </summary>
        public decimal? StdOPrice
        {
            get;
            set;
        }

        /// <summary>
        /// 会员价1
        /// </summary>
        public decimal? VipPrice1
        {
            get;
            set;
        }

        /// <summary>
        /// 会员价2
        /// </summary>
        public decimal? VipPrice2
        {
            get;
            set;
        }
        /// <summary>
        /// 会员价3
        /// </summary>
        public decimal? VipPrice3
        {
            get;
            set;
        }
        /// <summary>
        /// 批发价
        /// </summary>
        public decimal? WPrice
        {
            get;
            set;
        }
        /// <summary>
        /// 零售保底
        /// </summary>
        public decimal? PSPrice
        {
            get;
            set;
        }
        /// <summary>
        /// 库存下限
        /// </summary>
        public decimal? KCCount
        {
            get;
            set;
        }

        /// <summary>
        /// 进项税率
        /// </summary>
        public decimal? OTax
        {
            // Tax rates as decimals; whether they are fractions or percentages is not fixed here.
            get;
            set;
        }

        /// <summary>
        /// 销项税率
        /// </summary>
        public decimal? STax
        {
            get;
            set;
        }

        /// <summary>
        /// 控价类型：0不控、1控进、2控售、3控进售
        /// </summary>
        public string PControl
        {
            // 0 no control, 1 purchase, 2 sale, 3 purchase and sale; a string like the other code
            // fields.
            get;
            set;
        }
        /// <summary>
        /// 有效期控制
        /// </summary>
        public int? ValidDays
        {
            get;
            set;
        }

        /// <summary>
        /// 进场扣点是否固定
        /// </summary>
        public int GatherIsFix
        {
            // Only non-nullable number besides none, so it defaults to 0 when unset.
            get;
            set;
        }
        
        /// <summary>
        /// 进场扣点
        /// </summary>
        public int? GatherRate
        {
            get;
            set;
        }

        /// <summary>
        /// 备注一
        /// </summary>
        public string ProdMemo1
        {
            get;
            set;
        }
        /// <summary>
        /// 备注二
        /// </summary>
        public string ProdMemo2
        {
            get;
            set;
        }
        /// <summary>
        /// 代销扣点类型
        /// </summary>
        public int? TakeIsFix
        {
            get;
            set;
        }
        /// <summary>
        /// 代销扣点
        /// </summary>
        public int? TakeRate
        {
            // Int rate, so fractional deduction rates cannot be stored.
            get;
            set;
        }

        /// <summary>
        /// 删除标记
        /// </summary>
        public bool? Deleted
        {
            get;
            set;
        }
        /// <summary>
        /// 创建人编码
        /// </summary>
        public int? CreatedUser
        {
            get;
            set;
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreatedTime
        {
            get;
            set;
        }
        /// <summary>
        /// 修改人编码
        /// </summary>
        public int? ModifiedUser
        {
            get;
            set;
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? ModifiedTime
        {
            get;
            set;
        }
    }
}
