using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// 消息弹窗：列出未读消息，选中一条即显示内容并标为已读
    /// </summary>
    public class FrmPopMsg : MetroFramework.Forms.MetroForm
    {
        private readonly MsgBc _msgBc = new MsgBc();
        private ListBox lstMsg;
        private TextBox txtContent;
        private MetroButton btnClose;

        public FrmPopMsg()
        {
            InitializeComponent();
            List<messagenotification> list = _msgBc.GetMsgList() ?? new List<messagenotification>();
            foreach (messagenotification msg in list)
            {
                lstMsg.Items.Add(new MsgItem(msg));
            }
            if (lstMsg.Items.Count > 0) lstMsg.SelectedIndex = 0;
        }

        private void lstMsg_SelectedIndexChanged(object sender, EventArgs e)
        {
            MsgItem item = lstMsg.SelectedItem as MsgItem;
            if (item == null) return;
            txtContent.Text = item.Msg.title + Environment.NewLine + item.Msg.sendtime + Environment.NewLine + Environment.NewLine + item.Msg.content;
            _msgBc.SetMsgStatus(item.Msg.id);
        }

        private class MsgItem
        {
            public readonly messagenotification Msg;
            public MsgItem(messagenotification msg) { Msg = msg; }
            public override string ToString() { return Msg.title; }
        }

        private void InitializeComponent()
        {
            this.lstMsg = new ListBox();
            this.txtContent = new TextBox();
            this.btnClose = new MetroButton();
            this.SuspendLayout();
            this.lstMsg.Dock = DockStyle.Left;
            this.lstMsg.Name = "lstMsg";
            this.lstMsg.Width = 200;
            this.lstMsg.SelectedIndexChanged += new EventHandler(this.lstMsg_SelectedIndexChanged);
            this.txtContent.Dock = DockStyle.Fill;
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ReadOnly = true;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Dock = DockStyle.Bottom;
            this.btnClose.Height = 45;
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "关闭";
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(600, 400);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.lstMsg);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmPopMsg";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "消息";
            this.ResumeLayout(false);
        }
    }
}
