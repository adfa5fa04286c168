using System;

namespace belbebex.wpos.App.Common.AccessControl 
{
    /// <summary>
    /// 操作权限类型（操作命令类型）枚举。
    /// </summary>
    [Serializable]
    [Flags]
    public enum OperationType 
    { 
        /// <summary>
        /// “经文和全文注释书稿首页”菜单中的“合并”按钮
        /// </summary>
        AllowMergeInterlinearOnManuscript = 0, 
        /// <summary>
        /// “经文和全文注释书稿首页”菜单中的“取消合并”按钮
        /// </summary>
        AllowUnMergeInterlinearOnManuscript = 1,
        /// <summary>
        /// “经文和全文注释书稿首页”菜单中的“修改”按钮
        /// </summary>
        AllowEditInterlinearOnManuscript = 2,
        /// <summary>
        /// “使用者笔记”菜单中的“译文修改”按钮
        /// </summary>
        AllowEditVerseTextOnUserNotes = 3,
        /// <summary>
        /// “使用者笔记”菜单中的“提交”按钮
        /// </summary>
        AllowUpdateVersionOnUserNotes = 4,
        /// <summary>
        /// “使用者笔记”菜单中的“复制经文”按钮
        /// </summary>
        AllowCopyVerseTextToOtherUsers = 5,
        /// <summary>
        /// “字汇、词组、原文教导、字词等注释”菜单中的“修改”按钮
        /// </summary>
        AllowEditInterlinearOnConcordance = 6,
    };

    /// <summary>
    /// 操作权限阅读器接口。
    /// 授权操作在执行操作产生后续二次操作时宜调用该接口判断是否允许执行二次操作。
    /// </summary>
    public interface IOperationInstruct 
    {
        /// <summary>
        /// Members are plain ordinals 0 to 6, not single bits, so compare by equality; OR-ing them
        /// overlaps other members, e.g. AllowUnMergeInterlinearOnManuscript |
        /// AllowEditInterlinearOnManuscript equals AllowEditVerseTextOnUserNotes (1|2 = 3).
        /// </summary>
        OperationType GetOperationType { get; }
    }
}
