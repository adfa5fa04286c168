/*
 * Notification to begin a database transaction at a chosen isolation level, with an untyped slot
 * for the transaction object.
 */
using System;
using log4net;
namespace belbebex.wpos.App.DTO.Process.SQLAccess
{
    [Serializable]
    public class BeginTransactionNotify : ProcessNotify
    {
        public override string NotifyName
        {
            get { return "开始事务信号"; }
        }
        public override void WriteLog(ILog log)
        {
        }
        /// <summary>
        /// ReadUncommitted is used when the parameterless constructor is chosen.
        /// </summary>
        private System.Data.IsolationLevel isolationLevel = System.Data.IsolationLevel.ReadUncommitted;
        public System.Data.IsolationLevel IsolationLevel
        {
            get { return isolationLevel; }
            set { isolationLevel = value; }
        }

        #region 属性
        /// <summary>
        /// Typed as object, so a reader must cast it to the concrete transaction type before use.
        /// </summary>
        public object DataAccessTransaction
        {
            get;
            set;
        }
        #endregion

        #region 构造函数
        public BeginTransactionNotify()
        {
        }
        public BeginTransactionNotify(System.Data.IsolationLevel isolationLevel)
        {
            this.IsolationLevel = isolationLevel;
        }
        #endregion
    }
}
