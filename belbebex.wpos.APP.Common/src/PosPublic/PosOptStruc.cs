namespace belbebex.wpos.App.Common.PosPublic
{
    /// <summary>
    /// The till's option set. Many flags are stored as ints; the documented meanings of those
    /// values appear in the comments next to them.
    /// </summary>
    public struct PosOptStruc
    {
        /// <summary>会员卡消费时是否保留金额
        /// </summary>
        public decimal optCardKeepMoney { get; set; }
        /// <summary>储值卡最多可用次数
        /// </summary>
        public int optCZKUseCntLmt { get; set; }
        /// <summary>储值卡最多可用金额
        /// </summary>
        public int optCZKUseMnyLmt { get; set; }
        /// <summary>打印完自动切纸
        /// </summary>
        public bool blCutPaper { get; set; }
        /// <summary>客显字型
        /// </summary>
        public string sCustDispType { get; set; }
        /// <summary>商品码，最大带价格码数
        /// </summary>
        public int MaxParValue { get; set; }
        /// <summary>电子称条码前缀
        /// </summary>
        public int ScaleTotalType { get; set; }
        /// <summary>电子称条码打印价格标签
        /// </summary>
        public string sBarPrice { get; set; }
        /// <summary>称返回条码重量长度
        /// </summary>
        public int WeightLen { get; set; }
        /// <summary>重量/单价保留小数位
        /// </summary>
        public int WeightQty { get; set; }
        /// <summary>电子称条码类型
        /// </summary>
        public int ScaleBarMode { get; set; }
        /// <summary>自动切纸
        /// </summary>
        public int nAutoCut { get; set; }
        /// <summary>切纸幅度
        /// </summary>
        public int nCutDegree { get; set; }
        /// <summary>餐饮-选择类别时弹出输入框
        /// </summary>
        public int IsNeedDeskNum { get; set; }
        /// <summary>餐饮-销售时是否自动合并商品
        /// </summary>
        public int IsAutoMerge { get; set; }
        /// <summary>餐饮-打印餐牌前缀
        /// </summary>
        public int IsPrintPrefix { get; set; }
        /// <summary>
        /// 餐饮-前缀
        /// </summary>
        public string PrintPrefixNew { get; set; }
        /// <summary>餐饮-餐牌位数
        /// </summary>
        public int PrintNoDigit { get; set; }
        /// <summary>餐饮-自动打印小票
        /// </summary>
        public int IsAutoPrint { get; set; }
        /// <summary>
        /// 餐饮-复制订单打印
        /// </summary>
        public int IsReplay { get; set; }
        /// <summary>
        /// 餐饮-类别显示数字
        /// </summary>
        public int NumShow { get; set; }
        /// <summary>
        /// 餐饮-类别显示图片
        /// </summary>
        public int IamgeShow { get; set; }
        /// <summary>
        /// 餐饮-切单等级
        /// </summary>
        public int CutLevel { get; set; }
        /// <summary>
        /// 餐饮-厨打机等待时间
        /// </summary>
        public int VipWait { get; set; }
        /// <summary>
        /// 联网会员创建类型
        /// 1:无卡会员;2:自动生成会员卡
        /// </summary>
        public int IsCreateWithoutCardMember { get; set; }
        /// <summary>小票单行打印字符数
        /// </summary>
        public int nCharPerLine { get; set; }
        /// <summary>是否使用IC卡
        /// </summary>
        public bool blICCard { get; set; }
        /// <summary>
        /// 小票的IC卡方式
        /// </summary>
        public string iICPort { get; set; }
        public string iICCardType { get; set; }
        public string iICBaudRate { get; set; }
        public string iICRWTYPE { get; set; }
        /// <summary>
        /// Default card key as text. Its value must never be logged or printed.
        /// </summary>
        public string iICPASS { get; set; }//默认密钥
        public string iCDefRWPwd { get; set; }
        /// <summary>
        /// 更改IC卡密码使用，采用不同的种子对应不同的密码
        /// </summary>
        public string iCDiffWord { get; set; }
        /// <summary>
        /// 连锁版：是否从连锁版拉过来（0从连锁版拉过来的,1不是从连锁版拉过来的）
        /// </summary>
        public bool IsTrade { get; set; }
        /// <summary>电子秤
        /// </summary>
        public bool Balance { get; set; }
        public string BalanceType { get; set; }
        public string BalanceBaud { get; set; }
        public string BalancePort { get; set; }
        /// <summary>
        /// Stored as an int even though the neighbouring balance flags are bool.
        /// </summary>
        public int BalanceAutoClose { get; set; }
        public bool BalanceAutoWeight { get; set; }
        public bool isWeight { get; set; }
        public decimal BalanceLastWeight { get; set; }

        /// <summary>系统支持的其它功能描述
        /// </summary>
        public string strOtherFuncCode { get; set; }
        /// <summary>
        /// Receipt column widths; these are read alongside nCharPerLine.
        /// </summary>
        public int PluCodeWidth { get; set; }
        public int BarCodeWidth { get; set; }
        public int PluNameWidth { get; set; }
        public int PriceWidth { get; set; }
        public int RPriceWidth { get; set; }
        /// <summary>
        /// 数量的列宽
        /// </summary>
        public int CountWidth { get; set; }
        /// <summary>
        /// 折扣的列宽
        /// </summary>
        public int DscTotalWidth { get; set; }
        /// <summary>
        /// 总计的列宽
        /// </summary>
        public int SubTotalWidth { get; set; }
        /// <summary>
        /// 餐饮大：实时销售计送pay_id
        /// 餐饮大：非实时销售唯一pay_id
        /// </summary>
        public int iPayCode { get; set; }
        /// <summary>默认账务类型
        /// </summary>
        public int DefSaleKind { get; set; }
        /// <summary>是否启用语音报价功能
        /// </summary>
        public bool bPlayStart { get; set; }
        /// <summary>
        /// 外币显示，THB泰铢，USD美元
        /// </summary>
        public string sDisplayCurr { get; set; }

        #region  称重商品
        /// <summary>秤载商品特征字
        /// </summary>
        public string optScalePreFlag { get; set; }
        /// <summary>称重商品码长度
        /// </summary>
        public int optScalePluLength { get; set; }
        #endregion
        #region  颜色尺码
        /// <summary>颜色尺码特征字
        /// </summary>
        public string optColorSizePreFlag { get; set; }
        /// <summary>颜色尺码商品码长度
        /// </summary>
        public int optColorSizePluLength { get; set; }
        #endregion

        public bool IsAidSale { get; set; }//折服务商是否自带销售单
        /// <summary>折是否提货
        /// </summary>
        public bool IsTakeAway { get; set; }

        /******************statements for bank pos config start ******************/
        /// <summary>
        /// 银行POS类型：linklong pos / huaruiyin pos / yinlian pos
        /// </summary>
        public int BankPosType { get; set; }
        /// <summary>
        /// 联通会员类型
        /// 0:合作方会员;1:钱包
        /// </summary>
        public int VipSysType { get; set; }
        /// <summary>
        /// 钱包租户代码
        /// </summary>
        public string VIPTentCode { get; set; }
        /// <summary>
        /// 钱包设备代码
        /// </summary>
        public string VIPDeviceCode { get; set; }

        /// <summary>
        /// 数据更新:关闭360软件进行数据更新
        /// </summary>
        public string NoAutoDataUpdate { get; set; }
        /// <summary>
        /// 是否数据更新
        /// 1:正在更新数据          2:不需要更新
        /// </summary>
        public int IsNeedUpdate { get; set; }
        /// <summary>
        /// 启动方式
        /// 1:全屏启动          0:桌面启动
        /// </summary>
        public int LaunchMode { get; set; }
        /// <summary>
        /// 是否载入餐饮界面
        /// </summary>
        public bool IsLaunchTable { get; set; }
        /// <summary>
        /// 是否使用双显
        /// </summary>
        public int IsDoubleScreen { get; set; }
        /// <summary>
        /// 是否会员优先
        /// </summary>
        public int IsVipFirstAndDsc { get; set; }
        /// <summary>
        /// 接收应用订单
        /// 1:接收      0:不接收
        /// </summary>
        public int ReceviceAppOrder { get; set; }

        /// <summary>
        /// 接收微信订单
        /// 1:接收      0:不接收
        /// </summary>
        public int ReceviceWxOrder { get; set; }
        /// <summary>
        /// 是否打印口味
        /// </summary>
        public int IsPrintFlavor { get; set; }
        /// <summary>
        /// 是否打印标签  1:打印标签
        /// </summary>
        public int IsPrintLabel { get; set; }
        /// <summary>
        /// 是否打印厨大包装机
        /// </summary>
        public int ChuDaPacPrnTyp { get; set; }
        /// <summary>
        /// 0班结，1日结
        /// </summary>
        public int isManagement { get; set; }
        /// <summary>
        /// 餐饮是否显示实时售卖明细
        /// </summary>
        public bool showCurrentGood { get; set; }
        /// <summary>
        /// 是否自动发送配送
        /// </summary>
        public bool isAutoSendPeisong { get; set; }

        public bool IsEnterGuide { get; set; }//备货单联

        /// <summary>
        /// 小程序小票每天清空不清空
        /// </summary>
        public bool isClen { get; set; }
        //是否启用泰国条码称
        public string BarCodeBalance { get; set; }
        #region  是否启用取整金额
        public bool isAmountCode { get; set; }//余额取整
        #endregion
        /// <summary>
        /// 是否开启结算二次查单确认弹出框  0表示没开启查单二次检查  1表示开启查单二次检查 
        /// </summary>
        public string IsShowConfirmBox { get; set; } // 小程序结算查单时间

        /// <summary>
        /// 是否打印全部商品详细信息
        /// </summary>
        public bool IsPrintDetail { get; set; }//结算单打印全部商品

        /// <summary>
        /// 是否打印称重商品按斤计算
        /// </summary>
        public bool IsCatty { get; set; }  // 小票-支付明细及重量单位展示方式
        #region
        /// <summary>
        /// 是否开启自主拉单 true自主打单 false不自主打单
        /// </summary>
        public bool BillByHand { get; set; }  // 自主拉单功能
        #region 结算/报价间隔自动保存时间
        /// <summary>
        /// 自动保存时间
        /// </summary>
        public int SaveDatimer { get; set; }  // 自动保存结算/报价单
        #endregion
        #endregion
        #region 商品展示模式
        /// <summary>
        /// 商品展示模式
        /// </summary>
        public int ClassificationDisplayMode { get; set; }
        /// <summary>
        /// 支付确认
        /// </summary>
        public bool PaymenConfirmation { get; set; }
        /// <summary>
        /// 是否启用预下单（数据更新时拉取预下单订单）
        /// </summary>
        public bool IsStartPrePostingOrder { get; set; }
        #endregion
    }

}
