using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace belbebex.wpos.App.POS.PosTableView
{
    /// <summary>
    /// 初始化点菜宝: shows the address a handheld ordering device loads its set-up from (the till's
    /// server address in it), as a QR code to scan and as text.
    /// </summary>
    public class IniDiancaiForm : MetroForm
    {
        public IniDiancaiForm(string url)
        {
            Text = "初始化点菜宝";
            Size = new Size(360, 440);
            StartPosition = FormStartPosition.CenterScreen;
            var close = new MetroButton { Text = "关闭", Dock = DockStyle.Bottom, Height = 40 };
            close.Click += (s, e) => Close();
            Controls.Add(new PictureBox { Image = QrCodeUtil.CreateQr.Image_Qr(url), SizeMode = PictureBoxSizeMode.Zoom, Dock = DockStyle.Fill });
            Controls.Add(new Label { Text = url, Dock = DockStyle.Bottom, Height = 40, TextAlign = ContentAlignment.MiddleCenter });
            Controls.Add(close);
        }
    }
}
