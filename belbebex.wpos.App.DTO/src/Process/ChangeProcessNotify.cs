/*
 * Notification that an application's process information has changed, carrying the ApplicationInfo
 * from the constructor and an optional monitoring process ID.
 */
using System;
using log4net;
using belbebex.wpos.App.Common.AppManagement;
namespace belbebex.wpos.App.DTO.Process
{
    [Serializable]
    public class ChangeProcessNotify : ProcessNotify
    {
        #region ProcessNotify overrides
        public override string NotifyName
        {
            get { return "进程信息改变信号"; }
        }
        public override void WriteLog(ILog log)
        {
        }

        #endregion

        #region 构造函数
        public ChangeProcessNotify(ApplicationInfo application)
        {
            this.Application = application;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Empty string until set; the constructor does not take it, so a caller that wants it must
        /// assign it after construction.
        /// </summary>
        string strMonitorProcessID = string.Empty;
        /// <summary>
        /// 监控进程ID（某个进程要求监控进程属性变化）
        /// </summary>

        public string MonitorProcessID
        {
            set { strMonitorProcessID = value; }
            get { return strMonitorProcessID; }
        }

        /// <summary>
        /// Not checked for null.
        /// </summary>
        ApplicationInfo application;
        public ApplicationInfo Application
        {
            set { application = value; }
            get { return application; }
        }

        #endregion
    }
}
