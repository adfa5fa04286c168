using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.POS.POSMain
{
    /// <summary>
    /// 通知界面：列出云后台发来的消息 (未读在前，各按发送时间由新到旧)，选中一条显示内容并标为已读。
    /// 每次显示时由 PosMainChooseController 调 SetInit 重新读取。
    /// </summary>
    public class FrmMessage : UserControl
    {
        private readonly TradeProdBC _tradeProdBC = new TradeProdBC();
        private ListBox lstMsg;
        private TextBox txtContent;

        public FrmMessage()
        {
            lstMsg = new ListBox { Dock = DockStyle.Left, Width = 320, Font = new Font("宋体", 12F), Name = "lstMsg" };
            txtContent = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, Font = new Font("宋体", 12F), Name = "txtContent" };
            lstMsg.SelectedIndexChanged += lstMsg_SelectedIndexChanged;
            Controls.Add(txtContent);
            Controls.Add(lstMsg);
            BackColor = Color.White;
            Name = "FrmMessage";
        }

        public void SetInit()
        {
            lstMsg.Items.Clear();
            txtContent.Text = "";
            foreach (int status in new[] { 0, 1 })
            {
                foreach (messagenotification msg in _tradeProdBC.GetAllMsgList(status) ?? new List<messagenotification>())
                {
                    lstMsg.Items.Add(new MsgItem(msg));
                }
            }
        }

        private void lstMsg_SelectedIndexChanged(object sender, EventArgs e)
        {
            MsgItem item = lstMsg.SelectedItem as MsgItem;
            if (item == null) return;
            txtContent.Text = item.Msg.title + Environment.NewLine + item.Msg.sendtime + Environment.NewLine + Environment.NewLine + item.Msg.content;
            _tradeProdBC.SetMsgStatus(item.Msg.id);
        }

        private class MsgItem
        {
            public readonly messagenotification Msg;
            public MsgItem(messagenotification msg) { Msg = msg; }
            public override string ToString() { return (Msg.status == 0 ? "● " : "") + Msg.title; }
        }
    }
}
