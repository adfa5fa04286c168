/*
 * Holds one printer entry as auto-properties, mostly text, including serial port settings.
 */
namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    using System.Runtime.CompilerServices;

    public class ComPrints
    {
        public bool IsPaperChoosed { get; set; }

        public string Port { get; set; }

        public string type { get; set; }

        public string Code { get; set; }

        public string State { get; set; }

        public string name { get; set; }

        public string ID { get; set; }

        public string Kind { get; set; }

        /// <summary>
        /// BaudRate, DataBits, Parity, StopBits and DataFlow are kept as strings, so any numeric or
        /// enum use needs a conversion by the caller.
        /// </summary>
        public string BaudRate { get; set; }

        public string DataBits { get; set; }

        public string Parity { get; set; }

        public string StopBits { get; set; }

        public string DataFlow { get; set; }
    }
}
