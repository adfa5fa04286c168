/*
 * Wraps HistOtherLsBC to record non-trade flow entries, passing the type flag and total through
 * unchanged. Any exception becomes a false result, a logged error and a prefixed message.
 */
using System;
using belbebex.wpos.App.Common;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    /// <summary>
    /// 流水查询控制类
    /// </summary>
    public class HistOtherLsController
    {
        /// <summary>
        /// 调用业务类
        /// </summary>
        private HistOtherLsBC histOtherLsBC = new HistOtherLsBC();

        public HistOtherLsController() { }

        /// <summary>
        /// 添加非交易流水
        /// </summary>
        /// <param name="TradeFlag">非交易流水类型</param>
        /// <param name="Total">非交易流水总额</param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool HistOtherLsWrite(string TradeFlag, string Total, out string message)
        {
            try
            {
                // Total stays a string here and is passed on without conversion.
                return histOtherLsBC.HistOtherLsWrite(TradeFlag, Total, out message);
            }
            catch (Exception e)
            {
                // The full exception goes to the log, while callers get only its message text.
                WXLog.Error("添加非交易流水金额发生错误。", e);
                message = "操作异常:" + e.Message;
                return false;
            }
        }
    }
}
