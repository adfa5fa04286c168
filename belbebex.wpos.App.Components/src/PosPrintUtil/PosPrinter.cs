/*
 * Lays out POS receipts and labels with System.Drawing and prints them through one PrintDocument.
 * Callers queue text lines into ps with PrintLine and PrintBigLine, or fill prinytags with
 * positioned text and barcode entries. They then call print, printLogo or print_view, each of
 * which sets margins and a paper size and triggers printd_pos_PrintPage. That handler draws the
 * optional logo, each queued line, each tag entry and, when ElectronicInvoiceUtil holds a URL, a
 * QR code. The paper type given to the constructor fixes the page width for every path.
 */
using System.Net.Sockets;
using System.Drawing;
using System.Drawing.Printing;
using System;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using System.Collections.Generic;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade.View;
using System.Threading;
using belbebex.wpos.App.Common;


namespace belbebex.wpos.App.Components.PosPrintUtil
{
    public class PosPrinter
    {
        /// <summary>
        /// 打印预览
        /// </summary>
        private PrintPreviewDialog printv_pos;
        /// <summary>
        /// 打印
        /// </summary>
        private PrintDocument printd_pos = new PrintDocument();
        /// <summary>
        /// 纸张类型
        /// </summary>
        private PosPrintClassApi.PaperType _paperType;
        /// <summary>
        /// 文本集合
        /// </summary>
        internal List<PosPrintSize> ps = new List<PosPrintSize>();

        /// <summary>
        /// Tag entries are drawn after the text lines, each placing text or a CODE128 barcode at
        /// millimetre offsets.
        /// </summary>
        private List<PosPrintTagSize> _pts = new List<PosPrintTagSize>();

        /// <summary>
        /// 标签文本集合
        /// </summary>
        public List<PosPrintTagSize> prinytags
        {
            get 
            {
                return _pts; 
            }
            set 
            {
                // The setter replaces the whole list and may store null; printd_pos_PrintPage
                // checks for null before drawing tags.
                _pts = value;
            }
        }

        /// <summary>
        /// 打印类型  1：小票（条式打印），0：pos打印
        /// </summary>
        public int printType = -1;

        /// <summary>
        /// 是否是标签打印
        /// </summary>
        public bool isTag = false;
        /// <summary>
        /// 是否打印logo
        /// </summary>
        public bool isLogo = false;

        /// <summary>
        /// 初始构造方法
        /// </summary>
        /// <param name="paperType">打印纸类型:58 80</param>
        public PosPrinter(PosPrintClassApi.PaperType paperType)
        {
            // The preview dialog is built hidden and borderless and bound to printd_pos, so
            // print_view shows the same page that print sends to the printer.
            printv_pos = new PrintPreviewDialog();
            this.printv_pos.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printv_pos.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printv_pos.ClientSize = new System.Drawing.Size(400, 300);
            this.printv_pos.Document = this.printd_pos;
            this.printv_pos.Enabled = true;
            this.printv_pos.Name = "printPreviewDialog1";
            this.printv_pos.Visible = false;
            this.printv_pos.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            _paperType = paperType;
            //打印配置
            printd_pos.DocumentName = "星辰云收银收银小票";
            // With OriginAtMargins set, drawing coordinates start at the margin corner, so the
            // left margin set in print and printLogo shifts every line, logo and tag.
            printd_pos.OriginAtMargins = true;
            // printd_pos_PrintPage does all of the drawing; print_view removes it and adds it
            // again so it stays subscribed once.
            printd_pos.PrintPage += new PrintPageEventHandler(printd_pos_PrintPage);
        }

        /// <summary>
        /// 获取打印宽度
        /// </summary>
        /// <returns></returns>
        private int getPaperWidth()
        {
            int widthMm = 58;
            if (_paperType == PosPrintClassApi.PaperType.X58)
            {
                widthMm = 58;
            }
            else
            {
                // Every paper type other than X58, the label types included, is treated as 80 mm
                // wide.
                widthMm = 80;
            }
            // The result is in hundredths of an inch, the PaperSize unit, and the cast truncates
            // before scaling: 58 mm gives (int)2.28 × 100 = 200 and 80 mm gives (int)3.15 × 100 =
            // 300.
            return (int)(widthMm / 25.4) * 100;
        }

