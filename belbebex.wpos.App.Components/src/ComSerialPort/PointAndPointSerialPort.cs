using System.Collections.Generic;
using System.IO.Ports;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    /// <summary>
    /// 串口参数
    /// </summary>
    public class SerialPortParameterInfo
    {
        public string ConName { get; set; }
        public int Baudrate { get; set; }
        public Parity ParityBit { get; set; }
        public StopBits StopBit { get; set; }
        public int DataBit { get; set; }
    }

    public static class SerialPortEngineFactory
    {
        public static PointAndPointSerialPort CreatePointAndPointSerialPort(SerialPortParameterInfo info)
        {
            return new PointAndPointSerialPort(info);
        }
    }

    /// <summary>
    /// 点对点串口（连续发送的电子秤）：按行（CR/LF结尾）收帧，每帧交给ReviceMsg
    /// </summary>
    public class PointAndPointSerialPort
    {
        public delegate void ReviceMsgHandler(byte[] frame);

        public event ReviceMsgHandler ReviceMsg;

        /// <summary>秤的协议号（由接收帧的处理方法解读帧的格式）</summary>
        public uint Protocol { get; set; }

        private readonly SerialPort port;
        private readonly List<byte> buffer = new List<byte>();

        public PointAndPointSerialPort(SerialPortParameterInfo info)
        {
            port = new SerialPort(info.ConName, info.Baudrate, info.ParityBit, info.DataBit, info.StopBit);
            port.DataReceived += Port_DataReceived;
        }

        public void Initialize()
        {
            port.Open();
        }

        private void Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            byte[] bits = new byte[port.BytesToRead];
            port.Read(bits, 0, bits.Length);
            foreach (byte b in bits)
            {
                if (b != '\r' && b != '\n')
                {
                    buffer.Add(b);
                    continue;
                }
                if (buffer.Count > 0 && ReviceMsg != null)
                {
                    ReviceMsg(buffer.ToArray());
                }
                buffer.Clear();
            }
        }

        public void CloseConnection()
        {
            if (port.IsOpen)
            {
                port.Close();
            }
        }
    }
}
