/*
 * Data-transfer shapes for the POS web layer: third-party order requests and results, cash-box
 * opening, paged area, order and table queries, order-detail posting and bill upload, login and
 * option payloads, VIP lookups and generic server replies. The types only store values; the one
 * piece of behaviour is the PosOptItidInfo constructor, which starts its collections as empty
 * lists. Nullable members let a sender leave a field unset instead of sending 0. Some types nest
 * others, such as PosUploadOrderDataDto inside CloudSaleUploadPostClass and the three option lists
 * inside AdminOption.
 */
using Newtonsoft.Json;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Util.Utility;

namespace belbebex.wpos.App.Components.PosWeb.DTO
{
    #region 第三方接口
    /// <summary>
    /// 返回接口信息
    /// </summary>
    public class RequestOrderPostClass
    {
        /// <summary>
        /// 接口返回值Code
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 接口返回值Message
        /// </summary>
        public string resultMessage { get; set; }
        /// <summary>
        /// 接口返回报文
        /// </summary>
        public string resultBody { get; set; }


        /// <summary>
        /// Kept as text; no date format is enforced here.
        /// </summary>
        public string transTime { get; set; }
    }

    /// <summary>
    /// Order body for the third-party request. orderMoney and discount are double, while
    /// alreadyMoney is a string, so callers must convert between them explicitly.
    /// </summary>
    public class RequestOrderPostbodyClass
    {
        public string customerAccount { get; set; }
        public string machine { get; set; }
        public string version { get; set; }
        public string orderType { get; set; }
        public double orderMoney { get; set; }
        public double discount { get; set; }
        public string erpOrderNo { get; set; }
        public string createTime { get; set; }
        public string payState { get; set; }
        public string remark { get; set; }
        public string alreadyMoney { get; set; }
        public string getDate { get; set; }
        public string customerTel { get; set; }
        public string customerEmail { get; set; }
        public string customerCity { get; set; }
        public string customerDistrict { get; set; }
        public string customerName { get; set; }
        public string customerAddress { get; set; }
        /// <summary>
        /// Starts null until assigned.
        /// </summary>
        public List<RequestOrderPostbodyOrderLineClass> lineData { get; set; }

    }
    /// <summary>
    /// One order line: an item code and a whole-number quantity in number.
    /// </summary>
    public class RequestOrderPostbodyOrderLineClass
    {
        public string code { get; set; }
        public int number { get; set; }
        public string remark { get; set; }
    }

    #endregion

    /// <summary>
    /// Cash-box opening payload. tenantid, organid, storeid and createat are nullable, so an
    /// unknown value stays null instead of becoming 0 or DateTime.MinValue.
    /// </summary>
    public class PosCreatedOpenCash
    {
        public int? tenantid { get; set; }
        public string branchcode { get; set; }
        public string cashboxcode { get; set; }

         public int? organid { get; set; }
        public int? storeid { get; set; }

        public string maccode { get; set; }

        public string cashcode { get; set; }

        public DateTime? createat { get; set; }
    }

    /// <summary>
    /// 区域
    /// </summary>
    public class PosGetArea
    {
        /// <summary>
        /// Free-text filter paired with a page number.
        /// </summary>
        public string search { get; set; }
        public int CurrentPage { get; set; }
    }

    /// <summary>
    /// 获取菜市
    /// </summary>
    public class PosGetOrders
    {
        /// <summary>
        /// Order query with a flag, a text filter and a page number.
        /// </summary>
        public bool isNotDownload { get; set; }
        public string search { get; set; }
        public int CurrentPage { get; set; }
    }


    /// <summary>
    /// 获取订单
    /// </summary>
    public class PosGetOrderByCode
    {
        public string code { get; set; }
    }

    public class PosGetAllArea
    {
        public string lastdate { get; set; }
        /// <summary>
        /// CurrentPage is nullable here, unlike the other paged queries, so a request can leave
        /// paging unset.
        /// </summary>
        public int? CurrentPage { get; set; }
    }

    /// <summary>
    /// 桌台折现查询样式
    /// </summary>    
    public class PosTableQuery
    {
        /// <summary>
        /// id is nullable, so a query can omit the table.
        /// </summary>
        public int? id { get; set; }
        public string front { get; set; }
    }

