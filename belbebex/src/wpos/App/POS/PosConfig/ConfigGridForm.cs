using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>
    /// 设置页的共用框架：表格列出本地库的行，改过的行按“保存”写回（同一个数据上下文），“返回”关闭。
    /// </summary>
    public class ConfigGridForm : Form
    {
        protected readonly BasicInfor Db = new BasicInfor(ReadAllOpt.GetConnectionNew(0));
        protected readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, RowHeadersVisible = false };
        protected readonly FlowLayoutPanel Bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 56, FlowDirection = FlowDirection.RightToLeft };

        /// <param name="columns">属性名与列名成对："promotionname", "名称", ...；可改的列由 editable 给出</param>
        public ConfigGridForm(string title, string[] editable, params string[] columns)
        {
            Text = title;
            Font = new Font("微软雅黑", 12F);
            for (int i = 0; i + 1 < columns.Length; i += 2)
                Grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = columns[i], HeaderText = columns[i + 1], ReadOnly = Array.IndexOf(editable, columns[i]) < 0 });
            Controls.Add(Grid);
            Controls.Add(Bar);
            AddButton("返回", (s, e) => Close());
            if (editable.Length > 0) AddButton("保存", (s, e) => Save());
            if (Db.Connection.State == System.Data.ConnectionState.Closed) Db.Connection.Open();
            Load += (s, e) => Reload();
            FormClosed += (s, e) => Db.Dispose();
        }

        protected Button AddButton(string text, EventHandler click)
        {
            var button = new Button { Text = text, Width = 120, Height = 44 };
            button.Click += click;
            Bar.Controls.Add(button);
            return button;
        }

        /// <summary>重新读出要列的行</summary>
        protected virtual void Reload() { }

        /// <summary>写回表格里的修改，再重新读出</summary>
        protected virtual void Save()
        {
            Grid.EndEdit();
            Db.SubmitChanges();
            Reload();
        }

        /// <summary>1024x768 居中</summary>
        public void setpostion()
        {
            Rectangle rect = Screen.GetBounds(this);
            Size = new Size(1024, 768);
            StartPosition = FormStartPosition.Manual;
            Location = new Point((rect.Width - Width) / 2, (rect.Height - Height) / 2);
        }
    }
}
