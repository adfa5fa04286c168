namespace belbebex.wpos.App.Components.PosWeb
{
    /// <summary>
    /// 网络和云后台的连接状态（主选择画面定时检测后写入）
    /// </summary>
    public class PosConnectConfig
    {
        /// <summary>网络是否连通</summary>
        public bool IsWebConnect { get; set; }

        /// <summary>网络状态文字，如 网络正常 延迟120ms（ReadAllOpt.CheckNetStatus 读取）</summary>
        public string WebConnect { get; set; }

        /// <summary>云后台是否连通</summary>
        public bool IsYunConnect { get; set; }

        /// <summary>云后台状态文字</summary>
        public string YunConnect { get; set; }
    }
}
