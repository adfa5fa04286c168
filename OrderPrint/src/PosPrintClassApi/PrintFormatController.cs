/*
 * Lays out an order receipt, a kitchen ticket and a product label as lines of text and sends each
 * line to one of three outputs chosen at construction: a local Windows driver, a serial printer or
 * a network printer. The public methods OrderPrint, ChudaPrint and LabelBillPrint build their
 * content through private layout helpers, and every line ends up in PrintStr, PrintBlankLine or
 * PrintDivideLine, which branch on _printKind. Those three write only for the Local, Com and Web
 * kinds, so the Preview kind gets the same layout choices but no output from them. Paper type,
 * line widths and the column widths in _posOpt are instance state that the helpers share and, in
 * places, overwrite. Each public method finishes its channel itself: it feeds blank lines, cuts
 * when configured, disposes the serial printer and, for Local, calls the driver's print or
 * printLab once all lines are written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using OrderDal;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using OrderPrint.PosPrintModel;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using belbebex.wpos.App.Components.PosPrintUtil;

namespace OrderPrint.PosPrintClassApi
{
    /// <summary>
    /// One instance is bound to one printer kind, one paper type and one printer object for its
    /// lifetime. Every layout decision below reads those fields, so a new instance is needed to
    /// change printer or paper.
    /// </summary>
    internal class PrintFormatController
    {
        /// <summary>
        /// Prefix put in front of every serial line by PrintStr. The constructor fills it with
        /// _leftNum spaces for every paper type except X58, where it stays empty; the Local and Web
        /// branches never use it.
        /// </summary>
        string _leftspace = "";
        private int _leftNum = 3; //后台设置左边距离

        /// <summary>
        /// Width budget in characters used for centering and padding. The constructor sets it to 35
        /// on X58 and 45 on every other paper, including the label sizes. PrintOrderFoot swaps it
        /// to 29 or 39 for a moment and puts the saved value back.
        /// </summary>
        private int _lineNum = 29; //总行数

        private PrintType _printType;
        private PrintKind _printKind;
        private PaperType _paperType;

        /// <summary>
        /// Passed unchanged to the driver's print for receipts and kitchen tickets. For labels it
        /// is multiplied by 10 and a per-paper offset is added.
        /// </summary>
        private int _leftMargin; //来自后台设置
        /// <summary>
        /// Extra feed at the end of a job. Com and Web emit 4 plus this many blank lines, while
        /// Local emits exactly this many and adds a divider only when it is above zero.
        /// </summary>
        private int _tailBlankCount = 0;//打印结束后，结尾空白行数
        private PosComPrint _poscomprint;

        private string OrderToTableNo = ""; //厨打单订单所属台号
        public static int FChangeCount = 1;
       
        private PosPrinter _posWinDriver;
        private string _printName; //打印机名称
        /// <summary>
        /// Source of every stored option read here: print options, the prefix rule, PrintNoDigit
        /// and the kitchen ticket font setting.
        /// </summary>
        private PosPrintControlBc _printControlBc = new PosPrintControlBc();

        /// <summary>
        /// Starts as a default instance so it stays usable when GetPosOptInfo throws. nCharPerLine
        /// is overwritten in the constructor by paper type, and PrintDetail overwrites the column
        /// widths in place.
        /// </summary>
        private  PosOptStruc _posOpt = new  PosOptStruc();//订单打印设置
        private PosWebPrint _poswebprint;

        /// <summary>
        /// paperType arrives as an int and is mapped to the enum. print is cast with as to the
        /// class expected for the chosen kind (DriverPrint, ComPrints or WebPrintS), so an object
        /// of another type reaches that channel as null. The web printer connects here, before any
        /// line is written.
        /// </summary>
        public PrintFormatController(PrintType printType,  PrintKind printKind,
            int paperType, int leftMargin,int tailBlankCount, object print)
        {
            _printType = printType;
            _printKind = printKind;
            _leftMargin = leftMargin;
            _tailBlankCount = tailBlankCount;

            // Only X58, X30x40, X30x50 and X40x60 are matched explicitly; any other value, for
            // example 99, falls to X80.
            if (paperType == (int)PaperType.X58)
            {
                _paperType = PaperType.X58;
            }
            else if (paperType==(int)PaperType.X30x40)
            {
                _paperType = PaperType.X30x40;
            }
            else if(paperType==(int)PaperType.X30x50)
            {
                _paperType = PaperType.X30x50;
            }
            else if(paperType==(int)PaperType.X40x60)
            {
                _paperType = PaperType.X40x60;
            }
            else
            {
                _paperType = PaperType.X80;
            }

            // For Local only, the printer name is taken from the DriverPrint object, and a
            // PosPrinter sized for the paper collects the lines. The Preview kind creates no
            // driver here.
            if (_printKind == PrintKind.Local)
            {
                var driver = print as DriverPrint;
                if (driver != null) _printName = driver.PrintName; 
                _posWinDriver = new PosPrinter(_paperType);
            }
            if (printKind == PrintKind.Com)
            {
                _poscomprint = new PosComPrint(print as ComPrints);
            }
           
            if (printKind == PrintKind.Web)
            {
                _poswebprint = new PosWebPrint(print as WebPrintS);
                _poswebprint.PrintConnect();
            }
            // A failure reading the options is only logged; the default _posOpt stays in place,
            // which leaves blCutPaper and the column widths at their defaults.
            try
            {
                _posOpt = _printControlBc.GetPosOptInfo();
            }
            catch (Exception ex)
            {
                WXLog.Debug("【外卖程序打印】获取是否切纸参数过程中产生异常");
            }

            // X58 gives 32 characters per line and a budget of 35. Every other paper gives 48 and
            // 45 and also builds the 3-space serial prefix; for example, an X30x40 label is
            // treated as wide paper here.
            if (PaperType.X58 == _paperType)
            {
                _posOpt.nCharPerLine = 32;
                _lineNum = 35;
            }
            else
            {
                _posOpt.nCharPerLine = 48;
                _lineNum = 45;
                for (var i = 0; i < _leftNum; ++i)
                {
                    _leftspace += " ";
                }
            }
        }

        #region 打印小票

        /// <summary>
        /// 打印小票
        /// </summary>
        /// <param name="posOrder">订单</param>
        /// <param name="posOrderDetails">订单明细</param>
        /// <param name="billPrintS">小票标题配置文件</param>
        /// <param name="title">标题</param>
        public void OrderPrint(PosOrderInfo posOrder, List<PosOrderDetail> posOrderDetails, BillPrintS billPrintS,String title)
        {
            // The whole receipt runs inside one try block, so an exception from any helper is
            // logged and the rest of the job, including the final print or cut, is skipped.
            try
            {
                //标题
                OnlyHeadPrint(Convert.ToInt16(posOrder.ordermode),billPrintS, title);//只打印一个标头
                //打印POS销售单标题
                PrintPosOrderTitle(posOrder);

                //打印菜品
                foreach (PosOrderDetail posOrderDetail in posOrderDetails)
                {
                    // Code, barcode and both extra-name arguments are empty, so PrintDetail always
                    // takes its plain-name path here. The subtotal is price times quantity; for
                    // example, 12.50 × 2 gives 25.00.
                    PrintDetail(false, 0,"","",posOrderDetail.goodsinfoname, "","", Convert.ToDecimal(posOrderDetail.salepriceactual), Convert.ToDecimal(posOrderDetail.quantity), 0, Convert.ToDecimal(posOrderDetail.salepriceactual) * Convert.ToDecimal(posOrderDetail.quantity), billPrintS);
                    if(!String.IsNullOrEmpty(posOrderDetail.tasteName))
                    {
                        // The taste and size go on their own line after the item, and only when a
                        // taste name is present.
                        PrintStr("注：" + posOrderDetail.tasteName + " "+posOrderDetail.size, false, 1);
                    }
                }
                //打印合计金额
                PrintOrderFoot(posOrder);

                //打印尾头部信息
                BillTailPrint(billPrintS);

                //本机打印
                if (PrintKind.Local == _printKind)
                {
                    // Local output is committed once, after BillTailPrint, so header, items,
                    // totals and footer all land on the same driver job.
                    _posWinDriver.print(_printName, _leftMargin);
                }
                
                //串口打印机 
                if (_printKind == PrintKind.Com)
                {
                    // For Com, BillTailPrint has already fed 4 plus _tailBlankCount lines and cut
                    // when blCutPaper is set; this block feeds and cuts again.
                    for (var i = 0; i < 4+_tailBlankCount; i++)
                    {
                        PrintBlankLine();
                    }
                    if (_posOpt.blCutPaper)
                    {
                        _poscomprint.CutPaper();
                    }
                }

                //释放串口
                if (_poscomprint != null) _poscomprint.Dispose();

                //网口打印机
                if (_printKind == PrintKind.Web)
                {
                    for (var i = 0; i < 4 + _tailBlankCount; i++)
                    {
                        PrintBlankLine();
                    }
                    if (_posOpt.blCutPaper)
                    {
                        if (_poswebprint != null)
                        {
                            // The network connection is checked again right before cutting. If it
                            // fails, the cut is skipped and an error is logged, but the blank
                            // lines above have already been sent.
                            if (_poswebprint.PrintConnect())
                            {
                                _poswebprint.CutPaper();
                            }
                            else
                            {
                                WXLog.Error("网口打印机异常001");
                            }
                        }
                        else
                        {
                            WXLog.Error("网口打印机异常11");
                            // With no network printer object, the method returns after logging.
                            // Nothing else follows in the try block, so this only skips to the
                            // end.
                            return;
                        }
                    }
                }
                
            }
            catch (Exception error)
            {
                WXLog.Error("打印出错", error);
            }
        }
        /// <summary>
        /// Builds one or two header lines. A non-empty title takes the place of billPrintS.Head.
        /// When Head is empty, the single header text goes into head2 and head1 stays empty. Order
        /// mode 6 or 7 appends a platform suffix in full-width parentheses to whichever line comes
        /// first. The centering width then depends on the channel.
        /// </summary>
        private void OnlyHeadPrint(int ordermode,BillPrintS billPrintS,String title)
        {
           
            var centredHead1 = "";
            var centredHead2 = "";
            var head1 = "";
            var head2 = "";
            var Ordermodeinfo = "";
            // Printed as an extra centered line only for order mode 4.
            String takeoutLabel = "外卖单";

            if (String.IsNullOrEmpty(title))
            {
                // billPrintS.Head must not be null, because Equals is called on it as an instance
                // method.
                if (billPrintS.Head.Equals(""))
                {
                    if (ordermode == 6)
                    {
                        head2 = billPrintS.SecondHead+"（美团）";
                    }
                    else if(ordermode == 7)
                    {
                        head2 = billPrintS.SecondHead + "（饿了么）";
                    }
                    else
                    {
                        head2 = billPrintS.SecondHead;
                    }
                }
                else
                {
                    if (ordermode == 6)
                    {
                        head1 = billPrintS.Head + "（美团）";
                        head2 = billPrintS.SecondHead;
                    }
                    else if(ordermode == 7)
                    {
                        head1 = billPrintS.Head + "（饿了么）";
                        head2 = billPrintS.SecondHead;
                    }
                    else
                    {
                        head1 = billPrintS.Head;
                        head2 = billPrintS.SecondHead;
                    }
                }
            }
            else
            {
                if (billPrintS.Head.Equals(""))
                {
                    if (ordermode == 6)
                    {
                        head2 = title + "（美团）";
                    }
                    else if(ordermode==7)
                    {
                        head2 = title + "（饿了么）";
                    }
                    else
                    {
                        head2 = title ;
                    }
                }
                else
                {
                    if (ordermode == 6)
                    {
                        head1 = title + "（美团）";
                        head2 = billPrintS.SecondHead;
                    }
                    else if(ordermode==7)
                    {
                        head1 = title + "（饿了么）";
                        head2 = billPrintS.SecondHead;
                    }
                    else
                    {
                        head1 = title ;
                        head2 = billPrintS.SecondHead;
                    }
                }
            }

            if (PrintKind.Local == _printKind || _printKind== PrintKind.Preview)
            {
                // When there is no second line, the single header goes into centredHead2.
                // centredHead1 stays empty and prints as a blank line.
                if (String.IsNullOrEmpty(head2))
                {
                    //只打印一个标头
                    centredHead2 = PosPub.StrByCenterFormat(head1,_lineNum-15);

                }
                else
                {
                    // With _lineNum at 45 the centering width is 30, and on X58 it is 20.
                    centredHead1 = PosPub.StrByCenterFormat(head1,_lineNum-15);
                    centredHead2 = PosPub.StrByCenterFormat(head2,_lineNum-15);

                }

                if (ordermode == 4)
                {
                    Ordermodeinfo = PosPub.StrByCenterFormat(takeoutLabel, _lineNum - 15);
                }
            }
            // Serial output uses the same widths as the local driver; the 3-space prefix is added
            // later by PrintStr.
            if (PrintKind.Com == _printKind)
            {
                if (String.IsNullOrEmpty(head2))
                {
                    //只打印一个标头
                    centredHead2 = PosPub.StrByCenterFormat(head1,_lineNum-15);
                }
                else
                {
                    centredHead1 = PosPub.StrByCenterFormat(head1,_lineNum-15);
                    centredHead2 = PosPub.StrByCenterFormat(head2,_lineNum-15);
                }

                if (ordermode == 4)
                {
                    Ordermodeinfo = PosPub.StrByCenterFormat(takeoutLabel, _lineNum -15);
                }
            }
            // The network channel uses its own widths: _lineNum - 20 for the first header (25 on
            // wide paper) and _lineNum - 10 for the second (35).
            if (PrintKind.Web == _printKind)
            {
                if (ordermode ==7 || ordermode == 6)
                {
                    //美团饿了么额外添加标识时需要增加两个字符
                                
                    int Car = Encoding.Default.GetByteCount(head1);

                   
                        if (String.IsNullOrEmpty(head2))
                        {
                            //只打印一个标头
                           centredHead2 = PosPub.StrByCenterFormat(head1, Car + 2);
                        
                    
                         }
                        else
                        {
                            centredHead1 = PosPub.StrByCenterFormat(head1,Car+2);
                            centredHead2 = PosPub.StrByCenterFormat(head2, _lineNum-10);
                        }
                

                }
                else
                {

                    if (String.IsNullOrEmpty(head2))
                    {
                        //只打印一个标头
                        centredHead2 = PosPub.StrByCenterFormat(head1, _lineNum - 20);
                    }
                    else
                    {
                        centredHead1 = PosPub.StrByCenterFormat(head1, _lineNum - 20);
                        centredHead2 = PosPub.StrByCenterFormat(head2, _lineNum - 10);
                    }
                
                }

                if(ordermode==4)
                {
                    Ordermodeinfo = PosPub.StrByCenterFormat(takeoutLabel, _lineNum - 20);
                }
            }
            // Both header lines go out in big type even when one is empty, so an empty
            // centredHead1 still takes a line.
            PrintStr(centredHead1,true,1);
            PrintStr(centredHead2,true, 1);
            // The order-mode line appears only when a value was built above, which happens only
            // for order mode 4.
            if (!String.IsNullOrEmpty(Ordermodeinfo))
            {
                PrintStr(Ordermodeinfo, true, 1);
            }
        }

        /// <summary>
        /// 订单标头
        /// </summary>
        /// <param name="posOrder"></param>
        private void PrintPosOrderTitle(PosOrderInfo posOrder)
        {
            // Remembers the table code of the order being printed; an empty or null code is stored
            // as an empty string.
            if (!String.IsNullOrEmpty(posOrder.tablecode)) OrderToTableNo = posOrder.tablecode;
            else OrderToTableNo = "";

            var str = "";
            var prefixNo = "";
            var isPrintPre = false;
            var title = "";

            // isPrintPre also returns a text through ref. When it answers false, that text is
            // placed before the order number; when it answers true, no prefix is used.
            isPrintPre = _printControlBc.isPrintPre(ref title);
            if (isPrintPre)
            {
                prefixNo = "";
            }
            else
            {
                prefixNo = title;
            }


            if (!String.IsNullOrEmpty(str))
            {
                PrintStr(str, true, 1);
            }

            // Without a daily sequence, the number shown is the last PrintNoDigit characters of
            // ordercode; for example, "A1234567" with 2 gives "67". ordercode must be at least
            // that long, or Substring throws and OrderPrint logs the error.
            if (String.IsNullOrEmpty(posOrder.meituandayseq))
            {
                int PrintNoDigit = 2;
                try
                {
                    // The option is stored as text with "2" as default. A value that does not
                    // convert to an int falls back to 2 through the catch.
                    PrintNoDigit = Convert.ToInt32(_printControlBc.ReadPosOptValue("PrintNoDigit", "2"));//打几位*
                }
                catch
                {
                    PrintNoDigit = 2;
                }

                str = "序号:" + prefixNo + posOrder.ordercode.Substring(posOrder.ordercode.Length - PrintNoDigit);

            }
            else
                str = "序号:" + posOrder.meituandayseq;

            PrintStr(str, true, 1);
            // createat is formatted to the second. allocationdate is concatenated as is, so a null
            // value prints only the label.
            str = "下单时间:" + posOrder.createat.ToString("yyyy-MM-dd HH:mm:ss");


            PrintStr(str, false, 1);

            str = "配送时间:"+ posOrder.allocationdate;
            PrintStr(str, false, 1);
            str = "账单号:" + posOrder.ordercode;
            PrintStr(str, false, 1);
            // The column header has different spacing for X58 and for every other paper so it sits
            // over the columns PrintDetail lays out.
            if (PaperType.X58 == _paperType)
                str = "商品名称    数量  单价   总额";
            else
                str = "商品名称       数量     单价      总额";
            PrintStr(str, false, 1);
            PrintDivideLine();
            
        }


        /// <summary>
        /// Lays out one item line. Count, unit price and subtotal are each right-aligned into a
        /// fixed width when the configured width is positive, or printed bare otherwise, and joined
        /// with single spaces into datawith. The name then gets whatever bytes the line has left.
        /// Only AName, APrice, ACount, ASubTotal, IsDsc, ACName, ASName and billPrintS affect the
        /// output.
        /// </summary>
        private void PrintDetail(bool IsDsc, int PrnType, string ACode, string ABarCode, string AName,
            string ACName,
            string ASName, decimal APrice, decimal ACount, decimal ADscTotal,
            decimal ASubTotal, BillPrintS billPrintS)
        {
            var chnStr = " ";
            var engStr = "";
            var datasubtotal = "";
            var datadetail = "";
            var datacount = "";
            var datawithoutdetail = ""; //包括产品名称和口味
            var dataother = "";
            // With no extra names, a discounted item gets a trailing asterisk. Otherwise the extra
            // names are appended in parentheses, e.g. "Noodles(LargeSpicy)".
            if (ACName == "" && ASName == "")
            {
                if (IsDsc) AName += "*";
                // Any positive configured width is overwritten with the paper's fixed value (12 on
                // X58, 17 otherwise). The later width checks work the same way and, once set, the
                // values stay positive for every later call on this instance.
                if (_posOpt.PluNameWidth > 0)
                {
                    if (PaperType.X58 == _paperType)
                    {
                        _posOpt.PluNameWidth = 12;
                        engStr = PosPub.StrByLeftFormat(AName, _posOpt.PluNameWidth-1);
                    }
                    else
                    {
                        _posOpt.PluNameWidth = 17;
                        engStr = PosPub.StrByLeftFormat(AName, _posOpt.PluNameWidth);
                    }
                }
                else
                    engStr = AName;
                datawithoutdetail = AName;
            }
            else
            {
                datawithoutdetail = AName + "(" + ACName + ASName+")" ;     
            }
            // Fixed column widths are 5, 8 and 7 on X58 and 6, 9 and 8 otherwise, for count, price
            // and subtotal.
            if (_posOpt.CountWidth > 0)
            {
                if (PaperType.X58 == _paperType)
                {
                    _posOpt.CountWidth = 5;
                    datacount = PosPub.StrByRightFormat(ACount.ToString(), _posOpt.CountWidth, chnStr);
                }
                else
                {
                    _posOpt.CountWidth = 6;
                    datacount = PosPub.StrByRightFormat(ACount.ToString(), _posOpt.CountWidth, chnStr);
                }

            }
            else
                datacount = ACount.ToString();

            if (_posOpt.PriceWidth > 0)
            {
                if (PaperType.X58 == _paperType)
                {
                    _posOpt.PriceWidth = 8;
                    dataother = PosPub.StrByRightFormat(APrice.ToString("0.00"), _posOpt.PriceWidth, chnStr);
                }
                else
                {
                    _posOpt.PriceWidth = 9;
                    dataother = PosPub.StrByRightFormat(APrice.ToString("0.00"), _posOpt.PriceWidth, chnStr);
                }
            }
            else
                dataother = APrice.ToString(_posOpt.sDisplayCurr);

            if (_posOpt.SubTotalWidth > 0)
            {
                if (PaperType.X58 == _paperType)
                {
                    _posOpt.SubTotalWidth = 7;
                    datasubtotal = PosPub.StrByRightFormat(ASubTotal.ToString("0.00"), _posOpt.SubTotalWidth,
                        chnStr);
                }
                else
                {
                    _posOpt.SubTotalWidth = 8;
                    datasubtotal = PosPub.StrByRightFormat(ASubTotal.ToString("0.00"), _posOpt.SubTotalWidth,
                        chnStr);
                }
            }
            else
                datasubtotal = ASubTotal.ToString(_posOpt.sDisplayCurr);

            // Example on wide paper: 6 + 1 + 9 + 1 + 8 gives a 25-byte numeric block, so nameWidth
            // is 48 - 25 - 6 = 17. On X58 it is 5 + 1 + 8 + 1 + 7 = 22 bytes and 32 - 22 - 4 = 6.
            var datawith = datacount + chnStr + dataother + chnStr + datasubtotal;
            var lengthwith = System.Text.Encoding.Default.GetByteCount(datawith);
            var lenghtwithout = System.Text.Encoding.Default.GetByteCount(datawithoutdetail);
            int nameWidth = 0;
            WXLog.Debug(datawith);
            //计算出产品名称一个数量单价总价应该占的字节个数

            if (PaperType.X58 == _paperType)
            {
                nameWidth = this._posOpt.nCharPerLine - lengthwith-4;
            }
            else
            {
                nameWidth = this._posOpt.nCharPerLine - lengthwith-6;
            }

            // In this mode the name always takes its own rows, wrapped at nCharPerLine - 4 bytes
            // (44 on wide paper, 28 on X58), and the numbers follow on a separate line. For
            // example, a 60-byte name on wide paper needs ceil(60 / 44) = 2 rows.
            if (billPrintS.Isprintn)
            {
                //当区分产品名称和口味的时候
                //先获取口味和产品名称需要多少行
                var rown = (int)Math.Ceiling((decimal)lenghtwithout / ((decimal)_posOpt.nCharPerLine - 4));
                var nameModifystr = "";
                datadetail = datawithoutdetail;
                for (var i = 0; i < rown; i++)
                {

                    if (i != rown - 1)
                    {
                        var charesummit = System.Text.Encoding.Default.GetByteCount(datadetail);
                        if (charesummit <= (_posOpt.nCharPerLine - 4))
                        {
                            nameModifystr = datadetail;
                            datadetail = "";
                        }
                        else
                        {
                            // CutString gives how many characters fit in the byte limit. That
                            // prefix is printed and removed so the next pass continues from the
                            // rest.
                            var posnum = CutString(datadetail, _posOpt.nCharPerLine - 4);
                            nameModifystr = datadetail.Substring(0, posnum >= 0 ? posnum : 0);
                            datadetail = datadetail.Remove(0, posnum);
                        }
                    }
                    else
                    {
                        // The last row carries whatever is left of the name, padded to
                        // nCharPerLine - 2 bytes.
                        nameModifystr = PosPub.StrByLeftFormat(datadetail, _posOpt.nCharPerLine - 2);
                    }
                    PrintStr(nameModifystr, false, 1);
                }
                // The numeric block is right-aligned into its own length plus nameWidth - 1, so it
                // sits at the right edge beneath the name rows.
                var partsecond = PosPub.StrByRightFormat(datawith, datawith.Length + nameWidth - 1, chnStr);
                PrintStr(partsecond, false, 1);
            }
            else
            {
                //口味是否独立一行
                //所有名称及口味总的需要的字节
                WXLog.Debug(datawithoutdetail + "  " + datawithoutdetail.Length + "  " + nameWidth);
                // The name fits in front of the numbers, so it is padded to nameWidth-1 bytes and the
                // numbers are appended on the same line.
                if (nameWidth > lenghtwithout && datawithoutdetail != "")
                {
                    datadetail = PosPub.StrByLeftFormat(datawithoutdetail, nameWidth - 1) + datawith;
                    PrintStr(datadetail, false, 1);
                }
                else if (nameWidth == lenghtwithout && datawithoutdetail != "") //一行刚刚好等于
                {
                    // When the name exactly fills nameWidth bytes, one leading space of the numeric
                    // block is dropped so the line keeps its width.
                    datadetail = PosPub.StrByLeftFormat(datawithoutdetail, nameWidth) +(datawith.Substring(0,1)==" "?(datawith.Length>2?datawith.Substring(1,datawith.Length-1):datawith):datawith);

                    PrintStr(datadetail, false, 1);
                }
                else
                {
                    //口味独立一行
                    var rown = (int)Math.Ceiling((decimal)(lenghtwithout + lengthwith) /
                                                ((decimal)_posOpt.nCharPerLine - 4));
                    var nameModifystr = "";
                    datadetail = datawithoutdetail;
                    for (var i = 0; i < rown; i++)
                    {

                        if (i != rown - 1)
                        {
                            var charesummit = System.Text.Encoding.Default.GetByteCount(datadetail);
                            if (charesummit <= (_posOpt.nCharPerLine - 4))
                            {
                                nameModifystr = datadetail;
                                datadetail = "";
                            }
                            else
                            {
                                var posnum = CutString(datadetail, _posOpt.nCharPerLine - 4);
                                nameModifystr = datadetail.Substring(0, posnum >= 0 ? posnum : 0);
                                datadetail = datadetail.Remove(0, posnum);
                            }
                        }
                        else
                        {
                            nameModifystr = PosPub.StrByLeftFormat(datadetail, nameWidth - 1) + datawith;
                        }
                        PrintStr(nameModifystr, false, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Prints the amounts block, then the consignee, phone and address. Amounts are nullable,
        /// so arithmetic on a null operand gives null, which prints as an empty string.
        /// </summary>
        private void PrintOrderFoot(PosOrderInfo posOrder)
        {
            //打印合计金额明细数据、含找零金额 

            PrintDivideLine();

            decimal BillTotalMax= 0;
            if (posOrder.paystatus == 0)
            {
                //如果订单是未支付，则总金额固定为0
                BillTotalMax = 0;
            }
            else
            {
                BillTotalMax = Convert.ToDecimal(posOrder.receivedamount);
            }
            

            var output = "";
            // _lineNum is saved here and restored before the contact section, so the rest of the
            // job sees the constructor's value.
            var tempLineNum = _lineNum;

            if (PaperType.X58 == _paperType)
                _lineNum = 29;
            else
                _lineNum = 39;


            decimal tendTotal = 0;
            if (posOrder.paystatus != null && posOrder.paystatus != 0)
            {
                tendTotal = posOrder.totalamount.Value;
            }

            // Amounts are right-aligned into rowpos - 20 characters, 15 on X58 and 25 otherwise,
            // after a label padded to 12.
            var rowpos = 0;
            if (PaperType.X58 == _paperType)
                rowpos = 35;
            else
                rowpos = 45;
            string leftstring = PosPub.StrByLeftFormat("商品总额",12);
            // The goods total excludes the delivery fee: a total of 58 with a fee of 5 prints 53.
            output = leftstring + PosPub.StrByRightFormat((posOrder.totalamount - posOrder.deliverFee).ToString(),rowpos-20," ");
            PrintStr(output, false, 1);

            // The delivery fee line is skipped only when the fee is exactly zero; a null fee
            // prints with an empty amount.
            if (posOrder.deliverFee != 0||posOrder.deliverFee==null)
            {
                
                output = "配送费:" + posOrder.deliverFee;
                leftstring = PosPub.StrByLeftFormat("配送费 ", 12);
                output = leftstring + PosPub.StrByRightFormat(posOrder.deliverFee.ToString(), rowpos - 20, " ");
                PrintStr(output, false, 1);
            }

            // The discount line shows total minus received, for example 50 - 42 = 8. It is left
            // out only when the two are equal.
            if(posOrder.totalamount-posOrder.receivedamount!=0)
            {
                var total = "";
                total = (posOrder.totalamount - posOrder.receivedamount).ToString();

                output = PosPub.StrByLeftFormat("总优惠:",12) + PosPub.StrByRightFormat(total,rowpos-20," ");
                PrintStr(output,false,1);
            }

            output = PosPub.StrByLeftFormat("实收:",12) + PosPub.StrByRightFormat(posOrder.receivedamount.ToString(),rowpos-20," ");
            _lineNum = tempLineNum;

            PrintStr(output, false, 1);

            PrintDivideLine();


            output ="姓名:" + posOrder.consignee;
            PrintStr(output, false, 1);
            output = "联系电话:" + posOrder.mobilephone;
            PrintStr(output, false, 1);
            // Sets how many bytes of the address go on one line. Local and Preview use 31 on X58
            // and 39 on wide paper, minus a font allowance taken from the kitchen ticket setting
            // (0, 3, or 5 on X58 and 6 otherwise). Com uses _lineNum - 1, and Web uses 15 on X58
            // and 20 otherwise.
            var maxlenaddress = 0;
            if (PrintKind.Local == _printKind || _printKind== PrintKind.Preview)
            {
                var DetailFontSize = 0;//详情字体大小

                // The address width follows the kitchen ticket's detail font setting, so a larger
                // detail font there gives shorter address lines on the receipt.
                var chudaPrintSInfo = _printControlBc.GetChudaPrintSInfo(); //厨打单设置信息

                if (chudaPrintSInfo.DetailFontSize == 1)
                {
                    DetailFontSize = 0;
                }
                    else if (chudaPrintSInfo.DetailFontSize == 2)
                {
                    DetailFontSize = 3;
                }
                else if (chudaPrintSInfo.DetailFontSize == 3)
                {
                    if (_paperType == PaperType.X58)
                    {
                        DetailFontSize = 5;
                    }
                    else
                    {
                        DetailFontSize = 6;
                    }
                    
                }


                if (_paperType == PaperType.X58)
                {
                    maxlenaddress =_lineNum-22-DetailFontSize+18;//地址一行打几个字节
                }
                else
                {
                    maxlenaddress = _lineNum - 26 - DetailFontSize+20;//地址一行打几个字节
                }
            }
            else if (_printKind == PrintKind.Com)
            {
                maxlenaddress = _lineNum-1;
            }
            else if (_printKind == PrintKind.Web)
            {
                if (_paperType == PaperType.X58)
                {
                    maxlenaddress = _lineNum - 24 + 4;
                      
                }
                else
                {
                    maxlenaddress = _lineNum - 29 + 4;
                   
                }
                     
            }
            output = "" + posOrder.address;
            var str_length = Encoding.Default.GetBytes(posOrder.address==null?"":posOrder.address).Length; //获取地址的字节长度
            var print_num = maxlenaddress;//一行打印个数

            // Rows use print_num - 1 because CutString fits at most that many bytes. For example,
            // a 70-byte address with print_num 36 needs ceil(70 / 35) = 2 rows. A null or empty
            // address gives 0 rows and prints nothing.
            var  row = (int)Math.Ceiling((decimal)str_length / (decimal)(print_num - 1)); //需要打印行数
            var lastmodifystr = "";
            for (var i = 0; i < row; i++)
            {

                var posnum = CutString(output, print_num);
                lastmodifystr = output.Substring(0, posnum);
                output = output.Remove(0, posnum);


                if (i == row - 1)
                {
                    var lastleft = print_num - System.Text.Encoding.Default.GetBytes(lastmodifystr).Length;
                    
                   
                    PrintStr(lastmodifystr, false, 1);

                }
                else
                {
                    
                    PrintStr(lastmodifystr, false, 1);

                }
            }
        }

        /// <summary>
        /// 打印小票尾（含结结尾）
        /// </summary>
        /// <param name="billPrintS"></param>
        private void BillTailPrint(BillPrintS billPrintS)
        {
            BillFooterPrint(billPrintS);

            if (_printKind == PrintKind.Local)
            {
                // Local gets one blank line after the footer whatever _tailBlankCount is.
                PrintBlankLine();
            }

            //串口打印机
            if (_printKind == PrintKind.Com)
            {
                for (var i = 0; i < 4 + _tailBlankCount; i++)
                {
                    PrintBlankLine();
                }
                if (_posOpt.blCutPaper)
                {
                    _poscomprint.CutPaper();
                }
            }

            //网口打印机
            if (_printKind == PrintKind.Web)
            {
                for (var i = 0; i < 4 + _tailBlankCount; i++)
                {
                    PrintBlankLine();
                }
                if (_posOpt.blCutPaper)
                {
                    _poswebprint.CutPaper();
                }
            }

            //本机打印
            if (_printKind == PrintKind.Local)
            {
                // Local then adds _tailBlankCount more blanks and closes with a divider only when
                // that count is above zero.
                for (var i = 0; i < _tailBlankCount; i++)
                {
                    PrintBlankLine();
                }

                if (_tailBlankCount > 0)
                {
                    PrintDivideLine();
                }
            }
        }

        /// <summary>
        /// Up to three footer rows, each centered across the full _lineNum width and each skipped
        /// when empty. The divider above them is printed only when FirstRow has text.
        /// </summary>
        private void BillFooterPrint(BillPrintS billPrintS)
        {

            var output = "";
            if (!string.IsNullOrEmpty(billPrintS.FirstRow))
            {
                PrintDivideLine();
                output = PosPub.StrByCenterFormat(billPrintS.FirstRow, _lineNum);
                PrintStr(output, false, 1);
                
            }
            if (!string.IsNullOrEmpty(billPrintS.SencondRow))
            {
                output = PosPub.StrByCenterFormat(billPrintS.SencondRow, _lineNum);
                PrintStr(output, false, 1);
               
            }
            if (!string.IsNullOrEmpty(billPrintS.ThirdRow))
            {
                output = PosPub.StrByCenterFormat(billPrintS.ThirdRow, _lineNum);
                PrintStr(output, false, 1);
                
            }
        }

        #endregion

        #region 厨打单

        /// <summary>
        /// Kitchen ticket: title block, grouped item list, divider and remark, then the channel
        /// finish. Unlike OrderPrint, there is no try block here, so exceptions from Local or Com
        /// output reach the caller.
        /// </summary>
        public void ChudaPrint(PosOrderInfo posOrder, List<PosOrderDetail> posOrderDetails, ChudaPrintS KsPrint,int sign = 0,string ordermode="",String title = "厨打单")
        {
            //标头
            PrintChudaTitile(KsPrint,title, posOrder.ordercode,sign,"",posOrder.meituandayseq,ordermode,posOrder.allocationdate);
            //产品明细

            PrintDetailBig(KsPrint, posOrderDetails);
            //备注
            PrintDivideLine();
            // The remark comes after the divider so it sits below the item list.
            PrintRemark(posOrder);
            //本机打印
            if (_printKind == PrintKind.Preview || PrintKind.Local == _printKind)
            {
                if (_printKind == PrintKind.Local)
                {
                    for (var i = 0; i < _tailBlankCount; i++)
                    {
                        PrintBlankLine();
                    }

                    if (_tailBlankCount > 0)
                    {
                        PrintDivideLine();
                    }
                }
            }

            //串口打印机
            if (_printKind == PrintKind.Com)
            {
                for (int i = 0; i < 4 + _tailBlankCount; i++)
                {
                    PrintBlankLine();
                }

                if (_posOpt.blCutPaper)
                {
                    _poscomprint.CutPaper();
                }
                    
            }

            //释放串口
            if (_poscomprint != null) _poscomprint.Dispose();

            //本机打印
            if (PrintKind.Local == _printKind)
            {
                // For Local, the driver job is committed only after the trailing blanks and
                // divider have been written.
                _posWinDriver.print(_printName, _leftMargin);
            }

            //网口打印机
            if (_printKind == PrintKind.Web)
            {
                for (var i = 0; i < 4 + _tailBlankCount; i++)
                {
                    PrintBlankLine();
                }

                // On the network channel the cut is issued in every case; blCutPaper only decides
                // whether the second log line is written.
                WXLog.Debug("网口打印机是否切纸参数1" + this._posOpt.blCutPaper);

                if (_posOpt.blCutPaper)
                {
                    WXLog.Debug("准备执行切纸函数");
                }
                _poswebprint.CutPaper();


            }
        }

        /// <summary>
        /// Builds the ticket title with a suffix chosen by ordermode: "6" and "7" give the two
        /// platform suffixes, and any other value, including empty, gives the generic takeout
        /// suffix. When IsPrintHead is false, the title is cleared and no title line is printed.
        /// </summary>
        private void PrintChudaTitile(ChudaPrintS KsPrint, String title, String saleCode,int sign,String tableCode = "",string meituandaySqr="", String ordermode="",String strallActiondata="")
        {
            //外卖打印
            if (ordermode.Equals("6"))
            {
                 title += "-美团";
            }else if(ordermode.Equals("7"))
            {
                title += "-饿了么";
            }
            
            else
            {
                 title += "-外卖";
            }

            if (!KsPrint.IsPrintHead)
            {
                title = "";
            }

            var str = "";
            var chufatitlel = _lineNum;
            

            // The title is centered in _lineNum - 15 for Local and Preview, the full _lineNum for
            // Com and _lineNum - 20 for Web, and printed big at HeadFontSize.
            if (PrintKind.Local == _printKind || _printKind == PrintKind.Preview)
            {
                str = PosPub.StrByCenterFormat(title, _lineNum-15);
                if (_paperType == PaperType.X58)
                    chufatitlel = 17;
                else
                    chufatitlel = 23;
            }
            if (PrintKind.Com == _printKind)
            {
                str = PosPub.StrByCenterFormat(title, _lineNum);
            }
            if (PrintKind.Web == _printKind)
            {
                str = PosPub.StrByCenterFormat(title, _lineNum - 20);
                if (_paperType == PaperType.X58)
                    chufatitlel = 15;
                else
                    chufatitlel = 23;
            }
            if (!String.IsNullOrEmpty(title))
            {
                PrintStr(str, true, KsPrint.HeadFontSize);
            }
            
            // The sequence line is added only when sign is 1, which is not the default.
            if (sign == 1)
            {
                var prefixNo = "";

                int PrintNoDigit = 2;
                try
                {
                    PrintNoDigit = Convert.ToInt32(_printControlBc.ReadPosOptValue("PrintNoDigit", "2"));//打几位
                }
                catch (Exception error)
                {
                    PrintNoDigit = 2;
                }
                WXLog.Info("配送序号：" + meituandaySqr);

                // Only null selects the order-number digits; an empty daily sequence still takes
                // the second branch and prints the label with nothing after it.
                if(meituandaySqr==null)
                {
                    str = "序号:" + prefixNo + saleCode.Substring(saleCode.Length - PrintNoDigit);
                }
                else
                {
                    str = "配送序号:" + meituandaySqr;
                }
                
                PrintStr(str, true, 1);
                
                WXLog.Info("打印内容" + str);
			}

            if (KsPrint.IsPrintCode)
            {
                str = "订单号:" + saleCode;
                PrintStr(str, false, 1);
            }


            str = "打印时间:" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            PrintStr(str, false, 1);
            str = "配送时间:" + strallActiondata;
            PrintStr(str, false, 1);
            // A column header is chosen only for X58 and X80.
            if (PaperType.X58 == _paperType)
            {
                str = "名称                   数量";
            }
            else if(PaperType.X80 == _paperType)
            {
                str = "名称                             数量";
            }
            PrintStr(str, false, 1);
            PrintDivideLine();
        }

        /// <summary>
        /// Prints every item of the kitchen ticket. When the items span more than one groupId, they
        /// are sorted by groupId, and a numbered portion separator is printed before the first item
        /// and before each change of group. OrderBy is stable, so items keep their incoming order
        /// within a group.
        /// </summary>
        private void PrintDetailBig(ChudaPrintS KsPrint, List<PosOrderDetail> detailList)
        {
            String output = "";

            //分单情况
            var groupInfo =
                detailList.Select(u => u.groupId).Distinct().ToList();

            //如果多余1份，就先进行排序
            if (groupInfo.Count > 1)
            {
                detailList = detailList.OrderBy(g => g.groupId).ToList();
            }

            var currentGroupId = "";

            //当前正在打印的分单
            int podNum = 1;

            foreach (var item in detailList)
            {
                var DetailFontSize = 0; //详情字体大小
                var topMost = 0; //上边距
                var NameLen = 0;


                // With a single group, no separators are printed at all.
                if (groupInfo.Count > 1)
                {
                    if (_printKind == PrintKind.Web || _printKind == PrintKind.Com)
                    {
                        // currentGroupId holds the group currently being printed. The first item always
                        // opens portion 1.
                        if (string.IsNullOrEmpty(currentGroupId))
                        {
                            if (PaperType.X58 == _paperType)
                            {
                                PrintStr("--------------第" + podNum + "份-------------", false, 1);
                            }
                            else
                            {
                                PrintStr("------------------第" + podNum + "份-----------------------", false, 1);
                            }
                            podNum++;
                            currentGroupId = item.groupId;
                        }
                        else if (item.groupId != currentGroupId)
                        {
                            if (PaperType.X58 == _paperType)
                            {
                                PrintStr("--------------第" + podNum + "份-------------", false, 1);
                            }
                            else
                            {
                                PrintStr("------------------第" + podNum + "份-----------------------", false, 1);
                            }
                            podNum++;
                            currentGroupId = item.groupId;
                        }
                    }
                    else
                    {
                        // For local and preview kinds, separators go straight to the Windows driver,
                        // which is created on demand if this instance has none.
                        if (_posWinDriver == null)
                        {
                            _posWinDriver = new PosPrinter(_paperType);
                        }
                        if (string.IsNullOrEmpty(currentGroupId))
                        {
                            if (PaperType.X58 == _paperType)
                            {
                                _posWinDriver.PrintLine("--------------第" + podNum + "份-------------", 1);
                            }
                            else
                            {
                                _posWinDriver.PrintLine("------------------第" + podNum + "份-----------------------", 1);
                            }
                            podNum++;
                            currentGroupId = item.groupId;
                        }
                        else if (item.groupId != currentGroupId)
                        {
                            if (PaperType.X58 == _paperType)
                            {
                                _posWinDriver.PrintLine("--------------第" + podNum + "份-------------", 1);
                            }
                            else
                            {
                                _posWinDriver.PrintLine("------------------第" + podNum + "份-----------------------", 1);
                            }
                            podNum++;
                            currentGroupId = item.groupId;
                        }
                    }
                }
                // Each item's name width and the spare column count for the quantity depend on
                // channel, paper and detail font. For example, Local on wide paper with font
                // setting 2 gives a name width of 45 - 26 - 3 = 16 and 8 spare columns.
                if (_printKind == PrintKind.Local || _printKind == PrintKind.Preview)
                {
                    //给打印数据付初始值
                    if(KsPrint.DetailFontSize==1)
                    {
                        DetailFontSize = 0;
                    }
                    else if(KsPrint.DetailFontSize==2)
                    {
                        DetailFontSize = 3;
                    }
                    else if(KsPrint.DetailFontSize==3)
                    {
                        if(_paperType==PaperType.X58)
                        {
                            DetailFontSize = 5;
                        }
                        else
                        {
                            DetailFontSize = 6;
                        }
                    }
                    
                 
                    if (PaperType.X58 == _paperType)
                    {
                        topMost = 6;
                        NameLen = _lineNum - 22 - DetailFontSize;
                    }
                    else
                    {
                        topMost = 8;
                        NameLen = _lineNum - 26 - DetailFontSize;
                    }
                }
                else if (_printKind == PrintKind.Com)
                {
                    topMost = 8;
                    NameLen = _lineNum - 9;
                }
                else if (_printKind == PrintKind.Web)
                {
                    if (_paperType == PaperType.X58)
                    {
                        topMost = 4;
                        NameLen = _lineNum - 24;
                    }
                    else
                    {
                        topMost = 4;
                        NameLen = _lineNum - 29;
                    }
                }

                PrinDetail(KsPrint, item.goodsinfoname, item.quantity.ToString(),NameLen, topMost);
                // The taste and size line is printed normal size, not at the detail font size.
                if (!String.IsNullOrEmpty(item.tasteName))
                {
                    PrintStr("注：" + item.tasteName + " "+item.size, false,1);
                }
            }
        }

        /// <summary>
        /// Wraps an item name into rows of at most print_num - 1 bytes, all in big type at the
        /// detail font size. The quantity goes on the last row when it fits in the bytes left, or
        /// on a line of its own otherwise.
        /// </summary>
        private void PrinDetail(ChudaPrintS KsPrint, string DetailName, string strCountN, int NameLen, int CountNLen)
        {
            var remaining = DetailName;
            var str_length = Encoding.Default.GetBytes(DetailName).Length;//获取名称及口味的字节长度
            var print_num = NameLen + CountNLen;//一行打印个数+10
            // Rows are ceil(byteLength / (print_num-1)). For example, 40 bytes with print_num 19 gives
            // 3 rows. An empty name gives 0 rows, so neither name nor quantity is printed.
            var row = (int)Math.Ceiling((decimal)str_length / (decimal)(print_num - 1));//需要打印行数

            string lastdetailname = "";

            for (var i = 0; i < row; i++)
            {
                var posnum = CutString(remaining, print_num);
                lastdetailname = remaining.Substring(0, posnum);
                remaining = remaining.Remove(0, posnum);

                if (i == row - 1)
                {
                    // For example, with print_num 24 and a 10-byte last chunk, 14 bytes remain, so
                    // a quantity "2" is right-aligned into those 14 and shares the row.
                    var lastleft = print_num - Encoding.Default.GetBytes(lastdetailname).Length;
                    var islimit = lastleft >= Encoding.Default.GetBytes(strCountN).Length;
                    if (islimit)
                    {
                        var lastflagstr = PosPub.StrByRightFormat(strCountN, lastleft, " ");

                        lastdetailname = lastdetailname + lastflagstr;
                        PrintStr(lastdetailname, true, KsPrint.DetailFontSize);
                    }
                    else
                    {
                        // When the quantity does not fit, it is right-aligned across the full
                        // print_num on its own line.
                        var lastflagstr = PosPub.StrByRightFormat(strCountN, print_num, " ");
                        PrintStr(lastdetailname, true, KsPrint.DetailFontSize);
                        PrintStr(lastflagstr, true, KsPrint.DetailFontSize);
                    }
                }
                else
                {
                    PrintStr(lastdetailname, true, KsPrint.DetailFontSize);
                }
            }
        }

        /// <summary>
        /// 打印备注
        /// </summary>
        private void PrintRemark(PosOrderInfo orderInfo)
        {
            if (!String.IsNullOrEmpty(orderInfo.remark))
            {
                var output = "备注：" + orderInfo.remark;
                var number = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(output.Length) / 9));

                for (var i = 0; i < number; i++)
                {
                    var lastmodifystr = "";
                    if (i == number - 1)
                    {
                        lastmodifystr = output.Substring(i * 9,
                            (output.Length) - i * 9);
                    }
                    else
                    {
                        lastmodifystr =
                            output.Substring(i * 9, 9);
                    }
                    PrintStr(lastmodifystr, true, 1);
                }
            }

          
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// Upper half of the line width: 45 gives 23.
        /// </summary>
        private int GetHalfLeft()
        {
            return (_lineNum + 1) / 2;
        }
        /// <summary>
        /// 右半部分
        /// </summary>
        /// <returns></returns>
        private int GetHalfRight()
        {
            return (_lineNum - 1) / 2;
        }

        /// <summary>
        /// 小数格式化
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static string FormatNum(object i)
        {
            return Convert.ToDecimal(i).ToString("0.00");
        }

        /// <summary>
        /// 获取字符串在len个字节内能容纳的字符个数
        /// </summary>
        /// <param name="str"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static int CutString(string str, int len)
        {
            var l = 0;
            var n = 0;
            char c;
            var s = str;
            for (var i = 0; i < s.Length; ++i)
            {
                c = s[i];
                if (c > 127)
                {
                    l += 2;
                }
                else
                {
                    l += 1;
                }
                if (l < len)
                    n++;
                else
                {
                    return n;
                }
            }
            return n;
        }

        /// <summary>
        /// Divider lines are written straight to the driver for Local, and through PrintStr for Com
        /// and Web, which adds the serial prefix on Com. The Preview kind prints nothing here.
        /// </summary>
        private void PrintDivideLine()
        {
            //本机
            if (PrintKind.Local == _printKind)
            {
                if (PaperType.X58 == _paperType)
                {
                    _posWinDriver.PrintLine("--------------------------------", 1);
                }
                else
                {
                    _posWinDriver.PrintLine("----------------------------------------------", 1);
                }
            }

            //串口
            if (PrintKind.Com == _printKind)
            {
                if (PaperType.X58 == _paperType)
                {
                    PrintStr("--------------------------------", false, 1);
                }
                else
                {
                    PrintStr("-----------------------------------------", false, 1);
                }
            }
            //网口
            if (PrintKind.Web == _printKind)
            {
                if (PaperType.X58 == _paperType)
                {
                    PrintStr("--------------------------------", false, 1);
                }
                else
                {
                    PrintStr("-----------------------------------------", false, 1);
                }
            }
        }

        /// <summary>
        /// 打印空行
        /// </summary>
        private void PrintBlankLine()
        {
            if (PrintKind.Local == _printKind)
            {
                _posWinDriver.PrintLine(" ", 1);
            }
            if (PrintKind.Com == _printKind)
            {
                _poscomprint.NewRow();
            }
            if (PrintKind.Web == _printKind)
            {
                _poswebprint.NewRow(); System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// 打印信息
        /// </summary>
        /// <param name="str"></param>
        /// <param name="isBig"></param>
        /// <param name="froSize">字体大小倍率</param>
        private void PrintStr(string str, Boolean isBig = false, int froSize = 1)
        {
            if (PrintKind.Local == _printKind)
            {
                if (isBig)
                {
                    _posWinDriver.PrintBigLine(str, froSize);
                }
                else
                {
                    _posWinDriver.PrintLine(str, froSize);
                }
            }
            if (PrintKind.Com == _printKind)
            {
                if (isBig) _poscomprint.WriteBigLine(_leftspace + str);
                else _poscomprint.WriteLine(_leftspace + str);
            }
            if (PrintKind.Web == _printKind)
            {
                // Network write errors are logged and swallowed, so a job keeps going line by line
                // after a failed write. Local and Com errors propagate to the caller.
                try
                {
                    if (isBig) _poswebprint.Wirte2(str, true);
                    else _poswebprint.Wirte2(str, false);
                }
                catch(Exception ex)
                {
                    WXLog.Error("网口打印机异常", ex);
                }

           
            }
        }
        #endregion

        #region 标签打印
        /// <summary>
        /// Lays out one product label inside a fixed budget of lines. line starts at 5 minus the
        /// top margin (7 on X40x60), and each shown field and the taste remark take their share.
        /// Whatever remains is spent as blank lines between sections, only while line stays at 1 or
        /// more.
        /// </summary>
        private void LabelPrint(OrderDal.PosOrderDetail detail, String saleCode,string meituandayseq, DriverPrint driverPrint,decimal leftcount,decimal rightcount,string orderremark,string title)
        {
            // topLine blank lines come first and are also taken out of the budget below.
            for (var i = 0; i < driverPrint.topLine; i++)
            {
                PrintBlankLine();
            }
            var output = "";
            var tempLineNum = _lineNum;
            string totalPrice = detail.salepriceactual.ToString();
            if(String.IsNullOrEmpty(orderremark))
            {
                orderremark = "";
            }
            // The taste and the order remark are joined with a space, so this string always has
            // text, even when both parts are empty.
            string tasteRemark = detail.tasteName +" "+orderremark;
            var line = 5-driverPrint.topLine;
            if(_paperType==PaperType.X40x60)
            {
                line = 7-driverPrint.topLine;
            }
            
            if(driverPrint.isShowName)
            {
                line--;
            }
            if (driverPrint.isShowTimer)
            {
                line--;
            }
            if (driverPrint.isShowRemark1)
            {
                line--;
            }
            if (driverPrint.isShowRemark2)
            {
                line--;
            }
           
                // The remark takes one line when it is short (up to 13 characters on X30x40 and 15
                // on other labels) and two otherwise. For example, on X30x40 with topLine 1 and
                // name and time shown, a 10-character remark leaves 4 - 2 - 1 = 1 spare line.
                if (!String.IsNullOrEmpty(tasteRemark)&&tasteRemark!="注:")
                {
                    if (_paperType == PaperType.X30x40)
                    {
                        if (tasteRemark.Length <13|| tasteRemark.Length==13)
                        {
                            line--;
                        }
                        else
                        {
                            line = line -2;
                        }
                    }
                    else
                    {
                        if (tasteRemark.Length < 15 || tasteRemark.Length == 15)
                        {
                            line--;
                        }
                        else
                        {
                            line = line - 2;
                        }
                   }
                  
				}
            

            if (driverPrint.isShowName)
            {
                var shopw = Encoding.Default.GetByteCount(driverPrint.ShopNameInfo);
                // The shop name is left-padded to _lineNum minus half its byte count; for example,
                // an 8-byte name with _lineNum 45 is padded to 41.
                output = PosPub.StrByLeftFormat(driverPrint.ShopNameInfo, _lineNum-shopw/2);
                PrintStr(output, false, 1);
                // After the shop name, the blank line is spent only when at least 3 budget lines
                // are left, so smaller budgets keep their spare lines for later sections.
                if (line >= 3)
                {
                    PrintBlankLine();
                    line--;
                }
            }

            if (String.IsNullOrEmpty(meituandayseq))
            {
                var str = "";
                int PrintNoDigit = 2;
                try
                {
                    PrintNoDigit = Convert.ToInt32(_printControlBc.ReadPosOptValue("PrintNoDigit", "2"));//打几位*
                }
                catch (Exception)
                {
                    PrintNoDigit = 2;
                }

                // Without a daily sequence, the label shows the last PrintNoDigit characters of
                // saleCode, plus the unit price when isLabelPrice is set. X30x40 and X30x50 print
                // at size 1, and all other paper at size 3.
                if (_paperType == PaperType.X30x40)
                {

                    if (driverPrint.isLabelPrice)
                    {
                        output = "序号:" + str + saleCode.Substring(saleCode.Length - PrintNoDigit)+"      ￥"+totalPrice;
                        output = PosPub.StrByLeftFormat(output, _lineNum - 5);
                    }

                    else
                    {
                        output = PosPub.StrByLeftFormat("序号:" + str + saleCode.Substring(saleCode.Length - PrintNoDigit), _lineNum - 5);
                    }
                    PrintStr(output, false, 1);

                }
                else if(_paperType==PaperType.X30x50)
                {
                    if (driverPrint.isLabelPrice)
                    {
                        output = "序号:" + str + saleCode.Substring(saleCode.Length - PrintNoDigit) + "      ￥" + totalPrice;
                        output = PosPub.StrByLeftFormat(output, _lineNum - 5);
                    }
                        
                    else
                    {
                        output = PosPub.StrByLeftFormat("序号:" + str + saleCode.Substring(saleCode.Length - PrintNoDigit), _lineNum - 5);
                    }
                   
                    PrintStr(output, false, 1);
                }
                else
                {
                    if (driverPrint.isLabelPrice)
                    {
                        output = "序号:" + str + saleCode.Substring(saleCode.Length - PrintNoDigit) + "          ￥" + totalPrice;
                        output = PosPub.StrByLeftFormat(output, _lineNum - 5);
                    }
                        
                    else
                    {
                        output = PosPub.StrByLeftFormat("序号:" + str + saleCode.Substring(saleCode.Length - PrintNoDigit), _lineNum - 5);
                    }
                    PrintStr(output, false, 3);
                }
            }
            else
            {
                // With a daily sequence, the line also carries the two counts as "left/right", for
                // example "2/5", and is always printed at size 3.
                if (_paperType == PaperType.X30x40)
                {
                    if (driverPrint.isLabelPrice)
                    {
                        output = "序号:" + meituandayseq + "￥" + totalPrice+" "+leftcount+"/"+rightcount;
                    }
                    else
                    {
                        output = "序号:" + meituandayseq + "   " + leftcount + "/" + rightcount;
                    }
                }
                else
                {
                    if (driverPrint.isLabelPrice)
                    {
                        output = "序号:" + meituandayseq + "   ￥" + totalPrice + "   " + leftcount + "/" + rightcount;
                    }
                    else
                    {
                        output = "序号:" + meituandayseq + "   " + leftcount + "/" + rightcount;
                    }
                }
                
                PrintStr(output, false, 3);
            }

            // The title is put straight in front of the goods name. The line is size 1 on X40x60
            // and size 2 on the smaller labels.
            output = title + detail.goodsinfoname;
            if (_paperType == PaperType.X40x60)
            {
                PrintStr(output, false, 1);
            }
            else
            {
                PrintStr(output, false, 2);
            }

            // Long remarks are split by character count into two lines: at 13 on X40x60, at 15 on
            // X30x50, and at 11 or 15 for the remaining sizes depending on length. A spare blank
            // line is placed between the parts when the budget allows.
            if (!String.IsNullOrEmpty(tasteRemark)&&tasteRemark!="注:")
            {
                if (_paperType == PaperType.X40x60)
                {
                    if (tasteRemark.Length <15 || tasteRemark.Length==15)
                    {
                        output = PosPub.StrByLeftFormat(tasteRemark, _lineNum);
                        PrintStr(output, false, 3);
                        if (line >= 1)
                        {
                            PrintBlankLine();
                            line--;
                        }
                        
                    }
                    else if((tasteRemark.Length > 15 && tasteRemark.Length < 30|| tasteRemark.Length == 30))
                    {
                        output = PosPub.StrByLeftFormat(tasteRemark.Substring(0, 13), _lineNum);
                        PrintStr(output, false, 3);
                        if (line >= 1)
                        {
                            PrintBlankLine();
                            line--;
                        }
                        output = PosPub.StrByLeftFormat(tasteRemark.Substring(13, tasteRemark.Length - 13), _lineNum);
                        PrintStr(output, false, 3);
                    }
                    else if(tasteRemark.Length>30)
                    {
                        output = PosPub.StrByLeftFormat(tasteRemark.Substring(0, 13), _lineNum);
                        PrintStr(output, false, 3);
                        if (line >= 1)
                        {
                            PrintBlankLine();
                            line--;
                        }
                        output = PosPub.StrByLeftFormat(tasteRemark.Substring(13, tasteRemark.Length - 13), _lineNum);
                        PrintStr(output, false, 3);
                    }
                }
                else if (_paperType == PaperType.X30x50)
                {
                    if (tasteRemark.Length < 15 || tasteRemark.Length == 15)
                    {
                        output = PosPub.StrByLeftFormat(tasteRemark, _lineNum);
                        PrintStr(output, false, 1);
                        if (line >= 1)
                        {
                            PrintBlankLine();
                            line--;
                        }
                        
                    }
                    else if ((tasteRemark.Length > 15 && tasteRemark.Length < 30 || tasteRemark.Length == 30))
                    {
                        output = PosPub.StrByLeftFormat(tasteRemark.Substring(0, 15), _lineNum);
                        PrintStr(output, false, 1);
                        if (line >= 1)
                        {
                            PrintBlankLine();
                            line--;
                        }
                        output = PosPub.StrByLeftFormat(tasteRemark.Substring(15, tasteRemark.Length - 15), _lineNum);
                        PrintStr(output, false, 1);
                    }
                    else if (tasteRemark.Length > 30)
                    {
                        output = PosPub.StrByLeftFormat(tasteRemark.Substring(0, 15), _lineNum);
                        PrintStr(output, false, 1);
                        if (line >= 1)
                        {
                            PrintBlankLine();
                            line--;
                        }
                        output = PosPub.StrByLeftFormat(tasteRemark.Substring(15, tasteRemark.Length - 15), _lineNum);
                        PrintStr(output, false, 1);
                    }
                }
                else
                {
                    if (tasteRemark.Length < 13 || tasteRemark.Length == 13)
                    {
                        output = PosPub.StrByLeftFormat(tasteRemark, _lineNum);
                        PrintStr(output, false, 1);
                        if (line >= 1)
                        {
                            PrintBlankLine();
                            line--;
                         }
                        
                    }
                    else if ((tasteRemark.Length > 13 && tasteRemark.Length < 22 || tasteRemark.Length == 22))
                    {
                        output = PosPub.StrByLeftFormat(tasteRemark.Substring(0, 11), _lineNum);
                        PrintStr(output, false, 1);
                        if (line >= 1)
                        {
                            PrintBlankLine();
                            line--;
                        }
                        output = PosPub.StrByLeftFormat(tasteRemark.Substring(11, tasteRemark.Length - 11), _lineNum);
                        PrintStr(output, false, 1);
                    }
                    else if (tasteRemark.Length > 22)
                    {
                        output = PosPub.StrByLeftFormat(tasteRemark.Substring(0, 15), _lineNum);
                        PrintStr(output, false, 1);
                        if (line >= 1)
                        {
                            PrintBlankLine();
                            line--;
                        }
                        output = PosPub.StrByLeftFormat(tasteRemark.Substring(15, tasteRemark.Length - 15), _lineNum);
                        PrintStr(output, false, 1);
                    }
                }
                
            }

            // Small labels show the time to the minute at size 1; other sizes show seconds at size
            // 3.
            if (driverPrint.isShowTimer)
            {
                if (_paperType == PaperType.X30x50 || _paperType == PaperType.X30x40)
                {
                    output = "时间:" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm") + "";
                    PrintStr(output, false, 1);
                }
                else
                {
                    output = "时间:" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "";
                    PrintStr(output, false, 3);
                }
            }
            // Spare budget lines are spent one at a time before each remark, so any blank lines
            // left by earlier fields move to the end of the label.
            if (line >= 1)
            {
                PrintBlankLine();
                line--;
            }
            if (driverPrint.isShowRemark1)
            {
                if (!string.IsNullOrEmpty(driverPrint.Remark1Info))
                {
                    if (_paperType == PaperType.X30x50 || _paperType == PaperType.X30x40)
                    {
                        output = driverPrint.Remark1Info;
                        PrintStr(output, false, 1);
                    }
                    else
                    {
                        output = driverPrint.Remark1Info;
                        PrintStr(output, false, 3);
                    }
                }
            }
            if (line >= 1)
            {
                PrintBlankLine();
                line--;
            }
            if (driverPrint.isShowRemark2)
            {
                if (!string.IsNullOrEmpty(driverPrint.Remark2Info))
                {
                    if (_paperType == PaperType.X30x50 || _paperType == PaperType.X30x40)
                    {
                        output = driverPrint.Remark2Info;
                        PrintStr(output, false, 1);
                    }
                    else
                    {
                        output = driverPrint.Remark2Info;
                        PrintStr(output, false, 3);
                    }
                }
            }

         }

        /// <summary>
        /// Prints a label for the first detail only. posOrderDetails must contain at least one item
        /// and print must be a DriverPrint, because LabelPrint reads both without null checks. Only
        /// Local ends with a driver call; the other kinds get their lines as they are written.
        /// </summary>
        public void LabelBillPrint(string orderremark, decimal leftcount, decimal rightcount, Object print, 
            PosOrderInfo posOrder, List<PosOrderDetail> posOrderDetails,int sign = 0, String ordermode = "", String title = "")
        {
            var driverPrint = print as DriverPrint;
            LabelPrint(posOrderDetails.FirstOrDefault(), posOrder.ordercode, posOrder.meituandayseq, driverPrint, leftcount, rightcount, orderremark, title);
            //释放串口
            if (_poscomprint != null) _poscomprint.Dispose();
            //本机打印
            if (PrintKind.Local == _printKind)
            {
                // The label's left offset is ten times the margin plus a per-paper amount: margin
                // 2 gives 80 on X30x40, 40 on X30x50 and 75 on other paper.
                if (_paperType == PaperType.X30x40)
                {
                    _posWinDriver.printLab(_printName, (_leftMargin *10)+60);
                }
                else if(_paperType == PaperType.X30x50)
                {
                    _posWinDriver.printLab(_printName, (_leftMargin * 10) + 20);
                }
                else
                {
                    _posWinDriver.printLab(_printName, (_leftMargin * 10) + 55);
                }
             }
        }
        #endregion

    }
}
