/*
 * Notification to close a process, naming it by a CommunicationID and an instance communication ID
 * given to the constructor. It also carries a callback delegate and the ID of the user performing
 * the close, both set after construction.
 */
using System;
using log4net;
using belbebex.wpos.App.Common.Locator;
namespace belbebex.wpos.App.DTO.Process
{
    [Serializable]
    public class CloseProcessNotify : ProcessNotify
    {
        #region ProcessNotify overrides
        public override string NotifyName
        {
            get { return "进程激活信号"; }
        }
        public override void WriteLog(ILog log)
        {
        }
        #endregion

        #region 构造函数
        public CloseProcessNotify(CommunicationID communicationID, string instanceCommunicationID)
        {
            this.CommunicationID = communicationID;
            this.InstanceCommunicationID = instanceCommunicationID;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Empty string by default, though the constructor always overwrites it with its argument,
        /// which may be null.
        /// </summary>
        string instanceCommunicationID = string.Empty;
        /// <summary>
        /// 实例通讯ID
        /// </summary>
        public string InstanceCommunicationID
        {
            get { return instanceCommunicationID; }
            set { instanceCommunicationID = value; }
        }

        CommunicationID communicationID;
        /// <summary>
        /// 进程标识
        /// </summary>
        public CommunicationID CommunicationID
        {
            get { return communicationID; }
            set { communicationID = value; }
        }

        /// <summary>
        /// 关闭通知广播的回调，UserID对象如果为Guid.Empty，则只线束本进程。
        /// </summary>
        public Delegate RecallDelegate
        {
            // Typed as the base Delegate, so whoever invokes it must know its signature, for
            // example calling it through DynamicInvoke.
            get;
            set;
        }

        /// <summary>
        /// Defaults to Guid.Empty when no user is assigned.
        /// </summary>
        Guid userId = Guid.Empty;
        /// <summary>
        /// 操作用户ID
        /// </summary>
        public Guid UserID
        {
            get { return userId; }
            set { userId = value; }
        }
       
        #endregion
    }
}
