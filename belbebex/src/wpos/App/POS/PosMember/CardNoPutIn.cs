/*
 * Collects a member card number, either typed or swiped into the text box and confirmed with
 * Enter, or read from a card reader when the IC card option
 * `CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard` is on. Both paths end by putting the number in
 * `Tag` and setting `DialogResult` to OK, so callers read `Tag` after an OK result. In reader
 * mode, Load sets `_forceOpen`, which blocks Cancel, Escape and closing. `timer1` polls every 500
 * ms while the box is blank and calls `GetNo`. A successful read clears `_forceOpen`, so the form
 * can then close.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.SystemSetting.Card;

namespace belbebex.wpos.App.POS.PosMember
{
    public partial class CardNoPutIn : MetroFramework.Forms.MetroForm
    {
        List<Thread> _threads=new List<Thread>();
        
        public Boolean _forceOpen;
        private int scss = 60;
        /// <summary>
        /// Picks the first installed input language whose layout name contains "美式键盘" (US
        /// keyboard), so keystrokes arrive through that layout rather than through another
        /// installed input method.
        /// </summary>
        public CardNoPutIn()
        {
            InitializeComponent();
            metroTextBox1.Focus();
            _threads = new List<Thread>();
            foreach (var installedInputLanguage in InputLanguage.InstalledInputLanguages)
            {
                var layoutName = installedInputLanguage as InputLanguage;
                if ((layoutName != null && layoutName.LayoutName.Contains("美式键盘")))
                {
                    InputLanguage.CurrentInputLanguage = installedInputLanguage as InputLanguage;
                    break;
                }
            }
        }

        /// <summary>
        /// While `_forceOpen` is true, this does nothing, so the user cannot leave before a card is
        /// read.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!_forceOpen)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                timer1.Enabled = false;
                timer2.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// Enter runs three checks in order: the text is not blank, its first character is an ASCII
        /// letter or digit, and it contains no Chinese characters. Only text that passes all three
        /// is returned.
        /// </summary>
        private void metroTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                
                if (string.IsNullOrEmpty(metroTextBox1.Text) || metroTextBox1.Text.Trim().Length == 0)
                {
                    String content = "未获取到卡号，请重试";
                    FrmConfirmDialog cfd = new FrmConfirmDialog();
                    cfd.SetInit(content, false);
                    cfd.ShowDialog();
                    return;
                }
                // The text is known to be non-blank after trimming, so `chars[0]` exists. For
                // example, " #123" trims to "#123" and is rejected, and the box is cleared.
                char[] chars = metroTextBox1.Text.Trim().ToCharArray();
                if (!((chars[0] >= '0' && chars[0] <= '9') || (chars[0] >= 'A' && chars[0] <= 'Z') || (chars[0] >= 'a' && chars[0] <= 'z')))
                {
                    String content2 = "当前录入实体卡卡号前存在非法字符，请重新输入";
                    FrmConfirmDialog cfd = new FrmConfirmDialog();
                    cfd.SetInit(content2, false);
                    cfd.ShowDialog();
                    metroTextBox1.Text = "";
                    return;
                }
                // This range covers the common CJK ideographs. For example, "12中3" matches and is
                // rejected, but the box is kept for editing.
                string chinese = @"[\u4e00-\u9fa5]";
                Regex regex = new Regex(chinese);
                Match match = regex.Match(metroTextBox1.Text);
                if (match.Success)
                {
                    String message = "不允许输入汉字！";
                    FrmConfirmDialog cfd = new FrmConfirmDialog();
                    cfd.SetInit(message, false);
                    cfd.ShowDialog();
                    return;
                }
                Tag = metroTextBox1.Text;
                DialogResult = DialogResult.OK;
            }
        }

        public void timer1_Tick(object sender, EventArgs e)
        {
            // Polling happens only while the box is blank, so anything typed or shown there stops
            // further reads.
            if ((metroTextBox1.Text.Trim()==""||metroTextBox1.Text.Trim()==null) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                GetNo();
            }
        }

        /// <summary>
        /// Runs on the UI thread, because `timer1` is a Windows Forms timer. The `Invoke` calls
        /// therefore run their delegates in place. `timer1` is turned off first, so no tick
        /// overlaps the read.
        /// </summary>
        private  void GetNo()
        {
            {
                this.Invoke(new ThreadStart(delegate { timer1.Enabled = false; }));
                var cardFactory = new CardFactory();
                var card = cardFactory.GetInstance("Urf_R330");
                var cardno = "";        //读出卡号
                Boolean isFalase = card.ReadCard("", ref cardno);
                if (isFalase)
                {
                    char[] chars = cardno.ToCharArray();
                    // `j` counts the leading characters that are not ASCII letters or digits. For
                    // example, ";;AB12" gives j = 2 and the number "AB12". A read made only of
                    // symbols gives j equal to its length and an empty number.
                    int j = 0;
                    for (int i = 0; i < chars.Length; i++)
                    {
                        if ((chars[i] >= '0' && chars[i] <= '9') || (chars[i] >= 'A' && chars[i] <= 'Z') ||
                            (chars[i] >= 'a' && chars[i] <= 'z'))
                        {
                            break;
                        }
                        else
                        {
                            j++;
                        }

                    }
                    cardno = cardno.Substring(j, cardno.Length - j).ToString();
                    this.Invoke(new ThreadStart(delegate
                                                    {
                                                        metroTextBox1.Text = cardno;
                                                        this.Tag = metroTextBox1.Text;

                                                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                                                    }));
                    // The modal close is processed after this tick handler returns. By then
                    // `_forceOpen` is false, so FormClosing does not cancel it.
                    _forceOpen = false;
                }
                else
                {
                    this.Invoke(new ThreadStart(delegate
                                                    {
                                                        metroTextBox1.Text = null;
                                                        if (metroTextBox1.Text.Trim() == "" ||
                                                            metroTextBox1.Text.Trim() == null)
                                                        {
                                                            timer1.Enabled = true;
                                                            timer1.Interval = 500;
                                                            _forceOpen = false;
                                                        }
                                                        // The reader reports a missing device through the
                                                        // card number text. The box then shows a restart
                                                        // prompt. Because the box is no longer blank,
                                                        // `timer1_Tick` stops calling `GetNo`.
                                                        if (cardno == "未检测到设备")
                                                        {
                                                            metroTextBox1.Text = "请关闭重启该窗口";
                                                            _forceOpen = false;
                                                            timer1.Enabled = false;
                                                            timer2.Enabled = false;
                                                        }

                                                    }));
                }
                this.Invoke(new ThreadStart(delegate { timer1.Enabled = true; }));
            }
        }
        
        

        /// <summary>
        /// Cancels every close, including one from `DialogResult`, while `_forceOpen` is set.
        /// </summary>
        private void CardNoPutIn_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_forceOpen== true)
            {
                e.Cancel = true;
            }
            foreach (Thread thread in _threads) 
            { //如果线程处于alive则终止
                if (thread.IsAlive)
                {
                    thread.Abort();
                }
            } 
        }

        /// <summary>
        /// Reader mode is chosen once, at load. With the option off, the form only accepts typed
        /// input and can be cancelled.
        /// </summary>
        private void CardNoPutIn_Load(object sender, EventArgs e)
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                _forceOpen = true;
                timer2.Interval = 1000;
                timer2.Tick += timer2_Tick;//每1000毫秒执行一次tick事件，timer2对应的事件处理程序。
                timer2.Start();
            }
           
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// `KeyPreview` is on, so Escape reaches the form from any control and takes the same
        /// guarded path as the Cancel button.
        /// </summary>
        private void CardNoPutIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(this, EventArgs.Empty);
            }
        }
    }
}
