/*
 * A full-screen table ordering form that puts a top bar above an embedded FormMain and passes that
 * view's close, more and key actions through this form. SetInit is called after construction. It
 * sets up the return button, hooks FormMain's events, and can load a member from the cloud into
 * the shared sale state. The more popup's buttons only forward to FormMain's own handlers. Cart,
 * member, guide and scale data live in the static CurrUserLogin, which the return button clears
 * before the form closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.DoubleShow.Screen.View;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.POS.PosTableView
{
    using PosMember = belbebex.wpos.App.DAL.CSPos.PosMember;
    public partial class FrmTableGoods : Form
    {
        /// <summary>
        /// Used only to turn a cloud member's grade id into the sale's VipType.
        /// </summary>
        private PosMemberBC _posMemberBc = new PosMemberBC();
        public FrmTableGoods()
        {
            InitializeComponent();
            // Maximised: the whole screen, also where nothing maximises the form (Mono without a window manager)
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.GetBounds(this);
        }

        /// <summary>
        /// Call once before showing the form. FormMain.SetInit(sign) runs before BindEvent, and the
        /// member lookup comes last, so the member label is written into an already initialised
        /// view.
        /// </summary>
        public void SetInit(int sign, int nVipId = 0)
        {
            // Turns supply mode off, so the more popup shows the enter-supply label for this
            // session.
            CurrUserLogin.IsSupply = false;
            // Registers this form in WindowsControl as the current goods-choosing window, where
            // other code can reach it.
            WindowsControl.ChooseGoods = this;
            this.posTopView1.btnReturn.Click += new EventHandler(btnReturn_Click);
            this.posTopView1.btnReturn.BackgroundImage = belbebex.wpos.App.POS.Properties.Resources.结账返回normal;
            this.posTopView1.btnReturn.BackgroundImageDown = belbebex.wpos.App.POS.Properties.Resources.结账返回down;
            this.posTopView1.btnReturn.BackgroundImageUp =belbebex.wpos.App.POS.Properties.Resources.结账返回normal ;
            this.posTopView1.toptitle.Text = "点餐";
            formMain1.CloseClick += new Action<object>(this.CloseClick);
            formMain1.MoreClick += MoreClick;
            formMain1.SetInit(sign);
            formMain1.BindEvent();
            // A lookup happens only for a positive id and only when a cloud connection is
            // configured; otherwise the member button stays as FormMain set it.
            if (nVipId > 0)
            {
                if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    // VipID is stored before the lookup, so it stays set even when the lookup
                    // gives no member code.
                    CurrUserLogin.CurrSaleTradeInfo.VipID = Convert.ToInt32(nVipId);
                    PosMember member = QryVipInYun(Convert.ToInt32(nVipId).ToString());
                    // QryVipInYun returns an empty PosMember on a failed result, so the empty
                    // vipcode check is what skips the label update.
                    if (member != null && !string.IsNullOrEmpty(member.vipcode))
                    {
                        CurrUserLogin.CurrSaleTradeInfo.VipCode = member.vipcode;
                        CurrUserLogin.CurrSaleTradeInfo.VipName = member.vipname;
                        CurrUserLogin.CurrSaleTradeInfo.VipType = _posMemberBc.GetPosMemberGrade(member.gradeid);
                        this.formMain1.btnVip.Visible = false;
                        this.formMain1.lblVip.Visible = true;
                        // The second part is the first non-empty of phone1, then idcode, then
                        // vipcode; with no phone and no idcode, the member code is shown.
                        string Line1 = member.vipname + "  "
                                      + (!string.IsNullOrEmpty(member.phone1)
                                          ? member.phone1
                                          : string.IsNullOrEmpty(member.idcode) ? member.vipcode : member.idcode) + "\r\n";

                        // A null balance shows as "0" and the score is converted to an int. A line
                        // longer than 20 characters keeps its first 19 and gets "..", so a
                        // 25-character line becomes 21 characters.
                        string Line2 = "余额:" + (!member.vipstore.HasValue ? "0" : member.vipstore.ToString()) + " 积分:" + Convert.ToInt32(member.remainingscore);
                        if (Line2.Length > 20)
                        {
                            Line2 = Line2.Substring(0, 19) + "..";
                        }
                        this.formMain1.lblVip.Text = Line1 + Line2;
                        this.formMain1.RefeshDodyData();
                    }
                }
            }
        }

        /// <summary>
        /// Each click builds a new popup owned by this form and sets it at the left of the bottom
        /// bar. Top is form height minus half the bar height minus popup height, with integer
        /// division: 768 − 80/2 − 200 = 528.
        /// </summary>
        private void MoreClick(object obj)
        {
            var more = new BottomControlMoreForTable();
            more.Owner = this;
            more.Left = formMain1.bottomControllView1.Left;
            more.Top = this.Height - formMain1.bottomControllView1.Height / 2 - more.Height;
            more.btnOpenCash.Click += OpenCash_Click;
            more.btnDis.Click += BtnBeiZhuClick;
            more.btnReshi.Click += GetNewData_Click;
            more.btnPointAdjust.Click += btnPointAdjust_Click;
            more.btnMemberRefundCard.Click += btnMemberRefundCard_Click;
            more.guideButton.Click += btnEnterGuide_Click;
            // The label follows the current supply mode; SupplyClick lets FormMain switch it.
            if (CurrUserLogin.IsSupply)
            {
                more.btn_supply.Text = "退出补录";
            }
            else
            {
                more.btn_supply.Text = "补录";
            }
            // The direct-bill button is wired to the member put-in handler, not to
            // btnDirectBill_Click.
            more.btn_supply.Click += SupplyClick;
            more.btnDirectBill.Click += btnVipPutIn_Click;
            more.btnPreFight.Click += btnPreFight_Click;
            more.btnVipChoose.Text = "清空";
            more.btnVipChoose.Click += btnQingkong;
            // Only VipSysType 0 and 1 relabel the button; any other value keeps its existing text.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 0 )
            {
                more.btnDirectBill.Text = "授权";
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1)
            {
                more.btnDirectBill.Text = "会员";
            }

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BankPosType == 0)
            {
                more.btnOpenCash.Text = "开钱箱";
            }

            more.Show();
            more.BringToFront();
        }

        private void SupplyClick(object sender, EventArgs e)
        {
            formMain1.Supply(sender, e);
        }

        private void btnQingkong(object sender, EventArgs e)
        {
            formMain1.btnQingKong_Click(sender, e);
        }

        /// <summary>
        /// 在云查询会员信息
        /// </summary>
        private PosMember QryVipInYun(string vipId)
        {
            // Starts as an empty member, so a non-SUCCESS result (compared case-sensitively)
            // returns defaults and not the parsed data.
            PosMember member = new PosMember();
            string json = PosApi.QryVipById(vipId);
            JObject jobj = PosApi.JsonToJobject(json);
            if ("SUCCESS".Equals((string)jobj["result"]))
            {
                JObject data = (JObject)jobj["data"];
                member = DowloadBaseDate.JsonToPosMember(data);
            }
            return member;
        }

        /// <summary>
        /// Like the other one-line handlers here, this passes the event to FormMain's handler of
        /// the same name, so the popup acts like FormMain's own controls.
        /// </summary>
        private void btnVipPutIn_Click(object sender, EventArgs e)
        {
            formMain1.btnVipPutIn_Click(sender, e);
        }

        private void btnPointAdjust_Click(object sender, EventArgs e)
        {
            formMain1.btnPointAdjust_Click(sender, e);
        }

        private void btnMemberRefundCard_Click(object sender, EventArgs e)
        {
           
            formMain1.btnMemberRefundCard_Click(sender, e);
        }

        private void GetNewData_Click(object sender, EventArgs e)
        {
            formMain1.GetNewData_Click(sender, e);
        }

        private void BtnBeiZhuClick(object sender, EventArgs e)
        {
            formMain1.BtnBeiZhuClick(sender,e);
        }

        private void OpenCash_Click(object sender, EventArgs e)
        {
            formMain1.OpenCash_Click(sender, e);
        }

        private void btnPreFight_Click(object sender, EventArgs e)
        {
            formMain1.btnPreFight_Click(sender, e);
        }

        /// <summary>
        /// Public and not attached to any button in this form.
        /// </summary>
        public void btnDirectBill_Click(object sender, EventArgs e)
        {
            formMain1.btnDirectBill_Click(sender, e);
        }

        /// <summary>
        /// An OK result is how this exit is told apart from the return button, which sets Cancel.
        /// </summary>
        private void CloseClick(object obj)
        {
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Unsubmitted lines are those with Status 0 that are not marked deleted; only these
            // trigger the confirmation.
            List<RetailProdInfo> lsOrder = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status == 0&&!p.IsDel);
            // Reset on every return, whether or not items are pending.
            CurrUserLogin.IsLaunchWaiMai = false;//外卖默认未下单

            if (lsOrder.Count > 0)
            {
                FrmConfirmDialog confirmDialog = new FrmConfirmDialog();
                confirmDialog.SetInit("存在未落单商品，是否确认退出？");
                var resultdialog = confirmDialog.ShowDialog();
                // Cancel keeps the form open with the cart untouched.
                if (resultdialog == DialogResult.Cancel)
                {
                    return;
                }
                CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();//清空导购员信息
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = 0;//清空电子秤
                #region 清空购物车并，清除双屏状态

                // Removes every Status 0 line, deleted ones included. The matches are collected
                // into a separate list first, so the cart is not changed while it is being looped
                // over.
                var currentListProds = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status == 0).ToList();
                if (currentListProds.Count > 0)
                {
                    foreach (RetailProdInfo prod in currentListProds)
                    {
                        CurrUserLogin.CurrRetailProdInfo.Remove(prod);
                    }
                    CurrUserLogin.CurrRetailListProdView = null;
                }

                #endregion
                // Errors from the customer display are swallowed so the exit still goes on.
                try
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1 && WindowsControl.DoubleMain != null)
                        DoubleScreen.ShowReult(true);
                }
                catch (Exception)
                {
                }
            }

            // Runs whenever the second screen is on, even when nothing was pending.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1 && WindowsControl.DoubleMain != null)
                DoubleScreen.ClearDoubleSecreenReult();
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// KeyPreview is on, so this sees keys before the focused control. Letters A–Z (65–90)
        /// count only when aided sale is on. Digits 48–57, keypad digits 96–105, period 190, keypad
        /// decimal 110 and backspace 8 always count.
        /// </summary>
        private void FrmTableGoods_KeyDown(object sender, KeyEventArgs e)
        {
            formMain1._frmMainController.NoVisibleChange();
            bool isAidSaleEvent = e.KeyValue >= 65 && e.KeyValue <= 90 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAidSale;

            isAidSaleEvent = isAidSaleEvent || e.KeyValue == 190 || e.KeyValue == 110 || e.KeyValue == 8 ||
                             (e.KeyValue >= 48 && e.KeyValue <= 57 || (e.KeyValue >= 96 && e.KeyValue <= 105));

            // Page and arrow keys move focus to the product list, so it scrolls in place of the
            // code box.
            if (e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior || e.KeyCode == Keys.Up ||
                e.KeyCode == Keys.Down)
            {
                formMain1.myretailListProdView.Focus();
                return;
            }
            // Enter starts a code sale only when the code box has text; an empty box leaves Enter
            // with no effect here.
            if (e.KeyCode == Keys.Return)
            {
                //快速销售
                if (formMain1.keyCodeSaleView1.metroTextBox1.Text != "")
                {
                    formMain1._frmMainController.CodeSaleClick();
                    return;
                }
            }
            else if (isAidSaleEvent)
            {
                int value = e.KeyValue;

                // Keypad digits are shifted down by 48 onto the digit character codes: keypad 5 is
                // 101, giving 53, which is '5'. Letter key codes already equal their uppercase
                // character codes.
                if (e.KeyValue >= 96 && e.KeyValue <= 105)
                {
                    value = value - 48;
                }
                char chregex = Convert.ToChar(value);

                // When the box has focus it gets the key itself, so text is only typed here when
                // focus is elsewhere. Focus then moves to the box with the caret at the end, so
                // the next keys go straight in.
                if (!formMain1.keyCodeSaleView1.metroTextBox1.Focused)
                {
                    if (e.KeyValue == 190 || e.KeyValue == 110)
                    {
                        formMain1.keyCodeSaleView1.metroTextBox1.Text = formMain1.keyCodeSaleView1.metroTextBox1.Text + ".";
                    }
                    else if (e.KeyValue == 8)
                    {
                        if (!string.IsNullOrEmpty(formMain1.keyCodeSaleView1.metroTextBox1.Text))
                        {
                            string text = formMain1.keyCodeSaleView1.metroTextBox1.Text;
                            // Drops the last character; an empty box is left as it is.
                            formMain1.keyCodeSaleView1.metroTextBox1.Text = text.Substring(0, text.Length - 1);
                        }
                    }
                    else
                    {
                        formMain1.keyCodeSaleView1.metroTextBox1.Text = formMain1.keyCodeSaleView1.metroTextBox1.Text + chregex;
                    }
                    formMain1.keyCodeSaleView1.metroTextBox1.Focus();
                    formMain1.keyCodeSaleView1.metroTextBox1.SelectionStart = formMain1.keyCodeSaleView1.metroTextBox1.Text.Length;
                }
            }
        }

        private void btnEnterGuide_Click(object sender, EventArgs e)
        {
            formMain1.btnEnterGuide_Click(sender, e);
        }

    }
}
