using System;
using System.Runtime.Serialization;

namespace belbebex.wpos.App.Configuration
{
    /// <summary>
    /// 配置文件读写的异常。
    /// </summary>
    [Serializable]
    public class ConfigurationException : Exception
    {
        public ConfigurationException(string message) : base(message) { }
        public ConfigurationException(string message, Exception innerException) : base(message, innerException) { }
        protected ConfigurationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
