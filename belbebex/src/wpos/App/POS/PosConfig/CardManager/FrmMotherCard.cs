/*
 * Runs a two-step setup for a mother card: read a card number, then confirm it with an SMS code
 * sent to the user. The card number comes either from typing or from timer1, which polls a card
 * reader while the text box is empty. _status selects the step: 0 means waiting for a card number,
 * and 1 means a code was sent and the text box now holds that code. SetInit loads the RSA exponent
 * and modulus that the step-1 confirmation needs. _forceOpen blocks Cancel, Escape and closing
 * until a read attempt clears it.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Forms;
using belbebex.wpos.App.Common;
using System.Threading;
using belbebex.wpos.App.Components;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using System.Security;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.Components.SystemSetting.Card;
using System.Xml.Serialization;

namespace belbebex.wpos.App.POS.PosConfig.CardManager
{
    public partial class FrmMotherCard : MetroFramework.Forms.MetroForm
    {
        #region 初始化
        public FrmMotherCard()
        {
            InitializeComponent();
            // FrmMotherCaed_FormClosing walks this list to abort live threads, so it must exist
            // before the form can close.
            _threads = new List<Thread>();
        }

        /// <summary>
        /// Resets both prompts and fetches the public key. exponent, modulus and the reset of
        /// _status to 0 are set only when the call returns SUCCESS. On any other result they keep
        /// their earlier values.
        /// </summary>
        public void SetInit( )
        {
            try
            {
                this.metroLblmsg.Text = "请放上母卡";
                this.metroTxt.Text = "";

                //获取公钥
                string response = PosApi.Rsa();
                JObject json = PosApi.JsonToJobject(response);
                string result = (string)json["Result"];
                if (result == "SUCCESS")
                {
                    this.exponent = (string)json["exponent"];
                    this.modulus = (string)json["modulus"];
                    this._status = 0;
                }

            }
            catch (Exception e2)
            {
                // Errors are only logged, so the caller cannot tell that no key was loaded.
                WXLog.Error("获取公钥时发生错误。", e2);
                return;
            }
        }

        #endregion

        /// <summary>
        /// 取消按钮
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // While _forceOpen is true the button does nothing, and Escape, which routes here, is
            // blocked too.
            if (!this._forceOpen)
            {
                this.Close();
                this.timer1.Enabled = false;
            }
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            //继续或重试
            this.timer1.Enabled = false;
            // Both timers stop so the reader is not polled while dialogs and web calls run. The
            // branches below re-enable timer1 only where the form goes back to waiting for a card.
            this.timer2.Enabled = false;
            // Step 0: validate the card number and request an SMS code. If _status is still 0
            // afterwards, that step failed, so polling resumes.
            if (_status == 0)
            {
                InitMotherCard();
                if (_status == 0)
                    this.timer1.Enabled = true;
            }
            else
            {
                // Step 1: the text box now holds the SMS code. cardID was saved in step 0.
                if (string.IsNullOrEmpty(this.metroTxt.Text))
                {
                    string mess = "请输入短信验证码！";
                    FrmConfirmDialog Dialog = new FrmConfirmDialog();
                    Dialog.SetInit(mess, false);
                    Dialog.ShowDialog();
                    return;
                }
                else
                {
                    string authCode = this.metroTxt.Text;

                    // Requests an encrypted random value for this tenant and POS code, passing the
                    // key from SetInit.
                    string request = PosApi.Aes(CurrUserLogin.PosTenant, CurrUserLogin.PosCode, exponent, modulus);
                    JObject requestjson = PosApi.JsonToJobject(request);
                    string result = (string)requestjson["Result"];
                    if (result == "SUCCESS")
                    {
                        // Data is decrypted with the same exponent and modulus, and the plain
                        // value goes along with the SMS code to the master-card call.
                        string encode = (string)requestjson["Data"];
                        //rsa公钥对随机数解密
                        string rsaCode = Components.PosWeb.RSAPrivateKeyCrypto.Decrypt(encode, exponent, modulus);
                        // Uses cardID saved in step 0, not the text box, which now holds the code.
                        request = PosApi.InitMasterCard(cardID, CurrUserLogin.PosTenant, CurrUserLogin.PosCode, authCode, rsaCode);
                        requestjson = PosApi.JsonToJobject(request);
                        result = (string)requestjson["Result"];
                        if (result == "SUCCESS")
                        {
                            string message = "母卡创建成功！";
                            FrmConfirmDialog Dialog = new FrmConfirmDialog();
                            Dialog.SetInit(message, false);
                            Dialog.ShowDialog();
                            this.Close();
                        }
                        else
                        {
                            string message = "母卡初始化失败！" + (string)requestjson["Message"];
                            FrmConfirmDialog Dialog = new FrmConfirmDialog();
                            Dialog.SetInit(message, false);
                            Dialog.ShowDialog();
                            this.metroLblmsg.Text = "请放上母卡";
                            this.metroTxt.Text = "";
                            // Going back to 0 with an empty box makes the next read or typed
                            // number start over at step 0.
                            this._status = 0;
                            this.timer1.Enabled = true;
                        }
                    }
                    else
                    {
                        string message = "获取授权失败！";
                        FrmConfirmDialog Dialog = new FrmConfirmDialog();
                        Dialog.SetInit(message, false);
                        Dialog.ShowDialog();
                        this.metroLblmsg.Text = "请放上母卡";
                        this.metroTxt.Text = "";
                        this._status = 0;
                        this.timer1.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// 输入框敲回车
        /// </summary>
        private void metroTxt_KeyDown(object sender, KeyEventArgs e)
        {
            //回车确认
            if (e.KeyCode == Keys.Enter)
            {
                // Unlike the Confirm button, this path leaves timer2 running.
                this.timer1.Enabled = false;
                InitMotherCard();
                if (_status == 0)
                    this.timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Validates the text box as a card number. In step 1 it hands off to btnConfirm_Click, and
        /// otherwise it asks for an SMS code. On any failure _status stays unchanged, so callers
        /// can tell success by a change of _status.
        /// </summary>
        private void  InitMotherCard()
        {
            //检查输入框是否为空
            if (string.IsNullOrEmpty(this.metroTxt.Text))
            {
                string mess = "请放上母卡！";
                FrmConfirmDialog Dialog = new FrmConfirmDialog();
                Dialog.SetInit(mess, false);
                Dialog.ShowDialog();
                return;
            }
            else
            {
                //卡号只能是字母或数字
                string pattern = "^[A-Za-z0-9]+$";
                // Example: "AB12" passes, while "AB-12" or "AB 12" fails because of the dash or
                // space.
                if (!Regex.Match(this.metroTxt.Text, pattern).Success)
                {
                    string mess = "卡号只能是字母或数字，请重新输入！";
                    FrmConfirmDialog Dialog = new FrmConfirmDialog();
                    Dialog.SetInit(mess, false);
                    Dialog.ShowDialog();
                    return;
                }
                else
                {
                    // Reached from the Enter key after a code was sent, so Enter submits the code
                    // just like Confirm.
                    if (_status == 1)
                    {
                        btnConfirm_Click(null, null);
                    }
                    else
                    {
                        // The card number is saved before the text box is reused for the code.
                        this.cardID = this.metroTxt.Text;
                        //发送短信验证码

                        string response = PosApi.SendAuthCode();
                        JObject json = PosApi.JsonToJobject(response);
                        string result = (string)json["result"];
                        if (result == "SUCCESS")
                        {
                            this.metroLblmsg.Text = "请输入短信验证码";
                            this.metroTxt.Text = "";
                            // Leaving _status at 1 means the callers do not restart timer1, so the
                            // reader is not polled while the code is typed.
                            this._status = 1;
                        }
                        else
                        {
                            string message = "发送验证码请求失败，请稍后重试" + (string)json["message"];
                            FrmConfirmDialog Dialog = new FrmConfirmDialog();
                            Dialog.SetInit(message, false);
                            Dialog.ShowDialog();
                        }
                    }
                }
            }
        }


        #region 异步：获取读卡器读到的母卡

        /// <summary>
        /// 获取读卡器读到的母卡
        /// </summary>
        public void timer1_Tick(object sender, EventArgs e)
        {
            GetNo();

        }

        /// <summary>
        /// Polls the reader only while the text box is empty, so a read card number or typed text
        /// pauses further reads.
        /// </summary>
        private void GetNo()
        {
            if (string.IsNullOrEmpty(this.metroTxt.Text.Trim()))
            {
                // Without the IC-card option nothing is read, and typing is the only input.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
                {

                    // Stopped during the read so a slow ReadCard cannot overlap the next tick.
                    timer1.Enabled = false;
               
                    CardFactory cardFactory = new CardFactory();
                    ICard icard = cardFactory.GetInstance("Urf_R330");
                    string cardno = "";
                    // On failure cardno carries the reader's message instead of a number.
                    bool flag = icard.ReadCard("", ref cardno);
                    #region
                    if (flag)
                    {
                        this.Invoke(new Action(() => {
                            this.metroTxt.Text = cardno;
                        }));
                      
                        // Any completed read releases the close lock set in FrmMotherCard_Load.
                        this._forceOpen = false;
                    }
                    else
                    {
                        this.Invoke(new Action(() => {
                            if (string.IsNullOrEmpty(this.metroTxt.Text.Trim()))
                            {
                                timer1.Enabled = true;
                                timer1.Interval = 500;
                                this._forceOpen = false;
                            }

                            // For this message the text box gets a notice and Confirm is disabled.
                            // That text is not empty, so later ticks skip reading.
                            if (cardno == "未检测到设备")
                            {
                                this.metroTxt.Text = "请连接设备并关闭重启该窗口";
                                this.btnConfirm.Enabled = false;
                                this._forceOpen = false;
                                timer1.Enabled = false;
                                timer2.Enabled = false; 
                            }
                           
                        
                        }));
                    }

                    #endregion
                    // timer1 restarts after every read. Polling then goes on only while the box is
                    // still empty.
                    this.Invoke(new Action(() => {
                        timer1.Enabled = true;
                    }));
                }

            }
        }

        #endregion
        /// <summary>
        /// Cancels the close while _forceOpen is set, but aborts the live threads in _threads
        /// either way.
        /// </summary>
        private void FrmMotherCaed_FormClosing(object sender, FormClosingEventArgs e)
        {
			if (_forceOpen)
			 {
                e.Cancel = true;
			 }
            foreach (var currThread in _threads)
            {
                if (currThread.IsAlive)
                    currThread.Abort();
            }
        }
        
        private void FrmMotherCard_Load(object sender, EventArgs e)
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
               
                // Locks the form open until GetNo finishes a read attempt.
                this._forceOpen = true;

                timer2.Interval = 1000;
                timer2.Tick += timer2_Tick;
                timer2.Start();
            }
        }
        private void timer2_Tick(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Escape behaves like Cancel, so it is also ignored while _forceOpen is set.
        /// </summary>
        private void FrmMotherCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(this, EventArgs.Empty);
            }
        }
    }
}
