/*
 * Holds the settings for local receipt printing as a plain mutable object: every public property
 * reads and writes its own private backing field, with no checks, conversion or side effects. The
 * settings fall into column widths, on/off switches kept as int or as string, header and footer
 * texts, copy counts, and four parallel printer groups (bill, transfer, Chuda, TakeGood), each
 * with a print int, a printer name, a paper type int and a blank count. No property depends on
 * another, so they can be set in any order. A new instance reports 0 for every int and null for
 * every string until assigned.
 */
namespace OrderPrint.PosPrintModel
{
  using OrderDal;

  /// <summary>
  /// 本地打印机
  /// </summary>
  public class LocalPrintS
  {

    /// <summary>
    /// Widths such as this one are stored exactly as given; nothing here rejects zero or negative
    /// values, so any bound must be enforced by whoever sets or reads them.
    /// </summary>
    private int MoneyWidth1;

    /// <summary>
    /// Plain int, not the PaperType enum: the comment on its property names only 0 and 1, which
    /// match the numeric values of PaperType.X58 and PaperType.X80, but 2 to 4 or any other int is
    /// stored just the same.
    /// </summary>
    private int PaperType1;

    /// <summary>
    /// Bill printer group: this int, BillPrintName1 and BillPrintPapertype1 together describe one
    /// printer; the transfer, Chuda and TakeGood groups below repeat the same three-field shape.
    /// </summary>
    private int BillPrint1;

    private string BillPrintName1;

    private int BillPrintPapertype1;

    /// <summary>
    /// Kept as a string with no parsing; an unset instance holds null here, so callers comparing it
    /// should allow for that.
    /// </summary>
    private string OutState1;

    private int GoodsNameWidth1;

    /// <summary>
    /// A string rather than the PrintKind enum declared in this program, so no mapping to Local,
    /// Com, Web or Preview happens here; whatever text is set comes back unchanged.
    /// </summary>
    private string PrintKind1;

    private string BottomSecondCol1;

    /// <summary>
    /// Copy count that starts at 0 on a new instance; nothing here enforces a minimum of one copy.
    /// </summary>
    private int MemMonNum1;

    private int GoodsNumWidth1;

    /// <summary>
    /// Switches such as this one and IsGoodsNumber1, IsAddress1, IsAd1 and IsPhone1 are ints, so
    /// any value can be stored, not only 0 or 1.
    /// </summary>
    private int IsGoodsUnitPrice1;

    private int InNum1;

    /// <summary>
    /// The Use* switches (UseBillPrint1, UseChangeWaiter1, UseMemMon1, UseGetGoods1) are strings,
    /// unlike the int switches, so the spellings they accept are decided outside this class.
    /// </summary>
    private string UseBillPrint1;

    private int IsGoodsNumber1;

    private string BottomFirstCol1;

    private string UseChangeWaiter1;

    private int ZhaolingWidth1;

    private int IsAddress1;

    private int ChangeWaiterNum1;

    /// <summary>
    /// Header and footer texts (this one and the three Bottom*Col1 fields) are null rather than
    /// empty until assigned.
    /// </summary>
    private string TopFistCol1;

    private int ReceiptWidth1;

    private int OutNum1;

    private string UseMemMon1;

    private int GoodsUnitWidth1;

    private string UseGetGoods1;

    private int HintWidth1;

    private int IsAd1;

    /// <summary>
    /// Record key as a plain int; a freshly created instance carries 0 here.
    /// </summary>
    private int Id1;

    private string BottomThirdCol1;

    private int GetGoodsNum1;

    private int IsPhone1;

    /// <summary>
    /// 转台
    /// </summary>
    private int TransferPrint1;

    /// <summary>
    /// 转台
    /// </summary>
    private string TransferPrintName1;

    /// <summary>
    /// 转台
    /// </summary> 
    private int TransferPrintPapertype1;

    /// <summary>
    /// 厨打
    /// </summary>
    private int ChudaPrint1;

    /// <summary>
    /// 厨打
    /// </summary>
    private string ChudaPrintName1;

    /// <summary>
    /// 厨打
    /// </summary>
    private int ChudaPrintPapertype1;

    /// <summary>
    /// 外卖
    /// </summary>
    private int TakeGoodPrint1;

    /// <summary>
    /// 外卖
    /// </summary>
    private string TakeGoodPrintName1;

