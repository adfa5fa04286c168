/*
 * Product management request that carries a query condition, paging settings and product entities.
 * It builds its URI from the operation type: list calls encode page size, page and sort, delete
 * calls encode a product ID, and every other type uses the base path.
 */
using System;
using System.Collections.Generic;
using log4net;
using belbebex.wpos.App.DTO.Entity;
namespace belbebex.wpos.App.DTO.Server
{
    /// <summary>
    /// 商品信息管理请求
    /// </summary>
    [Serializable]
    public class ProdManagementRequest : RestRequest, IPaginationRequest
    {
        public override IRestRequestOperationType RequestType { get; set; }
        public override string RequestName
        {
            get { return "商品信息管理请求"; }
        }

        /// <summary>
        /// 查询条件
        /// </summary>
        public ProductCondition productCondition { get; set; }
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
                    // For example, PageItems 20, CurrentPage 1 and Sort "name" give
                    // /bas/product/20/1/name; a null Sort concatenates as empty and leaves
                    // /bas/product/20/1/.
                    strUri = @"/bas/product/" + this.PageItems + @"/" + this.CurrentPage + @"/" + this.Sort;
                }
                else if (IRestRequestOperationType.Delete == RequestType)
                {
                    // prodID is nullable; when it has no value it concatenates as an empty string,
                    // giving /bas/product/.
                    strUri = @"/bas/product/" + this.prodID;
                }
                else
                {
                    strUri = @"/bas/product";
                }
                return strUri;
            }
        }

        public override Guid RequestUserID { get; set; }
        public override void WriteLog(ILog log)
        {

        }
        public int? prodID { get; set; }
        /// <summary>
        /// products集合
        /// </summary>
        public List<ProductEntity> products { get; set; }
    }
}
