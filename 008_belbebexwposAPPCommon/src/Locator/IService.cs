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
        Order
    }

    /// <summary>
    /// CS-BS通讯ID枚举。
    /// </summary>
    public enum ServiceID
    {
        ERP,
        SMS,
    }
}