    public class PosGetLocalOrder
    {
        public string sort { get; set; }
        public string search { get; set; }
        public int CurrentPage { get; set; }

    }

    public class PosGetAreaAndOrder
    {
        public string lastdate { get; set; }
        public int CurrentPage { get; set; }

    }
    /// <summary>
    /// 添加菜品
    /// </summary>
  
    public class PosCreatedOrUpdateOrderDetail
    {
        /// <summary>
        /// Starts null until assigned.
        /// </summary>
        public List<CloudSaleOrderDetailPostClass> orderDetailPostDto { get; set; }

        /// <summary>
        /// A single string rather than a list.
        /// </summary>
        public string posOrderInfoList { get; set; }//临时----

    }
    /// <summary>
    /// 加菜样式
    /// </summary>
    public class CloudSaleOrderDetailPostClass
    {
        /// <summary>
        /// Order-detail line. Money values are decimal, which holds base-10 amounts such as 0.1
        /// exactly.
        /// </summary>
        public int id { get; set; }
        public string remark { get; set; }
        public string itemcode { get; set; }
        public decimal saleprice { get; set; }
        public decimal itemnum { get; set; }
        public decimal itemamount { get; set; }
        public int printclasscode { get; set; }
        public int goodsunitid { get; set; }
        public string specialofferid { get; set; }
        public decimal originalprice { get; set; }
        public string benefitcode { get; set; }
        public decimal benefitamount { get; set; }
        public int isbenefit { get; set; }
        public decimal benefitrate { get; set; }
        public decimal dishamount { get; set; }

        public decimal packageamount { get; set; }

        /// <summary>
        /// linetype, printclassid and the amounts from percenttageamount onward are nullable, so a
        /// line can leave them unset.
        /// </summary>
        public int? linetype { get; set; }

        public string grouplinecode { get; set; }

        public int printstatus { get; set; }

        public int? printclassid { get; set; }

        public string closedflag { get; set; }

        public decimal? percenttageamount { get; set; }

        public decimal? returnpercent { get; set; }

        public decimal? returnamount { get; set; }

        public decimal? realamount { get; set; }
        public string label { get; set; }
    }


    public class PosOrderQuery
    {
        /// <summary>
        /// The date range is passed as two strings; no format is enforced here.
        /// </summary>
        public string date1 { get; set; }
        public string date2 { get; set; }
        public string tableName { get; set; }
        public int storeId { get; set; }
        public int posId { get; set; }
    }
    /// <summary>
    /// 账单数据上传
    /// </summary>
    public class CloudSaleUploadPostClass
    {
        /// <summary>
        /// Bill upload wrapper: a page index, a count and the payload.
        /// </summary>
        public int iDpage { get; set; }
        public int Count { get; set; }
        public PosUploadOrderDataDto data { get; set; }
    }

    /// <summary>
    /// 上传账单样式
    /// </summary>
    public class PosUploadOrderDataDto
    {
        /// <summary>
        /// One sale with its detail, payment, order and order-info collections; every member starts
        /// null until assigned.
        /// </summary>
        public PosSale Sale { get; set; }
        public IEnumerable<PosSaleDetail> SaleDetails { get; set; }
        public IEnumerable<PosSalePayment> SalePays { get; set; }
        public IEnumerable<PosSaleOrder> Orders { get; set; }

        /// <summary>
        /// Keyed by the PosSaleOrder objects themselves, so lookups use that type's equality, which
        /// is reference equality unless the type overrides Equals.
        /// </summary>
        public Dictionary<PosSaleOrder, IEnumerable<PosSaleOrderDetail>> OrderDetails { get; set; }

        public IEnumerable<PosOrderInfo> OrderInfos { get; set; }

        public IEnumerable<PosOrderDetail> OrderInfoDetails { get; set; }
    }

    /// <summary>
    /// 更改点餐状态参数
    /// </summary>
   
    public class PosUpdateOrderStatus
    {
        /// <summary>
        /// ids is a single string.
        /// </summary>
        public string ids { get; set; }
        public int category { get; set; }//预点预约 现点现约
        public int status { get; set; }
    }

    public class CheckPMStorePosIsOpen
    {

        public string MachCode { get; set; }
    }

    /// <summary>
    /// Three strings returned by a login call.
    /// </summary>
    public class DoLoginRes
    {
        public string Name { get; set; }
        public string code { get; set; }
        public string Info { get; set; }
    }

