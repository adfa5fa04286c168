/*
 * Describes one operation that can be authorized: its ID, display name, a tag parsed into an
 * OperationType, the kinds of limitation it supports, and the rule AccessController applies for
 * it. The locator looks operations up by OperationType, and AccessController.GenerateRule reads
 * Rule from the result.
 */
using System;
using belbebex.wpos.App.Common.Strategy;

namespace belbebex.wpos.App.Common.AccessControl
{
    [Serializable()]
    public class OperationInfo : IEquatable<OperationInfo>
    {
        /// <summary>
        /// 操作ID
        /// </summary>
        public int OperationID { get; set; }
        /// <summary>
        /// 显示名称
        /// </summary>
        public string OperationName { get; set; }

        private string opTag;
        /// <summary>
        /// 操作标志符，不可编辑，用来匹配OperationType
        /// </summary>
        public string OperationTag
        {
            get { return opTag; }
            set
            {
                try
                {
                    // As in AuthorizationContext.TaskLimitation, the tag is stored first, so an
                    // unparsable or null tag is logged and kept while OPType keeps its prior
                    // value.
                    opTag = value;
                    opType = (OperationType)Enum.Parse(typeof(OperationType), value);
                }
                catch (Exception ex)
                {
                    WXLog.Error("Failed to parse Operation【" + value + "】", ex);
                }
            }
        }

        private OperationType opType;
        public OperationType OPType
        {
            get { return opType; }
            set { opType = value; }

        }
        /// <summary>
        /// 操作说明
        /// </summary>
        public string OperationDes { get; set; }
        /// <summary>
        /// 操作组件名称
        /// </summary>
        public string ComponentName { get; set; }

        /// <summary>
        /// 时钟限制
        /// </summary>
        public bool CanLimitDateTime { get; set; }

        /// <summary>
        /// 书卷章节限制
        /// </summary>
        public bool CanLimitBookChapter { get; set; }
        

        /// <summary>
        /// 逐字稿列限制
        /// </summary>
        public bool CanLimitInterlinearColumn { get; set; }

        /// <summary>
        /// 版本控制限制
        /// </summary>
        public bool CanLimitVersion { get; set; }

        public bool CanLimitLinkedUsers { get; set; }
        
        /// <summary>
        /// Null here makes AccessController.Validate deny the operation.
        /// </summary>
        internal IRules Rule { get; set; }

        public static void Initialize()
        { // do nothing
        }

        /// <summary>
        /// Equality looks only at OperationID, so two instances with different names or tags but
        /// the same ID are equal.
        /// </summary>
        public bool Equals(OperationInfo other)
        {
            return OperationID == other.OperationID;
        }
    }
}
