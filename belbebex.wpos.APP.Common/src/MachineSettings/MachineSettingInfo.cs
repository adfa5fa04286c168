/*
 * Groups the per-machine device settings for the ticket printer, customer display, card reader and
 * cash box; ToString returns a fixed label, not the contents.
 */
using System.Xml.Serialization;

namespace belbebex.wpos.App.Common.MachineSettings
{
    public  class MachineSettingInfo
    {
        public TicketPrinterInfo SmallTicketPrinter { get; set; }
        public GuestDisplayerInfo GuestDisplayer { get; set; }
        public CardReaderInfo CardReader { get; set; }
        public CashBoxInfo CashBox { get; set; }
        public override string ToString()
        {
            return "MachineSetting";
        }
    }
}
