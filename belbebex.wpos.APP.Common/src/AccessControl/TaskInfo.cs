/*
 * Serializable description of a task with its name, date window, book and chapter range, status
 * and a temporary flag.
 */
using System;

namespace belbebex.wpos.App.Common.AccessControl
{
    [Serializable()]
    public class TaskInfo
    {
        public int TaskID { get; set; }
        
        public string TaskName { get; set; }
        /// <summary>
        /// 有效限制
        /// </summary>
        public DateTime DateStart { get; set; }
        public DateTime DateEnd { get; set; }

        public int BookNumberStart { get; set; }
        public int BookNumberEnd { get; set; }
        public int ChapterNumberStart { get; set; }
        public int ChapterNumberEnd { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// AccessController.Validate denies every operation while the current task has this flag
        /// set.
        /// </summary>
        private bool isTemp = false;
        /// <summary>
        /// 是否为临时工作
        /// </summary>
        public bool IsTemp { get { return isTemp; } set { isTemp = value; } }
        
        /// <summary>
        /// 加载所有任务
        /// </summary>
        /// <returns></returns>
        public static TaskInfo[] GetAllTasks()
        {
            return null;
        }

        public override string ToString()
        {
            // Returning TaskName lets controls that display an item's ToString show the task name;
            // it is null when TaskName is unset.
            return TaskName;
        }
    }
}
