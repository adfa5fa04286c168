/*
 * Shows one member's details in read-only text boxes and lays out the member's times cards as
 * buttons on TimerCardShowPanel. SetInit fills the text boxes from either the PosMemberUtil in Tag
 * or the public vip fields, depending on VipSysType. Load does not call SetInit. Load only builds
 * the card buttons, from whatever timesCards holds at that moment. It does this on a background
 * thread that marshals each button onto the panel. The OK button, Escape and Enter all close the
 * form.
 */
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Components.UserDefined.Drawing;
using belbebex.wpos.App.POS.PosMember.Controller.Until;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using belbebex.wpos;
using System.Linq;

namespace belbebex.wpos.App.Components.PosMember.View
{
    public partial class FrmMemberShow : MetroForm
    {
        // 实例化会员处理BC,处理会员数据
        private PosMemberBC _posMemberBc = null;
        // 会员工具类,保存一次登录时的会员相关信息
        private PosMemberUtil _posMemberUtil = null;
        //会员工具类，保存会员信息数据
        private PosMemberUtil _posMembers;
        
        public string vipcode;
        /// <summary>
        /// vipname, vipscore and vipStore are read by SetInit only when VipSysType is 1, and are
        /// shown as given with no formatting.
        /// </summary>
        public string vipname;
        public string vipscore;
        public string vipStore;
        /// <summary>
        /// Each element is a card object read by the keys tmRemainTimes, tmIntervalType,
        /// tmInterval, createAt, endTime, typeName and tmGoodsName. Each card that gets a button is
        /// also stored in that button's Tag.
        /// </summary>
        public JArray timesCards = new JArray();

        public FrmMemberShow()
        {
            
            InitializeComponent();

        }



        /// <summary>
        /// 设置会员值
        /// </summary>
        public void SetInit()
        {
            // The two VipSysType checks are independent. Any other value leaves every text box as
            // it was.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 0)
            {


                // Tag must be null or a PosMemberUtil: null skips the fill, while any other type
                // makes the cast throw.
                PosMemberUtil posMemberUtil = (PosMemberUtil)this.Tag;
                if (null != posMemberUtil)
                {
                    txtCode.Text = posMemberUtil.posMember.vipcode;
                    txtName.Text = posMemberUtil.posMember.vipname;
                    // Only a sex of 1 shows 男; every other value, null included, shows 女.
                    if (1 == posMemberUtil.posMember.sex && posMemberUtil.posMember.sex != null)
                    {
                        txtSex.Text = "男";
                    }
                    else
                    {
                        txtSex.Text = "女";
                    }
                    txtbirthDay.Text = posMemberUtil.posMember.birthday;
                    txtTel.Text = posMemberUtil.posMember.phone1;
                    txtEmail.Text = posMemberUtil.posMember.email;
                    txtStore.Text = posMemberUtil.posMember.vipstore.ToString();
                    txtremainingscore.Text = posMemberUtil.posMember.remainingscore.ToString();
                    txtType.Text = posMemberUtil.posMemberGrade.gradename;
                    // memberTagMtrLabel is a multiline, disabled box filling the tag panel, so the
                    // whole tag string is shown there.
                    memberTagMtrLabel.Text = posMemberUtil.posMemberLable;
                    
                }
            
            }
            // Only name, score and balance are set here; code, sex, birthday, phone, email, grade
            // and tags keep their previous text.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1)
            {
                txtName.Text = vipname;
                txtremainingscore.Text = vipscore;
                txtStore.Text = vipStore;
            }
        }

      
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void ShowDialog(string text)
        {
            WindowsControl.ShowTextWindows(text); //弹出提示信息
        }


        /// <summary>
        /// KeyPreview is set on the form, so these keys reach this handler even while a text box
        /// has focus.
        /// </summary>
        private void FrmMemberShow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {

                this.Close();
            }
            if (e.KeyCode == Keys.Return)
            {
                this.Close();
            }
        }


