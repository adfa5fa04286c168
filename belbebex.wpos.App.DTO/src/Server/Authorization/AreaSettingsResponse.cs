/*
 * Response for area settings that carries a list of AreaEntity records. Its logging writes only a
 * header line at debug level.
 */
using System;
using log4net;
using System.Collections.Generic;
using belbebex.wpos.App.DTO.Entity.Authorization;

namespace belbebex.wpos.App.DTO.Server.Authorization
{
    /// <summary>
    /// 区域设置响应
    /// </summary>
    [Serializable]
    public class AreaSettingsResponse : RestResponse
    {
        /// <summary>
        /// The list is null unless the sender fills it.
        /// </summary>
        public List<AreaEntity> AreaEntities
        {
            get;
            set;
        }

        /// <summary>
        /// 响应名
        /// </summary>
        public override string ResponseName
        {
            get
            {
                return "区域设置响应";
            }
        }

        /// <summary>
        /// 输出日志
        /// </summary>
        /// <param name="log"></param>
        public override void WriteLog(ILog log)
        {
            // Only a fixed header is logged; the area list and message fields are not written.
            log.Debug("┏区域设置响应响应━━━━━━━━━━━━━━━━");
        }
       
    }
}
