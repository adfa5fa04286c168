using System;
using System.IO.Ports;
using System.Text;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    /// <summary>
    /// 串口打印机 (ESC/POS通用串口打印机): the port that ComPrints names, with its baud rate, data bits and parity, opened at
    /// the first line and closed by Dispose. Text goes in GB2312/GBK, big lines in double size.
    /// </summary>
    public class PosComPrint : IDisposable
    {
        private readonly SerialPort _port;

        public PosComPrint(ComPrints comPrint)
        {
            _port = new SerialPort(comPrint.Port);
            if (!string.IsNullOrEmpty(comPrint.BaudRate)) _port.BaudRate = Convert.ToInt32(comPrint.BaudRate);
            if (!string.IsNullOrEmpty(comPrint.DataBits)) _port.DataBits = Convert.ToInt32(comPrint.DataBits);
            if (!string.IsNullOrEmpty(comPrint.Parity)) _port.Parity = (Parity)Enum.Parse(typeof(Parity), comPrint.Parity, true);
        }

        public void WriteLine(string str)
        {
            Send(new byte[] { 0x1D, 0x21, 0x00 }, str, new byte[] { 0x0A });
        }

        /// <summary>
        /// GS ! 0x11: double width and height for the line, then normal size again.
        /// </summary>
        public void WriteBigLine(string str)
        {
            Send(new byte[] { 0x1D, 0x21, 0x11 }, str, new byte[] { 0x0A, 0x1D, 0x21, 0x00 });
        }

        public void NewRow()
        {
            Send(new byte[] { 0x0A });
        }

        /// <summary>
        /// GS V 0: full cut.
        /// </summary>
        public void CutPaper()
        {
            Send(new byte[] { 0x1D, 0x56, 0x00 });
        }

        public void Dispose()
        {
            _port.Dispose();
        }

        private void Send(byte[] before, string str = null, byte[] after = null)
        {
            try
            {
                if (!_port.IsOpen) _port.Open();
                _port.Write(before, 0, before.Length);
                if (str == null) return;
                byte[] text = Encoding.GetEncoding("GB2312").GetBytes(str);
                _port.Write(text, 0, text.Length);
                _port.Write(after, 0, after.Length);
            }
            catch (Exception ex)
            {
                WXLog.Error("串口打印机异常:" + _port.PortName, ex);
            }
        }
    }
}
