/*
 * A modal dialog that creates or edits one network printer entry: its name, IPv4 host and paper
 * width. The caller puts an existing WebPrintS in Tag, or null for a new one, fills WebPrintses,
 * then calls SetChangeInit before showing the form. OK checks the input and rejects a host already
 * used by another entry. A worker thread then probes the printer, and SaveWebPrint copies the
 * fields into the entry on the UI thread and closes with OK. The test button runs the same probe
 * without saving. The paper width lives only in the two buttons' colours.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade.View;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    public class AddWebPrintConfig:MetroForm
    {
        /// <summary>
        /// Set only by SetChangeInit. btnOK_Click reads its ID, so SetChangeInit must run before OK
        /// can be pressed.
        /// </summary>
        private WebPrintS _webPrint;
        private bool _isNew;
        /// <summary>
        /// ip, name and state are written on the UI thread and read by the worker threads started
        /// from the two buttons.
        /// </summary>
        private string ip = "";
        private string name = "";
        /// <summary>
        /// "0" after a successful probe, "1" after a failed one. The test and the save both
        /// overwrite it.
        /// </summary>
        private string state = "1";
        /// <summary>
        /// Every existing printer; btnOK_Click checks it for a clashing host. The entry whose ID
        /// equals _webPrint.ID is skipped, so an edited printer does not clash with itself.
        /// </summary>
        public List<WebPrintS> WebPrintses;

        private System.ComponentModel.IContainer components;
        private MetroPanel metroPanel3;
        private MetroButton btnOK;
        private MetroButton btnCancel;
        private MetroPanel metroPanel1;
        private MetroButton BtnConnect;
        private MetroLabel metroLabel7;
        private MetroLabel metroLabel6;
        private TextBox txtIP;
        private TextBox txtName;
        private MetroButton btn80;
        private MetroButton btn58;
        private MetroLabel metroLabel5;
        private MetroLabel metroLabel1;

       
        public AddWebPrintConfig()
        {
            InitializeComponent();

        }

        /**
       * 方法简述：设置网口打印机编辑界面初始状态
       */

        public void SetChangeInit()
        {
            // Callers should fill WebPrintses before this call. If it is null, the duplicate-IP
            // check runs against an empty list.
            if (WebPrintses==null)
            {
                WebPrintses=new List<WebPrintS>();
            }
            // Tag carries the printer both ways. Null means add a new one; a WebPrintS means edit
            // it. On a successful save, Tag holds the result.
            _webPrint = Tag as WebPrintS;

            if (_webPrint == null)
            {
                _isNew = true;
                _webPrint = new WebPrintS();
                // A new printer starts as 58 mm ("0") with a fresh GUID as its ID.
                _webPrint.type = "0";
                _webPrint.ID = Guid.NewGuid().ToString();
                _webPrint.State = "0";
                _webPrint.host = "";
                _webPrint.name = "";
               
                btn58.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
                btn58.ForeColor = System.Drawing.Color.White;
                btn80.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                btn80.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                txtName.Text = _webPrint.name;
                txtIP.Text = _webPrint.host;
                // If type is null, both buttons keep their designer colours. btn58's designer
                // colour (235, 128, 4) is not the orange SaveWebPrint compares against, so saving
                // without clicking a button records "1".
                if (_webPrint.type!=null)
                {
                    if (_webPrint.type.Equals("0"))
                    {
                        btn58.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
                        btn58.ForeColor = System.Drawing.Color.White;
                        btn80.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                        btn80.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        // This shade differs from btn80_Click's, but only btn58's colour is read
                        // on save, so selecting 80 mm here only needs btn58 to turn grey.
                        btn80.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                        btn80.ForeColor = System.Drawing.Color.White;
                        btn58.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                        btn58.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
        }

        /// <summary>
        /// 检测是否能连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void BtnConnect_Click(object sender, EventArgs e)
        {
            // This text is not trimmed, unlike in btnOK_Click, so surrounding spaces fail the
            // format check here.
            ip = txtIP.Text;
            if (string.IsNullOrEmpty(ip))
            {
                string message = "IP地址不能为空！";
                FrmConfirmDialog fcd = new FrmConfirmDialog();
                fcd.SetInit(message, false);
                fcd.ShowDialog();
                return;
            }
            if (!IsIPAddress(ip))
            {
                string message = "IP地址格式不正确！";
                FrmConfirmDialog fcd = new FrmConfirmDialog();
                fcd.SetInit(message, false);
                fcd.ShowDialog();
                return;
            }

            // The printer object is built on the UI thread from the validated text and handed to
            // the worker.
            PosWebPrint posWebPrint = new PosWebPrint(ip);
            // The connection test runs on a worker thread, so the dialog stays responsive. Every
            // control change below goes through Invoke. The returned state string is not used by
            // the caller.
            Task.Factory.StartNew(() => CheckConnect(posWebPrint));
        }

        /// <summary>
        /// Sets state to "0" when PrintConnect succeeds and to "1" otherwise. It only reports the
        /// result and never saves.
        /// </summary>
        private string CheckConnect(object org)
        {
            // Invoke runs on the UI thread and blocks the worker until it finishes. OK and Cancel
            // are hidden, and the status label, which sits where OK sits, shows while PrintConnect
            // runs.
            Invoke(new Action(() =>
            {
                metroLabel1.Visible = true;
                btnOK.Visible = false;
                btnCancel.Visible = false;
            }));
            
            string cstate = "1";
            PosWebPrint posWebPrint = org as PosWebPrint;

            // PrintConnect is the step that can take time, which is why this method runs off the
            // UI thread.
            if (posWebPrint != null && posWebPrint.PrintConnect())
            {
                cstate = "0";
            }

            // The buttons come back before the result dialog opens, so the form is usable again
            // once the message is closed.
            Invoke(new Action(() =>
            {
                metroLabel1.Visible = false;
                btnOK.Visible = true;
                btnCancel.Visible = true;
            }));
            state = cstate;
            if (state == "0")
            {
                // Invoke is synchronous, so the worker waits here until the user dismisses the
                // message.
                Invoke(new Action(() =>
                {
                    string message = "打印机连接成功";
                    FrmConfirmDialog fcd = new FrmConfirmDialog();
                    fcd.SetInit(message, false);
                    fcd.ShowDialog();
                }));
            }
            else
            {
                Invoke(new Action(() =>
                {
                    string message = "打印机连接失败";
                    FrmConfirmDialog fcd = new FrmConfirmDialog();
                    fcd.SetInit(message, false);
                    fcd.ShowDialog();
                }));
            }
            return cstate;
        }

        /// <summary>
        /// Checks run in order: name, empty IP, IP format, duplicate host. The first failure shows
        /// its message and returns before any probe starts.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ip = txtIP.Text.Trim();
            name = txtName.Text.Trim();
            if (name == "")
            {
                string message = "打印机名称不能为空！";
                FrmConfirmDialog fcd = new FrmConfirmDialog();
                fcd.SetInit(message, false);
                fcd.ShowDialog();
                return;
            }
            if (ip == "")
            {
                string message = "IP地址不能为空！";
                FrmConfirmDialog fcd = new FrmConfirmDialog();
                fcd.SetInit(message, false);
                fcd.ShowDialog();
                return;
            }
            if (!IsIPAddress(ip))
            {
                string message = "IP地址格式不正确！";
                FrmConfirmDialog fcd = new FrmConfirmDialog();
                fcd.SetInit(message, false);
                fcd.ShowDialog();
                return;
            }
            List<WebPrintS> webPrints =
                WebPrintses.FindAll(p => p.ID != _webPrint.ID && p.host == ip);
            if (webPrints.Count > 0)
            {
                string message = "端口 " + ip + " 不能重复添加！";
                FrmConfirmDialog fcd = new FrmConfirmDialog();
                fcd.SetInit(message, false);
                fcd.ShowDialog();
                return;
            }
            // In edit mode _webPrint is the same object the caller put in Tag, so its fields
            // change only in SaveWebPrint once the connection succeeds.
            PosWebPrint posWebPrint = new PosWebPrint(ip);
            // The task is not awaited, so the click handler returns at once and the dialog closes
            // later from the worker via Invoke.
            Task.Factory.StartNew(() => SaveWebPrint(posWebPrint));
        }
        /// <summary>
        /// Completes the save only if the printer answers. Setting DialogResult to OK on the UI
        /// thread closes the modal dialog. On failure the dialog stays open for another try.
        /// </summary>
        private void SaveWebPrint(PosWebPrint posWebPrint)
        {
         
            // Same probe sequence as CheckConnect. Here success also commits the edit.
            Invoke(new Action(() =>
            {
                metroLabel1.Visible = true;
                btnOK.Visible = false;
                btnCancel.Visible = false;
            }));

            string cstate = "1";
          

            if (posWebPrint != null && posWebPrint.PrintConnect())
            {
                cstate = "0";
            }

            Invoke(new Action(() =>
            {
                metroLabel1.Visible = false;
                btnOK.Visible = true;
                btnCancel.Visible = true;
            }));
            state = cstate;
            if (state == "0")
            {
                Invoke(new Action(() =>
                {
                    // The writes happen inside Invoke, so the entry changes and the dialog closes
                    // on the UI thread.
                    _webPrint.host = ip;
                    _webPrint.name = name;
                    // The paper type is read back from btn58's colour, so the colour here must exactly
                    // match the one set for the selected state. If btn58 is orange (252, 127, 0), the type
                    // is "0" (58 mm); any other colour gives "1" (80 mm).
                    if (btn58.BackColor== System.Drawing.Color.FromArgb(252, 127, 0))
                    {
                        _webPrint.type = "0";
                    }
                    else
                    {
                        _webPrint.type = "1";
                    }
                    // State becomes "0" only on a successful connection; a new printer otherwise
                    // keeps its initial "0" from SetChangeInit.
                    _webPrint.State = state;
                    Tag = _webPrint;
                    DialogResult = DialogResult.OK;

                }));
            }
            else
            {
                Invoke(new Action(() =>
                {
                    string message = "打印机连接失败";
                    FrmConfirmDialog fcd = new FrmConfirmDialog();
                    fcd.SetInit(message,false);
                    fcd.ShowDialog();
                }));
            }

           
        }
        /// <summary>
        /// Accepts dotted IPv4 only. Each octet matches 0–99, 100–199, 200–249 or 250–255.
        /// </summary>
        private static bool IsIPAddress(string ip)
        {
            if (String.IsNullOrEmpty(ip) || ip.Length < 7 || ip.Length > 15) return false;

            string regformat = @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\."
                               + @"(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\."
                               + @"(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\."
                               + @"(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$";

            Regex regex = new Regex(regformat, RegexOptions.IgnoreCase);
            return regex.IsMatch(ip);
        }


        /// <summary>
        /// This orange must match the colour SaveWebPrint compares btn58 against; a different shade
        /// would save the printer as 80 mm.
        /// </summary>
        private void btn58_Click(object sender, EventArgs e)
        {
            btn58.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
            btn58.ForeColor = System.Drawing.Color.White;

            btn80.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btn80.ForeColor = System.Drawing.Color.Black;
        }

        private void btn80_Click(object sender, EventArgs e)
        {
            // The 80 mm choice is recorded only because btn58 turns grey here; btn80's own colour
            // is never read.
            btn80.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
            btn80.ForeColor = System.Drawing.Color.White;
            btn58.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btn58.ForeColor = System.Drawing.Color.Black;
        }
      

      
      
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel also carries DialogResult.Cancel, so the caller sees Cancel, and Tag is
            // left unchanged for a new entry.
            Close();
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // This keeps the untrimmed text; btnOK_Click overwrites name with the trimmed value
            // before any check or save.
            name = txtName.Text;
        }

        /// <summary>
        /// KeyPreview is on, so Escape and Enter reach the form even while a text box has focus.
        /// </summary>
        private void AddWebPrintConfig_KeyDown(object sender, KeyEventArgs e)
        {
            // The two checks are independent. Escape closes like Cancel, and Enter runs the full
            // OK validation and save path.
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(this, EventArgs.Empty);
            }
            if (e.KeyCode == Keys.Return)
            {
                btnOK_Click(this,EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created resources; the child controls are disposed through
            // the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The bottom panel docks Cancel left and OK right, with the hidden status label placed at
        /// OK's position. The fill panel holds the name, IP, connect and paper-width controls.
        /// KeyPreview lets the form see keys before the focused text box does.
        /// </summary>
        private void InitializeComponent()
        {
            metroPanel3 = new MetroPanel();
            metroLabel1 = new MetroLabel();
            btnOK = new MetroButton();
            btnCancel = new MetroButton();
            metroPanel1 = new MetroPanel();
            txtIP = new TextBox();
            txtName = new TextBox();
            btn80 = new MetroButton();
            btn58 = new MetroButton();
            metroLabel5 = new MetroLabel();
            BtnConnect = new MetroButton();
            metroLabel7 = new MetroLabel();
            metroLabel6 = new MetroLabel();
            metroPanel3.SuspendLayout();
            metroPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // metroPanel3
            // 
            metroPanel3.Controls.Add(metroLabel1);
            metroPanel3.Controls.Add(btnOK);
            metroPanel3.Controls.Add(btnCancel);
            metroPanel3.Dock = DockStyle.Bottom;
            metroPanel3.HorizontalScrollbarBarColor = true;
            metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            metroPanel3.HorizontalScrollbarSize = 10;
            metroPanel3.Location = new System.Drawing.Point(20, 270);
            metroPanel3.Name = "metroPanel3";
            metroPanel3.Size = new System.Drawing.Size(462, 39);
            metroPanel3.TabIndex = 3;
            metroPanel3.VerticalScrollbarBarColor = true;
            metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            metroPanel3.VerticalScrollbarSize = 10;
            // 
            // metroLabel1
            // 
            metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            metroLabel1.FontSize = MetroLabelSize.Px16;
            metroLabel1.FontWeight = MetroLabelWeight.Regular;
            metroLabel1.Location = new System.Drawing.Point(222, 0);
            metroLabel1.Name = "metroLabel1";
            metroLabel1.Size = new System.Drawing.Size(237, 39);
            metroLabel1.TabIndex = 5;
            metroLabel1.Text = "检查打印机连接状态中。。。";
            metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            metroLabel1.Visible = false;
            // 
            // btnOK
            // 
            btnOK.BackgroundImageDown = null;
            btnOK.BackgroundImageUp = null;
            btnOK.Dock = DockStyle.Right;
            btnOK.FontSize = MetroButtonSize.Px20;
            btnOK.FontWeight = MetroButtonWeight.Regular;
            btnOK.IsChecked = false;
            btnOK.Location = new System.Drawing.Point(222, 0);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(240, 39);
            btnOK.TabIndex = 4;
            btnOK.Text = "确定";
            btnOK.UseSelectable = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.BackgroundImageDown = null;
            btnCancel.BackgroundImageUp = null;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Dock = DockStyle.Left;
            btnCancel.FontSize = MetroButtonSize.Px20;
            btnCancel.FontWeight = MetroButtonWeight.Regular;
            btnCancel.IsChecked = false;
            btnCancel.Location = new System.Drawing.Point(0, 0);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(222, 39);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "取消";
            btnCancel.UseSelectable = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // metroPanel1
            // 
            metroPanel1.Controls.Add(txtIP);
            metroPanel1.Controls.Add(txtName);
            metroPanel1.Controls.Add(btn80);
            metroPanel1.Controls.Add(btn58);
            metroPanel1.Controls.Add(metroLabel5);
            metroPanel1.Controls.Add(BtnConnect);
            metroPanel1.Controls.Add(metroLabel7);
            metroPanel1.Controls.Add(metroLabel6);
            metroPanel1.Dock = DockStyle.Fill;
            metroPanel1.HorizontalScrollbarBarColor = true;
            metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            metroPanel1.HorizontalScrollbarSize = 10;
            metroPanel1.Location = new System.Drawing.Point(20, 60);
            metroPanel1.Name = "metroPanel1";
            metroPanel1.Size = new System.Drawing.Size(462, 210);
            metroPanel1.TabIndex = 4;
            metroPanel1.VerticalScrollbarBarColor = true;
            metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            metroPanel1.VerticalScrollbarSize = 10;
            // 
            // txtIP
            // 
            txtIP.Font = new System.Drawing.Font("微软雅黑", 12F);
            txtIP.Location = new System.Drawing.Point(170, 100);
            txtIP.Name = "txtIP";
            txtIP.Size = new System.Drawing.Size(150, 29);
            txtIP.TabIndex = 41;
            txtIP.Tag = "";
            // 
            // txtName
            // 
            txtName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            txtName.Location = new System.Drawing.Point(170, 34);
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(257, 29);
            txtName.TabIndex = 40;
            txtName.TextChanged += new EventHandler(txtName_TextChanged);
            // 
            // btn80
            // 
            btn80.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            btn80.BackgroundImageDown = null;
            btn80.BackgroundImageUp = null;
            btn80.FontSize = MetroButtonSize.Px16;
            btn80.FontWeight = MetroButtonWeight.Regular;
            btn80.ForeColor = System.Drawing.Color.Black;
            btn80.IsChecked = false;
            btn80.Location = new System.Drawing.Point(341, 163);
            btn80.Name = "btn80";
            btn80.Size = new System.Drawing.Size(86, 24);
            btn80.TabIndex = 39;
            btn80.Text = "80mm";
            btn80.UseCustomBackColor = true;
            btn80.UseCustomForeColor = true;
            btn80.UseSelectable = true;
            btn80.Click += new EventHandler(btn80_Click);
            // 
            // btn58
            // 
            btn58.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            btn58.BackgroundImageDown = null;
            btn58.BackgroundImageUp = null;
            btn58.FontSize = MetroButtonSize.Px16;
            btn58.FontWeight = MetroButtonWeight.Regular;
            btn58.ForeColor = System.Drawing.Color.White;
            btn58.IsChecked = false;
            btn58.Location = new System.Drawing.Point(170, 163);
            btn58.Name = "btn58";
            btn58.Size = new System.Drawing.Size(86, 24);
            btn58.TabIndex = 38;
            btn58.Text = "58mm";
            btn58.UseCustomBackColor = true;
            btn58.UseCustomForeColor = true;
            btn58.UseSelectable = true;
            btn58.Click += new EventHandler(btn58_Click);
            // 
            // metroLabel5
            // 
            metroLabel5.AutoSize = true;
            metroLabel5.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            metroLabel5.FontWeight = MetroLabelWeight.Regular;
            metroLabel5.Location = new System.Drawing.Point(28, 163);
            metroLabel5.Name = "metroLabel5";
            metroLabel5.Size = new System.Drawing.Size(136, 24);
            metroLabel5.TabIndex = 37;
            metroLabel5.Text = "打印纸张类型：";
            // 
            // BtnConnect
            // 
            BtnConnect.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            BtnConnect.BackgroundImageDown = null;
            BtnConnect.BackgroundImageUp = null;
            BtnConnect.FontSize = MetroButtonSize.Px16;
            BtnConnect.FontWeight = MetroButtonWeight.Regular;
            BtnConnect.ForeColor = System.Drawing.Color.White;
            BtnConnect.IsChecked = false;
            BtnConnect.Location = new System.Drawing.Point(341, 102);
            BtnConnect.Name = "BtnConnect";
            BtnConnect.Size = new System.Drawing.Size(86, 24);
            BtnConnect.TabIndex = 26;
            BtnConnect.Text = "连接测试";
            BtnConnect.UseCustomBackColor = true;
            BtnConnect.UseCustomForeColor = true;
            BtnConnect.UseSelectable = true;
            BtnConnect.Click += new EventHandler(BtnConnect_Click);
            // 
            // metroLabel7
            // 
            metroLabel7.AutoSize = true;
            metroLabel7.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            metroLabel7.FontWeight = MetroLabelWeight.Regular;
            metroLabel7.Location = new System.Drawing.Point(28, 101);
            metroLabel7.Name = "metroLabel7";
            metroLabel7.Size = new System.Drawing.Size(80, 24);
            metroLabel7.TabIndex = 24;
            metroLabel7.Text = "IP地址：";
            // 
            // metroLabel6
            // 
            metroLabel6.AutoSize = true;
            metroLabel6.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            metroLabel6.FontWeight = MetroLabelWeight.Regular;
            metroLabel6.Location = new System.Drawing.Point(28, 35);
            metroLabel6.Name = "metroLabel6";
            metroLabel6.Size = new System.Drawing.Size(118, 24);
            metroLabel6.TabIndex = 22;
            metroLabel6.Text = "打印机名称：";
            // 
            // AddWebPrintConfig
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(502, 329);
            ControlBox = false;
            Controls.Add(metroPanel1);
            Controls.Add(metroPanel3);
            KeyPreview = true;
            Name = "AddWebPrintConfig";
            Style = MetroColorStyle.Orange;
            Text = "添加网口打印机";
            KeyDown += new KeyEventHandler(AddWebPrintConfig_KeyDown);
            metroPanel3.ResumeLayout(false);
            metroPanel1.ResumeLayout(false);
            metroPanel1.PerformLayout();
            ResumeLayout(false);
        }
     
    }
}
