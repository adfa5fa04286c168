using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// 套餐选菜按钮：菜品按钮，下方为减、已选数量（txtnum）、加
    /// </summary>
    public class PackageChooseBtn : UserControl
    {
        public MetroButton btnPic;
        public MetroCircularButton btnsub;
        public MetroLabel txtnum;
        public MetroCircularButton btnplus;

        public PackageChooseBtn()
        {
            this.btnPic = new MetroButton { Name = "btnPic", Dock = DockStyle.Fill, UseCustomBackColor = true, BackColor = Color.FromArgb(235, 128, 4) };
            this.btnsub = new MetroCircularButton { Name = "btnsub", Size = new Size(30, 30), BackgroundImageLayout = ImageLayout.Stretch, BackgroundImage = Properties.Resources.packagesubs };
            this.txtnum = new MetroLabel { Name = "txtnum", Text = "0", AutoSize = false, Size = new Size(40, 30), TextAlign = ContentAlignment.MiddleCenter };
            this.btnplus = new MetroCircularButton { Name = "btnplus", Size = new Size(30, 30), BackgroundImageLayout = ImageLayout.Stretch, BackgroundImage = Properties.Resources.packagepluss };
            FlowLayoutPanel pnlCount = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            this.Controls.Add(this.btnPic);
            this.Controls.Add(pnlCount);
            // 加、减和数量直接属于本控件（调用方经 btn.Parent.Controls 找 txtnum），用 Resize 排在底部
            this.Controls.Add(this.btnsub);
            this.Controls.Add(this.txtnum);
            this.Controls.Add(this.btnplus);
            this.btnsub.BringToFront();
            this.txtnum.BringToFront();
            this.btnplus.BringToFront();
            this.Resize += (s, e) => LayoutCount();
            this.Name = "PackageChooseBtn";
            this.Size = new Size(150, 120);
        }

        private void LayoutCount()
        {
            int top = Height - 32;
            int left = (Width - 100) / 2;
            btnsub.Location = new Point(left, top);
            txtnum.Location = new Point(left + 30, top);
            btnplus.Location = new Point(left + 70, top);
        }
    }
}
