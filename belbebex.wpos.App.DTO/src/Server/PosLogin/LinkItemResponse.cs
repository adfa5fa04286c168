/*
 * Login response holding the POS item entities returned on first login; its log shows a framed
 * success flag.
 */
using log4net;
using System.Collections.Generic;
using belbebex.wpos.App.DTO.Entity.PosLs;
namespace belbebex.wpos.App.DTO.Server.PosLogin
{
    /// <summary>
    /// 用户第一次登录响应
    /// /security/login用户登录
    /// </summary>
    public class LinkItemResponse : RestResponse
    {
        public override string ResponseName
        {
            get { return "用户第一次登录响应"; }
        }
        public override void WriteLog(ILog log)
        {
            log.Debug("┏用户第一次登录响应━━━━━━━━━━━━━━━━");
            // Succeed comes from the base response type; the item list is not logged.
            log.Debug("┃是否成功    ：" + Succeed);

            log.Debug("┗━━━━━━━━━━━━━━━━━━━━━━");
        }
        /// <summary>
        /// posItem集合
        /// </summary>
        public List<PosItemEntity> PosItemList { get; set; }
    }
}
