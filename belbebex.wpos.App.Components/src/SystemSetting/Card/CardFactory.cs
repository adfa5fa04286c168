  /*
   * Probes serial ports and creates card implementations by class name through reflection,
   * returning null rather than throwing when creation fails.
   */
  using belbebex.wpos.App.Common;
using System;
using System.IO.Ports;

namespace belbebex.wpos.App.Components.SystemSetting.Card
{
    public class CardFactory
    {
        public bool ComIsOpen(string PortName, int BaudRate)
        {
            using (SerialPort port = new SerialPort
            {
                PortName = PortName,
                BaudRate = BaudRate
            })
            {
                try
                {
                    port.Open();
                    port.Close();
                    return false;
                }
                catch (UnauthorizedAccessException)
                {
                    // Only an access-denied error counts as the port being in use elsewhere; a
                    // successful open or any other error reports false.
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        public ICard GetInstance(string Name)
        {
            ICard result;
            try
            {
                // Name must be a bare class name in this namespace, with a public parameterless
                // constructor, and the class must implement ICard; other failures are logged.
                result = (ICard)Activator.CreateInstance(Type.GetType("belbebex.wpos.App.Components.SystemSetting.Card." + Name, true));
            }
            catch (TypeLoadException)
            {
                result = null;
            }
            catch (Exception ex)
            {
                WXLog.Error("CardFactory GetInstance Faild:", ex);
                result = null;
            }
            return result;
        }
    }
}
