using System.IO.Ports;
using System.Threading;

namespace belbebex.wpos.App.Components.SystemSetting.SerialPortControll
{
    /// <summary>
    /// 串口（电子秤）：打开端口，写入请求，收到的数据以字节交给DataReceived
    /// </summary>
    public class SerialClass
    {
        public delegate void SerialPortDataReceiveEventArgs(object sender, SerialDataReceivedEventArgs e, byte[] bits);

        public event SerialPortDataReceiveEventArgs DataReceived;

        private readonly SerialPort port;

        /// <summary>
        /// 应答式（waitWholeReply）的秤一次请求回一帧：收到数据后稍候，整帧读完再交出
        /// </summary>
        private readonly bool waitWholeReply;

        public SerialClass(string portName, int baudRate, bool waitWholeReply)
        {
            this.waitWholeReply = waitWholeReply;
            port = new SerialPort(portName, baudRate);
            port.DataReceived += Port_DataReceived;
            port.Open();
        }

        private void Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (waitWholeReply)
            {
                Thread.Sleep(100);
            }
            byte[] bits = new byte[port.BytesToRead];
            port.Read(bits, 0, bits.Length);
            if (DataReceived != null)
            {
                DataReceived(this, e, bits);
            }
        }

        public void WriteByte(byte[] buffer, int offset, int count)
        {
            port.Write(buffer, offset, count);
        }

        public void WriteData(string text)
        {
            port.Write(text);
        }

        public void ClosePort()
        {
            if (port.IsOpen)
            {
                port.Close();
            }
        }
    }
}
