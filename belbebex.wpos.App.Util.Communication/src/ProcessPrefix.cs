using System;

namespace belbebex.wpos.App.Util.Communication
{
    /// <summary>
    /// プロセス通信用識別接頭子クラス
    /// </summary>
    internal static class ProcessPrefix
    {
        /// <summary>
        /// プロセス通信用識別接頭子
        /// </summary>
        internal static String Prefix = String.Empty;
    }
}
