/*
 * Upload request for non-transaction records, posted to a fixed path regardless of operation type,
 * with the records carried in HistOtherLsList.
 */
using System;
using System.Collections.Generic;
using belbebex.wpos.App.DTO.Entity.PosLs;
using log4net;
namespace belbebex.wpos.App.DTO.Server.PosTrade
{
    /// <summary>
    /// 非交易流水请求
    /// </summary>
    [Serializable]
    public class HistOtherLsRequest : RestRequest
    {
        /// <summary>
        /// Kept for the sender; RequestURI ignores it.
        /// </summary>
        public override IRestRequestOperationType RequestType { get; set; }
        public override string RequestName
        {
            get { return "非交易流水请求"; }
        }
        public override string RequestURI
        {
            get { return "/PosTrade/HistOtherLsRequest"; }
        }
        public override Guid RequestUserID { get; set; }
        public override void WriteLog(ILog log)
        {
            // Logs only ToString(); the record list itself is not written.
            log.Debug("┃ " + ToString());
        }

        /// <summary>
        /// HistOtherLsList集合
        /// </summary>
        public List<HistOtherLsEntity> HistOtherLsList { get; set; }
    }
}
