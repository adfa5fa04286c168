namespace belbebex.wpos.App.Components.PosWeb.Util
{
    /// <summary>
    /// 获取token返回值
    /// </summary>
    public class Taken
    {
        /// <summary>
        /// 授权信息
        /// </summary>
        public string access_token { get; set; }

        /// <summary>
        /// 令牌类型（默认都是bearer）
        /// </summary>
        public string token_type { get; set; }

        /// <summary>
        /// 过期时长
        /// </summary>
        public int expires_in { get; set; }

        /// <summary>
        /// 权限范围
        /// </summary>
        public string scope { get; set; }
    }
}
