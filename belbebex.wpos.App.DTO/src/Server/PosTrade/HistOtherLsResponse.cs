/*
 * Reply to a non-transaction record upload, adding only a framed log of the success flag to the
 * base response.
 */
using log4net;
namespace belbebex.wpos.App.DTO.Server.PosTrade
{
    /// <summary>
    /// 非交易流水请求响应
    /// </summary>
    public class HistOtherLsResponse : RestResponse
    {
        public override string ResponseName
        {
            get { return "非交易流水请求响应"; }
        }

        public override void WriteLog(ILog log)
        {
            log.Debug("┏非交易流水请求响应━━━━━━━━━━━━━━━━");
            log.Debug("┃是否成功    ：" + Succeed);

            log.Debug("┗━━━━━━━━━━━━━━━━━━━━━━");
        }
    }
}
