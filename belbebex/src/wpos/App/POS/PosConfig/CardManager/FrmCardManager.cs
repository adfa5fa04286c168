/*
 * A 1024×768 card-management menu that sits centred on the current screen and offers three
 * buttons, each opening its own card form. SetInit sets the size, position and title, and wires
 * the top bar's return button to close this form. Each button handler reads the cloud-connection
 * flag from the shared login state. If the flag is false, it shows a confirm dialog with an error
 * message and stops. Otherwise it creates the matching card form, calls its SetInit and shows it
 * modally.
 */
using MetroFramework.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;


namespace belbebex.wpos.App.POS.PosConfig.CardManager
{
    public partial class FrmCardManager : Form
    {
        public FrmCardManager()
        {
            InitializeComponent();
        }
        public void SetInit()
        {
            Rectangle bounds = new Rectangle();
            // Screen.GetBounds(this) gives the bounds of the display holding the largest part of
            // this form, so the centring below is relative to that display.
            bounds = Screen.GetBounds(this);

            int scrWidth = bounds.Width;
            int scrHeight = bounds.Height;

            this.Width = 1024;
            this.Height = 768;
            // Centres the fixed-size form; on a 1920×1080 display, Left = (1920 − 1024) / 2 = 448
            // and Top = (1080 − 768) / 2 = 156.
            this.Left = (scrWidth - this.Width) / 2;
            this.Top = (scrHeight - this.Height) / 2;
            posTopView1.toptitle.Text = ("卡片管理");

            posTopView1.btnReturn.Click += ReturnClick;
            posTopView1.btnReturn.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.结账返回normal;
            this.posTopView1.btnReturn.BackgroundImageDown = global::belbebex.wpos.App.POS.Properties.Resources.结账返回down;
            this.posTopView1.btnReturn.BackgroundImageUp = global::belbebex.wpos.App.POS.Properties.Resources.结账返回normal;

        }
        /// <summary>
        /// 退出设置界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReturnClick(object sender, EventArgs e)
        {
            this.Close();
        }
        private void MotherCard_Click(object sender, EventArgs e)
        {
            // The same guard appears in all three handlers, so no card form is opened while this
            // flag is false.
            if (!belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string errormessage = "服务器连接异常，请稍后再试";
                var errow = new belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog();
                errow.SetInit(errormessage, false);
                errow.ShowDialog();
                return;
            }
            var cardmanager = new FrmMotherCard();
            // ShowDialog blocks this handler until the card form closes, so the menu cannot be
            // used in the meantime.
            cardmanager.SetInit(); cardmanager.ShowDialog();
        }

        private void Authorization_Click(object sender, EventArgs e)
        {
            if (!belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string errormessage = "服务器连接异常，请稍后再试";
                var errow = new belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog();
                errow.SetInit(errormessage, false);
                errow.ShowDialog();
                return;
            }
            var cardmanager = new FrmAuthrCard();
            cardmanager.SetInit(); cardmanager.ShowDialog();
        }

        private void metroButton1_Click(object sender, EventArgs e)
        {
            if (!belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                string errormessage = "服务器连接异常，请稍后再试";
                var errow = new belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog();
                errow.SetInit(errormessage, false);
                errow.ShowDialog();
                return;
            }
            var cardmanager = new FrmLogoutCard();
            cardmanager.SetInit(); cardmanager.ShowDialog();
        }
    }
}
