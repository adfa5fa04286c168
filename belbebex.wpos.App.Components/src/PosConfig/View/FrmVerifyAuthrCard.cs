/*
 * Verifies an authorization card and stores the key it unlocks. SetInit must run first: it fetches
 * an RSA exponent and modulus from PosApi, asks for an AES key with them plus the tenant and POS
 * code, and decrypts the returned Data into secretkey. While IC card reading is on, timer1 polls
 * the card reader and writes the card number into metroTxt. Confirming sends that number with
 * secretkey to PosApi.VerifyAuthCard and, on success, saves both to CurrUserLogin and through
 * PosConfigBC. _forceOpen blocks cancelling and closing until a read attempt clears it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Forms;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.SystemSetting.Card;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Components.Properties;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    public partial class FrmVerifyAuthrCard : MetroForm
    {
        private string cardID = "";
        private string exponent;
        private string modulus;
        private string secretkey;
        private string authCard = "";
        private List<Thread> _threads;
        /// <summary>
        /// Set true on load when IC card reading is on; while it is true, Cancel and Escape do
        /// nothing and closing is refused. GetNo clears it after a successful read, or after a
        /// failed one that leaves the box empty.
        /// </summary>
        public bool _forceOpen = false;
        private int scss = 60;
        private PosConfigBC _posConfigBc;


        public FrmVerifyAuthrCard()
        {
            InitializeComponent();
            _threads = new List<Thread>();
        }

        /// <summary>
        /// Both steps must report Result SUCCESS. If the RSA step fails, secretkey is not set and
        /// no message is shown, and any exception is only logged.
        /// </summary>
        public void SetInit()
        {
            _posConfigBc = new PosConfigBC();
            try
            {
                metroLblmsg.Text = "请放上授权卡";
                metroTxt.Text = "";
                var result = PosApi.Rsa();
                JObject jobject = PosApi.JsonToJobject(result);
                String isSuccess = (string)jobject["Result"];
                if ("SUCCESS" == isSuccess)
                {
                    exponent = (string)jobject["exponent"];
                    modulus = (string)jobject["modulus"];
                    result = PosApi.Aes(CurrUserLogin.PosTenant, CurrUserLogin.PosCode, exponent, modulus);
                    jobject = PosApi.JsonToJobject(result);
                    isSuccess = (string)jobject["Result"];
                    if ("SUCCESS" == isSuccess)
                    {
                        string data = (string)jobject["Data"];
                        secretkey = RSAPrivateKeyCrypto.Decrypt(data, exponent, modulus);
                    }
                    else
                    {
                        WindowsControl.ShowTextWindows("获取公钥授权失败！");
                    }
                }

            }
            catch (Exception e)
            {
                WXLog.Error("获取公钥时发生错误。", e);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!_forceOpen)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                // Stops both timers so reader polling ends with the dialog.
                timer1.Enabled = false;
                timer2.Enabled = false;
            }


        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // An empty box means no card was read or typed, so the dialog stays open.
            if (string.IsNullOrEmpty(metroTxt.Text))
            {
                WindowsControl.ShowTextWindows("请放上授权卡！");
                return;
            }
            authCard = metroTxt.Text;
            var result = PosApi.VerifyAuthCard(authCard, secretkey);
            JObject jobject = PosApi.JsonToJobject(result);
            String isSuccess = (string)jobject["Result"];
            if ("SUCCESS" == isSuccess)
            {

                CurrUserLogin.SecretKey = secretkey;
                CurrUserLogin.AuthCard = authCard;
                _posConfigBc.SaveSecretKey(secretkey);
                _posConfigBc.SaveAuthCard(authCard);
                var str = "授权成功！";
                var win = new FrmConfirmDialog();
                win.SetInit(str, false);
                win.ShowDialog();
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // On failure only the session key is cleared; the saved key and card are left as
                // they were.
                CurrUserLogin.SecretKey = "";
                var errStr = "授权失败！";
                var errWin = new FrmConfirmDialog();
                errWin.SetInit(errStr, false);
                errWin.ShowDialog();
                this.DialogResult = DialogResult.Cancel;
            }
            // Closes on both outcomes, and DialogResult tells the caller whether the card was
            // accepted.
            Close();


        }

        public void timer1_Tick(object sender, EventArgs e)
        {
            GetNo();
        }
        private void GetNo()
        {
            metroLblmsg.Text = "请放上授权卡";
            // The reader is used only while the box is empty, so once the box holds a card number
            // or a message, later ticks just reset the label. timer1 is off during the read, so no
            // tick fires in the middle of it.
            if (string.IsNullOrEmpty(metroTxt.Text.Trim()) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                this.Invoke(new ThreadStart(() =>
                {
                    timer1.Enabled = false;
                }));
                var card = new CardFactory();
                var icard = card.GetInstance("Urf_R330");
                var cardno = "";
                // ReadCard returns true with the card number in cardno, or false with a message in
                // cardno.
                var exec = icard.ReadCard("", ref cardno);
                if (exec)
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        metroTxt.Text = cardno;
                    }));
                    _forceOpen = false;
                }
                else
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        metroLblmsg.Text = cardno;
                        if(string.IsNullOrEmpty(metroTxt.Text.Trim()))
                        {
                        metroLblmsg.Text = "请放上授权卡";
                        timer1.Enabled = true;
                        timer1.Interval = 1000;
                        _forceOpen = false;
                        }


                        // When the reader reports no device, the box gets an instruction, Confirm
                        // is disabled and the timers stop. Because the box is now non-empty, later
                        // ticks skip reading.
                        if (cardno == "未检测到设备")
                        {
                            metroTxt.Text = "请连接设备并关闭重启该窗口";
                            btnConfirm.Enabled = false;
                            _forceOpen = false;
                            card = new CardFactory();
                            icard = card.GetInstance("Urf_R330");
                            timer1.Enabled = false;
                            timer2.Enabled = false;
                        }
                    }));
                }
                // Polling is switched back on after every attempt.
                this.Invoke(new ThreadStart(() =>
                {
                    timer1.Enabled = true;
                }));
            }

        }

        /// <summary>
        /// Cancelling the close keeps the dialog up while _forceOpen is set. Any live thread in
        /// _threads is aborted either way.
        /// </summary>
        private void FrmVerifyAuthrCard_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_forceOpen)
            {
                e.Cancel = true;
            }
            foreach (var item in _threads)
            {
                if (item.IsAlive)
                {
                    item.Abort();
                }
            }
        }

        private void FrmVerifyAuthrCard_Load(object sender, EventArgs e)
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                _forceOpen = true;
                timer2.Interval = 1000;
                timer2.Tick += timer2_Tick;
                timer2.Start();
            }
        }
        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form from any control. Escape goes through the
        /// same _forceOpen check as the Cancel button.
        /// </summary>
        private void FrmVerifyAuthrCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(this, EventArgs.Empty);
            }
            if (e.KeyCode == Keys.Return)
            {
                btnConfirm_Click(this, EventArgs.Empty);
            }
        }
    }
}
