/*
 * Supplies fixed lookup lists of ValueAndName pairs for drop-down and list controls on settings,
 * member, sales, points, approval and quote screens, and also holds the payment-type GUID strings.
 * DisplayMember and ValueMember name the ValueAndName properties a control binds to for the shown
 * text and the stored value. Each method builds a new list on every call, so a caller may sort or
 * edit its copy without affecting others. Values are strings throughout and are not always list
 * positions: some lists mix digits and letters, skip numbers, or start with a blank or "all"
 * entry.
 */
using System.Collections.Generic;

namespace belbebex.wpos.App.Common.DataDictionary
{    
    /// <summary>
    /// 静态数据字典
    /// </summary>
    public static class SystemDictionary
    {
        #region 支付方式
        /// <summary>
        /// Payment-type identifiers as GUID strings; GetRechargePaymentType uses four of them as
        /// list values.
        /// </summary>
        public const string  POS_PAYMENT_CASH = "50FFC11A-134C-475C-A661-BE40B5CC423E";
         public const string  POS_PAYMENT_CARD= "50FFC11A-234C-475C-A661-BE40B5CC423E";
         public const string   POS_PAYMENT_BANK= "50FFC11A-334C-475C-A661-BE40B5CC423E";
         public const string   POS_PAYMENT_VOUCHER= "50FFC11A-434C-475C-A661-BE40B5CC423E";
         public const string   POS_PAYMENT_DEPOSIT= "50FFC11A-534C-475C-A661-BE40B5CC423E";
          
#endregion

        /// <summary>
        /// Property names on ValueAndName for data binding: Text is what the user sees, Value is
        /// what is stored.
        /// </summary>
        public const string DisplayMember = "Text";
        public const string ValueMember = "Value";


        #region 全局设置
        /// <summary>
        /// 提示符字体名称
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetFontName()
        {
            // Values "1" to "6" are positions; the Chinese font family name is held in Text only.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="1",Text="宋体"}, 
                new ValueAndName(){Value="2",Text="黑体"}, 
                new ValueAndName(){Value="3",Text="楷体_GB2312"}, 
                new ValueAndName(){Value="4",Text="隶书"}, 
                new ValueAndName(){Value="5",Text="新宋体"}, 
                new ValueAndName(){Value="6",Text="幼圆"}, 
            };
        }