        /// <summary>
        /// 设置打印字号
        /// </summary>
        /// <param name="str">文本内容</param>
        /// <param name="froSize">默认为1，0：小，1：中（默认），2，大，3超大</param>
        /// <param name="style">"Regular","Bold"</param>
        public void PrintLine(string str, int froSize = 1, string style = "Regular")
        {
            PosPrintSize p = new PosPrintSize();
            // A newline is appended, but the vertical position of the entry comes from its index
            // in printd_pos_PrintPage, not from line breaks.
            p.str = str + "\n";
            // The style is matched by substring, with Regular tested first; a style matching
            // neither leaves fontstyle at its default, FontStyle.Regular.
            if (style.Contains("Regular"))
            {
                p.fontstyle = FontStyle.Regular;
            }
            else if (style.Contains("Bold"))
            {
                p.fontstyle = FontStyle.Bold;
            }
            // Size codes map to points as 0→8, 1→9, 2→11, 3→13 and 4→7; any other code leaves
            // fontsize at 0.
            switch (froSize)
            {
                case 0:
                    p.fontsize = 8;
                    break;
                case 1:
                    p.fontsize = 9;
                    break;
                case 2:
                    p.fontsize = 11;
                    break;
                case 3:
                    p.fontsize = 13;
                    break;
                case 4:
                    p.fontsize = 7;
                    break;
            }
            ps.Add(p);
        }

        /// <summary>
        /// 标题打印格式
        /// </summary>
        /// <param name="str"></param>
        /// <param name="size"></param>
        /// <param name="style"></param>
        public void PrintBigLine(string str, int size, string style = "Regular")
        {
            // Any size other than 2 or 3 stays at Px1 and becomes 13 point; 2 gives 15 and 3 gives
            // 19.
            PosPrintClassApi.FontSize fonSize = PosPrintClassApi.FontSize.Px1;
            switch (size)
            {
                case 1:
                    fonSize = PosPrintClassApi.FontSize.Px1;
                    break;
                case 2:
                    fonSize = PosPrintClassApi.FontSize.Px2;
                    break;
                case 3:
                    fonSize = PosPrintClassApi.FontSize.Px3;
                    break;
            }
            PosPrintSize p = new PosPrintSize();
            // Unlike PrintLine, no newline is appended to the title text.
            p.str = str;
            if (fonSize == PosPrintClassApi.FontSize.Px1)
            {
                p.fontsize = 13;
            }
            else if (fonSize == PosPrintClassApi.FontSize.Px2)
            {
                p.fontsize = 15;
            }
            else
            {
                p.fontsize = 19;
            }
            if (style.Contains("Regular"))
            {
                p.fontstyle = FontStyle.Regular;
            }
            else if (style.Contains("Bold"))
            {
                p.fontstyle = FontStyle.Bold;
            }
            ps.Add(p);
            // A 1-point blank entry follows each title. Every entry takes one 15-unit slot when
            // drawn, so this leaves an empty row below the title.
            PosPrintSize blankEntry = new PosPrintSize();
            blankEntry.str = " ";
            blankEntry.fontsize = 1;
            blankEntry.fontstyle = FontStyle.Regular;
            ps.Add(blankEntry);
        }

        /// <summary>
        /// pos打印预览
        /// </summary>
        public void print_view(IWin32Window win)
        {
            // StandardPrintController prints without the default printing progress dialog.
            printd_pos.PrintController = new StandardPrintController();
            // Removing the handler before adding it keeps exactly one subscription however often
            // the preview opens, so lines are not drawn twice.
            printd_pos.PrintPage -= new PrintPageEventHandler(printd_pos_PrintPage);
            printd_pos.PrintPage += new PrintPageEventHandler(printd_pos_PrintPage);
            Margins m = new Margins(5, 5, 5, 5);
            printd_pos.DefaultPageSettings.Margins = m;

            // The preview uses the paper width from getPaperWidth and a page 100 units (one inch)
            // tall.
            printd_pos.DefaultPageSettings.PaperSize = new PaperSize("First custom size", getPaperWidth(), 100);
            this.printv_pos.PrintPreviewControl.AutoZoom = false; //自动缩放
            this.printv_pos.PrintPreviewControl.Zoom = 1; //缩放比例
            this.printv_pos.ShowDialog(win);
        }

