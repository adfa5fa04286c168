namespace belbebex.wpos.App.Common.Locator
{
    /// <summary>
    /// 进程间通讯ID枚举。
    /// </summary>
    public enum CommunicationID
    {
        /// <summary>
        /// ToString of these names builds WXMutex names, so renaming a member changes its lock
        /// name.
        /// </summary>
        Transition,
        CSERP,
        POS,
        LiveUpdate,
        Quote,
        Report,
        Order,
        Default,
        OrderMonitor,
        ActiveX,
        /// <summary>
        /// The Transition process registers as Tran and serves the configuration, data (NONE)
        /// and history requests, so these name its ID. NONE is also the value of an ID never
        /// registered, so a process without a server of its own works locally.
        /// </summary>
        Tran = Transition,
        NONE = Transition,
        Configuration = Transition,
        HistOtherLs = Transition,
        HistLsSendRequest = Transition
    }

    /// <summary>
    /// CS-BS通讯ID枚举。
    /// </summary>
    public enum ServiceID
    {
        Default,
        ERP,
        SMS,
    }
}
