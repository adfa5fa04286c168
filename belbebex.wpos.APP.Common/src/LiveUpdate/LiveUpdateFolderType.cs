namespace belbebex.wpos.App.Common.LiveUpdate
{
    /// <summary>
    /// 更新所用的文件分类Enum。
    /// </summary>
    public enum LiveUpdateFolderType
    {
        /// <summary>
        /// 程序文件夹。
        /// </summary>
        Bin,
        /// <summary>
        /// 默认配置文件夹。
        /// </summary>
        ConfStatic,
        /// <summary>
        /// 图片文件夹。
        /// </summary>
        Pictures,
        /// <summary>
        /// 模板文件夹。
        /// </summary>
        Template,
        /// <summary>
        /// 数据文件夹。
        /// </summary>
        Data,
        /// <summary>
        /// 数据处理的SQL文件夹。
        /// </summary>
        SQL,
        Root,
    }
}