        /// <summary>
        /// 打印POS小票
        /// </summary>
        /// <param name="printerName"></param>
        /// <param name="leftMargin"></param>
        /// <param name="width">标签打印宽度</param>
        /// <param name="height">标签打印高度</param>
        public void print(string printerName, int leftMargin, int width = 0, int height = 0)
        {
            printd_pos.PrintController = new StandardPrintController();
            // The base margin of 5 is offset by leftMargin and floored at 0, so leftMargin −8
            // gives 0 and 3 gives 8.
            int margin = 5 + leftMargin;
            if (margin < 0)
                margin = 0;
            Margins m = new Margins(margin, 0, 0, 0);
            printd_pos.DefaultPageSettings.Margins = m;

            printd_pos.PrinterSettings.PrinterName = printerName;
            // An unknown printer name shows a notice on a separate thread, so the caller is not
            // blocked, and the method returns without printing.
            if (!printd_pos.PrinterSettings.IsValid)     //判断打印机是否安装
            {
                try
                {
                    Thread t = new Thread(new ThreadStart(() =>
                    {
                        string content = "未找到打印机，请重新设置打印机";
                        FrmConfirmDialog frmPrint = new FrmConfirmDialog();
                        frmPrint.SetInit(content, false);
                        frmPrint.ShowDialog();
                    }));
                    t.Start();
                }
                catch (Exception)
                {

                }
                return;
            }
            if (isTag)
            {
                // Label mode converts millimetres to hundredths of an inch: 40 mm × 0.0393701 ×
                // 100 = 157.48, which Convert.ToInt16 rounds to 157.
                printd_pos.DefaultPageSettings.PaperSize = new PaperSize("First custom size", Convert.ToInt16(width * 0.0393701 * 100), Convert.ToInt16(height * 0.0393701 * 100));
            }
            else if (_paperType == PosPrintClassApi.PaperType.X58 || _paperType == PosPrintClassApi.PaperType.X80)
            {
                // Roll paper gets a page 3,000,000 units tall. printd_pos_PrintPage never asks for
                // more pages, so all content is drawn on this one page.
                printd_pos.DefaultPageSettings.PaperSize = new PaperSize("First custom size", getPaperWidth(), 3000000);
            }
            else if (_paperType == PosPrintClassApi.PaperType.X30x40 || _paperType == PosPrintClassApi.PaperType.X30x50)
            {
                // X30x40 and X30x50 labels take width 300 from getPaperWidth's non-X58 branch and
                // a height of 105; any other type gets a height of 140.
                printd_pos.DefaultPageSettings.PaperSize = new PaperSize("First custom size", getPaperWidth(), 105);
            }
            else
            {
                printd_pos.DefaultPageSettings.PaperSize = new PaperSize("First custom size", getPaperWidth(), 140);
            }
            this.printv_pos.PrintPreviewControl.AutoZoom = true; //自动缩放
            this.printv_pos.PrintPreviewControl.Zoom = 1; //缩放比例
            try
            {
                printd_pos.Print();
            }
            catch (Exception ex)
            {
                WXLog.Error("打印出错", ex);
                // After a failed Print, the controller's OnEndPrint is called to end the job; the
                // error is logged and not rethrown.
                printd_pos.PrintController.OnEndPrint(printd_pos, new PrintEventArgs());
            }
        }


        /// <summary>
        /// 打印标签: the label paper size comes from the paper type given at construction.
        /// </summary>
        public void printLab(string printerName, int leftMargin)
        {
            // Width and height stay 0, which matters only when isTag is set; otherwise the paper
            // size follows the paper type.
            print(printerName, leftMargin);
        }

