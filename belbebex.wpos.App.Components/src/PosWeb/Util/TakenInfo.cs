namespace belbebex.wpos.App.Components.PosWeb.Util
{
    /// <summary>
    /// 当前POS的第三方登录关联(client_id/client_secret)与取得的令牌；PosService 用它们访问云服务。
    /// </summary>
    public static class TakenInfo
    {
        public static PosRegister PosRegisterEd { get; set; }

        public static Taken TakenEd { get; set; }
    }
}
