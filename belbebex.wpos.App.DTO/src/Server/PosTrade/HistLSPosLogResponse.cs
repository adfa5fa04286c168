/*
 * Reply to an operation log upload; beyond the base response fields it adds only a framed log of
 * the success flag.
 */
using System;
using log4net;
namespace belbebex.wpos.App.DTO.Server.PosTrade
{
    /// <summary>
    /// 操作日志上传请求响应
    /// </summary>
    [Serializable]
    public class HistLSPosLogResponse : RestResponse
    {
        public override string ResponseName
        {
            get { return "操作日志上传请求响应"; }
        }

        public override void WriteLog(ILog log)
        {
            log.Debug("┏操作日志上传请求响应━━━━━━━━━━━━━━━━");
            log.Debug("┃是否成功    ：" + Succeed);

            log.Debug("┗━━━━━━━━━━━━━━━━━━━━━━");
        }
    }
}
