namespace belbebex.wpos.App.LiveUpdate.View
{
    /// <summary>
    /// 升级画面显示的内容：确认、进度、完成
    /// </summary>
    public enum LiveUpdateViewState
    {
        Dialog,
        Status,
        Complete
    }

    /// <summary>
    /// 版本检查结果
    /// </summary>
    public enum LiveUpdateCheckState
    {
        NeedNotUpdate,
        NeedUpdate,
        MustUpdate,
        CheckFaild
    }
}
