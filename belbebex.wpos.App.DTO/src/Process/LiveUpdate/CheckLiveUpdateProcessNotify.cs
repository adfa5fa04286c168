/*
 * Asks whether the process identified by the CommunicationID given to the constructor needs a live
 * update; the answer travels back in a separate result notification.
 */
using System;
using log4net;
using belbebex.wpos.App.Common.Locator;
namespace belbebex.wpos.App.DTO.Process.LiveUpdate
{
    [Serializable]
    public class CheckLiveUpdateProcessNotify : ProcessNotify
    {
        #region ProcessNotify overrides
        public override string NotifyName
        {
            get { return "Check LiveUpdate Process信息信号"; }
        }
        public override void WriteLog(ILog log)
        {
        }
        #endregion
        #region 属性
        /// <summary>
        /// Set only through the constructor or the public setter; it has no default beyond the
        /// type's own.
        /// </summary>
        private CommunicationID processSymbol;
        public CommunicationID ProcessSymbol
        {
            get { return processSymbol; }
            set { processSymbol = value; }
        }
        #endregion
        #region 构造函数
        public CheckLiveUpdateProcessNotify(CommunicationID processSymbol)
        {
            this.ProcessSymbol = processSymbol;
        }
        #endregion
    }
}
