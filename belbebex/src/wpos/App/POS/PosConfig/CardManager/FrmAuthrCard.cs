/*
 * Registers a new authorization card on the server by pairing it with a master card, in a two-step
 * dialog. SetInit first fetches RSA parameters and then an encrypted secret key from PosApi, and
 * decrypts the key locally. It should run before the cashier confirms, since InitAuthCard sends
 * that key. The cashier then supplies the master card number and the new card number, either typed
 * and confirmed with Enter or the Confirm button, or filled in by timer1 polling the card reader.
 * _status selects the step, and _forceOpen, set on Load when IC cards are enabled, blocks closing
 * until the reader has been tried.
 */
using MetroFramework.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.Components.SystemSetting.Card;
using belbebex.wpos.App.Components.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig.CardManager
{
    public class FrmAuthrCard : MetroForm
    {
        /// <summary>
        /// RSA parameters from the Rsa reply. They are sent back in the Aes request and then used
        /// to decrypt the returned key.
        /// </summary>
        private string exponent;
        private string modulus;
        /// <summary>
        /// Stays unset unless both server replies succeed in SetInit, and is passed unchanged to
        /// InitAuthCard either way.
        /// </summary>
        private string secretkey;
        /// <summary>
        /// Master card number captured in step 0. It stays empty until GetMotherCard runs.
        /// </summary>
        private string cardID = "";
        private string authCard = "";

        /// <summary>
        /// SetInit sets this to 0 and GetMotherCard sets it to 1. Nothing in this class sets it
        /// back to 0 after a failed InitAuthCard, so a retry asks only for the authorization card
        /// again.
        /// </summary>
        private int _status;
        private List<Thread> _threads;
        private int scss = 60;
        /// <summary>
        /// Public, so a caller can read or change it. FormClosing cancels every close while it is
        /// true.
        /// </summary>
        public bool _forceOpen = false;

        #region 初始化
        public FrmAuthrCard()
        {
            InitializeComponent();
            _threads = new List<System.Threading.Thread>();
        }

        /// <summary>
        /// 获取密钥
        /// </summary>
        public void SetInit()
        {
            // Resets the prompt, the text box and _status to 0 before any network call, so calling
            // it again restarts the two-step flow from the master card.
            try
            {
                string Datas = "";
                metroLblmsg.Text = "请放上母卡";
                metroTxt.Text = "";
                _status = 0;
                // Each server reply is JSON whose "Result" field is "SUCCESS" on success.
                Datas = PosApi.Rsa();
                JObject obj = PosApi.JsonToJobject(Datas);
                string status = (string)obj["Result"];
                // Only the Aes step shows a failure message. A non-SUCCESS Rsa reply returns
                // silently and leaves exponent and modulus unchanged.
                if (status == "SUCCESS")
                {
                    //获RSA参数
                    exponent = (string)obj["exponent"];
                    modulus = (string)obj["modulus"];
                    // The Aes request is tied to the current tenant and POS code and carries the
                    // RSA parameters just received, the same ones used below to decrypt the reply.
                    Datas = PosApi.Aes(CurrUserLogin.PosTenant, CurrUserLogin.PosCode, exponent, modulus);
                    obj = PosApi.JsonToJobject(Datas);
                    status = (string)obj["Result"];
                    if (status == "SUCCESS")
                    {
                        string enSecretkey = (string)obj["Data"];
                        // The server returns the key encrypted, and it is decrypted locally with
                        // the exponent and modulus just received.
                        secretkey = RSAPrivateKeyCrypto.Decrypt(enSecretkey, exponent, modulus);
                    }
                    else
                    {
                        WindowsControl.ShowTextWindows("获取公钥授权失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so the caller gets no signal that the key fetch
                // failed.
                WXLog.Error("获取公钥时发生错误。", ex);
            }
        }
        #endregion

        #region 控件事件
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Does nothing while the dialog is pinned open by _forceOpen. The timers are stopped
            // after Close so no further reader poll runs on the closing form.
            if (!this._forceOpen)
            {
                this.Close();
                this.timer1.Enabled = false;
                this.timer2.Enabled = false;
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Neither step is attempted while the cloud connection flag is off. The dialog state
            // and the typed text are left as they are.
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string msg = "服务器连接异常，请稍后再试";
                FrmConfirmDialog dlg = new FrmConfirmDialog();
                dlg.SetInit(msg, false);
                dlg.ShowDialog();
                return;
            }

            // _status 0 means the dialog is waiting for the master card, and 1 means it is waiting
            // for the new authorization card. The master card must always come first.
            if (_status == 0)
            {
                GetMotherCard();
            }
            else
            {
                InitAuthCard();
            }
        }

        /// <summary>
        /// Enter in the box runs the same step as Confirm but skips the connection check that
        /// Confirm performs.
        /// </summary>
        private void metroTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (_status == 0)
                {
                    GetMotherCard();
                }
                else
                {
                    InitAuthCard();
                }
            }
        }
        #endregion

        #region 
        private void GetMotherCard() //获取母卡
        {
            // IsNullOrEmpty only rejects an empty box. A string of spaces passes and is taken as
            // the card number.
            if (String.IsNullOrEmpty(metroTxt.Text))
            {
                string msg = "请放上母卡！";
                FrmConfirmDialog dlg = new FrmConfirmDialog();
                dlg.SetInit(msg, false);
                dlg.ShowDialog();
                return;
            }

            cardID = metroTxt.Text;
            metroLblmsg.Text = "请放上授权卡";
            metroTxt.Text = "";
            // Moves to the second step and clears the box. cardID holds the master card for the
            // InitAuthCard request.
            _status = 1;

        }

        private void InitAuthCard()
        {
            if (String.IsNullOrEmpty(metroTxt.Text))
            {
                string msg = "请放上授权卡";
                FrmConfirmDialog dlg = new FrmConfirmDialog();
                dlg.SetInit(msg, false);
                dlg.ShowDialog();
                return;
            }

            // On failure the box keeps the rejected number, so GetNo does not poll the reader
            // until the cashier clears it. The next Enter or Confirm resends with the same master
            // card.
            authCard = metroTxt.Text;
            // Sends both card numbers with the current cashier, tenant and POS code, plus the
            // secret key obtained in SetInit.
            string Datas = PosApi.InitAuthCard(authCard, cardID, CurrUserLogin.CurrentUserRight.CashierCode, CurrUserLogin.PosTenant, CurrUserLogin.PosCode,secretkey);
            JObject obj = PosApi.JsonToJobject(Datas);
            string status = (string)obj["Result"];
            if (status == "SUCCESS")
            {
                string msg = "授权卡创建成功！";
                FrmConfirmDialog dlg = new FrmConfirmDialog();
                dlg.SetInit(msg, false);
                dlg.ShowDialog();
                // Closing after success ends the flow. If _forceOpen is still true, FormClosing
                // cancels this close and the form stays open.
                this.Close();
            }
            else
            {
                string msg = "授权卡创建失败：" + (string)obj["Message"];
                FrmConfirmDialog dlg = new FrmConfirmDialog();
                dlg.SetInit(msg, false);
                dlg.ShowDialog();
            }
        }
        #endregion

        #region 读卡器
        /// <summary>
        /// Fires every 500 ms as set in InitializeComponent. timer1 is enabled from construction,
        /// so ticks start without any call from SetInit or Load.
        /// </summary>
        public void timer1_Tick(object sender, EventArgs e)
        {
            GetNo();
        }

        private void GetNo()
        {
            // Refreshes the prompt on every tick so it matches the current step.
            if (_status == 0)
            {
                metroLblmsg.Text = "请放上母卡";
            }
            else
            {
                metroLblmsg.Text = "请放上授权卡";
            }

            // Polling runs only while the text box is empty and the IC card option is on, so a
            // number already read or typed is never overwritten by the reader.
            if (string.IsNullOrEmpty(metroTxt.Text.Trim()) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard == true)
            {
                ThreadStart job = null;
                ThreadStart job2 = null;
                ThreadStart job3 = null;
                // timer1 is stopped before the blocking ReadCard call so further ticks cannot
                // start a second read. job3 below turns it back on after either outcome.
                timer1.Enabled = false;
                // A fresh reader object for the named model is built on every poll.
                CardFactory factory = new CardFactory();
                ICard card = factory.GetInstance("Urf_R330");
                bool Result;
                string cardno = "";
                // cardno is filled on failure as well, where it may carry the device-missing text
                // checked in job2.
                Result = card.ReadCard("", ref cardno);
                // Example: a read that returns number 123 puts 123 in the box, so later ticks skip
                // polling until GetMotherCard clears the box for step 1.
                if (Result)
                {
                    if (job == null)
                    {
                        job = delegate
                        {
                            metroTxt.Text = cardno;
                        };
                    }
                    // Tick runs on the UI thread, so Invoke here runs the delegate at once. Once a
                    // number is read, _forceOpen is cleared and the dialog can be closed again.
                    Invoke(job);
                    _forceOpen = false;
                }
                else
                {
                    if (job2 == null)
                    {
                        job2 = delegate
                        {
                            // Only resets the prompt and timing when the box is still empty. Text
                            // the cashier typed during the read is left alone.
                            if (string.IsNullOrEmpty(metroTxt.Text.Trim()))
                            {
                                if (_status == 0)
                                {
                                    metroLblmsg.Text = "请放上母卡";
                                }
                                else
                                {
                                    metroLblmsg.Text = "请放上授权卡";
                                }
                                timer1.Enabled = true;
                                timer1.Interval = 500;
                                // This also sets the poll interval back to 500 ms and unpins the
                                // dialog after a failed read while the box is empty.
                                this._forceOpen = false;
                            }
                            // With no reader attached, this disables Confirm and both timers, and
                            // writes guidance into the box so the cashier knows to reconnect and
                            // reopen the dialog.
                            if (cardno == "未检测到设备")
                            {
                                metroTxt.Text = "请连接设备并关闭重启该窗口";
                                this.btnConfirm.Enabled = false;
                                this._forceOpen = false;
                                this.timer1.Enabled = false;
                                this.timer2.Enabled = false;
                            }
                        };
                    }
                    Invoke(job2);
                }
                // job3 runs after either branch, so timer1 is enabled again even in the
                // device-missing case. Later ticks then only refresh the label, because the
                // guidance text keeps the box non-empty.
                if (job3 == null)
                {
                    job3 = delegate
                    {
                        this.timer1.Enabled = true;
                    };
                }
                Invoke(job3);
            }
        }

        private void FrmAuthrCard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While _forceOpen is true, every close request is cancelled, including Cancel and
            // Esc. The flag is set in Load when IC cards are enabled and cleared by the reader
            // poll.
            if (_forceOpen == true)
            {
                e.Cancel = true;
            }
            // Any worker threads still running are aborted on every close attempt, even one that
            // is cancelled above.
            for (int i = 0; i < _threads.Count; i++)
            {
                if (_threads[i].IsAlive)
                {
                    _threads[i].Abort();
                }
            }
        }

        /// <summary>
        /// Without the IC card option, _forceOpen stays false and timer2 is never started here, so
        /// Cancel and Esc can close the dialog at once.
        /// </summary>
        private void FrmAuthrCard_Load(object sender, EventArgs e)
        {
            // When IC cards are enabled, the dialog starts pinned open until the first reader
            // attempt finishes.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard == true)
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

        #endregion

        #region 点击escape关闭本窗口
        /// <summary>
        /// 支持键盘ESC按键关闭当前窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAuthrCard_KeyDown(object sender, KeyEventArgs e)
        {
            // Esc goes through btnCancel_Click, so it is ignored in the same way while _forceOpen
            // is true. KeyPreview lets the form see the key even when the text box has focus.
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(this, new EventArgs());
            }
        }

        #endregion

        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Controls.MetroButton btnConfirm;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroLabel metroLblmsg;
        private MetroFramework.Components.MetroStyleExtender metroStyleExtender1;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTxt;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;

        /// <summary>
        /// Disposing the designer container also disposes timer1, timer2 and the style extender,
        /// since they were created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text box starts with the text metroTextBox1, so GetNo skips the reader until SetInit
        /// clears it. ControlBox is off, so there is no title-bar close button. Within this class,
        /// Cancel, Esc and a successful InitAuthCard are what call Close.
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
            this.btnCancel.FontSize = MetroFramework.MetroButtonSize.Big;
            this.btnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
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
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
            this.btnConfirm.BackgroundImageDown = null;
            this.btnConfirm.BackgroundImageUp = null;
            this.btnConfirm.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnConfirm.FontSize = MetroFramework.MetroButtonSize.Big;
            this.btnConfirm.FontWeight = MetroFramework.MetroButtonWeight.Regular;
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
            this.metroLblmsg.FontSize = MetroFramework.MetroLabelSize.Big;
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
            this.metroTxt.Lines = new string[] {
        "metroTextBox1"};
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
            this.pictureBox1.Image = belbebex.wpos.App.POS.Properties.Resources.cardSequence;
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
            // FrmAuthrCard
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
            this.Name = "FrmAuthrCard";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "提示";
            this.TransparencyKey = System.Drawing.Color.Gray;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAuthrCard_FormClosing);
            this.Load += new System.EventHandler(this.FrmAuthrCard_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAuthrCard_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
