/*
 * Shows every goods spec with a positive id as a toggle button on the goods edit form's spec
 * panel, and keeps the form's sSpecs string in step with what is chosen. The constructor reads the
 * form's Tag as the goods being edited. When one is present, it preselects the specs linked to it
 * through the goods/spec relation records, then builds the buttons. Each click moves a spec into
 * or out of _chooseGoodsSpecs, recolours its button and rewrites sSpecs as a comma-separated id
 * list. All spec data is read from CurrUserLogin.CurrReadAllOpt.GoodsInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using belbebex.wpos.App.DAL.CSPos;
using System.Xml.Linq;
using MetroFramework;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.PosTrade;


namespace belbebex.wpos.App.Components.PosConfig.Controller
{
    //全局参数设置，规格属性设置
    public class AddGoodsSpecConfigController
    {
        private Components.PosConfig.View.GoodConfig.GoodsCreateOrUpdate _goodsCreateOrUpdate;
        private MetroPanel _panelSpecs;
        /// <summary>
        /// Replaced from GoodsInfo in the constructor, and again, filtered, when the buttons are
        /// built.
        /// </summary>
        private List<GoodsSpec> _listGoodsSpecs = new List<GoodsSpec>();
        private int ProdBtnW = 92;//按钮的宽度
        private int ProdBtnH = 30;//按钮的高度
        private int _btnWcount = 6; //每行放置按钮数量 

        /// <summary>
        /// 选择商品的规格
        /// </summary>
        public List<GoodsSpec> _chooseGoodsSpecs = new List<GoodsSpec>();
        public AddGoodsSpecConfigController(Components.PosConfig.View.GoodConfig.GoodsCreateOrUpdate goodsCreateOrUpdate)
        {
            _goodsCreateOrUpdate = goodsCreateOrUpdate;
            _panelSpecs = goodsCreateOrUpdate.metroPnlSpecs;
            // A null Tag, or one that is not a Goods, means nothing is preselected.
            Goods goods = goodsCreateOrUpdate.Tag as Goods;
            _listGoodsSpecs = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs;
            if (goods != null)
            {
                _chooseGoodsSpecs = GetGoods_SpecList(goods.id);
            }
            // Must run after the preselection above, because each button's colour is decided from
            // _chooseGoodsSpecs.
            InitPages();
        }

        #region 初始化页面
        /// <summary>
        /// 初始化页面
        /// </summary>
        public void InitPages()
        {
            InitBtnSpec();
        }
        #endregion

        /// <summary>
        /// 根据goodsid获取goodsspeclist
        /// </summary>
        /// <param name="goodsId">goodsid</param>
        /// <returns>GoodsSpec列表</returns>
        public List<GoodsSpec> GetGoods_SpecList(int goodsId)
        {
            // Inner join of specs to relation rows on spec id, filtered to this goods id; a spec
            // yields one entry per matching relation row.
            var result = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.Join(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsGoodsSpecrs, gs => gs.id, ggsr => ggsr.goodsspecid, (gs, ggsr) => new { gs, ggsr }).Where(a => a.ggsr.goodsid == goodsId).Select(a => a.gs);
            return result.ToList();
        }

        #region 初始化规格属性按钮

        /// <summary>
        /// 初始化规格属性按钮
        /// </summary>
        private void InitBtnSpec()
        {
            // Existing spec buttons are removed first so that rebuilding the panel does not stack
            // duplicates; controls of other types are kept.
            List<MetroButton> lstMetroBtnSpecs = _panelSpecs.Controls.OfType<MetroButton>().Select(c => c).ToList();
            foreach (MetroButton btnSpec in lstMetroBtnSpecs)
            {
                _panelSpecs.Controls.Remove(btnSpec);
            }

            // Only specs with an id above zero get a button.
            _listGoodsSpecs = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.FindAll(p => p.id > 0);
            int TotalGoodsRows = 0;

            for (int l = 0; l < _listGoodsSpecs.Count; l++)
            {
                MetroButton btn = new MetroButton();
                btn.Text = _listGoodsSpecs[l].goodsspectype;
                btn.Name = _listGoodsSpecs[l].goodsspectype;
                if (!CheckChoosed(_listGoodsSpecs[l].id))
                {
                    btn.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                }
                else
                {
                    btn.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                }

                btn.UseCustomBackColor = true;
                btn.UseCustomForeColor = true;
                btn.ForeColor = System.Drawing.Color.Black;

                btn.FontSize = MetroFramework.MetroButtonSize.Px14;
                btn.FontWeight = MetroFramework.MetroButtonWeight.Regular;
                btn.TextAlign = ContentAlignment.MiddleCenter;
                btn.BackgroundImageLayout = ImageLayout.Stretch;

                btn.Tag = _listGoodsSpecs[l];
                // Buttons are 82x20, leaving a 10-pixel gap inside each 92x30 cell.
                btn.Size = new Size(ProdBtnW - 10, ProdBtnH - 10);
                btn.Click += new EventHandler(BigButtonClick);
                // The row advances at every sixth index: l=0..5 sit on row 0 at y=10, while l=7
                // gives row 1, x=(7-6)*92=92 and y=(30+6)*1+10=46.
                if (l > 0 && l % _btnWcount == 0)   //一排放6个
                    TotalGoodsRows += 1;
                btn.Location = new Point((l - (_btnWcount) * (TotalGoodsRows)) * (ProdBtnW), (ProdBtnH + 6) * (TotalGoodsRows) + 10);

                btn.TabStop = false;
                // Control.Invoke runs the add on the thread that owns the panel, so this method
                // can be called from another thread.
                _panelSpecs.Invoke(new MethodInvoker(() =>
                    {
                        _panelSpecs.SuspendLayout();//挂起布局，因为数量较多
                        _panelSpecs.Controls.Add(btn);
                        _panelSpecs.ResumeLayout();//恢复布局
                    }));

            }
        }

        private void BigButtonClick(object sender, EventArgs e)
        {
            MetroButton btn = sender as MetroButton;
            GoodsSpec goodsSpc = btn.Tag as GoodsSpec;
            // Clicking toggles the spec: orange means chosen and grey means not. With nothing
            // chosen yet, the spec is simply added.
            if (_chooseGoodsSpecs.Count > 0)
            {
                if (CheckChoosed(goodsSpc.id) == true)
                {
                    btn.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    _chooseGoodsSpecs.Remove(goodsSpc);
                    SetGoodsSpecInfo();
                }
                else
                {
                    btn.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                    _chooseGoodsSpecs.Add(goodsSpc);
                    SetGoodsSpecInfo();
                }
            }
            else
            {
                btn.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                _chooseGoodsSpecs.Add(goodsSpc);
                SetGoodsSpecInfo();
            }

        }

        #region 检查是否已经选择
        /// <summary>
        /// 检查是否已经选择
        /// </summary>
        /// <param name="sSpecId"></param>
        private bool CheckChoosed(int sSpecId)
        {
            bool result = false;
            if (_chooseGoodsSpecs.Count > 0)
            {
                // Matching is by id, not by object reference.
                GoodsSpec goodsSpec = _chooseGoodsSpecs.FindAll(p => p.id == sSpecId).FirstOrDefault();
                result = goodsSpec != null;
            }
            return result;
        }
        #endregion
        #endregion

        /// <summary>
        /// Rebuilds the form's sSpecs from scratch as ids joined by commas in selection order; for
        /// example, chosen ids 3, 7 and 12 give "3,7,12". An empty choice gives an empty string.
        /// </summary>
        private void SetGoodsSpecInfo()
        {
            if (_chooseGoodsSpecs.Count == 0)
            {
                _goodsCreateOrUpdate.sSpecs = "";
                return;
            }
            if (_chooseGoodsSpecs.Count != 1)
            {
                for (int i = 0; i < _chooseGoodsSpecs.Count; i++)
                {
                    if (i == 0)
                    {
                        // The first id resets the string, so earlier contents are dropped.
                        _goodsCreateOrUpdate.sSpecs = _chooseGoodsSpecs[0].id.ToString();
                    }
                    else
                    {
                        _goodsCreateOrUpdate.sSpecs = _goodsCreateOrUpdate.sSpecs + "," + _chooseGoodsSpecs[i].id.ToString();
                    }
                }
            }
            else
            {
                _goodsCreateOrUpdate.sSpecs = _chooseGoodsSpecs[0].id.ToString();
            }
        }

    }
}