    /// <summary>
    /// 外卖
    /// </summary>
    private int TakeGoodPrintPapertype1;

    /// <summary>
    /// 账单
    /// </summary>
    private int BillBlankNum1;

    /// <summary>
    /// 外卖
    /// </summary>
    private int TakeGoodBlankNum1;

    /// <summary>
    /// Blank count for the transfer group; its name is shortened to Tran, unlike the other three
    /// *BlankNum1 fields, so search by that spelling when changing all four together.
    /// </summary>
    private int TranBlankNum1;

    /// <summary>
    /// 厨打
    /// </summary>
    private int ChudaBlankNum1;

    /// <summary>
    /// 获取或设置 小票金额宽度


    /// </summary>
    public int MoneyWidth
    {
      get
      {
        return this.MoneyWidth1;
      }
      set
      {
        // Assigns straight through, so a later read returns exactly this value, with no rounding
        // or clamping.
        this.MoneyWidth1 = value;
      }
    }

    /// <summary>
    /// 纸张 0：58宽 1：80宽


    /// </summary>
    public int PaperType
    {
      get
      {
        return this.PaperType1;
      }
      set
      {
        // Example: setting 1 and reading back returns 1, which the comment reads as 80 wide;
        // setting 4 returns 4 as well, although the comment describes only 0 and 1.
        this.PaperType1 = value;
      }
    }

    /// <summary>
    /// 账单 打印机是否使用


    /// </summary>
    public int BillPrint
    {
      get
      {
        return this.BillPrint1;
      }
      set
      {
        this.BillPrint1 = value;
      }
    }

    /// <summary>
    /// 账单 账单打印机名称


    /// </summary>
    public string BillPrintName
    {
      get
      {
        return this.BillPrintName1;
      }
      set
      {
        // Stored verbatim, including null or empty text; matching this name to an installed
        // printer is left to callers.
        this.BillPrintName1 = value;
      }
    }

    /// <summary>
    /// 账单 纸张 0：58宽 1：80宽


    /// </summary>
    public int BillPrintPapertype
    {
      get
      {
        return this.BillPrintPapertype1;
      }
      set
      {
        this.BillPrintPapertype1 = value;
      }
    }

    /// <summary>
    /// Paired by name with OutNum, but the class links the two in no way; each is set and read on
    /// its own.
    /// </summary>
    public string OutState
    {
      get
      {
        return this.OutState1;
      }
      set
      {
        this.OutState1 = value;
      }
    }

    /// <summary>
    /// 获取或设置 菜单小票品名宽度


    /// </summary>
    public int GoodsNameWidth
    {
      get
      {
        return this.GoodsNameWidth1;
      }
      set
      {
        this.GoodsNameWidth1 = value;
      }
    }

    /// <summary>
    /// 操作类型 本地打印 还是网络打印
    /// </summary>
    public string PrintKind
    {
      get
      {
        return this.PrintKind1;
      }
      set
      {
        this.PrintKind1 = value;
      }
    }

    /// <summary>
    /// 获取或设置 小票底部第二栏文本内容





    /// </summary>
    /// <value>
    /// The bottom second col.
    /// </value>
    public string BottomSecondCol
    {
      get
      {
        return this.BottomSecondCol1;
      }
      set
      {
        this.BottomSecondCol1 = value;
      }
    }

    /// <summary>
    /// 获取或设置 小票打印份数

    /// </summary>
    public int MemMonNum
    {
      get
      {
        return this.MemMonNum1;
      }
      set
      {
        this.MemMonNum1 = value;
      }
    }

    /// <summary>
    /// 获取或设置 数量宽度





    /// </summary>
    /// <value>
    /// The width of the goods number.
    /// </value>
    public int GoodsNumWidth
    {
      get
      {
        return this.GoodsNumWidth1;
      }
      set
      {
        this.GoodsNumWidth1 = value;
      }
    }

    /// <summary>
    /// 获取或设置 商品单价是否打印在小票上


    /// </summary>
    public int IsGoodsUnitPrice
    {
      get
      {
        return this.IsGoodsUnitPrice1;
      }
      set
      {
        this.IsGoodsUnitPrice1 = value;
      }
    }

