/*
 * Device connection parameters held as strings. Because each property is marked XmlAttribute,
 * XmlSerializer writes and reads them as attributes, under the given names, of the element that
 * holds the ParamInfo.
 */
using System;
using System.Xml.Serialization;

namespace belbebex.wpos.App.Common.MachineSettings
{
    public class ParamInfo
    { 
        [XmlAttribute("Type")]
        public string  Type { get; set; }
        [XmlAttribute("Port")]
        public string Port { get; set; }
        [XmlAttribute("Baudrate")]
        public string Baudrate { get; set; }
        [XmlAttribute("DataBit")]
        public string DataBit { get; set; }
        [XmlAttribute("OddEvenCheck")]
        public string OddEvenCheck { get; set; }
        [XmlAttribute("StopBit")]
        public string StopBit { get; set; }
    }
}
