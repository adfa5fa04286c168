using System;
using System.Drawing;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel
{
    /// <summary>
    /// 打印列表
    /// </summary>
    public class PosPrintInfo
    {
        /// <summary>
        /// SN码
        /// </summary>
        public string SN { get; set; }
        /// <summary>
        /// 主键id
        /// </summary>
        public string PrintID { get; set; }
        /// <summary>
        /// 打印名字
        /// </summary>
        public string PrintName { get; set; } 
        /// <summary>
        /// 打印类型
        /// </summary>
        public int PrintType { get; set; }
        /// <summary>
        /// 打印类型名称
        /// </summary>
        public string PrintTypeName { get; set; }
        /// <summary>
        /// 打印通道
        /// </summary>
        public string PrintPort { get; set; }
        /// <summary>
        /// 打印状态
        /// </summary>
        public string PrintStatus { get; set; }
        /// <summary>
        /// 是否正在使用  0  1
        /// </summary>
        public string IsInUse { get; set; }
        /// <summary>
        /// 已选择
        /// </summary>
        public bool IsPaperChosed { get; set; }
        /// <summary>
        /// 纸型号
        /// </summary>
        public int PaperType { get; set; }
        /// <summary>
        /// 是否Logo打印
        /// </summary>
        public bool isPrintLogo { get; set; }
    }

    /// <summary>
    /// 小票付款方式
    /// </summary>
    public class PosPrintPayment
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int Id;
        /// <summary>
        /// 付款方式
        /// </summary>
        public string Paymentname;
        /// <summary>
        /// 数量
        /// </summary>
        public int Count;
        /// <summary>
        /// 面额
        /// </summary>
        public decimal Denomination;
        /// <summary>
        /// 总额
        /// </summary>
        public decimal Value;
    }

    /// <summary>
    /// One receipt line: its text, point size and style.
    /// </summary>
    public class PosPrintSize
    {
        public string str { get;set;}

        public float fontsize { get; set; }

        public FontStyle fontstyle { get; set; }
    }

    /// <summary>
    /// One cell of a tag template. Distances and sizes are in millimetres.
    /// </summary>
    public class PosPrintTagSize
    {
        /// <summary>
        /// 模板行唯一编号
        /// </summary>
        public string rowId { get; set; }
        /// <summary>
        /// 模板行名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 输出文本内容
        /// </summary>
        public string str { get; set; }

        /// <summary>
        /// Millimetres from the top edge, multiplied by 4 when drawn.
        /// </summary>
        private int _topDistance;
        /// <summary>
        /// 距离顶端毫米
        /// </summary>
        public int topDistance
        {
            get { return _topDistance; }
            set 
            { 
                _topDistance = value; 
            }
        }

        /// <summary>
        /// Millimetres from the left edge, multiplied by 4 when drawn.
        /// </summary>
        private int _leftDistance;
        /// <summary>
        /// 距离左侧顶端
        /// </summary>
        public int leftDistance
        {
            get { return _leftDistance; }
            set 
            { 
                _leftDistance = value; 
            }
        }

        /// <summary>
        /// Height in millimetres. It is used only for barcode cells.
        /// </summary>
        private int _heightM;
        /// <summary>
        /// 行高
        /// </summary>
        public int heightM
        {
            get { return _heightM; }
            set { _heightM = value; }
        }

        /// <summary>
        /// Width in millimetres. It is used only for barcode cells.
        /// </summary>
        private int _widthM;
        /// <summary>
        /// 列宽
        /// </summary>
        public int widthM
        {
            get { return _widthM; }
            set { _widthM = value; }
        }

        /// <summary>
        /// 字体大小
        /// </summary>
        public int fontsize { get; set; }
        /// <summary>
        /// 粗体
        /// </summary>
       
        public bool isBold { get; set; }
        /// <summary>
        /// 图形
        /// </summary>
        public Image bargraph { get; set; }
        /// <summary>
        /// 条码
        /// </summary>
        public string barCode { get; set; }
        /// <summary>
        /// 是否是条码true:条码false:文本
        /// </summary>

        public bool isBargraph { get; set; }
    }


    /// <summary>
    /// 转账支持的付款方式
    /// </summary>
    public class TransferPaymentPrintRecord
    {
        /// <summary>
        /// 转账ID
        /// </summary>
        public String id;
        /// <summary>
        /// 付款方式编号
        /// </summary>
        public String paymentCode;
        /// <summary>
        /// 转入空间类型（1，支付宝，2，银行卡）
        /// </summary>
        public int paymentId;
        /// <summary>
        /// 付款方式名称（支付宝，银行卡）
        /// </summary>
        public String paymentName;
        /// <summary>
        /// 金额
        /// </summary>
        public String amount;
    }

    /// <summary>
    /// Holds one printable text block for a transfer record.
    /// </summary>
    public class TransferPrintRecord
    {
        /// <summary>
        /// 内容
        /// </summary>
        public String content;
    }
}
