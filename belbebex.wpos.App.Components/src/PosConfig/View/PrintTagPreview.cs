using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    /// <summary>
    /// 价签预览: draws the tag cells where the printer puts them (millimetres times 4), text or barcode.
    /// </summary>
    public class PrintTagPreview : UserControl
    {
        private List<PosPrintTagSize> _pts;

        public List<PosPrintTagSize> prinytags
        {
            get { return _pts; }
            set { _pts = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_pts == null) return;
            foreach (PosPrintTagSize cell in _pts)
            {
                Point point = new Point(cell.leftDistance * 4, cell.topDistance * 4);
                if (cell.isBargraph && !string.IsNullOrEmpty(cell.barCode))
                {
                    Image image;
                    PosCreateTagImage.GetBarcode(cell.heightM * 4, cell.widthM * 4, cell.fontsize > 0 ? cell.fontsize : 9, BarcodeLib.TYPE.CODE128, cell.barCode, out image);
                    e.Graphics.DrawImage(image, new Rectangle(point, new Size(cell.widthM * 4, cell.heightM * 4)));
                }
                else
                    using (Font font = new Font("宋体", cell.fontsize > 0 ? cell.fontsize : 9, cell.isBold ? FontStyle.Bold : FontStyle.Regular))
                        e.Graphics.DrawString(cell.str ?? cell.name, font, Brushes.Black, point);
            }
        }
    }
}
