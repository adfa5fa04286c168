/*
 * Holds the customer display's connection parameters as a single ParamInfo.
 */
using System.Xml.Serialization;

namespace belbebex.wpos.App.Common.MachineSettings
{
    public class GuestDisplayerInfo
    {
        public ParamInfo Parameter { get; set; }
    }
}
