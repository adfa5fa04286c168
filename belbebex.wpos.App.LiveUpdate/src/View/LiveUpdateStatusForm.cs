using System;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.LiveUpdate.View
{
    /// <summary>
    /// 升级画面：asks whether to update (Dialog), shows LiveUpdateStatusView while the package is
    /// downloaded, extracted and copied (Status), and tells the outcome (Complete).
    /// </summary>
    public class LiveUpdateStatusForm : Form
    {
        public Label label1;
        private Button buttonOk;
        private LiveUpdateStatusView statusView;
        private LiveUpdateViewState liveUpdateViewState;
        private string completeViewMessageType;

        public LiveUpdateStatusForm()
        {
            statusView = new LiveUpdateStatusView();
            statusView.Dock = DockStyle.Fill;
            label1 = new Label();
            label1.Dock = DockStyle.Top;
            label1.Height = 60;
            label1.TextAlign = ContentAlignment.MiddleCenter;
            buttonOk = new Button();
            buttonOk.Dock = DockStyle.Bottom;
            buttonOk.Height = 30;
            buttonOk.Click += new EventHandler(buttonOk_Click);
            Controls.Add(statusView);
            Controls.Add(label1);
            Controls.Add(buttonOk);
            ClientSize = new Size(0x26d, 0xee + 90);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "在线升级";
        }

        internal LiveUpdateCheckState LiveUpdateCheckState { get; set; }

        internal LiveUpdateViewState LiveUpdateViewState
        {
            get { return liveUpdateViewState; }
            set { liveUpdateViewState = value; ShowState(); }
        }

        /// <summary>
        /// New: 已是最新版本；Hight: 本地版本高于服务器；Faild: 检查失败
        /// </summary>
        internal string CompleteViewMessageType
        {
            get { return completeViewMessageType; }
            set { completeViewMessageType = value; ShowState(); }
        }

        private void ShowState()
        {
            statusView.Visible = liveUpdateViewState == LiveUpdateViewState.Status;
            label1.Visible = buttonOk.Visible = !statusView.Visible;
            if (liveUpdateViewState == LiveUpdateViewState.Dialog)
            {
                label1.Text = LiveUpdateCheckState == LiveUpdateCheckState.MustUpdate ? "发现新版本，必须升级后才能使用。" : "发现新版本，是否立即升级？";
                buttonOk.Text = "立即升级";
            }
            else if (liveUpdateViewState == LiveUpdateViewState.Complete)
            {
                label1.Text = completeViewMessageType == "New" ? "当前已是最新版本。" : completeViewMessageType == "Hight" ? "当前版本高于服务器版本。"
                    : completeViewMessageType == "Faild" ? "版本检查失败。" : "升级完成。";
                buttonOk.Text = "确定";
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (liveUpdateViewState != LiveUpdateViewState.Dialog)
            {
                Close();
                return;
            }
            LiveUpdateViewState = LiveUpdateViewState.Status;
            LiveUpdateProgram.Controller.NeedLiveUpdate = true;
            LiveUpdateProgram.Controller.StartUpdate(LiveUpdateProgram.Controller.processSymbol);
        }

        /// <summary>
        /// 显示进度
        /// </summary>
        internal void ReportProgress(UpgradeProgressInfo info)
        {
            statusView.UpdateProgress(info);
        }
    }
}
