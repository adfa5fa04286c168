// Stand-in for the scale maker's PBX library (顶尖 PBX scales), which the suite does not ship. Only the members
// the weighing entry (009 PosMain/FrmTwoNumPutIn) calls: it reads the scale's serial port itself and hands each
// weight line to the IS1INFO callback and to __GetWeightEx; the SENSORINFO callback is kept but never raised.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;

namespace belbebex.wpos.App.Components.SystemSetting.Weight
{
    /// <summary>
    /// 顶尖PBX电子秤。厂商的PBX库不随本系统提供，这里直接读秤的串口：
    /// 秤每行发送“状态,符号,重量单位”（如 S,+,1.234kg），最新一行由 __GetWeightEx 取得，并回调 IS1INFO。
    /// </summary>
    public class DingJianPBX
    {
        public delegate void SensorInfo(double NetWeight, double Tare, double Grossweight, int Mode, int DecimalDigit, int UnitChar, int OldAd, int FilterAd, int ZeroAd, int WeightAd, int flag);

        public delegate void IS1Info(string status, string sign, string Weight, string fUnit, int flag);

        private static readonly Dictionary<string, Delegate> callBacks = new Dictionary<string, Delegate>();
        private static SerialPort port;
        private static string lastLine = "";
        private static readonly StringBuilder line = new StringBuilder();

        public static void __SetCallBackFunc(string name, Delegate callBack)
        {
            callBacks[name] = callBack;
        }

        public static void __Open(string portName, int baudRate)
        {
            port = new SerialPort(portName, baudRate);
            port.DataReceived += Port_DataReceived;
            port.Open();
        }

        private static void Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            foreach (char c in port.ReadExisting())
            {
                if (c != '\r' && c != '\n')
                {
                    line.Append(c);
                    continue;
                }
                if (line.Length == 0) { continue; }
                lastLine = line.ToString();
                line.Length = 0;
                string[] fields = lastLine.Split(',');
                Delegate callBack;
                if (fields.Length >= 3 && callBacks.TryGetValue("IS1INFO", out callBack))
                {
                    string unit = fields[2].TrimStart('0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '.', ' ');
                    ((IS1Info)callBack)(fields[0], fields[1], fields[2].Substring(0, fields[2].Length - unit.Length).Trim(), unit, 0);
                }
            }
        }

        public static void __GetWeightEx(ref StringBuilder weight)
        {
            weight.Length = 0;
            weight.Append(lastLine);
        }

        public static void __Close()
        {
            if (port != null && port.IsOpen)
            {
                port.Close();
            }
        }
    }
}