    /// <summary>
    /// A count with no bound check, like OutNum; a new instance reports 0.
    /// </summary>
    public int InNum
    {
      get
      {
        return this.InNum1;
      }
      set
      {
        this.InNum1 = value;
      }
    }

    /// <summary>
    /// String switch for the bill printer, separate from the int BillPrint property; the two can
    /// disagree, because neither setter updates the other.
    /// </summary>
    public string UseBillPrint
    {
      get
      {
        return this.UseBillPrint1;
      }
      set
      {
        this.UseBillPrint1 = value;
      }
    }

    /// <summary>
    /// Int switch without a summary; any int is kept, so a caller treating nonzero as on and one
    /// treating only 1 as on would disagree on a value such as 2.
    /// </summary>
    public int IsGoodsNumber
    {
      get
      {
        return this.IsGoodsNumber1;
      }
      set
      {
        this.IsGoodsNumber1 = value;
      }
    }

    /// <summary>
    /// 获取或设置 账单底部第一栏文本


    /// </summary>
    public string BottomFirstCol
    {
      get
      {
        return this.BottomFirstCol1;
      }
      set
      {
        this.BottomFirstCol1 = value;
      }
    }

    /// <summary>
    /// String switch beside the int ChangeWaiterNum count; setting one leaves the other unchanged.
    /// </summary>
    public string UseChangeWaiter
    {
      get
      {
        return this.UseChangeWaiter1;
      }
      set
      {
        this.UseChangeWaiter1 = value;
      }
    }

    /// <summary>
    /// 获取或设置 找零宽度


    /// </summary>
    public int ZhaolingWidth
    {
      get
      {
        return this.ZhaolingWidth1;
      }
      set
      {
        this.ZhaolingWidth1 = value;
      }
    }

    /// <summary>
    /// 获取或设置 账单是否打印商家地址


    /// </summary>
    public int IsAddress
    {
      get
      {
        return this.IsAddress1;
      }
      set
      {
        this.IsAddress1 = value;
      }
    }

    /// <summary>
    /// 获取或设置 换服务员小票数量


    /// </summary>
    public int ChangeWaiterNum
    {
      get
      {
        return this.ChangeWaiterNum1;
      }
      set
      {
        this.ChangeWaiterNum1 = value;
      }
    }

    /// <summary>
    /// 获取或设置 小票顶部第一栏文本


    /// </summary>
    /// <value>
    /// The top Fist col.
    /// </value>
    public string TopFistCol
    {
      // Returns null until set, so string operations on the result need a null check.
      get
      {
        return this.TopFistCol1;
      }
      set
      {
        this.TopFistCol1 = value;
      }
    }

    /// <summary>
    /// 获取或设置 小票宽度
    /// </summary>
    public int ReceiptWidth
    {
      get
      {
        return this.ReceiptWidth1;
      }
      set
      {
        this.ReceiptWidth1 = value;
      }
    }

    /// <summary>
    /// Count paired by name with InNum; 0 until assigned.
    /// </summary>
    public int OutNum
    {
      get
      {
        return this.OutNum1;
      }
      set
      {
        this.OutNum1 = value;
      }
    }

    /// <summary>
    /// String switch beside the int MemMonNum copy count; the class does not tie them together.
    /// </summary>
    public string UseMemMon
    {
      get
      {
        return this.UseMemMon1;
      }
      set
      {
        this.UseMemMon1 = value;
      }
    }

    /// <summary>
    /// 获取或设置 商品单位 宽度


    /// </summary>
    public int GoodsUnitWidth
    {
      get
      {
        return this.GoodsUnitWidth1;
      }
      set
      {
        this.GoodsUnitWidth1 = value;
      }
    }

    /// <summary>
    /// String switch paired by name with GetGoodsNum; each keeps its own value.
    /// </summary>
    public string UseGetGoods
    {
      get
      {
        return this.UseGetGoods1;
      }
      set
      {
        this.UseGetGoods1 = value;
      }
    }

    /// <summary>
    /// 获取或设置 制作提示宽度


    /// </summary>
    public int HintWidth
    {
      get
      {
        return this.HintWidth1;
      }
      set
      {
        this.HintWidth1 = value;
      }
    }

    /// <summary>
    /// 获取或设置 账单是否打印广告


    /// </summary>
    public int IsAd
    {
      get
      {
        return this.IsAd1;
      }
      set
      {
        this.IsAd1 = value;
      }
    }

