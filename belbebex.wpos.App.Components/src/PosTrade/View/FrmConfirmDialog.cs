using System;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// 确认对话框：显示提示内容，确定返回 OK，取消返回 Cancel
    /// </summary>
    public partial class FrmConfirmDialog : MetroFramework.Forms.MetroForm
    {
        public FrmConfirmDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置提示内容；isOnlyOneButton 为 true 时只显示确定按钮
        /// </summary>
        public void SetInit(string msg, bool isOnlyOneButton = false)
        {
            lbltext.Text = msg;
            btnCancel.Visible = !isOnlyOneButton;
        }

        /// <summary>
        /// 设置提示内容及两个按钮的文字
        /// </summary>
        public void SetInit(string msg, string okText, string cancelText)
        {
            SetInit(msg);
            btnOk.Text = okText;
            btnCancel.Text = cancelText;
        }

        /// <summary>
        /// 设置提示内容、标题及两个按钮的文字
        /// </summary>
        public void SetInit(string msg, string title, string okText, string cancelText)
        {
            SetInit(msg, okText, cancelText);
            Text = title;
        }

        /// <summary>
        /// 设置提示内容并以红色突出其中从 start 起 length 个字；两个按钮
        /// </summary>
        public void SetselectInit(string msg, string okText, string cancelText, int start, int length)
        {
            SetInit(msg, okText, cancelText);
            lbltext.Select(start, length);
            lbltext.SelectionColor = Color.Red;
            lbltext.Select(0, 0);
        }

        /// <summary>
        /// 设置提示内容并以红色突出其中从 start 起 length 个字；只有确定按钮
        /// </summary>
        public void SetselectInit(string msg, string okText, int start, int length)
        {
            SetselectInit(msg, okText, btnCancel.Text, start, length);
            btnCancel.Visible = false;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
