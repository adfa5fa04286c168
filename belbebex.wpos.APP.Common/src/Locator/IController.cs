namespace belbebex.wpos.App.Common.Locator
{
    /// <summary>
    /// 应用程序的MDI架构接口。
    /// </summary>
    public interface IController
    {
        /// <summary>
        /// 非模态显示Form
        /// </summary>
        /// <param name="form">form</param>
        void ShowForm(System.Windows.Forms.Form form);
        /// <summary>
        /// 模态显示Form
        /// </summary>
        /// <param name="form">form</param>
        /// <returns>DialogResult</returns>
        System.Windows.Forms.DialogResult ShowDialogForm(System.Windows.Forms.Form form);
        /// <summary>
        /// 模态显示Form
        /// </summary>
        /// <param name="form">form</param>
        /// <param name="owner">设置父窗口</param>
        /// <returns>DialogResult</returns>
        System.Windows.Forms.DialogResult ShowDialogForm(System.Windows.Forms.Form form, System.Windows.Forms.IWin32Window owner);
    }
}
