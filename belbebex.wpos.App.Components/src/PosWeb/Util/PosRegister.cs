namespace belbebex.wpos.App.Components.PosWeb.Util
{
    /// <summary>
    /// pos机第三方登录关联实体

    /// </summary>
    public class PosRegister
    {
        /// <summary>
        /// 第三方APP提供
        /// </summary>
        public string client_id { get; set; }

        /// <summary>
        /// 第三方APP提供
        /// </summary>
        public string client_secret { get; set; }

        /// <summary>
        /// 门店帐号
        /// </summary>
        public string business { get; set; }
    }
}