        private void FrmMemberShow_Load(object sender, EventArgs e)
        {
            


            // timesCards must be filled before the form loads; with no cards the panel stays empty.
            if (timesCards != null && timesCards.Count > 0)
            {
                // The cards are built off the UI thread, and the form can close while this thread
                // runs; the Invoke catch blocks below handle that case.
                new Thread(() =>
                {
                    // Columns per row: each button is 220 wide plus a 10 gap, after a 10 left
                    // margin. With the designer width of 481, (481 - 10) / 230 = 2 columns.
                    int maxK = (TimerCardShowPanel.Width - 10) / 230;
                    // The row count comes from the full card count, not the shown count. For
                    // example, 5 cards in 2 columns gives kp = 2, so the outer loop allows 3 rows.
                    // The loops end early once p passes the last card.
                    int kp = timesCards.Count / maxK;
                    
                    // p indexes timesCards and moves independently of the grid slot (k, j),
                    // because skipped cards consume an index but no slot.
                    int p = 0;
                    for (int k = 0; k < kp + 1; k++)
                    {

                            for (int j = 0; j < maxK; j++)
                            {
                                if (p >= timesCards.Count)
                                {
                                    return;
                                }

                                // A card with zero remaining times is skipped by scanning forward
                                // to the first card that has times left. If none is left, or a
                                // card lacks the key, the thread ends.
                                if (timesCards[p]["tmRemainTimes"].ToString() == "0")
                                {

                                    bool b = false;
                                    for (int i = p; i < timesCards.Count; i++)
                                    {
                                        try
                                        {
                                            if (timesCards[i]["tmRemainTimes"].ToString() == "0")
                                            {
                                                continue;
                                            }
                                            p = i;
                                            b = true;
                                        }
                                        catch { return; }
                                        break;
                                    }

                                    if (!b) return;
                                }

                                string _time = "";

                                #region 计算跳转的时间
                                // The validity text depends on tmIntervalType. "1" means
                                // unlimited. "2" means createAt plus tmInterval days, so with
                                // tmInterval 30 the card expires 30 days after creation. Any other
                                // value uses endTime. A parse failure or missing key lands in the
                                // catch and shows the card as unlimited.
                                try
                                {
                                    DateTime now = Common.CurrentDateTime.Now;
                                    if (timesCards[p]["tmIntervalType"].ToString().Trim().Equals("1"))
                                    {
                                        _time = "有效期：无限期";
                                    }
                                    else if (timesCards[p]["tmIntervalType"].ToString().Trim().Equals("2"))
                                    {
                                        int num = Convert.ToInt32(timesCards[p]["tmInterval"].ToString());
                                        string time = timesCards[p]["createAt"].ToString();

                                        DateTime _TimeDate1 = Convert.ToDateTime(time);

                                        DateTime dt2 = _TimeDate1.AddDays(num);
                                        string _TimeDate2 = dt2.ToString("yyyy.MM.dd");
                                        if (now > Convert.ToDateTime(time).AddDays(num))
                                        {
                                            _time = "已过期";
                                            p++;
                                            // An expired card is skipped: p advances and j is
                                            // stepped back, so the next card takes this same grid
                                            // slot.
                                            j--;
                                            if (p >= timesCards.Count)
                                            {
                                                return;
                                            }
                                            continue;
                                        }

                                        _time = "有效期：" + _TimeDate2;
                                    }
                                    else
                                    {
                                        // A missing endTime becomes an empty string, which
                                        // Convert.ToDateTime rejects. The catch then labels the
                                        // card unlimited instead of expired.
                                        String _endTime = timesCards[p]["endTime"] != null ? timesCards[p]["endTime"].ToString() : "";
                                        if (now > Convert.ToDateTime(_endTime))
                                        {
                                            _time = "已过期";
                                            p++;
                                            j--;
                                            if (p >= timesCards.Count)
                                            {
                                                return;
                                            }
                                            continue;
                                        }
                                        _time = "有效期：" + Convert.ToDateTime(_endTime).ToString("yyyy.MM.dd");
                                    }
                                }
                                catch
                                {
                                    _time = "有效期：无限期";
                                }

                                #endregion


                                // The button draws three text segments: the type name at top
                                // centre, the goods name with its remaining count at middle left,
                                // and the validity text at bottom left.
                                List<MutilColor> list = new List<MutilColor>();
                                MetroButton btn = new MetroButton();
                                btn.IsMutilColors = true;
                                {
                                    MutilColor mul = new MutilColor();
                                    mul.Text = timesCards[p]["typeName"].ToString();
                                    mul.Alignment = ContentAlignment.TopCenter;
                                    mul.DefaultColor = Color.Black;
                                    mul.DisableColor = Color.White;
                                    mul.HoverColor = Color.White;
                                    mul.PressColor = Color.White;
                                    mul.FontSize = MetroButtonSize.Px16;
                                    list.Add(mul);
                                }
                                {
                                    MutilColor mul = new MutilColor();
                                    mul.Text = timesCards[p]["tmGoodsName"].ToString() + " X " + timesCards[p]["tmRemainTimes"].ToString();
                                    mul.Alignment = ContentAlignment.MiddleLeft;
                                    mul.DefaultColor = Color.Black;
                                    mul.DisableColor = Color.White;
                                    mul.HoverColor = Color.White;
                                    mul.PressColor = Color.White;
                                    mul.FontSize = MetroButtonSize.Px16;
                                    list.Add(mul);
                                }
                                {
                                    MutilColor mul = new MutilColor();
                                    mul.Text = _time;
                                    mul.Alignment = ContentAlignment.BottomLeft;
                                    mul.DefaultColor = Color.Black;
                                    mul.DisableColor = Color.White;
                                    mul.HoverColor = Color.White;
                                    mul.PressColor = Color.White;
                                    mul.FontSize = MetroButtonSize.Px16;
                                    list.Add(mul);
                                }


                                btn.DoubleText = true;
                                btn.MutilColors = list;
                                btn.Width = 220;
                                btn.Height = 100;
                                // Slot position uses a 10 px horizontal gap and a 15 px vertical
                                // gap. For example, j = 1 and k = 1 gives x = 10*2 + 220 = 240 and
                                // y = 15*2 + 100 = 130.
                                btn.Location = new Point(10 * (1 + j) + btn.Width * j,
                                    15 * (1 + k) + btn.Height * k);


                                btn.BackColor = Color.FromArgb(224, 224, 224);
                                btn.ForeColor = Color.FromArgb(235, 128, 4);
                                btn.UseCustomForeColor = true;
                                btn.UseCustomBackColor = true;
                                btn.FontSize = MetroButtonSize.Px20;
                                btn.FontWeight = MetroButtonWeight.Regular;
                                // No click handler is attached to the button here; the Tag only
                                // keeps the card object on the button.
                                btn.Tag = timesCards[p];
                                try
                                {
                                    // Invoke runs the add on the UI thread and blocks this thread
                                    // until it finishes. If the form was closed or its handle is
                                    // gone, Invoke throws, and the thread simply stops.
                                    TimerCardShowPanel.Invoke(new MethodInvoker(() =>
                                    {
                                        TimerCardShowPanel.SuspendLayout();
                                        TimerCardShowPanel.Controls.Add(btn);
                                        TimerCardShowPanel.ResumeLayout();
                                    }));
                                }
                                catch (ObjectDisposedException)
                                {
                                    return;
                                }
                                catch (InvalidOperationException)
                                {
                                    return;
                                }
                                // p advances only after a button has been placed, so each shown
                                // card fills exactly one slot.
                                p++;
                            }
                        }
                }).Start();
            }

        }
       
    }


}
