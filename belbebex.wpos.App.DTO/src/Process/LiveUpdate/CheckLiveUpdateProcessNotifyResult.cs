/*
 * Answer to a live-update check: a single flag, given to the constructor, that is true when the
 * checked process needs an update.
 */
using System;
using log4net;
namespace belbebex.wpos.App.DTO.Process.LiveUpdate
{
    [Serializable]
    public class CheckLiveUpdateProcessNotifyResult : ProcessNotify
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
        #region 构造函数
        /// <summary>
        /// No parameterless constructor exists, so every result states the flag explicitly.
        /// </summary>
        public CheckLiveUpdateProcessNotifyResult(bool needLiveUpdate)
        {
            this.NeedLiveUpdate = needLiveUpdate;
        }
        #endregion
        #region 属性
        private bool needLiveUpdate;
        public bool NeedLiveUpdate
        {
            get { return needLiveUpdate; }
            set { needLiveUpdate = value; }
        }
        #endregion
    }
}
