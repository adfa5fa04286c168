/*
 * Supplier management response holding paging totals and the returned supplier entities; its log
 * writes only a header line.
 */
using log4net;
using System;
using System.Collections.Generic;
using belbebex.wpos.App.DTO.Entity;
namespace belbebex.wpos.App.DTO.Server
{
    /// <summary>
    /// 供应商信息管理响应
    /// </summary>
    [Serializable]
    public class SupplierResponse : RestResponse, IPaginationResponse
    {
        public override string ResponseName
        {
            get { return "供应商信息管理响应"; }
        }
        public override void WriteLog(ILog log)
        {
            log.Debug("┏供应商信息管理响应━━━━━━━━━━━━━━━━");
        }

        /// <summary>
        /// Totals are taken as sent; nothing here computes them from supplies.
        /// </summary>
        public int TotalRecord { get; set; }
        public int TotalPage { get; set; }
        /// <summary>
        /// supplies集合
        /// </summary>
        public List<SupplyEntity> supplies { get; set; }

    }
}
