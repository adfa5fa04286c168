/*
 * Category settings response carrying a list of category item entities; its log output is a single
 * header line.
 */
using System;
using System.Collections.Generic;
using belbebex.wpos.App.DTO.Entity.Authorization;
using log4net;
namespace belbebex.wpos.App.DTO.Server
{
    /// <summary>
    /// 品类设置响应
    /// </summary>
    [Serializable]
    public class CategoryResponse : RestResponse
    {
        public override string ResponseName
        {
            get { return "品类设置响应"; }
        }
        /// <summary>
        /// Writes only the opening line, without the list or a closing line.
        /// </summary>
        public override void WriteLog(ILog log)
        {
            log.Debug("┏品类设置响应━━━━━━━━━━━━━━━━");
        }
        /// <summary>
        /// clsItem集合
        /// </summary>
        public List<ClsItemEntity> ClsItemList { get; set; }
    }
}
