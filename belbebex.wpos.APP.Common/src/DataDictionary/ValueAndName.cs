using System;

namespace belbebex.wpos.App.Common.DataDictionary
{
    /// <summary>
    /// 值和名称对
    /// </summary>
    [Serializable()]
    public class ValueAndName
    {
        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }

        ///<summary>
        ///文本
        ///</summary>
        public string Text{ get; set; }

        /// <summary>
        /// 无参构造方法
        /// </summary>
        public ValueAndName() { }

        ///<summary>
        ///有参构造方法，输入值，文本
        ///</summary>
        public ValueAndName(string value, string text)
        {
            this.Value = value;
            this.Text = text;
        }

        /// <summary>
        /// 重载ToString方法返回文本
        /// </summary>
        public override string ToString()
        {
            return this.Text;
        }
    }
}
