/*
 * Draws a list of text lines as a simple preview: assigning ps stores the list and invalidates, so
 * OnPaint redraws every line.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    public partial class PrintPreview : UserControl
    {
        List<PosPrintSize> _ps = null;

        public List<PosPrintSize> ps
        {
            get { return _ps; }
            set
            {
                // Only assigning a new list repaints; changing items inside the same list does
                // not.
                _ps = value; this.Invalidate();
            }
        }
        public int LeftMargin = 0;
        public PrintPreview()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {

                Graphics g = e.Graphics;

                if (_ps != null)
                {
                    for (int i = 0; i < _ps.Count; i++)
                    {
                        Font fFont = new Font("宋体", _ps[i].fontsize, System.Drawing.FontStyle.Regular);
                        int point_x = 10;
                        // Lines sit 15 pixels apart whatever their font size, and LeftMargin
                        // counts double, so LeftMargin 5 starts text at x = 20.
                        Point pt = new Point(point_x + LeftMargin * 2, i * 15);
                        g.DrawString(ps[i].str, fFont, new SolidBrush(Color.Black), pt);
                    }
                }
            }
            catch
            {
                // If drawing throws, the control requests another paint instead of failing.
                this.Invalidate();
            }
        }
    }

}
