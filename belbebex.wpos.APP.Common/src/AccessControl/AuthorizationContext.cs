/*
 * Carries the facts an authorization rule checks: the current book, chapter, manuscript flag,
 * interlinear column, version, linked user and the time the context was built, plus the task
 * limitations loaded for it. AccessController.Validate calls LoadLimitations before applying a
 * rule, and rules then read Limits and the current-state properties.
 */
using System;
using System.Collections.Generic;
using belbebex.wpos.App.Common.Strategy;
using belbebex.wpos.App.Common.Locator;

namespace belbebex.wpos.App.Common.AccessControl
{
    public class AuthorizationContext : IRuleContext
    {
        /// <summary>
        /// One limitation row attached to a task; IsDateTime checks Now against its DateStart and
        /// DateEnd.
        /// </summary>
        internal class TaskLimitation
        {
            public int TaskID { get; set; }
            private string opTag;
            public string OperationTag
            {
                get { return opTag; }
                set
                {
                    try
                    {
                        // The tag is stored before parsing, so a tag that does not parse is still
                        // kept while OPType keeps its previous value, which is the enum's zero
                        // value on a new instance. Enum.Parse is case-sensitive here and also
                        // accepts numeric strings; a null tag throws inside the try and is only
                        // logged.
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
            public Guid LimitID { get; set; }
            public int BookNumberStart { get; set; }
            public int BookNumberEnd { get; set; }
            public int ChapterNumberStart { get; set; }
            public int ChapterNumberEnd { get; set; }
            public DateTime DateStart { get; set; }
            public DateTime DateEnd { get; set; }
            public string InterlinearColumns { get; set; }
            public string Versions { get; set; }
            public string LinkedUserID { get; set; }
        }
        private static object lockerLoadFlag = new object();
        private static bool loadFlag = false;
        /// <summary>
        /// Reads the static flag under lockerLoadFlag; the flag is shared by every context
        /// instance.
        /// </summary>
        internal static bool LoadFlag
        {
            get
            {
                lock (lockerLoadFlag)
                {
                    return loadFlag;
                }
            }
        }
        internal IEnumerable<TaskLimitation> Limits { get; set; }
        #region 记录当前状态
        public int CurrentBookNumber { get; set; }
        public int CurrentChapterNumber { get; set; }
        public bool IsManuscriptBCV { get; set; }
        public int InterlinearColumnID { get; set; }
        public int VersionID { get; set; }
        public string LinkedUserID { get; set; }
        public DateTime Now { get; set; }
        #endregion
        /// <summary>
        /// Chains to the five-argument constructor with column and version IDs of 0.
        /// </summary>
        public AuthorizationContext(int bookNumber, int chapterNumber, bool isManuscriptBCV)
            : this(bookNumber, chapterNumber, isManuscriptBCV, 0, 0)
        {
        }
        public AuthorizationContext(int bookNumber, int chapterNumber, bool isManuscriptBCV, int interlinearColumnID)
            : this(bookNumber, chapterNumber, isManuscriptBCV, interlinearColumnID, 0)
        {
        }
        /// <summary>
        /// Now is captured once here from CurrentDateTime.Now, so date rules compare against the
        /// moment the context was built, not when the rule runs.
        /// </summary>
        public AuthorizationContext(int bookNumber, int chapterNumber, bool isManuscriptBCV, int interlinearColumnID, int versionID)
        {
            this.CurrentBookNumber = bookNumber;
            this.CurrentChapterNumber = chapterNumber;
            this.IsManuscriptBCV = isManuscriptBCV;
            this.InterlinearColumnID = interlinearColumnID;
            this.VersionID = versionID;            
            this.Now = CurrentDateTime.Now;
        }
        
        /// <summary>
        /// This overload does not store the column and version IDs; those stay at
        /// their defaults.
        /// </summary>
        public AuthorizationContext(int bookNumber, int chapterNumber, bool isManuscriptBCV,  string linkedUserID)
        {
            this.CurrentBookNumber = bookNumber;
            this.CurrentChapterNumber = chapterNumber;
            this.IsManuscriptBCV = isManuscriptBCV;
            this.LinkedUserID = linkedUserID;
            this.Now = CurrentDateTime.Now;
        }

        internal void LoadLimitations(OperationType type)
        {           
            // Loading is skipped once the static loadFlag is set.
            if (!loadFlag)
            {
                LoadAllLimitations();
            }
        }
        private static void LoadAllLimitations()
        {
        }
    }
}