    public class AisleCreate
    {
        /// <summary>
        /// ItemList is an array, so its length is fixed once assigned.
        /// </summary>
        public string[] ItemList { get; set; }
        public int method { get; set; }
    }

    public class PosHandOverOrRecevieOptParam
    {
        public int posCashierWorkId { get; set; }

    }

    public class VipItemInformation
    {
        public int ExtraModelMale { get; set; }
        public int ExtraModelFemale { get; set; }
    }

    /// <summary>
    /// 保存登陆状态
    /// </summary>
    public class AdminOption
    {
        /// <summary>
        /// Flags are a mix of int and bool; IsBarCodeFlag, for example, carries three states, so it
        /// cannot be a bool.
        /// </summary>
        public int BillByHand { get; set; }
        public int IsBarCodeFlag { get; set; }  //0---------------条形码不需映射返回“”|1--------------条形码需映射且已存在返回相应代码以及多数量|2--------------条形码需映射但不存在返回“”,放到缓冲中
        public int IsMorePayCode { get; set; }//是否支持连续按相同收款方式代码生多笔记录
        public int EanLength { get; set; }   //商品编码长度
        public string EanFormat { get; set; }   //商品编码格式
        public int VipSysType { get; set; }//0-------内部VIP系统; 1-------外部VIP系统
        public string VIPDeviceCode { get; set; }
        public string VIPTentCode { get; set; }
        public string posNo { get; set; }
        //----------------------------------------------------

        public int IsDecimal { get; set; }//是否计算小数
        public bool IsSoundPlay { get; set; }//是否播放报价
        public bool blCutPaper { get; set; }//自动切纸
        public bool blPreLoad { get; set; }//启用预装载
        public int IsAmountCode { get; set; }//按商品金额编码时，启用连续生成记录
        public int IsVipFirstAndDsc { get; set; }
        public int BankPosType { get; set; }//（1----外联刷卡方式；2----内联刷卡方式）
        public string FMemo { get; set; }
        public bool IsReplay { get; set; }//是否启用冲正
        public bool IsNeedUpdate { get; set; }//是否启动前检测Update程序
        public bool BalanceAutoWeight { get; set; }//自动记录重量 0-------不记录；1--------记录

        #region POST集合
        /// <summary>
        /// The three option lists and SafeCards start null until assigned.
        /// </summary>
        public List<posPostPrint> posBPost { get; set; }
        public List<posPostPayment> posPPost { get; set; }
        public List<posPostSystemSet> posSetPost { get; set; }
        public List<SafeCard> SafeCards { get; set; }

        /// <summary>
        /// 商品编码控制设置
        /// fh27
        /// </summary>
        public class posPostPrint
        {
            /// <summary>
            /// Print and order-handling settings: every member is an int except RemarkName and
            /// PrintPrefixNew.
            /// </summary>
            public string RemarkName { get; set; }
            public int cutDegree { get; set; }
            public int autoCut { get; set; }
            public int IsNeedDeskNum { get; set; }
            public int NumShow { get; set; }
            public int IamgeShow { get; set; }

            public int IsAutoMerge { get; set; }
            public string PrintPrefixNew { get; set; }
            public int IsAutoPrint { get; set; }
            public int ReceviceAppOrder { get; set; }
            public int ReceviceWxOrder { get; set; }
            public int IsPrintFlavor { get; set; }
            public int IsPrintLabel { get; set; }
            public int ChuDaPacPrnTyp { get; set; }
            public int IsCreateWithoutCardMember { get; set; }
        }

        /// <summary>
        /// 收付款设置
        /// </summary>
        public class posPostPayment
        {
            /// <summary>
            /// Scale and paper settings; BarDegree is text while the rest are ints.
            /// </summary>
            public int CutLevel { get; set; }//切纸步长
            public int ScaleTotalType { get; set; }//计件方式
            public string BarDegree { get; set; }
            public int WeightLen { get; set; }//对应WeightLenthComboBox
            public int ScaleWeightQty { get; set; }//重量小数点位数
            public int ScaleBarMode { get; set; }//重量条码模式
        }

