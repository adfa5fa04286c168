using System.Configuration;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    /// <summary>
    /// 美团团购券验证：窗口标题为“美团团购”（GetMeiTuanMessage 按此标题找窗口），页面验券后调用 GetMeiTuanMessage.receiveMessage
    /// 把结果记入 MeiTuanMsg 并发来 CUSTOM_MESSAGE，窗口随即关闭。页面地址是设置 MeiTuanCouponUrl（默认本机云服务替身）。
    /// </summary>
    public class FrmChkCoupon : Form
    {
        private static readonly string MeiTuanCouponUrl = ConfigurationManager.AppSettings["MeiTuanCouponUrl"] ?? "http://127.0.0.1:8700/meituan/coupon";

        public FrmChkCoupon()
        {
            Text = "美团团购";
            Width = 800;
            Height = 600;
            StartPosition = FormStartPosition.CenterScreen;
            MeiTuanMsg.Result = false;
            WebBrowser browser = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true, ObjectForScripting = new GetMeiTuanMessage() };
            Controls.Add(browser);
            browser.Navigate(MeiTuanCouponUrl + "?appAuthToken=" + CurrUserLogin.MeiTuanToken);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == GetMeiTuanMessage.CUSTOM_MESSAGE)
            {
                Close();
                return;
            }
            base.WndProc(ref m);
        }
    }
}
