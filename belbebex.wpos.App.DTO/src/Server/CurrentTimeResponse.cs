/*
 * Carries the current time as a string in currentTime and has two empty WriteLog overloads, so
 * logging this response writes nothing.
 */
using System;
using belbebex.wpos.App.Common;

namespace belbebex.wpos.App.DTO.Server
{
    /// <summary>
    /// 当前时间的响应
    /// </summary>
    [Serializable]
    public class CurrentTimeResponse : RestResponse
    {
        #region -属性-
        /// <summary>
        /// 响应名
        /// </summary>
        public override string ResponseName
        {
            get { return "当前时间响应"; }
        }

        /// <summary>
        /// 输出日志
        /// </summary>
        public override void WriteLog(log4net.ILog log)
        {
        }

        /// <summary>
        /// This overload takes the Log type rather than log4net's ILog and does not override
        /// anything; it also writes nothing.
        /// </summary>
        public void WriteLog(Log log)
        {
        }


        #endregion
        /// <summary>
        /// 当前时间
        /// </summary>
        public string currentTime { get; set; }

        #region -方法-

        #endregion
    }
}
