/*
 * Stacks two strips, each with an arrow button at either end and a panel between them, above a
 * body panel, and SetControlWH sizes all three from the control's current width and height.
 */
using belbebex.wpos.App.Components.PosTrade.Info;
using System;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// 商品类目展示
    /// </summary>
    public partial class ClsProdView : UserControl
    {
        public ClsProdView()
        {
            this.InitializeComponent();

            this.SetStyle(ControlStyles.DoubleBuffer, true);//双缓冲
        }
        public void SetControlWH()
        {
            this.pnlbigCls.Width = this.Width;
            
            // At the designer width of 525 with 52-wide buttons, the strip panel gets 525 - 52 -
            // 52 = 421 pixels, starting at x = 52 between the buttons.
            this.pBig.Width = this.Width-btnBigD.Width-btnBigU.Width;
            this.pBig.Left = this.btnBigU.Width;
            this.pnlSmallCls.Width = this.Width;
            this.pSmall.Width = this.Width - btnSmallD.Width - btnSmallU.Width;
            this.pSmall.Left = this.btnSmallU.Width;

            // The body starts just under both strips: 44 + 43 = 87 from the top, leaving 478 - 87
            // = 391 in height at the designer size.
            this.pBody.Top = pnlbigCls.Height+pnlSmallCls.Height;
            this.pBody.Left = 0;
            this.pBody.Height = this.Height-pnlbigCls.Height - pnlSmallCls.Height;
            this.pBody.Width = this.Width;
        }

        private void btnSmallU_Click(object sender, EventArgs e)
        {
        }


    }
}
