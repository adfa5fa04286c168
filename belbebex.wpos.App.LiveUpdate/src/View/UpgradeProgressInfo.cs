using belbebex.wpos.App.Common.LiveUpdate;

namespace belbebex.wpos.App.LiveUpdate.View
{
    /// <summary>
    /// 升级进度：当前文件、百分比、动作（Downloading、Copying、Extracting）
    /// </summary>
    public class UpgradeProgressInfo
    {
        public LiveUpdateFileInfo File { get; set; }
        public int ProgressPercentage { get; set; }
        public string ActionState { get; set; }
    }
}
