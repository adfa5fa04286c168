using System;
using System.IO.Ports;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Common.MachineSettings;

namespace belbebex.wpos.App.Components.SystemSetting.CustomerDisplay
{
    /// <summary>
    /// 客显（顾客显示屏）：按设备设置的串口，点亮 单价/总计/收款/找零 指示灯（ESC s n）并显示金额（ESC Q A 数据 CR）
    /// </summary>
    public static class CustomerDisplay
    {
        /// <summary>下次显示时点亮的指示灯</summary>
        public static CustomerDispiayType DispiayType { get; set; }

        /// <summary>
        /// 显示金额；isShow 为 false 时清屏。未设置客显串口时不做任何事。
        /// </summary>
        public static void DisplayData(string data, bool isShow)
        {
            MachineSettingInfo setting = ServiceLocator.MachineSetting;
            if (setting == null || setting.GuestDisplayer == null || setting.GuestDisplayer.Parameter == null || string.IsNullOrEmpty(setting.GuestDisplayer.Parameter.Port))
            {
                return;
            }
            ParamInfo param = setting.GuestDisplayer.Parameter;
            try
            {
                using (SerialPort port = new SerialPort(param.Port, Convert.ToInt32(param.Baudrate)))
                {
                    if (!string.IsNullOrEmpty(param.DataBit)) { port.DataBits = Convert.ToInt32(param.DataBit); }
                    port.Open();
                    if (!isShow)
                    {
                        port.Write(new byte[] { 0x0C }, 0, 1);
                        return;
                    }
                    int light = DispiayType <= CustomerDispiayType.Change ? (int)DispiayType : (int)CustomerDispiayType.Clear;
                    port.Write("\x1Bs" + light + "\x1BQA" + data + "\r");
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("客显显示失败", ex);
            }
        }
    }
}
