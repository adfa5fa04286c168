/*
 * Supplier management request that carries a query condition, paging settings and supplier
 * entities. It builds its URI from the operation type: list calls encode page size, page and sort,
 * delete calls encode a supplier ID, and every other type uses the base path.
 */
using System;
using System.Collections.Generic;
using log4net;
using belbebex.wpos.App.DTO.Entity;
namespace belbebex.wpos.App.DTO.Server
{
    /// <summary>
    /// 供应商信息管理请求
    /// </summary>
    [Serializable]
    public class SupplierRequest : RestRequest, IPaginationRequest
    {
        public override IRestRequestOperationType RequestType { get; set; }
        public override string RequestName
        {
            get { return "供应商信息管理请求"; }
        }

        /// <summary>
        /// 查询条件
        /// </summary>
        public SupplyCondition condition { get; set; }
        public int PageItems { get; set; }
        public int CurrentPage { get; set; }
        public string Sort { get; set; }

        public override string RequestURI
        {
            get
            {
                string strUri = "";
                if (IRestRequestOperationType.GetList == RequestType)
                {
                    // For example, PageItems 10, CurrentPage 3 and Sort "code" give
                    // /bas/supplier/10/3/code; a null Sort leaves /bas/supplier/10/3/.
                    strUri = @"/bas/supplier/" + this.PageItems + @"/" + this.CurrentPage + @"/" + this.Sort;
                }
                else if (IRestRequestOperationType.Delete == RequestType)
                {
                    // supID is a plain int that defaults to 0, so an unset ID gives
                    // /bas/supplier/0.
                    strUri = @"/bas/supplier/" + this.supID;
                }
                else
                {
                    strUri = @"/bas/supplier";
                }
                return strUri;
            }
        }

        public override Guid RequestUserID { get; set; }
        public override void WriteLog(ILog log)
        {

        }
        public int supID { get; set; }
        /// <summary>
        /// supplies集合
        /// </summary>
        public List<SupplyEntity> supplies { get; set; }
    }
}
