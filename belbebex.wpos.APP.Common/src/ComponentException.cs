using System;

namespace belbebex.wpos.App.Common
{
    /// <summary>
    /// 提示消息代码
    /// </summary>
    public enum MessageBoxCodes
    {
        COMMON002,  //初始化失败
        SETTING003, //系统设置读取失败
    }

    /// <summary>
    /// 组件异常：带提示消息代码
    /// </summary>
    [Serializable]
    public class ComponentException : Exception
    {
        public MessageBoxCodes Code { get; private set; }

        public ComponentException(MessageBoxCodes code, string[] args)
            : base(code + ":" + string.Join(",", args))
        {
            Code = code;
        }

        public ComponentException(string title, MessageBoxCodes code, Exception inner)
            : base(title + ":" + code, inner)
        {
            Code = code;
        }

        protected ComponentException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
