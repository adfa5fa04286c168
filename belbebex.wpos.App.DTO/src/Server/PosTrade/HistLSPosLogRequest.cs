/*
 * Upload request for operation log entries, sent to a fixed path whatever the operation type, with
 * the entries in myHistLSPosLogEntity.
 */
using System;
using System.Collections.Generic;
using belbebex.wpos.App.DTO.Entity.PosLs;
using log4net;
namespace belbebex.wpos.App.DTO.Server.PosTrade
{
    /// <summary>
    /// 操作日志上传请求
    /// </summary>
    [Serializable]
    public class HistLSPosLogRequest : RestRequest
    {
        /// <summary>
        /// Kept for the sender; RequestURI does not read it.
        /// </summary>
        public override IRestRequestOperationType RequestType { get; set; }
        public override string RequestName
        {
            get { return "操作日志上传请求！"; }
        }
        public override string RequestURI
        {
            get { return "/PosTrade/HistLSPosLogRequest"; }
        }
        public override Guid RequestUserID { get; set; }
        public override void WriteLog(ILog log)
        {
            // Logs only ToString(), not the entries in the list.
            log.Debug("┃ " + ToString());
        }

        /// <summary>
        /// myHistLSPosLogEntity集合
        /// </summary>
        public List<HistLSPosLogEntity> myHistLSPosLogEntity { get; set; }
    }
}