        /// <summary>
        /// 打印POS小票
        /// </summary>
        /// <param name="_printName"></param>
        /// <param name="leftMargin"></param>
        public void printLogo(string _printName, int leftMargin)
        {
            
            // Setting isLogo makes printd_pos_PrintPage draw the logo file once, above the queued
            // lines.
            isLogo = true;
            printd_pos.PrintController = new StandardPrintController();
            printd_pos.PrintPage += new PrintPageEventHandler(printd_pos_PrintPages);
            Margins m = new Margins(Math.Max(0, 5 + leftMargin), 0, 0, 0);
            printd_pos.DefaultPageSettings.Margins = m;
            printd_pos.PrinterSettings.PrinterName = _printName;
            // Unlike in print, the not-found notice here is shown modally on the calling thread
            // before returning.
            if (!printd_pos.PrinterSettings.IsValid)     //判断打印机是否安装
            {
                string content = "未找到打印机，请重新设置打印机";
                FrmConfirmDialog frmPrint = new FrmConfirmDialog();
                frmPrint.SetInit(content, false);
                frmPrint.ShowDialog();
                return;
            }
            // Only X58 and X80 get a page size here, 100 and 200 units tall; other types keep the
            // size left by an earlier call.
            if (_paperType == PosPrintClassApi.PaperType.X58)
            {
                printd_pos.DefaultPageSettings.PaperSize = new PaperSize("First custom size", getPaperWidth(), 100);
            }
            else if (_paperType == PosPrintClassApi.PaperType.X80)
            {
                printd_pos.DefaultPageSettings.PaperSize = new PaperSize("First custom size", getPaperWidth(), 200);
            }
            try
            {
                printd_pos.Print();
            }
            catch (Exception ex)
            {
                WXLog.Error("打印出错", ex);
                printd_pos.PrintController.OnEndPrint(printd_pos, new PrintEventArgs());
            }
        }

        /// <summary>
        /// 打印页面elogo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printd_pos_PrintPages(object sender, PrintPageEventArgs e)
        {

        }

        /// <summary>
        /// 打印页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printd_pos_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // Entries are placed by index, one 15-unit slot apart, whatever their font size.
            for (int i = 0; i < ps.Count; i++)
            {
                //全局打印：logo
                if (isLogo)
                {
                    try
                    {
                        // isLogo is cleared before the file is loaded, so one printLogo call tries
                        // the logo only once. A missing or unreadable LOGO.jpg is only logged. The
                        // logo is drawn only when ps has at least one entry.
                        isLogo = false;
                        string logo = Configuration.SystemFilePath.DirData + "\\" + "LOGO" + ".jpg";//默认logo
                        Bitmap imageSrc = new Bitmap(logo);
                        Rectangle rectangle;

                        // The logo box is 200×90 on 58 mm paper and 300×110 otherwise;
                        // GetBestFitRectangle scales the image into it without distortion.
                        if (_paperType == PosPrintClassApi.PaperType.X58)
                            rectangle = new Rectangle(3, 0, 200, 90);
                        else
                            rectangle = new Rectangle(10, 0, 300, 110);


                        Rectangle rectangle2 = this.GetBestFitRectangle(rectangle, imageSrc.Size);
                        g.DrawImage(imageSrc, rectangle2);
                    }
                    catch (Exception ex)
                    {
                        WXLog.Error("打印出错", ex);
                    }
                }
                if (printType == 0)
                {
                    Font OZfont = new Font("宋体", ps[i].fontsize, FontStyle.Regular);
                    Point OZpoint = new Point(0, (i + 8) * 15);//打印初始坐标
                    g.DrawString(ps[i].str, OZfont, new SolidBrush(System.Drawing.Color.Black), OZpoint);
                }
                else
                {
                    Font OZfont = new Font("宋体", ps[i].fontsize, ps[i].fontstyle);
                    Point OZpoint = new Point(0, i * 15);//打印初始坐标 
                    g.DrawString(ps[i].str, OZfont, new SolidBrush(System.Drawing.Color.Black), OZpoint);
                }
            }

