/*
 * Ticket printer settings: connection parameters plus an EndPrintShopList string.
 */
namespace belbebex.wpos.App.Common.MachineSettings
{
    public class TicketPrinterInfo
    {
        public ParamInfo Parameter { get; set; }
        public string EndPrintShopList { get; set; }
    }
}
