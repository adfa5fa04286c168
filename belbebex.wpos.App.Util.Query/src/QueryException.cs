using System;

namespace belbebex.wpos.App.Util.Query
{
    /// <summary>
    /// Error raised by the mapping, configuration and SQL layers of Util.Query.
    /// </summary>
    [Serializable]
    public class QueryException : Exception
    {
        public QueryException(string message) : base(message) { }
    }
}