        /// <summary>
        /// 字体大小
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetFontSize()
        {
            // Values "1" to "4" index the sizes; the point size itself, such as 10.5, exists only
            // as Text.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="1",Text="10.5"}, 
                new ValueAndName(){Value="2",Text="12"}, 
                new ValueAndName(){Value="3",Text="16"},
                new ValueAndName(){Value="4",Text="22"}, 
            };
        }

        /// <summary>
        /// 字体样式
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetFontStyle()
        {
            // Values 0, 1, 2 and 4 equal the numbers of System.Drawing.FontStyle Regular, Bold,
            // Italic and Underline, so each is a single bit and 3 is absent.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="0",Text="普通"}, 
                new ValueAndName(){Value="1",Text="加粗"}, 
                new ValueAndName(){Value="2",Text="倾斜"}, 
                new ValueAndName(){Value="4",Text="下划线"}, 
            };
        }

        /// <summary>
        /// 端口，钱箱端口不需要LPT端口。打印机端口，客显端口不需要COM端口
        /// </summary>
        /// <param name="str">CashBox/PrintPort/DisplayPort</param>
        /// <returns></returns>
        public static List<ValueAndName> GetPort(string str)
        {
            // Every call returns LPT1, LPT2 and COM1 to COM4 as values "1" to "6".
            List<ValueAndName> datas = new List<ValueAndName>();
            datas.Add(new ValueAndName() { Value = "1", Text = "LPT1" });
            datas.Add(new ValueAndName() { Value = "2", Text = "LPT2" });
            datas.Add(new ValueAndName() { Value = "3", Text = "COM1" });
            datas.Add(new ValueAndName() { Value = "4", Text = "COM2" });
            datas.Add(new ValueAndName() { Value = "5", Text = "COM3" });
            datas.Add(new ValueAndName() { Value = "6", Text = "COM4" });
            // Only the exact, case-sensitive string "CashBox" adds values "7" to "9", for driving
            // the cash box through a port, the printer or the customer display. Any other
            // argument, null included, yields just the six ports.
            if (str == "CashBox")
            {
                datas.Add(new ValueAndName() { Value = "7", Text = "接端口" });
                datas.Add(new ValueAndName() { Value = "8", Text = "接打印机" });
                datas.Add(new ValueAndName() { Value = "9", Text = "接客显" });
            }

            return datas;
        }

        /// <summary>
        /// 波特率
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetBaudrate()
        {
            // Values "1" to "8" are positions; the rate itself, from 2000 to 115200, is held only
            // in Text.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="1",Text="2000"},
                new ValueAndName(){Value="2",Text="2400"},
                new ValueAndName(){Value="3",Text="4800"},
                new ValueAndName(){Value="4",Text="9600"},
                new ValueAndName(){Value="5",Text="19200"},
                new ValueAndName(){Value="6",Text="38400"},
                new ValueAndName(){Value="7",Text="57600"},
                new ValueAndName(){Value="8",Text="115200"}
            };
        }

        /// <summary>
        /// 数据位
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetDataBit()
        {
            // Value equals Text here, 4 through 8 data bits, so either can be parsed directly as
            // the number.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="4",Text="4"},
                new ValueAndName(){Value="5",Text="5"},
                new ValueAndName(){Value="6",Text="6"},
                new ValueAndName(){Value="7",Text="7"},
                new ValueAndName(){Value="8",Text="8"},
            };
        }

        /// <summary>
        /// 奇偶校验
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetOddEvenCheck()
        {
            // Standard parity letters: E for even, N for none, O for odd; value and text are the
            // same.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="E",Text="E"},
                new ValueAndName(){Value="N",Text="N"},
                new ValueAndName(){Value="O",Text="O"},
            };
        }

        /// <summary>
        /// 停止位
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetStopBit()
        {
            // One or two stop bits, with the value equal to the text.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="1",Text="1"},
                new ValueAndName(){Value="2",Text="2"},
            };
        }

        /// <summary>
        /// 小票打印机类型
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetTicketPrinterType()
        {
            // Values mix kinds: "1" (none) and "2" (generic text printer) are digits, while the
            // Windows-driver and thermal-printer entries use the word keys "WinDrive" and
            // "TicketPrinterDefault".
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="1",Text="无"},
                new ValueAndName(){Value="2",Text="通用文本打印机"},
                new ValueAndName(){Value="WinDrive",Text="使用Windows驱动打印机"},
                new ValueAndName(){Value="TicketPrinterDefault",Text="EPSON 热敏打印机"}
            };
        }

        /// <summary>
        /// 顾客显示器类型
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetGuestDisplayerType()
        {
            // In this list and the two that follow, "1" means no device and "2" the single
            // supported model.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="1",Text="无"},
                new ValueAndName(){Value="2",Text="海信HK-V110（单行客显）"}
            };
        }

        /// <summary>
        /// 卡片显示器类型
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetCardDisplayerType()
        {
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="1",Text="无"},
                new ValueAndName(){Value="2",Text="海信LK602"}
            };
        }

        /// <summary>
        /// 钱箱类型
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetCashBoxType()
        {
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="1",Text="无"},
                new ValueAndName(){Value="2",Text="普通钱箱"}
            };
        }

     
        /// <summary>
        /// 抹零运算方式
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetWipeZeroOperation()
        {
            // Values "1" to "4" are exactly the operations GlobalSettingInfo.WipeZeroFormula
            // switches on: none, round half away from zero, truncate, and round any remainder up.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="1",Text="无"},
                new ValueAndName(){Value="2",Text="四舍五入"},
                new ValueAndName(){Value="3",Text="全舍"},
                new ValueAndName(){Value="4",Text="全入"}
            };
        }

        /// <summary>
        /// 抹零精度
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetWipeZeroPrecision()
        {
            // In WipeZeroFormula "1" keeps whole yuan (0 decimals), "2" keeps jiao (1 decimal) and
            // "3" keeps fen (2 decimals).
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="1",Text="元"},
                new ValueAndName(){Value="2",Text="角"},
                new ValueAndName(){Value="3",Text="分"}
            };
        }

        /// <summary>
        /// 付款方式
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetPayMode()
        {
            // The same five kinds in the same order as the POS_PAYMENT constants (cash,
            // stored-value card, bank card, voucher, deposit), but keyed "0" to "4" instead of by
            // GUID.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="0",Text="现金"},
                new ValueAndName(){Value="1",Text="储值卡"},
                new ValueAndName(){Value="2",Text="银行卡"},
                new ValueAndName(){Value="3",Text="礼券"},
                new ValueAndName(){Value="4",Text="定金"}
            };
        }

        /// <summary>
        /// 打印样式
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetPrintStyle()
        {
            // Three receipt line layouts that show price, quantity and amount, differing in
            // whether the item code or the barcode is added to the item name.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="1",Text="商品名 / 单价+数量+金额"},
                new ValueAndName(){Value="2",Text="商品名+商品编码 / 单价+数量+金额"},
                new ValueAndName(){Value="3",Text="商品名+商品条码 / 单价+数量+金额"}
            };
        }
        #endregion


        
        #region 会员
        
        /// <summary>
        /// 血型
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetBloodType()
        {
            // The first entry has an empty value and a single-space text for "not set"; AB is
            // stored as "D", not "AB".
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="",Text=" "},
                new ValueAndName(){Value="A",Text="A型"},
                new ValueAndName(){Value="B",Text="B型"},
                new ValueAndName(){Value="O",Text="O型"},
                new ValueAndName(){Value="D",Text="AB型"},
            };
        }

        /// <summary>
        /// 收入水平
        /// </summary>      
        /// <returns></returns>
        public static List<ValueAndName> GetLevelIncome()
        {
            // "0" with blank text stands for no income given; "1" to "5" are ascending income
            // bands.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="0",Text=" "},
                new ValueAndName(){Value="1",Text="2000以下"},
                new ValueAndName(){Value="2",Text="2000-5000"},
                new ValueAndName(){Value="3",Text="5000-10000"},
                new ValueAndName(){Value="4",Text="10000-50000"},
                new ValueAndName(){Value="5",Text="50000以上"},
            };
        }

        /// <summary>
        /// 会员卡类型
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetMemberCardCategory()
        {
            // Card categories: S stored value, P points, A both.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="S",Text="储值卡"},
                new ValueAndName(){Value="P",Text="积分卡"},
                new ValueAndName(){Value="A",Text="积分储值卡"}
            };
        }

        /// <summary>
        /// 读卡类型
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetMemberCardType()
        {
            // How the card is read: M magnetic stripe, I IC chip, B barcode.
            return new List<ValueAndName>
            { 
                 new ValueAndName(){Value="M",Text="磁卡"},
                new ValueAndName(){Value="I",Text="IC卡"},
                new ValueAndName(){Value="B",Text="条码卡"}
            };
        }

        /// <summary>
        /// 会员卡状态
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetMemberCardState(bool sta)
        {
            // The empty-value "全部" (all) entry always comes first, so the list can serve as a
            // filter.
            List<ValueAndName> datas = new List<ValueAndName>();
            datas.Add(new ValueAndName() { Value = "", Text = "全部" });

            // With sta true, the states registered (R), made (M) and voided (D) are added, giving
            // seven entries. With sta false the list has four: all, U in use, L reported lost, F
            // disabled.
            if (sta)
            {
                datas.Add(new ValueAndName() { Value = "R", Text = "已登记" });
                datas.Add(new ValueAndName() { Value = "M", Text = "已制作" });
                datas.Add(new ValueAndName() { Value = "D", Text = "已作废" });
            }

            datas.Add(new ValueAndName() { Value = "U", Text = "使用中" });
            datas.Add(new ValueAndName() { Value = "L", Text = "挂失中" });
            datas.Add(new ValueAndName() { Value = "F", Text = "已禁用" });
            return datas;
        }
        #endregion

 
        
        #region 销售单
        /// <summary>
        /// 销售单状态
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetSalesOrderState()
        {
            // An empty value means all states; S is sale, R return with receipt, E direct return,
            // C cancelled, D deleted.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="",Text="全部"},
                new ValueAndName(){Value="S",Text="销售"},
                new ValueAndName(){Value="R",Text="凭票退货"},
                new ValueAndName(){Value="E",Text="直接退货"},
                new ValueAndName(){Value="C",Text="取消"},
                new ValueAndName(){Value="D",Text="删除"},
            };
        }
        #endregion

        #region 会员卡充值单
        /// <summary>
        /// 会员卡充值支付方式
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetRechargePaymentType()
        {
            // Values are the POS_PAYMENT GUID strings rather than digits, and deposit is not
            // offered. The labels read cash, bank card, credit card (for the CARD constant) and
            // other (for VOUCHER).
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value=POS_PAYMENT_CASH,Text="现金"},
                new ValueAndName(){Value=POS_PAYMENT_BANK,Text="银行卡"},
                new ValueAndName(){Value=POS_PAYMENT_CARD,Text="信用卡"},
                new ValueAndName(){Value=POS_PAYMENT_VOUCHER,Text="其他方式"},
            };
        }
        #endregion

        #region 积分策略
        /// <summary>
        /// 积分清零条件
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetPointClearCondition()
        {
            // The two keys differ in case, "All" and "level", so comparisons must match them
            // exactly.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="All",Text="全部"},
                new ValueAndName(){Value="level",Text="会员级别"}
             };
        }

        /// <summary>
        /// 积分翻倍
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetPointsDoubling()
        {
            // "0" with empty text means no multiplier; the others are decimal factors written as
            // text, from "1.5" to "3.5" in steps of 0.5.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="0",Text=""},
                new ValueAndName(){Value="1.5",Text="1.5倍"},
                new ValueAndName(){Value="2",Text="2倍"},
                new ValueAndName(){Value="2.5",Text="2.5倍"},
                new ValueAndName(){Value="3",Text="3倍"},
                new ValueAndName(){Value="3.5",Text="3.5倍"}
             };
        }


        /// <summary>
        /// 优先级
        /// </summary>
        /// <param name="icount"></param>
        /// <returns></returns>
        public static List<ValueAndName> GetPriority(int icount)
        {
            // Produces values "1" to icount. For example, icount 3 gives "1"/"优先级1", "2"/"优先级2"
            // and "3"/"优先级3"; a zero or negative count gives an empty list.
            List<ValueAndName> datas = new List<ValueAndName>();
            for (int i = 0; i < icount; i++)
            {
                datas.Add(new ValueAndName() { Value = (i + 1).ToString(), Text = "优先级" + (i + 1).ToString() });
            }

            return datas;
        }

        /// <summary>
        /// 整数数据
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetIntData(int icount)
        {
            // Same numbering as GetPriority with the bare number as text; an icount of 0 or less
            // returns an empty list.
            List<ValueAndName> datas = new List<ValueAndName>();
            for (int i = 0; i < icount; i++)
            {
                datas.Add(new ValueAndName() { Value = (i + 1).ToString(), Text = (i + 1).ToString() });
            }

            return datas;
        }


        /// <summary>
        /// 周数据
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetWeekData()
        {
            // "0" is a blank choice; Monday is "1" and Sunday "7", unlike System.DayOfWeek where
            // Sunday is 0.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="0",Text=""},
                new ValueAndName(){Value="1",Text="星期一"},
                new ValueAndName(){Value="2",Text="星期二"},
                new ValueAndName(){Value="3",Text="星期三"},
                new ValueAndName(){Value="4",Text="星期四"},
                new ValueAndName(){Value="5",Text="星期五"},
                new ValueAndName(){Value="6",Text="星期六"},
                new ValueAndName(){Value="7",Text="星期天"}
             };
        }
        #endregion
        #region 性别
        /// <summary>
        /// 性别
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetGenderData()
        {
            // Blank, "male" and "female"; the stored values are English words while the text is
            // Chinese.
            return new List<ValueAndName>() { 
                new ValueAndName() {Value = "" ,Text = ""}, 
                new ValueAndName() {Value = "male" ,Text = "男"}, 
                new ValueAndName() {Value = "female" ,Text = "女"} };
        }
        #endregion
        public static List<ValueAndName> GetBool()
        {
            // Uses 是 (yes) and 否 (no) as the labels.
            return GetBool("是", "否");
        }

        public static List<ValueAndName> GetBool(string strBool, string strFlase)
        {
            // Three entries with fixed values "all", "true" and "false", and caller-chosen labels
            // for the last two. "all" is not a boolean literal, so it has to be handled before any
            // bool.Parse of the value.
            return new List<ValueAndName>() { 
                new ValueAndName() {Value = "all" ,Text = "全部"}, 
                new ValueAndName() {Value = "true" ,Text = strBool}, 
                new ValueAndName() {Value = "false" ,Text = strFlase} };
        }


        /// <summary>
        /// 获取条码打印机类型
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetBarcodePrinterType()
        {
            // Value and Text carry the same printer model string.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="TSC TTP-243E PRO",Text="TSC TTP-243E PRO"},
                new ValueAndName(){Value="TSC TDP-243",Text="TSC TDP-243"},
                new ValueAndName(){Value="TSC TTP-244 Plus",Text="TSC TTP-244 Plus"}
            };
        }

        /// <summary>
        /// 录入店员
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetInputClerk()
        {
            // Clerk entry policy: "1" never ask, "2" remind when missing, "3" required.
            // CashierSettingInfo.IsInputClerk is typed int, while these values are strings.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="1",Text="从不录入"},
                new ValueAndName(){Value="2",Text="未录入时提醒"},
                new ValueAndName(){Value="3",Text="必须录入"}
            };
        }
        #region 审批流管理
        /// <summary>
        /// 模块列表
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetModeleList()
        {
            // "-1" is the blank choice; the module codes skip "1" and "5" and switch to letters
            // for online ordering ("A") and repair ("B"), so they are not positions.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="-1",Text=""},
                new ValueAndName(){Value="2",Text="采购管理"},
                new ValueAndName(){Value="3",Text="库存管理"},
                new ValueAndName(){Value="4",Text="销售管理"},
                new ValueAndName(){Value="6",Text="配送管理"},
                new ValueAndName(){Value="7",Text="财务结算"},
                new ValueAndName(){Value="A",Text="在线订货"},
                new ValueAndName(){Value="B",Text="维修管理"},
            };
        }
        #endregion

        #region 报价管理
        /// <summary>
        /// 报价类型
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetQuoteTargetType()
        {
            // "0" quotes by customer level, "1" quotes for an individual customer.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="0",Text="客户级别"},
                new ValueAndName(){Value="1",Text="个别客户"}
            };
        }

        /// <summary>
        /// 报价管理审核状态
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetQuoteApproveStatus()
        {
            // Status filter: "-1" all, "0" not approved, "1" approved.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="-1",Text="全部"},
                new ValueAndName(){Value="0",Text="未审核"},
                new ValueAndName(){Value="1",Text="已审核"}
            };
        }

        /// <summary>
        /// 价格关联
        /// </summary>
        /// <returns></returns>
        public static List<ValueAndName> GetPriceAssociatively()
        {
            // "0" means no link; with "1" a change to the pre-tax price also changes the
            // tax-inclusive price; "2" is the reverse.
            return new List<ValueAndName>
            { 
                new ValueAndName(){Value="0",Text="不关联"},
                new ValueAndName(){Value="1",Text="去税变化时含税也跟着变"},
                new ValueAndName(){Value="2",Text="含税变化时去税也跟着变"}
            };
        }
        #endregion
    }
}
