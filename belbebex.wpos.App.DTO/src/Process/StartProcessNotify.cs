/*
 * Describes a request to start a process, carrying an ApplicationInfo, a monitor process
 * identifier and a callback delegate. The parameterless constructor leaves Application null, and
 * the other constructor stores the ApplicationInfo it is given. Every property can still be
 * changed afterwards through its setter.
 */
using System;
using belbebex.wpos.App.Common.AppManagement;

namespace belbebex.wpos.App.DTO.Process
{
    /// <summary>
    /// 进程启动通知信息
    /// </summary>
    [Serializable]
    public class StartProcessNotify : ProcessNotify
    {
        /// <summary>
        /// 通知名称
        /// </summary>
        public override string NotifyName
        {
            get { return "进程启动通知信号"; }
        }

        /// <summary>
        /// 输出日志
        /// </summary>
        public override void WriteLog(log4net.ILog log)
        {
        }

        #region -初始化-

        /// <summary>
        /// The field starts as an empty string rather than null, so MonitorProcessID is never null
        /// unless a caller assigns null.
        /// </summary>
        private string strMonitorProcessID = string.Empty;

        /// <summary>
        /// 构造方法
        /// </summary>
        public StartProcessNotify()
        {
        }
        public StartProcessNotify(ApplicationInfo application)
        {
            this.Application = application;
        }

        public string MonitorProcessID
        {
            get { return strMonitorProcessID; }
            set { strMonitorProcessID = value; }
        }

        #endregion

        private ApplicationInfo application;

        /// <summary>
        /// 进程程序入口
        /// </summary>
        public ApplicationInfo Application
        {
            get { return application; }
            set { application = value; }
        }

        /// <summary>
        /// 回调方法
        /// </summary>
        public Delegate RecallDelegate { get; set; }

    }
}