        /// <summary>
        /// 系统参数设置       
        /// </summary>
        public class posPostSystemSet
        {
            /// <summary>
            /// External VIP connection settings, all text except IsMorePayCode.
            /// </summary>
            public int IsMorePayCode { get; set; }//是否支持连续按相同收款方式代码生多笔记录
            public string VIPServer { get; set; }//连接用户-----NONE
            public string VIPUser { get; set; }//连接用户-----NONE
            public string VIPPass { get; set; }//连接密码-----NONE
            public string VIPPort { get; set; }//连接端口-----1433
            public string VIPDBName { get; set; }//连接数据库名称-----VipExterbal

            public string VIPCOLCONSUM { get; set; }//卡号标记位置   

            public string VIPCOLBALANCE { get; set; }//余额标记位置 

            public string VIPCOLDSC { get; set; }//折扣标记位置  

            public string VIPCOLVIP { get; set; }//VIP标记位置  

            public string VIPCOLREMAIN { get; set; }//积分标记位置 

            public string VIPCOLSTATE { get; set; }//状态标记位置
            public string VIPLIKECARD { get; set; }
            public string VIPLIKECOLCARD { get; set; }

            public string VIPLIKECOLSTATE { get; set; }//对应PluCodeWidthComboBox

            public string VipQueryType { get; set; }//双屏类型


            /// <summary>
            /// A plain string property, separate from the static ReadAllOpt.fileNameNew.
            /// </summary>
            public string fileNameNew { get; set; }

            /// <summary>
            /// A second SafeCards list, separate from the one on AdminOption itself.
            /// </summary>
            public List<SafeCard> SafeCards { get; set; }
        }
        #endregion
    }



    public class PosGetOpt
    {
        public string search { get; set; }
        public int CurrentPage { get; set; }
    }

   
    public class PosGetLsProd
    {
        public string code { get; set; }
    }

    public class PosGetSetPos
    {
        public string code { get; set; }
        public string text { get; set; }
    }
    

    public class PosGetUser
    {
        /// <summary>
        /// Three text fields for a user request.
        /// </summary>
        public string passWord { get; set; }
        public string userId { get; set; }
        public string verPassWord { get; set; }
    }


  
    /// <summary>
    /// 请求查询VIPs
    /// </summary>
    public class PosRequestx
    {
        
        public string LikeCard { get; set; }
        public string CommitCard { get; set; }

        /// <summary>
        /// length is text, not a number.
        /// </summary>
        public string length { get; set; }



        public string mode { get; set; }//1----读卡查询连接 2----手填查询连接

    }



    public class PosUpdateGrlsh
    {
        public string code { get; set; }

        public string grlsh { get; set; }
    }

    public class PosView
    {
        /// <summary>
        /// 获取或设置有效标志
        /// </summary>
        public string active { get; set; }

        /// <summary>
        /// 获取或设置授权区域
        /// </summary>
        public string authority { get; set; }

        /// <summary>
        /// discountamount and discountrate are non-nullable decimals, so an unset value reads as 0.
        /// </summary>
        public decimal discountamount { get; set; }

        public decimal discountrate { get; set; }
        /// <summary>
        /// 获取或设置生日
        /// </summary>
        public object birthday { get; set; }


        /// <summary>
        /// Rights travel as one string.
        /// </summary>
        public string cashierrightstring { get; set; }

        /// <summary>
        /// 获取或设置营业员编码
        /// </summary>
        public string clerkcode { get; set; }

        /// <summary>
        /// 获取或设置身份证号
        /// </summary>
        public string idcard { get; set; }

        /// <summary>
        /// 获取或设置入职日期
        /// </summary>
        public object entrydate { get; set; }


        /// <summary>
        /// Not nullable, so an unset id reads as 0.
        /// </summary>
        public int id { get; set; }


        public string loginpwd { get; set; }
    }

    public class PosOptKeyname
    { 
        public string keyname { get; set; }
        public string value { get; set; }
    }

    public class PosGetVips
    {
        public string PhoneNumber { get; set; }
    }

    public class PosGetM
    {
        public string searchContent { get; set; }
    }

    public class PosGetVip
    {
        public string id { get; set; }
    }

    public class PluRelation
    {
        /// <summary>
        /// Not nullable, so an unset id reads as 0.
        /// </summary>
        public int id { get; set; }

        public string mobie { get; set; }

