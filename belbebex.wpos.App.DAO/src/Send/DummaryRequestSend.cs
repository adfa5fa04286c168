/*
 * Answers REST requests from JSON files in a test response directory instead of the server,
 * choosing files whose names start with the request type name with "Request" replaced by
 * "Response". When no file matches it falls back to a fixed login-success file; when several
 * match, a topmost list dialog lets the user pick one. The chosen file is read as UTF-8 and
 * deserialized with Json.NET into the response type found by reflection. Missing files, a
 * cancelled dialog and deserialization errors all end in DataAccessException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using belbebex.wpos.App.Configuration;
using System.IO;
using Newtonsoft.Json;
using System.Reflection;
using belbebex.wpos.App.DTO;
using System.Windows.Forms;
using belbebex.wpos.App.Util.Utility;
using System.Drawing;

namespace belbebex.wpos.App.DAO.Send
{

    /// <summary>
    /// 服应答Data选择对话框
    /// </summary>
    class DummaryResultSelectForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbMsg;
        private System.Windows.Forms.Button bnOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button bnCancel;
        private System.Windows.Forms.ListView listRes;
        private System.Windows.Forms.ColumnHeader ColumnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;

        /// <summary>
        /// selcurt app form constructor.
        /// </summary>
        internal DummaryResultSelectForm()
        {
            // OK stays disabled until a row is selected.
            InitializeComponent();

            this.bnOK.Enabled = false;
            this.Activated += new EventHandler(DummaryResultSelectForm_Activated);
        }
        void DummaryResultSelectForm_Activated(object sender, EventArgs e)
        {
            // Passes the form's window handle to SDK.SetForegroundWindow on each activation.
            SDK.SetForegroundWindow(this.Handle);
        }

        /// <summary>
        /// Selects the first row, then resizes the form to fit the rows; the list always gets room
        /// for at least 10 rows plus 3 spare ones.
        /// </summary>
        private void DummaryResultSelectForm_Load(object sender, EventArgs e)
        {
            if (this.listRes.Items.Count > 0)
            {
                this.listRes.Items[0].Selected = true;
            }

            this.listRes.Focus();

            //compute fit height of this form.
            int fit = Math.Max(10, this.listRes.Items.Count);
            Rectangle rt = this.listRes.Items[0].Bounds;
            // Example: 4 items and a row height of 17 give fit 10 and 17 * 13 = 221 pixels for the
            // list.
            int newHeight = rt.Height * ( fit + 3);
            // The form's non-list height is kept: with form height 272 and list height 184 the
            // result is 272 - 184 + 221 = 309.
            newHeight = this.Height - this.listRes.Height +  newHeight ;

            newHeight = Math.Min(Screen.PrimaryScreen.WorkingArea.Height , newHeight);
            int delta = newHeight - this.Height;
            this.Height = newHeight;
            // The height is capped at the screen's working area, and half the growth is taken from
            // Top so the form stays centered: delta 37 moves it up 18.
            this.Top -= (delta / 2);
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            belbebex.wpos.App.Common.WXLog.Info("应答Data选择 >>" + GetItem());
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void bnCancel_Click(object sender, EventArgs e)
        {
            belbebex.wpos.App.Common.WXLog.Info("应答Data选择取消 >>" + GetItem());
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Shows each file name but keeps the full path in Tag, which GetItem returns.
        /// </summary>
        internal void SetItems(string[] items)
        {
            foreach (string item in items)
            {
                ListViewItem ltem = new ListViewItem(Path.GetFileName(item));
                ltem.Tag = item;
                string id = "";
                try
                {
                    // Keeps the full path up to the first underscore, so
                    // "C:\t\LoginResponse_Succeed.jsn" gives "C:\t\LoginResponse".
                    id = item.Remove(item.IndexOf('_'));
                }
                catch (Exception exx)
                {
                    // Without an underscore IndexOf returns -1, Remove throws
                    // ArgumentOutOfRangeException, and its message is shown in the column.
                    id = exx.Message;
                }
                ltem.SubItems.Add(id);
                this.listRes.Items.Add(ltem);
            }
        }

        private void listRes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listRes.SelectedIndices.Count > 0)
            {
                this.bnOK.Enabled = true;
            }
            else
            {
                this.bnOK.Enabled = false;
            }
        }

        /// <summary>
        /// A double-click on a selected row behaves like pressing OK.
        /// </summary>
        private void listRes_DoubleClick(object sender, EventArgs e)
        {
            if (this.listRes.SelectedIndices.Count > 0)
            {
                this.bnOK_Click(this.bnOK, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns the full path of the selected file, or an empty string when nothing is selected.
        /// </summary>
        internal string GetItem()
        {
            string item = "";
            if (this.listRes.SelectedItems.Count > 0)
            {
                item = (string)this.listRes.SelectedItems[0].Tag;
            }
            return item;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbMsg = new System.Windows.Forms.Label();
            this.bnOK = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bnCancel = new System.Windows.Forms.Button();
            this.listRes = new System.Windows.Forms.ListView();
            this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbMsg
            // 
            this.lbMsg.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbMsg.Location = new System.Drawing.Point(6, 6);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(795, 12);
            this.lbMsg.TabIndex = 0;
            this.lbMsg.Text = "请选择应答Data：";
            // 
            // bnOK
            // 
            this.bnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.bnOK.Location = new System.Drawing.Point(645, 0);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(75, 25);
            this.bnOK.TabIndex = 1;
            this.bnOK.Text = "OK";
            this.bnOK.UseVisualStyleBackColor = true;
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bnOK);
            this.panel1.Controls.Add(this.bnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(6, 202);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(795, 25);
            this.panel1.TabIndex = 2;
            // 
            // bnCancel
            // 
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.bnCancel.Location = new System.Drawing.Point(720, 0);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 25);
            this.bnCancel.TabIndex = 3;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.UseVisualStyleBackColor = true;
            this.bnCancel.Click += new System.EventHandler(this.bnCancel_Click);
            // 
            // listRes
            // 
            this.listRes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader1,
            this.columnHeader2});
            this.listRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listRes.FullRowSelect = true;
            this.listRes.GridLines = true;
            this.listRes.HideSelection = false;
            this.listRes.Location = new System.Drawing.Point(6, 18);
            this.listRes.MultiSelect = false;
            this.listRes.Name = "listRes";
            this.listRes.Size = new System.Drawing.Size(795, 184);
            this.listRes.TabIndex = 4;
            this.listRes.UseCompatibleStateImageBehavior = false;
            this.listRes.View = System.Windows.Forms.View.Details;
            this.listRes.SelectedIndexChanged += new System.EventHandler(this.listRes_SelectedIndexChanged);
            this.listRes.DoubleClick += new System.EventHandler(this.listRes_DoubleClick);
            // 
            // ColumnHeader1
            // 
            this.ColumnHeader1.Text = "File Name";
            this.ColumnHeader1.Width = 455;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "ResponseName";
            this.columnHeader2.Width = 301;
            // 
            // DummaryResultSelectForm
            // 
            this.AcceptButton = this.bnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(807, 233);
            this.Controls.Add(this.listRes);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbMsg);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DummaryResultSelectForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "应答Data选择";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.DummaryResultSelectForm_Activated);
            this.Load += new System.EventHandler(this.DummaryResultSelectForm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Summary description for DummaryRequestSend.
    /// </summary>
    class DummyRequestSend : IServerSend
    {
        public IRestResponse SendRestRequest(IRestRequest sendData)
        {
            IRestResponse resfile;
            string responsetypename = sendData.GetType().Name;
            // Every "Request" in the short name is replaced, e.g. LoginRequest becomes
            // LoginResponse.
            responsetypename = responsetypename.Replace("Request", "Response");
            string pattern = "*.jsn";

            // Searches only the top directory with a pattern such as "LoginResponse*.jsn".
            string[] ss = Directory.GetFiles(SystemFilePath.DirTestResponse, responsetypename + pattern, SearchOption.TopDirectoryOnly);
            // 模拟器以成功做前提
            string defaultname = "LoginResponse_Succeed.jsn";


            // The default file is used only when nothing matched and it exists.
            if (ss.Length == 0 && File.Exists(SystemFilePath.DirTestResponse + "\\" + defaultname))
            {
                ss = new string[] { SystemFilePath.DirTestResponse + "\\" + defaultname };
            }



            if (ss.Length == 0)
            {
                throw new DataAccessException("无法找到选择的文件。\r\npattern=" + responsetypename + pattern);
            }

            string choose;
            // The dialog appears only for more than one match; a single match is used directly.
            if (ss.Length > 1)
            {
                DummaryResultSelectForm form = new DummaryResultSelectForm();
                form.SetItems(ss);
                // Cancel or closing the dialog counts as not finding a file.
                if (DialogResult.OK != form.ShowDialog())
                {
                    throw new DataAccessException("无法找到选择的文件。\r\npattern=" + responsetypename + pattern);
                }
                else
                {
                    choose = form.GetItem();
                }
            }
            else
            {
                choose = ss[0];
            }

            try
            {
                string response = File.ReadAllText(choose, System.Text.Encoding.UTF8);
                // The target type comes from GetResponseType; the cast requires the deserialized
                // object to implement IRestResponse.
                resfile = (IRestResponse)JsonConvert.DeserializeObject(response, GetResponseType(sendData));
                return resfile;
            }
            catch (Exception ex)
            {
                throw new DataAccessException("模拟应答数据生成失败。", ex);
            }
        }

        /// <summary>
        /// 获取对象类型信息
        /// </summary>
        /// <param name="sendData"></param>
        /// <returns></returns>
        private Type GetResponseType(IRestRequest sendData)
        {
            // Every "Request" in the full name is replaced, namespace segments included.
            string res_type_name = sendData.GetType().FullName.Replace("Request", "Response");
            // Without an assembly name Type.GetType searches only the calling assembly and
            // mscorlib, so the other assemblies are tried in turn.
            Type type = Type.GetType(res_type_name);
            if (type == null)
            {
                type = sendData.GetType().Assembly.GetType(res_type_name);
            }
            if (type == null)
            {
                type = Assembly.GetCallingAssembly().GetType(res_type_name);
            }
            if (type == null)
            {
                type = Assembly.GetExecutingAssembly().GetType(res_type_name);
            }
            if (type == null)
            {
                type = Assembly.GetEntryAssembly().GetType(res_type_name);
            }
            // Returns null if no searched assembly defines the type.
            return type;
        }
    }
}
