/*
 * Warehouse settings request addressed by organisation and store codes for list and delete calls,
 * and by the bare collection path otherwise; it logs its type name and the computed URI.
 */
using log4net;
using belbebex.wpos.App.DTO.Entity;
using System;
namespace belbebex.wpos.App.DTO.Server
{
    /// <summary>
    /// 仓库设置请求
    /// </summary>
    [Serializable]
    public class WarehouseInfoRequest : RestRequest
    {
        public override IRestRequestOperationType RequestType { get; set; }
        public override string RequestName
        {
            get { return "仓库设置请求"; }
        }

        public override string RequestURI
        {
            get
            {
                string strUri = "";
                if (IRestRequestOperationType.GetList == RequestType || IRestRequestOperationType.Delete == RequestType)
                {
                    // The two codes are joined with no separator: OrganCode "01" and StoreCode
                    // "002" give /bas/warehouseInfo/01002, and a null code adds nothing.
                    strUri = @"/bas/warehouseInfo/" + this.OrganCode+this.StoreCode;
                }
                else
                {
                    strUri = @"/bas/warehouseInfo";
                }
                return strUri;
            }
        }

        public override Guid RequestUserID { get; set; }
        public override void WriteLog(ILog log)
        {
            log.Debug(this.GetType().Name);
            // Reads RequestURI, so the logged path reflects RequestType and the codes at the time
            // of logging.
            log.Debug(this.RequestURI);
        }

        /// <summary>
        /// 机构代码
        /// </summary>
        public string OrganCode { get; set; }
        /// <summary>
        /// 门店代码
        /// </summary>
        public string StoreCode { get; set; }
        /// <summary>
        /// warehouseInfo集合
        /// </summary>
        public StoreItemEntity StoreItem { get; set; }
        
   }
}
