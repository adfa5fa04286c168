/*
 * Cash box settings: connection parameters plus the open command, port address and delay, all held
 * as strings.
 */
using belbebex.wpos.App.Common.Locator;
using System.Xml.Serialization;

namespace belbebex.wpos.App.Common.MachineSettings
{
    public class CashBoxInfo
    {
        public ParamInfo Parameter { get; set; }
        public string OpenCommand { get; set; }
        public string PortAddress { get; set; }
        public string Delay { get; set; }
 
    }
}
