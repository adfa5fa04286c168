/*
 * Warehouse settings response holding the returned store item entities; its log writes only an
 * opening line.
 */
using System;
using System.Collections.Generic;
using log4net;
using belbebex.wpos.App.DTO.Entity;
namespace belbebex.wpos.App.DTO.Server
{
    /// <summary>
    /// 仓库设置响应
    /// /bas/warehouseInfo下载仓库信息
    /// </summary>
    [Serializable]
    public class WarehouseInfoResponse : RestResponse
    {
        public override string ResponseName
        {
            get { return "仓库设置响应"; }
        }
        /// <summary>
        /// Neither the list nor a closing line is written.
        /// </summary>
        public override void WriteLog(ILog log)
        {
            log.Debug("┏仓库设置响应━━━━━━━━━━━━━━━━");
        }
        
        /// <summary>
        /// warehouseInfo集合
        /// </summary>
        public List<StoreItemEntity> StoreItemList { get; set; }

    }
}
