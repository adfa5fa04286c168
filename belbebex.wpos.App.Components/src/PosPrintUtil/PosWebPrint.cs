/*
 * Drives a network receipt printer over raw TCP on port 9100, sending command bytes and GB2312
 * text. PrintConnect, NewRow, PrintLine, CutPaper, OpenCashBox, PrintSet, Wirte and close all use
 * the socket made in the constructor, while Wirte2 and PrintPic each open their own connection.
 * _isCanprint gates NewRow, PrintLine, CutPaper, OpenCashBox and Wirte2; the WebPrintS constructor
 * sets it, and PrintConnect sets or clears it. After the IP-string constructor, PrintConnect
 * closes the socket once the status probe returns. The WebPrintS constructor keeps the socket open
 * for the writes that follow, until CutPaper closes it and sets it to null.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Text;
using System.Drawing;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosTrade.View;
using System.Threading;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Common;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    /// <summary>
    /// 打印处理类
    /// </summary>
    public class PosWebPrint
    {
        /// <summary>
        /// 网口端口
        /// </summary>
        private Socket soc = null;
        /// <summary>
        /// 是否打印连接
        /// </summary>
        private bool _isCanprint;
        /// <summary>
        /// 检测后是否关闭连接
        /// </summary>
        private bool _isCloseConnect;
        /// <summary>
        /// 网口打印机
        /// </summary>
        private WebPrintS _webPrintS = null;

        /// <summary>
        /// Endpoint for the shared socket; it stays null if the IP string in the first constructor
        /// fails to parse.
        /// </summary>
        private IPEndPoint _ipe = null;
        private string ip = "127.0.0.1";
        /// <summary>
        /// The port is fixed at 9100; Wirte2 and PrintPic hard-code 9100 rather than reading this
        /// field.
        /// </summary>
        private int Port = 9100;
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="IP">ip地址</param>
        public PosWebPrint(string IP)
        {
            ip = IP;
            _webPrintS = null;
            //创建终结点(EndPoint)
            IPAddress ip_addresss = null;
            try
            {
                ip_addresss = IPAddress.Parse(ip);
                _ipe = new IPEndPoint(ip_addresss, Port);
            }
            catch (Exception)
            {
                // A parse failure only shows a message. _ipe stays null and the socket below is
                // still created, so a later PrintConnect throws in Connect and returns false.
                WindowsControl.ShowTextWindows("打印机连接失败");
            }

            //创建Socket
            soc = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            // _isCanprint stays false here, so gated writes are refused until PrintConnect
            // succeeds, and PrintConnect closes the socket after probing.
            _isCloseConnect = true;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="webprint">网口打印机</param>
        public PosWebPrint( WebPrintS webprint)
        {
            ip = webprint.host;
            //创建终结点(EndPoint)
            IPAddress ip_addresss = IPAddress.Parse(ip);
            _ipe = new IPEndPoint(ip_addresss, Port);

            //创建Socket
            soc = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // This path keeps the socket open after PrintConnect and starts with _isCanprint true,
            // so writes are allowed even before a probe.
            _isCloseConnect = false;
            _webPrintS = webprint;
            _isCanprint = true;
        }

        /// <summary>
        /// 打印机连接
        /// </summary>
        /// <returns></returns>
        public bool PrintConnect()
        {
            // A WebPrintS whose State is "1" is refused without any network traffic, and later
            // gated writes are disabled.
            if (_webPrintS!= null && _webPrintS.State == "1")
            {
                _isCanprint = false;
                return false;
            }

            try
            {
                soc.Connect(_ipe);
                // DLE EOT 1 asks the printer for its status byte. Any reply counts as online; no reply
                // within 3 s makes Receive throw, and the printer counts as offline.
                byte[] byte_send = new Byte[] { 0x10, 0x04, 0x01 };
                soc.Send(byte_send);
                soc.ReceiveTimeout = 3000;
                string getMessage = "";
                byte[] buffer = new byte[10];
                // Receive returns 0 only when the printer closes the connection; a timeout throws
                // and lands in the catch.
                int bytes = soc.Receive(buffer, buffer.Length, 0);
                getMessage += Encoding.ASCII.GetString(buffer, 0, bytes);
                // Only the IP-string constructor closes here; with a WebPrintS the connected
                // socket stays open for later writes.
                if (_isCloseConnect)
                {
                    soc.Close();
                }
                if (bytes > 0)
                {
                    WXLog.Info("IP地址: " + ip.ToString() + " 网络打印机已联机！");
                    _isCanprint = true;
                    return true;
                }
                else
                {
                    _isCanprint = false;
                    // The notice is marshalled to the main window's UI thread through Invoke, so
                    // this call blocks until the dialog is closed.
                    WindowsControl.Main.Invoke(new ThreadStart(() => 
                    {
                        string content = "网络打印机连接异常";
                        FrmConfirmDialog frmPrint = new FrmConfirmDialog();
                        frmPrint.SetInit(content, false);
                        frmPrint.ShowDialog();
                    }));
                    return false;
                }

            }
            catch (System.Exception ex)
            {
                // Connection errors, timeouts and a null endpoint are logged and reported as
                // false, with no dialog.
                WXLog.Error("IP地址: " + ip.ToString() + " " + ex.Message);
                _isCanprint = false;
                return false;
            }

        }

        /// <summary>
        /// 打印文本
        /// </summary>
        /// <param name="str"></param>
        /// <param name="IsBig"></param>
        /// <returns></returns>
        public bool Wirte2(string str, bool IsBig)
        {
            // _isCanprint gates the call, but the write itself goes over a new connection rather
            // than the shared socket.
            if (!_isCanprint)
            {
                return false;
            }
            bool isSuccess = false;

            try
            {
                IPAddress ip_addresss = IPAddress.Parse(ip);
                // These locals shadow the fields, so the shared socket and endpoint are left
                // untouched.
                IPEndPoint _ipe = new IPEndPoint(ip_addresss, 9100);

                //创建Socket并连接到服务器
                Socket soc = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                //连接到Server
                soc.Connect(_ipe);
                // IsBig selects one of two size commands sent before the text; the text is encoded
                // as GB2312 and ended with a line feed (0x0A).
                if (IsBig)
                {
                    byte[] byte_font = new Byte[] { 0x1D, 0x21, 0x11 };
                    soc.Send(byte_font);
                }
                else
                {
                    byte[] byte_font = new Byte[] { 0x1D, 0x21, 0x00 };
                    soc.Send(byte_font);
                }

                byte[] byte_data = Encoding.GetEncoding("GB2312").GetBytes(str);
                soc.Send(byte_data);
                byte[] byte_newline = new Byte[] { 0x0A };
                soc.Send(byte_newline);
                // Success means every Send returned; any exception, a refused connection included,
                // yields false.
                isSuccess = true;
            }
            catch
            {
                isSuccess = false;
            }




            return isSuccess;
        }

        /// <summary>
        /// 打印新行
        /// </summary>
        /// <returns></returns>
        public bool NewRow()
        {
            if (!_isCanprint)
            {
                return false;
            }
            try
            {
                byte[] byte_newline = new Byte[] { 0x0A };
                // Uses the shared socket. If CutPaper has already set soc to null, the exception
                // is caught and false is returned.
                soc.Send(byte_newline);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 网口切刀
        /// </summary>
        /// <returns></returns>
        public bool CutPaper()
        {
            if (!_isCanprint)
            {
                return false;
            }
            try
            {
                byte[] byte_cut = new Byte[] { 0x1D, 0x56, 0x00, 0x05 };
                soc.Send(byte_cut);
                // Cutting ends the session: the shared socket is closed and nulled, and only the
                // constructors create another.
                soc.Close();
                soc = null;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="str"></param>
        public void PrintLine(string str)
        {
            if (!_isCanprint)
            {
                return;
            }
            // No newline is added and Send errors are not caught, so they reach the caller.
            byte[] byte_data = Encoding.GetEncoding("GB2312").GetBytes(str);
            soc.Send(byte_data);
        }

        /// <summary>
        /// 网口连接打印机
        /// </summary>
        /// <param name="bmp"></param>
        public void PrintPic(System.Drawing.Bitmap bmp)
        {
            // Opens its own connection with no _isCanprint check and closes it at the end;
            // connection errors propagate to the caller.
            IPAddress ip_addresss = IPAddress.Parse(ip);
            IPEndPoint _ipe = new IPEndPoint(ip_addresss, 9100);
            //创建Socket并连接到服务器
            Socket soc = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            //连接到Server
            soc.Connect(_ipe);
            byte[] byte_data = Encoding.GetEncoding("gb18030").GetBytes("\x1b@");
            soc.Send(byte_data, byte_data.Length, SocketFlags.None);

            // After this is sent, the three-byte buffer is reused to collect one pixel column at a
            // time.
            byte[] codedata = new byte[] { 27, 51, 0 };
            soc.Send(codedata, codedata.Length, SocketFlags.None);
            codedata[0] = 0; codedata[1] = 0; codedata[2] = 0;
            byte[] data = new byte[] { 0x1B, 0x2A, 0x21, 0x11, 0x00 };
            data[2] = 33;
            // The band header carries the width as low and high bytes: a 300-pixel-wide bitmap
            // gives 44 and 1 (44 + 256).
            data[3] = (byte)(bmp.Width % 256);
            data[4] = (byte)(bmp.Width / 256);
            // The image goes out in bands of 24 pixel rows, Height / 24 + 1 of them. A 50-row
            // bitmap takes 3 bands, the last covering rows 48–49 with its remaining bits left at
            // zero.
            for (int row = 0; row < (bmp.Height / 24 + 1); ++row)
            {
                soc.Send(data, data.Length, SocketFlags.None);
                for (int column = 0; column < bmp.Width; ++column)
                {
                    for (int i = 0; i < 24; ++i)
                    {
                        if ((row * 24 + i) < bmp.Height)
                        {
                            Color color = bmp.GetPixel(column, (row * 24 + i));
                            // Only pixels whose red channel is 0 become dots. Row i of the band
                            // sets bit 7 − i % 8 of byte i / 8, so i = 0 gives 0x80 in the first
                            // byte and i = 9 gives 0x40 in the second.
                            if (color.R == 0)
                            {
                                codedata[(i / 8)] += (byte)((128 >> (i % 8)));
                            }
                        }
                    }
                    // Each column goes out as 3 bytes and the buffer is then zeroed, because +=
                    // accumulates bits from column to column.
                    soc.Send(codedata, 3, SocketFlags.None);
                    codedata[0] = 0; codedata[1] = 0; codedata[2] = 0;
                }
                // A line feed follows each band, and one more follows the whole image.
                byte_data = Encoding.GetEncoding("gb18030").GetBytes("\n");
                soc.Send(byte_data, byte_data.Length, SocketFlags.None);
            }
            byte_data = Encoding.GetEncoding("gb18030").GetBytes("\n");
            soc.Send(byte_data, byte_data.Length, SocketFlags.None);

            soc.Close();
        }
      
        /// <summary>
        /// 打开钱箱
        /// </summary>
        public void OpenCashBox()
        {
            try
            {
                // Gated by _isCanprint; any exception while encoding or sending is logged, not
                // rethrown.
                if (!_isCanprint)
                {
                    return;
                }
                char[] open_cash = new char[] { Convert.ToChar(27), 'p', Convert.ToChar(0), Convert.ToChar(60), Convert.ToChar(255) };
                byte[] bytes = Encoding.GetEncoding("GB2312").GetBytes(open_cash);
                soc.Send(bytes);
            }
            catch (System.Exception)
            {
                WXLog.Error("PosWebPrint.cs文件--请检查开钱箱");
            }
        }

        /// <summary>
        /// 打印单黑
        /// </summary>
        public void PrintSet()
        {

            // There is no _isCanprint check or exception handling, so soc must be open and
            // connected.
            byte[] byte_singleDot = new Byte[] { 0x1B, 0x53 };
            soc.Send(byte_singleDot);

            byte[] byte_mode = new Byte[] { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x32, 0x0D };
            soc.Send(byte_mode);

        }
        /// <summary>
        /// 打印文本 
        /// </summary>
        /// <param name="str">内容</param>
        /// <param name="Fontsize">3大号字体，2加高字体，1正常</param>
        public void Wirte(string str, int Fontsize)
        {

            // Fontsize 3, 2 and 1 each send a size command first; any other value sends no size
            // command before the text.
            if (Fontsize == 3)
            {
                byte[] byte_font = new Byte[] { 0x1D, 0x21, 0x11 };
                ipSend(byte_font, 0, byte_font.Length);
            }
            else if (Fontsize == 2)
            {
                byte[] byte_font = new Byte[] { 0x1D, 0x21, 0x10 };
                ipSend(byte_font, 0, byte_font.Length);
            }
            else if (Fontsize == 1)
            {
                byte[] byte_font = new Byte[] { 0x1D, 0x21, 0x00 };
                ipSend(byte_font, 0, byte_font.Length);
            }

            byte[] byte_data = Encoding.GetEncoding("GB2312").GetBytes(str);
            ipSend(byte_data, 0, byte_data.Length);
            byte[] byte_newline = new Byte[] { 0x0A };
            ipSend(byte_newline, 0, byte_newline.Length);
        }

        #region soket
        /// <summary>
        /// Only a SocketException is logged and swallowed; other exceptions, such as a null soc
        /// after CutPaper, reach the caller.
        /// </summary>
        public void ipSend(byte[] byte_send, int start, int length)
        {
            try
            {
                soc.Send(byte_send, length, SocketFlags.None);
            }
            catch (SocketException)
            {
                WXLog.Error("请检查网口打印机连接是否正常:");
            }
        }
        /// <summary>
        /// 关闭网口端口
        /// </summary>
        public void close()
        {
            // Needs soc to be non-null, so this must not follow CutPaper.
            soc.Close();
        }
        #endregion
    }
}