            // Tag entries use absolute positions: topDistance and leftDistance are multiplied by
            // 4, so an entry 10 mm from the top is drawn at y = 40.
            if (_pts != null && _pts.Count > 0)
            {
                for (int i = 0; i < _pts.Count; i++)
                {
                    
                        Font OZfont = new Font("宋体", (float)(_pts[i].fontsize), _pts[i].isBold ? FontStyle.Bold : FontStyle.Regular);
                        Point OZpoint = new Point(_pts[i].leftDistance * 4, _pts[i].topDistance * 4);//打印初始坐标
                    if (!_pts[i].isBargraph)
                    {
                        g.DrawString(_pts[i].str, OZfont, new SolidBrush(System.Drawing.Color.Black), OZpoint);
                    }
                    else
                    {
                        Image image;
                        // Every barcode entry is encoded as CODE128 at heightM×4 by widthM×4 and
                        // then resized on the next line.
                        byte[] byCode = PosCreateTagImage.GetBarcode(_pts[i].heightM * 4, _pts[i].widthM * 4, _pts[i].fontsize, BarcodeLib.TYPE.CODE128, _pts[i].barCode, out image);//图片打印
                        // The barcode bitmap is resized from millimetres to hundredths of an inch.
                        // For example, widthM 40 gives 157 and heightM 10 gives 39.37, rounded to
                        // 39.
                        Bitmap bitLogo = new Bitmap(image, Convert.ToInt16(_pts[i].widthM*0.0393701*100), Convert.ToInt16(_pts[i].heightM*0.0393701*100));
                        g.DrawImage(bitLogo, OZpoint);//画图语句 
                    }
                }
            }

            //如果封装打印，启用电子发票，打印小票上会自动印发票抬头二维码
            if (ElectronicInvoiceUtil.isprintQr && ElectronicInvoiceUtil.ApplyElecInvoiceRetrunObject != null && !string.IsNullOrEmpty(ElectronicInvoiceUtil.ApplyElecInvoiceRetrunObject.url))
            {
                // The QR code encodes the invoice URL and sits just below the last text slot at y
                // = ps.Count × 15, in a 200×90 box on both paper widths.
                Bitmap imageSrc = new Bitmap(QrCodeUtil.CreateQr.Image_Qr(ElectronicInvoiceUtil.ApplyElecInvoiceRetrunObject.url));
                Rectangle rectangle;

                if (_paperType == PosPrintClassApi.PaperType.X58)
                    rectangle = new Rectangle(3, ps.Count * 15, 200, 90);
                else
                    rectangle = new Rectangle(3, ps.Count * 15, 200, 90);


                Rectangle rectangle2 = this.GetBestFitRectangle(rectangle, imageSrc.Size);
                g.DrawImage(imageSrc, rectangle2);

                // Clearing the invoice result means the QR code prints on this receipt only; a
                // later print draws none until ElectronicInvoiceUtil holds a new result.
                ElectronicInvoiceUtil.ApplyElecInvoiceRetrunObject = null;
            }

        }

        #region 图片处理
        //图片处理 
        protected Rectangle GetBestFitRectangle(Rectangle toContain, Size objectSize)
        {
            // Fits the image inside toContain while keeping its aspect ratio, centred on the box.
            // For a 200×90 box and a 400×200 image: aspect 0.5, width 180, x from 10 to 190, so
            // the result is (10, 0, 180, 90).
            bool wider = false;
            // wider becomes true when the image's height-to-width ratio exceeds the box's. For a
            // 200×90 box and a 100×100 image, 90×100 < 200×100, so it is true.
            if ((float)toContain.Height * objectSize.Width < (float)toContain.Width * objectSize.Height)
                wider = true;

            float aspect = (float)objectSize.Height / ((float)objectSize.Width);
            var centerX = toContain.Left + toContain.Width / 2;
            var centerY = toContain.Top + toContain.Height / 2;

            var left = 0;
            var right = 0;
            var top = 0;
            var bottom = 0;

            // An image relatively wider than the box keeps the box's full width and centres the
            // scaled height vertically.
            if (!wider)
            {
                left = toContain.Left;
                right = toContain.Right;
                var height = (int)(toContain.Width * aspect);
                top = (centerY - height / 2);
                bottom = top + height;
            }
            else
            {
                // For that 100×100 image the box height 90 is kept: width = 90 / 1 = 90 and left =
                // 100 − 45 = 55, giving (55, 0, 90, 90).
                top = toContain.Top;
                bottom = toContain.Bottom;
                var width = (int)(toContain.Height / aspect);
                left = (centerX - width / 2);
                right = left + width;
            }

            return new Rectangle(left, top, right - left, bottom - top);
        }
        #endregion
    }
}
