/*
 * Product management response carrying paging totals and two product lists, one of entities and
 * one of ProductsInfo values; its log writes only a header line.
 */
using log4net;
using System;
using System.Collections.Generic;
using belbebex.wpos.App.DTO.Entity;
namespace belbebex.wpos.App.DTO.Server
{
    /// <summary>
    /// 商品信息管理响应
    /// </summary>
    [Serializable]
    public class ProdManagementResponse : RestResponse, IPaginationResponse
    {
        public override string ResponseName
        {
            get { return "商品信息管理响应"; }
        }
        public override void WriteLog(ILog log)
        {
            log.Debug("┏商品信息管理响应━━━━━━━━━━━━━━━━");
        }

        /// <summary>
        /// Totals as sent by the server; nothing here derives them from the lists.
        /// </summary>
        public int TotalRecord { get; set; }
        public int TotalPage { get; set; }
        /// <summary>
        /// products集合
        /// </summary>
        public List<ProductEntity> products { get; set; }

        /// <summary>
        /// productVOs集合
        /// </summary>
        public List<ProductsInfo> productVOs { get; set; }

    }
}
