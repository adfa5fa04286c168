/*
 * Transaction record upload request posted to a fixed path, carrying three lists together: the
 * summary records, their detail lines and their payment details.
 */
using System;
using System.Collections.Generic;
using belbebex.wpos.App.DTO.Entity.PosLs;
using log4net;
namespace belbebex.wpos.App.DTO.Server.PosTrade
{
    /// <summary>
    /// 流水上传请求
    /// </summary>
    [Serializable]
    public class HistLsSendRequest : RestRequest
    {
        /// <summary>
        /// Stored but not read by RequestURI, which returns the same path for every operation type.
        /// </summary>
        public override IRestRequestOperationType RequestType { get; set; }
        public override string RequestName
        {
            get { return "流水上传请求！"; }
        }
        public override string RequestURI
        {
            get { return "/PosTrade/HistLsSendRequest"; }
        }
        public override Guid RequestUserID { get; set; }
        public override void WriteLog(ILog log)
        {
            // Logs only ToString(); none of the three lists is written.
            log.Debug("┃ " + ToString());
        }

        /// <summary>
        /// HistLsSumList集合
        /// </summary>
        public List<HistLsSumEntity> HistLsSumList { get; set; }

        /// <summary>
        /// histLsDetailList集合
        /// </summary>
        public List<HistLsDetailEntity> HistLsDetailList { get; set; }

        /// <summary>
        /// histLsPayDetailList集合
        /// </summary>
        public List<HistLsPayDetailEntity> HistLsPayDetailList { get; set; }
    }
}
