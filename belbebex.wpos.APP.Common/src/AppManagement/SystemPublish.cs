/*
 * Names four system publish kinds, numbered implicitly from zero upward.
 */
namespace belbebex.wpos.App.Common.AppManagement
{
    /// <summary>
    /// 系统发布类型枚举。
    /// </summary>
    public enum SystemPublish
    {
        Dev,
        BribeBex,
        SOLVENIX,
        BraviVan,
    }
}