    /// <summary>
    /// The only identifier on the object, yet equality stays reference-based, because the class
    /// overrides neither Equals nor GetHashCode.
    /// </summary>
    public int Id
    {
      get
      {
        return this.Id1;
      }
      set
      {
        this.Id1 = value;
      }
    }

    /// <summary>
    /// 获取或设置 小票底部第三栏文本


    /// </summary>
    public string BottomThirdCol
    {
      get
      {
        return this.BottomThirdCol1;
      }
      set
      {
        this.BottomThirdCol1 = value;
      }
    }

    /// <summary>
    /// 获取或设置 取货联打印份数


    /// </summary>
    public int GetGoodsNum
    {
      get
      {
        return this.GetGoodsNum1;
      }
      set
      {
        this.GetGoodsNum1 = value;
      }
    }

    /// <summary>
    /// 获取或设置 账单是否打印商家手机
    /// </summary>
    public int IsPhone
    {
      get
      {
        return this.IsPhone1;
      }
      set
      {
        this.IsPhone1 = value;
      }
    }

    /// <summary>
    /// 转台
    /// </summary>
    public int TransferPrint
    {
      get
      {
        return this.TransferPrint1;
      }
      set
      {
        this.TransferPrint1 = value;
      }
    }

    /// <summary>
    /// 转台
    /// </summary>
    public string TransferPrintName
    {
      get
      {
        // Reads the same backing field the setter writes; the absent this. qualifier makes no
        // difference.
        return TransferPrintName1;
      }
      set
      {
        this.TransferPrintName1 = value;
      }
    }

    /// <summary>
    /// 转台
    /// </summary>
    public int TransferPrintPapertype
    {
      get
      {
        return this.TransferPrintPapertype1;
      }
      set
      {
        this.TransferPrintPapertype1 = value;
      }
    }

    /// <summary>
    /// 厨打
    /// </summary>
    public int ChudaPrint
    {
      get
      {
        return this.ChudaPrint1;
      }
      set
      {
        this.ChudaPrint1 = value;
      }
    }

    /// <summary>
    /// 厨打
    /// </summary>
    public string ChudaPrintName
    {
      get
      {
        return this.ChudaPrintName1;
      }
      set
      {
        this.ChudaPrintName1 = value;
      }
    }

    /// <summary>
    /// 厨打
    /// </summary>
    public int ChudaPrintPapertype
    {
      get
      {
        return this.ChudaPrintPapertype1;
      }
      set
      {
        this.ChudaPrintPapertype1 = value;
      }
    }

    /// <summary>
    /// 外卖
    /// </summary>
    public int TakeGoodPrint
    {
      get
      {
        return this.TakeGoodPrint1;
      }
      set
      {
        this.TakeGoodPrint1 = value;
      }
    }

    /// <summary>
    /// 外卖
    /// </summary>
    public string TakeGoodPrintName
    {
      get
      {
        return this.TakeGoodPrintName1;
      }
      set
      {
        this.TakeGoodPrintName1 = value;
      }
    }

    /// <summary>
    /// 外卖
    /// </summary>
    public int TakeGoodPrintPapertype
    {
      get
      {
        return this.TakeGoodPrintPapertype1;
      }
      set
      {
        this.TakeGoodPrintPapertype1 = value;
      }
    }

    /// <summary>
    /// 账单
    /// </summary>
    public int BillBlankNum
    {
      get
      {
        return this.BillBlankNum1;
      }
      set
      {
        this.BillBlankNum1 = value;
      }
    }

    /// <summary>
    /// 外卖
    /// </summary>
    public int TakeGoodBlankNum
    {
      get
      {
        return this.TakeGoodBlankNum1;
      }
      set
      {
        this.TakeGoodBlankNum1 = value;
      }
    }

    /// <summary>
    /// The only one of the four blank counts without a summary; like the others it defaults to 0
    /// and takes any int.
    /// </summary>
    public int TranBlankNum
    {
      get
      {
        return this.TranBlankNum1;
      }
      set
      {
        this.TranBlankNum1 = value;
      }
    }

    /// <summary>
    /// 厨打
    /// </summary>
    public int ChudaBlankNum
    {
      get
      {
        return this.ChudaBlankNum1;
      }
      set
      {
        this.ChudaBlankNum1 = value;
      }
    }
  }
}
