namespace belbebex.wpos.log4netUtil
{
    /// <summary>
    /// The log4net helper namespace Communication names; it logs through log4net's own
    /// LogManager and calls no member here, so the namespace holds only this class.
    /// </summary>
    internal static class Log4netUtil
    {
    }
}
