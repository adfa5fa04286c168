/*
 * Base of every process notification: it holds the starting and end point process IDs and instance
 * IDs, and its parameterless WriteLog frames each subclass's own log output between a header and a
 * footer.
 */
using log4net;
using System;
namespace belbebex.wpos.App.DTO
{
    [Serializable]
    public abstract class ProcessNotify : IProcessNotify, IWriteLog
    {
        private static ILog Logger = LogManager.GetLogger("DTO");
        #region IProcessNotify 成员
        /// <summary>
        /// 起始进程标识
        /// </summary>
        public string StartingPointID { get; set; }
        /// <summary>
        /// 起始进程实例ID
        /// </summary>
        public string StartingPointProcessInstanceID { get; set; }
        /// <summary>
        /// 终点进程标识
        /// </summary>
        public string EndPointID { get; set; }
        /// <summary>
        /// 终点进程实例ID
        /// </summary>
        public string EndPointProcessInstanceID { get; set; }
        public abstract string NotifyName
        {
            get;
        }

        #endregion

        #region IWriteLog 成员
        public abstract void WriteLog(ILog log);

        #endregion

        #region IWriteLog 成员

        public void WriteLog()
        {
            // Any exception from the logger or the subclass override is caught and dropped, so
            // logging never interrupts the caller.
            try
            {
                // The header line uses the subclass's NotifyName; the four routing IDs follow
                // before the subclass writes its own lines.
                Logger.Debug("┏" + this.NotifyName + "━━━━━━━━━━━━━━━━");
                Logger.Debug("起始进程标识:" + this.StartingPointID);
                Logger.Debug("起始进程实例ID:" + this.StartingPointProcessInstanceID);
                Logger.Debug("终点进程标识:" + this.EndPointID);
                Logger.Debug("终点进程实例ID:" + this.EndPointProcessInstanceID);

                this.WriteLog(Logger);

                Logger.Debug("┗━━━━━━━━━━━━━━━━━━━━━━");
            }
            catch
            {
            }
        }

        #endregion
    }
}
