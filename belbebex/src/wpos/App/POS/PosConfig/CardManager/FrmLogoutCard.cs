/*
 * A WinForms dialog that deregisters a member card. The card number comes from the text box,
 * either typed in or filled by GetNo, which timer1 runs to poll an IC card reader while the box is
 * empty. LogoutCard then checks authorization, verifies the card with the server, checks the
 * member's status, calls the delete API and saves a local record. SetInit creates the _posConfigBc
 * that LogoutCard uses for that record, so it must run before any logout. While _forceOpen is
 * true, both the Cancel button and FormClosing refuse to close the form.
 */
using MetroFramework;
using MetroFramework.Forms;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.Components.SystemSetting.Card;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.POS.Properties;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig.CardManager
{
    public class FrmLogoutCard : MetroForm
    {
        /// <summary>
        /// Any thread in this list that is still alive is aborted in FormClosing.
        /// </summary>
        private List<Thread> _threads;

        private int scss = 60;

        /// <summary>
        /// Set true on Load in IC card mode and cleared by each GetNo read attempt; while true,
        /// Cancel does nothing and FormClosing cancels every close.
        /// </summary>
        public bool _forceOpen;

        private PosConfigBC _posConfigBc;

        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroButton btnConfirm;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroLabel metroLblmsg;
        private MetroFramework.Components.MetroStyleExtender metroStyleExtender1;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTxt;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;

        public FrmLogoutCard()
        {
            InitializeComponent();
            _threads = new List<Thread>();
        }
        /// <summary>
        /// Clearing the text box matters, since the designer leaves placeholder text in it and
        /// GetNo only reads while the box is empty.
        /// </summary>
        public void SetInit()
        {
            _posConfigBc = new PosConfigBC();
            metroLblmsg.Text = "请放上要注销的卡片";
            metroTxt.Text = "";
        }
        /// <summary>
        /// Close runs before the timers are disabled, and the form can still be open if FormClosing
        /// cancelled the close.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!_forceOpen)
            {
                Close();
                timer1.Enabled = false;
                this.timer2.Enabled = false;
            }

        }

        /// <summary>
        /// Only this path checks the cloud connection flag; when it is off, the dialog stays open
        /// after the message.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                var msg = "服务器连接异常，请稍后再试";
                FrmConfirmDialog confirm = new FrmConfirmDialog();
                confirm.SetInit(msg, false);
                confirm.ShowDialog();
                return;
            }
            LogoutCard();
            Close();
        }

        /// <summary>
        /// Enter runs the same logout without the connection check and without an extra Close.
        /// </summary>
        private void metroTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                LogoutCard();
            }
        }

        /// <summary>
        /// Stops early with a message when authorization fails or no card number is present.
        /// </summary>
        private void LogoutCard()
        {

            if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false))
            {
                var msg = "请先获得授权后再操作！";
                FrmConfirmDialog confirm = new FrmConfirmDialog();
                confirm.SetInit(msg, false);
                confirm.ShowDialog();
                return;
            }
            if (string.IsNullOrEmpty(metroTxt.Text))
            {
                var msg = "请放上卡片";
                FrmConfirmDialog confirm = new FrmConfirmDialog();
                confirm.SetInit(msg, false);
                confirm.ShowDialog();
                return;
            }
            var phone = "";
            var vip = metroTxt.Text;
            var result1 = PosApi.VerifyUserCard(vip, CurrUserLogin.SecretKey);

            var jo1 = PosApi.JsonToJobject(result1);

            // Status defaults to "0" (treated as active), so a failed verify or member query still
            // goes on to delete. Example: the verify returns SUCCESS and the query returns status
            // "1", so the flow stops with the disabled-member message.
            var status = "0";
            // The verify response is accepted with either "Result" or "result" as the key.
            if ("SUCCESS".Equals((string)jo1["Result"]) || "SUCCESS".Equals((string)jo1["result"]))
            {

                var vipid = (string)jo1["Vip"];
                var result2 = PosApi.QryVipById(vipid);
                var jo2 = PosApi.JsonToJobject(result2);
                if ("SUCCESS".Equals((string)jo2["result"]))
                {
                    status = (string)jo2["data"]["status"];
                    var data = (JObject)jo2["data"];
                    phone = data["phone"].ToString();
                }
            }
            if (status != "0")
            {
                var msg = "该会员已停用！";
                FrmConfirmDialog confirm = new FrmConfirmDialog();
                confirm.SetInit(msg, false);
                confirm.ShowDialog();
                return;
            }
            // Deletes using the card number, the logged-in authorizing card and the secret key.
            var result = PosApi.DeleCard(vip, CurrUserLogin.AuthCard, CurrUserLogin.SecretKey);
            var json = PosApi.JsonToJobject(result);
            string Result = (string)json["Result"];
            if (Result == "SUCCESS")
            {
                var msg = "卡注销成功！";
                FrmConfirmDialog confirm = new FrmConfirmDialog();
                confirm.SetInit(msg, false);
                confirm.ShowDialog();
                Close();

                // The phone is empty when the member query did not succeed; the save result is
                // only written to the debug log.
                bool blCurrSettle = _posConfigBc.SaveLogoutCardInfo(phone, vip);
                if (blCurrSettle)
                {
                    WXLog.Debug("写入卡号：" + vip + "的注销记录写入成功");

                }
                else
                {
                    WXLog.Debug("写入卡号：" + vip + "的注销记录写入失败");
                }
                Close();
            }
            else
            {
                // The server's Message field is appended to the failure text.
                var msg = "卡注销失败：" + (string)json["Message"];
                FrmConfirmDialog confirm = new FrmConfirmDialog();
                confirm.SetInit(msg, false);
                confirm.ShowDialog();
                Close();
            }


        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            GetNo();
        }
        /// <summary>
        /// Runs only while the box is empty and the IC card option is on; timer1 is disabled during
        /// the read so ticks cannot stack up behind it.
        /// </summary>
        void GetNo()
        {
            if (string.IsNullOrEmpty(metroTxt.Text.Trim()) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                ThreadStart CallGetNo = null;

                ThreadStart CallShowmsg = null;

                timer1.Enabled = false;

                CardFactory cf = new CardFactory();
                ICard card = cf.GetInstance("Urf_R330");
                string cardno = "";
                // On failure cardno carries the reader's message text, which is shown in the
                // label.
                var ret = card.ReadCard("", ref cardno);
                if (ret)
                {
                    CallGetNo = () =>
                    {
                        metroTxt.Text = cardno;
                    };
                    this.Invoke(CallGetNo);
                    _forceOpen = false;
                }
                else
                {
                    CallShowmsg = () =>
                    {
                        metroLblmsg.Text = cardno;
                        if (string.IsNullOrEmpty(metroTxt.Text.Trim()))
                        {
                            timer1.Enabled = true;
                            timer1.Interval = 500;
                            _forceOpen = false;
                        }
                        // A missing device disables Confirm, clears _forceOpen and stops both
                        // timers.
                        if (cardno == "未检测到设备")
                        {
                            metroTxt.Text = "请连接设备并关闭重启该窗口";
                            btnConfirm.Enabled = false;
                            _forceOpen = false;
                            timer1.Enabled = false;
                            timer2.Enabled = false;
                        }
                    };
                    this.Invoke(CallShowmsg);
                }
                // timer1 is re-enabled at the end of every attempt; after a successful read the
                // box is no longer empty, so later ticks do nothing.
                ThreadStart GetNo = () =>
                {
                    timer1.Enabled = true;
                };
                this.Invoke(GetNo);

            }
        }

        /// <summary>
        /// Live threads are aborted even when the close is cancelled.
        /// </summary>
        private void FrmLogoutCard_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_forceOpen)
            {
                e.Cancel = true;
            }
            foreach (var t in _threads)
            {
                if (t.IsAlive)
                {
                    t.Abort();
                }
            }
        }

        /// <summary>
        /// In IC card mode the form locks itself open until the first read attempt, and timer2
        /// starts with a 1000 ms interval.
        /// </summary>
        private void FrmLogoutCard_Load(object sender, EventArgs e)
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                _forceOpen = true;
                this.timer2.Interval = 1000;
                this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
                this.timer2.Start();
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Escape on the Cancel button follows the same _forceOpen rule as a click.
        /// </summary>
        private void btnCancel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// timer1 is created enabled at 500 ms, so polling begins as soon as the form exists, but
        /// it has no effect until SetInit clears the placeholder text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.btnConfirm = new MetroFramework.Controls.MetroButton();
            this.metroLblmsg = new MetroFramework.Controls.MetroLabel();
            this.metroStyleExtender1 = new MetroFramework.Components.MetroStyleExtender(this.components);
            this.metroTxt = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.FontSize = MetroButtonSize.Tall + 2;
            this.btnCancel.FontWeight = MetroButtonWeight.Regular;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.IsChecked = false;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(276, 47);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseSelectable = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnCancel_KeyDown);
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
            this.btnConfirm.BackgroundImageDown = null;
            this.btnConfirm.BackgroundImageUp = null;
            this.btnConfirm.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnConfirm.FontSize = MetroButtonSize.Tall + 2;
            this.btnConfirm.FontWeight = MetroButtonWeight.Regular;
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.IsChecked = false;
            this.btnConfirm.Location = new System.Drawing.Point(277, 0);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(276, 47);
            this.btnConfirm.TabIndex = 3;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseCustomBackColor = true;
            this.btnConfirm.UseCustomForeColor = true;
            this.btnConfirm.UseSelectable = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // metroLblmsg
            // 
            this.metroLblmsg.AutoSize = true;
            this.metroLblmsg.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLblmsg.FontSize = MetroLabelSize.Tall + 2;
            this.metroLblmsg.Location = new System.Drawing.Point(358, 131);
            this.metroLblmsg.Name = "metroLblmsg";
            this.metroLblmsg.Size = new System.Drawing.Size(112, 28);
            this.metroLblmsg.TabIndex = 9;
            this.metroLblmsg.Text = "请放上母卡";
            // 
            // metroTxt
            // 
            this.metroTxt.BackColor = System.Drawing.Color.White;
            this.metroTxt.IsShowBorder = true;
            this.metroTxt.Lines = new string[] { "metroTextBox1" };
            this.metroTxt.Location = new System.Drawing.Point(20, 124);
            this.metroTxt.MaxLength = 32767;
            this.metroTxt.Name = "metroTxt";
            this.metroTxt.PasswordChar = '\0';
            this.metroTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTxt.SelectedText = "";
            this.metroTxt.SelectionLength = 0;
            this.metroTxt.SelectionStart = 0;
            this.metroTxt.Size = new System.Drawing.Size(330, 44);
            this.metroTxt.TabIndex = 10;
            this.metroTxt.Text = "metroTextBox1";
            this.metroTxt.UseCustomBackColor = true;
            this.metroTxt.UseCustomForeColor = true;
            this.metroTxt.UseSelectable = true;
            this.metroTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.metroTxt_KeyDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = Properties.Resources.cardSequence;
            this.pictureBox1.Location = new System.Drawing.Point(20, 60);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(553, 51);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.btnCancel);
            this.metroPanel1.Controls.Add(this.btnConfirm);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 179);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(553, 47);
            this.metroPanel1.TabIndex = 12;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // FrmLogoutCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(593, 246);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.metroTxt);
            this.Controls.Add(this.metroLblmsg);
            this.KeyPreview = true;
            this.Name = "FrmLogoutCard";
            this.Style = MetroColorStyle.Orange;
            this.Text = "提示";
            this.TransparencyKey = System.Drawing.Color.Gray;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLogoutCard_FormClosing);
            this.Load += new System.EventHandler(this.FrmLogoutCard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
