using System;
using System.Runtime.Serialization;

namespace belbebex.wpos.App.Common
{
    /// <summary>
    /// Common 层的异常。
    /// </summary>
    [Serializable]
    public class CommonException : Exception
    {
        public CommonException(string message) : base(message) { }
        public CommonException(string message, Exception innerException) : base(message, innerException) { }
        protected CommonException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
