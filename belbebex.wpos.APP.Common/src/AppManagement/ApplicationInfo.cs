/*
 * Describes the running process for inter-process communication: its description, symbol and
 * instance ID, the manager process it reports to, and the transition process that manages it. The
 * manager and transition symbols both start as CommunicationID.Default until set.
 */
using System;
using belbebex.wpos.App.Common.AccessControl;
using belbebex.wpos.App.Common.Locator;

namespace belbebex.wpos.App.Common.AppManagement
{
    [Serializable()]
    public class ApplicationInfo
    {
        #region 基本属性
        /// <summary>
        /// 程序的名称，例如产品缩写
        /// </summary>
        public string ProcessDescription { get; set; }

        /// <summary>
        /// 程序的标识符
        /// </summary>
        public CommunicationID CurrentProcessSymbol { get; set; }

        /// <summary>
        /// 程序的唯一实例ID，实现多实例
        /// </summary>
        public string CurrentProcessInstanceID { get; set; }

        /// <summary>
        /// 执行的管理程序的标识符
        /// </summary>
        private CommunicationID managerProcessSymbol=CommunicationID.Default;
        /// <summary>
        /// 执行的管理程序的标识符
        /// </summary>
        public CommunicationID ManagerProcessSymbol 
        { 
            get { return this.managerProcessSymbol; }
            set { this.managerProcessSymbol = value; }
        }

        /// <summary>
        /// 执行的管理程序的唯一实例ID（和TransitionID是对应，即当前程序和执行程序建立双向通信基础）
        /// </summary>
        public string ManagerProcessInstanceID { get; set; }

        private CommunicationID transitionProcessSymbol = CommunicationID.Default;
        /// <summary>
        /// 和用户界面存在交互过程的执行过渡程序，管理当前程序
        /// </summary>
        public CommunicationID TransitionProcessSymbol { 
            get { return this.transitionProcessSymbol; }
            set { this.transitionProcessSymbol = value; }
        }
        #endregion
        // 生成过渡程序的ID
        public static string GenerateManagerProcessInstanceID(Guid userID)
        {
            // Builds the ID by appending the user's GUID, in its default hyphenated 36-character
            // form, after the text of CommunicationID.Transition with no separator, so each user
            // gets a distinct ID.
            return CommunicationID.Transition.ToString() + userID.ToString();
        }
    }
}
