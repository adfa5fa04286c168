using System;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components
{
    /// <summary>
    /// 一个快捷键（User_ShortCut的一行）：名称、按键、可选的组合键（Alt/Ctrl/Shift）
    /// </summary>
    public class ShortCutUtil
    {
        public short Id { get; set; }
        public string Name { get; set; }
        public string CutName { get; set; }
        public bool IsBaseKey { get; set; }
        public int KeyValue { get; set; }
        public string KeyString { get; set; }
        public Keys BaseKey { get; set; }
        public DateTime Create_at { get; set; }

        /// <summary>
        /// 组合键名称（Alt、Control、Shift）对应的修饰键
        /// </summary>
        public Keys GetBaseKey(string baseKey)
        {
            return (Keys)Enum.Parse(typeof(Keys), baseKey);
        }
    }
}
