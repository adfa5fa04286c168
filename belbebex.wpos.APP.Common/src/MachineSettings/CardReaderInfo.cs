/*
 * Holds the card reader's connection parameters as a single ParamInfo.
 */
using System.Xml.Serialization;

namespace belbebex.wpos.App.Common.MachineSettings
{
    public class CardReaderInfo
    {
        public ParamInfo Parameter { get; set; }
    }
}