        public int AutoBack { get; set; }
        public int ListDown { get; set; }/////////当搜索不到数据时，搜索代码会不会向下找位，提高容错率
        /// <summary>
        /// wei and CalWei are float, which stores about seven significant digits.
        /// </summary>
        public float wei { get; set; }
        public int wei_kind { get; set; }
        public int wei_unit { get; set; }
        public int CalType { get; set; }////0--------不计数量|1----------计数量|2-------反审核计数量|3------审核计数量
        public float CalWei { get; set; }////0--------不处理|1----------求差|2-------扣总数|3------加总数
    }

    public class PluStore
    {
        public int id { get; set; }

        public string mobie { get; set; }


    }

    public class PosGetMVip
    {
        public string phonenumber { get; set; }

   
    }

    public class PosGetVipF
    {
        public int num { get; set; }

        public string mobie { get; set; }
    }

    public class PosGetVipL
    {
        public string cardnum { get; set; }

        public string value { get; set; }
    }

    public class PosGetVipS
    {
        public string Scroll { get; set; }
    }

    public class PosPaymentDataGridClass
    {
        public string code { get; set; }

        public string rate { get; set; }
    }

    /// <summary>
    /// Itid字段
    /// </summary>
    public partial class PosOptItidInfo
    {
        /// <summary>
        /// Plain backing field; the property below only reads and writes it.
        /// </summary>
        private System.DateTime _SysDate;

        /// <summary>
        /// 获取或设置系统日期
        /// </summary>
        public System.DateTime SysDate
        {
            get { return this._SysDate; }
            set { this._SysDate = value; }
        }

        /// <summary>
        /// Plain backing field for PrdDate.
        /// </summary>
        private System.DateTime _PrdDate;

        /// <summary>
        /// 获取或设置期计日期
        /// </summary>
        public System.DateTime PrdDate
        {
            get { return this._PrdDate; }
            set { this._PrdDate = value; }
        }

        /// <summary>
        /// 基础资料参数设置
        /// </summary>
        public PosOptItidInfo()
        {
            // Starts each collection as an empty list so callers can add items without null
            // checks. PosSalesMan and PosSalesman differ only in case and are distinct members, so
            // each gets its own list.
            this.PosAppl = new List<PosAppl>();
            this.PosVipType = new List<PosVipType>();
            this.PosMach = new List<PosMach>();
            this.PosBrand = new List<PosBrand>();
            this.PosSort = new List<PosSort>();
            this.PosKind = new List<PosKind>();
            this.PosUnit = new List<PosUnit>();
            this.PosMeasure = new List<PosMeasure>();
            this.PosMset = new List<PosMset>();
            this.PosCurrency = new List<PosCurrency>();
            this.PosSalesMan = new List<PosSalesMan>();
            this.ClerkInfo = new List<ClerkInfo>();
            this.PosSalesman = new List<PosSalesMan>();
            this.PosAirPort = new List<PosAirPort>();
            this.TbLogicStockMode = new List<TbLogicStock>();
        }

        /// <summary>
        /// 获取或设置最大日期
        /// </summary>
        public System.DateTime MaxDate { get; set; }

        /// <summary>
        /// 获取或设置最大程式
        /// </summary>
        public int MaxItid { get; set; }
    }


    public class PosBilThDocm
    {
        public int TenantId { get; set; }

        public int StoreID { get; set; }

        public int OrgID { get; set; }

        public string Id { get; set; }
    }

    public class SafeCard
    {
        public string CardCode { get; set; }

        public string CardNum { get; set; }

        public string ExpDate { get; set; }
    }

    public class ServerReturn
    {
        /// <summary>
        /// Generic server reply: a success flag, an optional error and the payload.
        /// </summary>
        public bool IsSuccess { set; get; }

        public ErrorReturn error { set; get; }

        /// <summary>
        /// dynamic, so member access on Data is checked only at run time, and a wrong name throws
        /// then rather than failing to compile.
        /// </summary>
        public dynamic Data { set; get; }
    }

    public class ErrorReturn
    {
        public string Code { set; get; }
        public string Msg { set; get; }

        /// <summary>
        /// Carries the exception object itself next to the code and message.
        /// </summary>
        public Exception ex { set; get; }
    }

    #region pos升级相关
    public class PosGetnew
    {
        /// <summary>
        /// One text value.
        /// </summary>
        public string v { get; set; }
    }
    #endregion

}
