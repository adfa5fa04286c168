/*
 * Dialog for entering a remark as comma-separated text, with optional one-click buttons for each
 * free spec. The caller may set retail and Tag before showing it: on load, retail decides whether
 * a promotion label is shown, and Tag seeds the text box. Each spec button toggles its name in
 * specList and rewrites the text from that list, while typed edits re-parse the text back into
 * specList, keeping the two in step. Confirming with OK or Enter copies the text into Tag for the
 * caller to read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.DAL.CSPos;
namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// 备注信息
    /// </summary>
    public partial class FrmBeizhucs : MetroFramework.Forms.MetroForm
    {
        #region 变量定义
        /// <summary>
        /// 存放选过的配置
        /// </summary>
        public List<string> specList = new List<string>();
        /// <summary>
        /// Controls only whether the spec button panel is visible; the buttons are built in Load
        /// either way.
        /// </summary>
        private bool isShowChoose = true;
        /// <summary>
        /// Read once in Load to pick the promotion label; left null, the promotion panel is hidden.
        /// </summary>
        public RetailProdInfo retail;
        #endregion

        #region 构造函数
        /// <summary>
        /// Passing false hides the spec buttons, leaving a plain remark box.
        /// </summary>
        public FrmBeizhucs(bool isShowChoose=true)
        {
            this.isShowChoose = isShowChoose;
            InitializeComponent();
        }
        #endregion

        #region 方法
        /// <summary>
        /// 当表单加载的时候
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">参数</param>
        private void FrmBeizhucs_Load(object sender, EventArgs e)
        {
            
            showSpecPnl.Visible = isShowChoose;
            string prominfo = GetPromtionInfo(retail);
            if (!string.IsNullOrEmpty(prominfo))
            {
                metroPnlProm.Visible = true;
                metroTbPromtionInfo.Text = "当前促销：" + prominfo;
            }
            else
            {
                metroPnlProm.Visible = false;
            }
            // Tag carries the existing remark in from the caller and, after OK, back out again.
            if (this.Tag!=null)
            {
                txt.Text = this.Tag as string;
            }
            // Splitting a trailing-comma string such as "a,b," yields "a","b",""; the Remove below
            // drops only the first empty entry.
            string[] txtnew = txt.Text.Trim().Split(',');
            specList = txtnew.ToList();
            specList.Remove("");
            // Only specs with price 0 get buttons, taken from the logged-in user's cached goods
            // data.
            List<GoodsSpec> goodsSpecs = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.Where(gs=>gs.price==0).ToList<GoodsSpec>(); //所有免费配置
            int k = 0;
            // The row count is the ceiling of count/4: 9 specs give 9/4+1 = 3 rows, and the k
            // check below stops the third row after one button.
            for (int q = 1; q <= (goodsSpecs.Count % 4 > 0 ? goodsSpecs.Count / 4 + 1 : goodsSpecs.Count / 4); q++)
            {
                for (int p = 0; p < 4; p++)
                {
                    if (k >= goodsSpecs.Count)
                    {
                        break;
                    }
                    // Buttons are 85x33 on a 91x39 grid offset by 3, so row 3, column 2 sits at
                    // Left 94, Top 81; the spec itself rides in Tag for the click handler.
                    var btn = new MetroFramework.Controls.MetroButton
                    {
                        Text = goodsSpecs[k].goodsspectype,
                        Padding = new System.Windows.Forms.Padding(0),

                        UseCustomForeColor = true,
                        UseCustomBackColor = true,
                        BackColor = Color.FromArgb(186, 123, 54),
                        ForeColor = Color.White,
                        FontSize = MetroFramework.MetroButtonSize.Px16,
                        FontWeight = MetroFramework.MetroButtonWeight.Regular,
                        Margin = new System.Windows.Forms.Padding(1),
                        Size = new System.Drawing.Size(85, 33),

                        Top = (q - 1) * 39 + 3,
                        Left = p * 91 + 3,
                    };
                    btn.Click += new EventHandler(specInfo_Click);
                    btn.TabStop = false;
                    btn.Tag = goodsSpecs[k];
                    // Invoke runs the add on the thread that owns the panel and waits for it to
                    // finish.
                    showSpecPnl.Invoke(new MethodInvoker(() =>
                    {
                        showSpecPnl.SuspendLayout();
                        showSpecPnl.Controls.Add(btn);
                        showSpecPnl.ResumeLayout();
                    }));
                    k++;

                }
            }
        }

        /// <summary>
        /// 点击配置的时候
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">参数</param>
        private void specInfo_Click(object sender, EventArgs e)
        {
            // Before toggling, any hand-typed entries are merged into specList so that the rebuilt
            // text keeps them.
            if (!string.IsNullOrEmpty(txt.Text))
            {
                string[] splistnew = txt.Text.Trim().Split(',');

                List<string> tempspeclist = new List<string>();
                if (splistnew.Length == 0)
                {
                    tempspeclist = splistnew.ToList();
                    tempspeclist.Add(txt.Text.Trim());
                }
                else
                {
                    tempspeclist = splistnew.ToList();
                }

                foreach (string sp in tempspeclist)
                {
                    if (!specList.Contains(sp))
                    {
                        specList.Add(sp);
                    }
                }

            }
            var btn = sender as MetroFramework.Controls.MetroButton;
            GoodsSpec spec = new GoodsSpec();

            // The clicked spec is read back from the button's Tag; only its goodsspectype is used
            // as the key.
            spec = PosApi.CopyToT<GoodsSpec>(btn.Tag, new GoodsSpec());

            // Toggle: a name already present is removed and the button returns to the base brown;
            // otherwise it is added and highlighted orange.
            if (specList.Contains(spec.goodsspectype))
            {
                specList.Remove(spec.goodsspectype);
                btn.BackColor = Color.FromArgb(186, 123, 54);
            }
            else
            {
                specList.Add(spec.goodsspectype);
                btn.BackColor = Color.FromArgb(252, 127, 0);
            }
            // The rebuild skips empty entries and leaves a trailing comma, e.g. ["a","b"] gives
            // "a,b,", and the parse in TextChanged drops that empty tail again.
            string txtinfo = "";
            foreach (string ss in specList)
            {
                if (!string.IsNullOrEmpty(ss))
                {
                    txtinfo += ss + ",";
                }

            }
            txt.Text = txtinfo;

        }

        /// <summary>
        /// 点击确定按钮的时候
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">参数</param>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            // The OK button's DialogResult closes the dialog; the remark is handed back through
            // Tag.
            this.Tag = txt.Text;
        }

        /// <summary>
        /// 当表单被按下的时候
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">参数</param>
        private void FrmBeizhucs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Enter stores the text in Tag the same way as the OK click.
                this.metroButton1_Click(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// 获取促销信息
        /// </summary>
        /// <returns></returns>
        private string GetPromtionInfo(RetailProdInfo retail)
        {
            string promotext = "";
            if (retail == null)
            {
                return promotext;
            }
            // PromotionType 7 and 11 map to fixed labels; any other type falls through to the
            // free-goods check below.
            if (retail.PromotionType == 7)
            {
                promotext = "满减";                
            }
            else if (retail.PromotionType == 11)
            {
                promotext = "单品促销";
            }
            else
            {
                promotext = "";
            }
            if (string.IsNullOrEmpty(promotext))
            {
                // A nonzero FreeGoodsId selects one of two gift labels, and IsFree chooses between
                // them.
                if (retail.FreeGoodsId != 0)
                {
                    if (retail.IsFree)
                    {
                        promotext = "买赠";
                    }
                    else
                    {
                        promotext = "再买优惠";
                    }
                }
            }
            return promotext;
        }
        /// <summary>
        /// 文本变化时重新解析已选配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            // Keeps specList matching hand-typed edits, so a later button click toggles against
            // the current text.
            string[] txtnew = txt.Text.Trim().Split(',');
            specList = txtnew.ToList();
            specList.Remove("");
        }
        #endregion
    }
}
