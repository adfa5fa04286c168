/*
 * Lets the user step three receipt font sizes (header, detail, spec) up or down, each kept as text
 * in a public label that outside code sets and reads back. Each plus or minus handler parses its
 * label, changes it by one, and writes it back.
 */
using System;
using System.Windows.Forms;


namespace belbebex.wpos.App.Components.PosConfig.View
{
    public partial class DocFontSize : UserControl
    {
        public DocFontSize()
        {
            InitializeComponent();
            // When the business code is "5", the spec row's caption is built from the logged-in
            // user's business remark.
            if (PosTrade.CurrUserLogin.Bussiness == "5")
            {
                metroLabel3.Text = "商品" + PosTrade.CurrUserLogin.CurrReadAllOpt.BussinessRemark + "字体大小";
            }
        }
        private void metroButton7_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 throws if the label holds non-numeric text, so code setting these
            // labels must write digits only.
            int headSize = Convert.ToInt32(labHeadSize.Text);
            // Plus stops at 3. The designer's starting "0" steps to 1.
            if (headSize < 3)
            {
                labHeadSize.Text = (headSize + 1) + "";
            }
        }

        private void metroButton3_Click(object sender, EventArgs e)
        {
            int headSize = Convert.ToInt32(labHeadSize.Text);
            // Minus stops at 1, so a 0 is left as it is.
            if (headSize > 1)
            {
                labHeadSize.Text = (headSize - 1) + "";
            }
        }

        private void metroButton6_Click(object sender, EventArgs e)
        {
            int headSize = Convert.ToInt32(labDetailSize.Text);
            if (headSize < 3)
            {
                labDetailSize.Text = (headSize + 1) + "";
            }
        }

        private void metroButton1_Click(object sender, EventArgs e)
        {
            int headSize = Convert.ToInt32(labDetailSize.Text);
            if (headSize > 1)
            {
                labDetailSize.Text = (headSize - 1) + "";
            }
        }

        private void metroButton8_Click(object sender, EventArgs e)
        {
            int headSize = Convert.ToInt32(labSpecSize.Text);
            if (headSize < 3)
            {
                labSpecSize.Text = (headSize + 1) + "";
            }
        }

        private void metroButton2_Click(object sender, EventArgs e)
        {
            int headSize = Convert.ToInt32(labSpecSize.Text);
            if (headSize > 1)
            {
                labSpecSize.Text = (headSize - 1) + "";
            }
        }
    }
}
