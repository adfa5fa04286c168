using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.PosTrade.DataBC;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// 原因选择：列出某类原因（赠送/退菜），选中的原因（GiveBackReason）放在 Tag 中返回 OK
    /// </summary>
    public class FrmGiveBackReason : MetroFramework.Forms.MetroForm
    {
        private FlowLayoutPanel pnlReasons;
        private MetroButton btnCancel;

        public FrmGiveBackReason()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按原因类型载入原因按钮
        /// </summary>
        public void SetInit(int type)
        {
            pnlReasons.Controls.Clear();
            foreach (GiveBackReason reason in new GiveBackReasonBc().GetReasonList(type))
            {
                MetroButton btn = new MetroButton { Text = reason.reason, Tag = reason, Size = new Size(140, 50) };
                btn.Click += btnReason_Click;
                pnlReasons.Controls.Add(btn);
            }
        }

        private void btnReason_Click(object sender, EventArgs e)
        {
            Tag = ((Control)sender).Tag;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.pnlReasons = new FlowLayoutPanel();
            this.btnCancel = new MetroButton();
            this.SuspendLayout();
            this.pnlReasons.AutoScroll = true;
            this.pnlReasons.Dock = DockStyle.Fill;
            this.pnlReasons.Name = "pnlReasons";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Dock = DockStyle.Bottom;
            this.btnCancel.Height = 45;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(480, 320);
            this.ControlBox = false;
            this.Controls.Add(this.pnlReasons);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmGiveBackReason";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "请选择原因";
            this.ResumeLayout(false);
        }
    }
}
