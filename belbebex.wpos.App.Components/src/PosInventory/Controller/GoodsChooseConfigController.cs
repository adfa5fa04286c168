/*
 * Drives a three-level category picker and a goods grid across four panels, so the user can pick
 * one goods item, which is then exposed through SelectGoods. Loading cascades downward. Each level
 * fetches its rows from PosConfigBC by the id held for the level above, rebuilds its panel's
 * buttons, and takes the first row's id (or the parent's id when it has no rows). It then reloads
 * the next level, ending with the goods tiles. A click on a category restarts the cascade below
 * that level, and every button is added to its panel through the panel's Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.Properties;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosInventory.Controller
{
    /// <summary>
    /// Keeps the panels, labels and data source it is given, plus the id held for each level;
    /// nothing is loaded until InitpCenterRight1 or one of the Init…Data methods is called.
    /// </summary>
    public class GoodsChooseConfigController
    {
        private MetroPanel _pnlBig = null;
        private MetroPanel _pnlSmall = null;
        private MetroPanel _pnlGoods = null;
        private MetroPanel _pnlMiddle = null;
        private MetroLabel _labBig = null;
        private MetroLabel _labMiddle = null;
        private MetroLabel _labSmall = null;
        private MetroLabel _labGoods = null;

        private PosConfigBC _posConfigBc = null;

        /// <summary>
        /// Rows last loaded for each level; each load replaces its list, and the list's size sets
        /// the label count and the number of buttons built.
        /// </summary>
        private List<Category> _categoriesList = new List<Category>();
        private List<Category> _categoriesMiddleList = new List<Category>();
        private List<Category> _cateSmallList = new List<Category>();
        private List<Goods> _goodsesList = new List<Goods>(); 

        /// <summary>
        /// Set by GoodsClick; each goods rebuild compares it by id, so the check mark comes back on
        /// the matching tile after a reload.
        /// </summary>
        public Goods SelectGoods = null;

        /// <summary>
        /// Each id is the first row's id after a load, or the parent level's id when that level is
        /// empty; the next level's query receives it.
        /// </summary>
        private int _bigId = 0;
        private int _middleId = 0;
        private int _smallId = 0;
        private int _goodsId = 0;
        private int _sign = 0;

        /// <summary>
        /// Set only by category clicks and never cleared here; InitGoodsData reads them to choose
        /// where to restart the cascade.
        /// </summary>
        private bool _isBigChoosed = false;
        private bool _isMiddleChoosed = false;
        private bool _isSamllChoosed = false;

        /// <summary>
        /// Last clicked button per level; each rebuild of that level sets it back to null.
        /// </summary>
        private MetroButton _bigButton = null;
        private MetroButton _middleButton = null;
        private MetroButton _smallButton = null;

        /// <summary>
        /// Goods tiles per row; it divides the goods panel width, so zero makes each goods rebuild
        /// throw DivideByZeroException.
        /// </summary>
        private int _count;

        /// <summary>
        /// Category buttons are 165 wide and 132 high, stacked every 142 px (height plus 10)
        /// starting at y = 10.
        /// </summary>
        private int _btnPackHigh = 132;
        private int _btnPackWith = 165;

        public GoodsChooseConfigController(MetroPanel pnlBig, MetroPanel pnlMiddle, MetroPanel pnlSmall, 
            MetroPanel pnlGoods, PosConfigBC posConfigBc, MetroLabel labBig, MetroLabel labMiddle,
            MetroLabel labSmall,MetroLabel labGoods,int count,int sign=0)
        {
            _pnlBig = pnlBig;
            _pnlMiddle = pnlMiddle;
            _pnlSmall = pnlSmall;
            _pnlGoods = pnlGoods;
            _posConfigBc = posConfigBc;
            _labBig = labBig;
            _labSmall = labSmall;
            _labGoods = labGoods;
            _labMiddle = labMiddle;
            _sign = sign;

            _count = count;
        }

        /// <summary>
        /// Loads all four levels in one cascade and then moves focus to the first-level label.
        /// </summary>
        public void InitpCenterRight1()
        {
            InitPageBig();

            _labBig.Focus();
        }
        public void InitMiddleData()
        {
            InitPageMiddle();
        }

        public void InitSmallData()
        {
            InitPageSmall();
        }

        public void InitGoodsData()
        {
            // With a first-level choice made and both lower lists empty, the rebuild restarts from
            // the second level; with first and second chosen and no third-level rows, from the
            // third; otherwise only the goods for _smallId are reloaded.
            if (_isBigChoosed && _categoriesMiddleList.Count <= 0 && _cateSmallList.Count <= 0)
            {
                //初始化第二层
                InitPageMiddle();
            }
            else if (_isBigChoosed && _isMiddleChoosed && _cateSmallList.Count <= 0)
            {
                //初始化第三层
                InitPageSmall();
            }
            else
            {
                InitPageGoods(false);
            }
        }

        #region 商品优惠--大类卡
        private void InitPageBig()
        {
            _categoriesList = _posConfigBc.GetCategoriesList();
            // The buttons are copied into a list first, because removing controls while
            // enumerating Controls itself would throw InvalidOperationException.
            var buttons = _pnlBig.Controls.OfType<MetroButton>().Select(c => c).ToList();
            foreach (var metroButton in buttons)
            {
                _pnlBig.Controls.Remove(metroButton);
            }

            if (_categoriesList.Count > 0)//判断有无大类数据
            {
                // Preselects the first category, so the middle, small and goods panels fill
                // without a click.
                _bigId = _categoriesList[0].id;
                InitPackageDate();
                //附加第一个大类的小类
                InitPageMiddle();
            }
            else
            {
                // With no categories the label shows zero and no buttons are built, but the lower
                // panels are not reloaded and keep their previous buttons.
                _bigId = 0;
                InitPackageDate();
                _categoriesList = null;
            }
        }

        /// <summary>
        /// 显示一级分类数据
        /// </summary>
        private void InitPackageDate()
        {
            int num = 0;

            // For example, three categories give the label the prefix text, then 3, then the
            // suffix.
            _labBig.Text = "一级分类" + _categoriesList.Count + "个";

            _bigButton = null;
            for (int i = 0; i < _categoriesList.Count; i++)
            {
                var btn = new MetroButton();
                // Caption is the name, a line break and the 1-based position, so the third
                // category shows 3 under its name.
                btn.Text = _categoriesList[i].catname + Environment.NewLine + Convert.ToString(i + 1);
                btn.Name = _categoriesList[i].catname.ToString();

                btn.UseCustomBackColor = true;
                btn.UseCustomForeColor = true;
                btn.BackgroundImageLayout = ImageLayout.Stretch;
                btn.FontSize = MetroButtonSize.Px20;
                btn.FontWeight = MetroButtonWeight.Regular;

                btn.Tag = _categoriesList[i];
                btn.Size = new Size(_btnPackWith, _btnPackHigh);
                if (_categoriesList.Count > 4)
                {
                    // With more than four buttons the column is centred 10 px further left; for a
                    // 200 px panel x is (200 - 10 - 165) / 2 = 12 instead of 17.
                    btn.Location = new Point((_pnlBig.Width - 10 - _btnPackWith) / 2, (_btnPackHigh + 10) * (i + num) + 10);
                }
                else
                {
                    btn.Location = new Point((_pnlBig.Width - _btnPackWith) / 2, (_btnPackHigh + 10) * (i + num) + 10);
                }
                btn.Click += BigButtonClick;
                btn.TabStop = false;

                // Invoke runs the add on the thread that owns the panel and waits for it, so the
                // button loop can be run from another thread.
                _pnlBig.Invoke(new MethodInvoker(() =>
                {
                    _pnlBig.SuspendLayout();
                    _pnlBig.Controls.Add(btn);
                    _pnlBig.ResumeLayout();
                }));

            }


        }

        /// <summary>
        /// 选择一级分类点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BigButtonClick(object sender, EventArgs e)
        {
            MetroButton packageCounterBtn = sender as MetroButton;
            if (packageCounterBtn != null)
            {
                var cate = packageCounterBtn.Tag as Category;
                // Recorded before the Tag check, so it is set even when the button carries no
                // Category.
                _bigButton = packageCounterBtn;
                if (cate != null)
                {
                    _bigId = cate.id;
                    _isBigChoosed = true;
                    // Rebuilds the second level, which then rebuilds the third level and the
                    // goods.
                    InitPageMiddle();
                }
            }
        }
        #endregion

        #region 商品优惠--中类卡
        private void InitPageMiddle()
        {
            // Queried with the first-level id, so a first-level click changes everything below.
            _categoriesMiddleList = _posConfigBc.GetMiddleCategoriesList(_bigId);
            var buttons = _pnlMiddle.Controls.OfType<MetroButton>().Select(c => c).ToList();
            foreach (var metroButton in buttons)
            {
                _pnlMiddle.Controls.Remove(metroButton);
            }

            if (_categoriesMiddleList.Count > 0)//判断有无中类数据
            {
                _middleId = _categoriesMiddleList[0].id;
            }
            else
            {
                // With no second-level rows the first-level id is handed down, so the third-level
                // query runs against the first-level category.
                _middleId = _bigId;
            }
            InitPageMiddleDate();
            // Always runs, even when the middle list is empty, so the lower panels stay consistent
            // with _bigId.
            InitPageSmall();
        }
        /// <summary>
        /// 显示二级分类数据
        /// </summary>
        private void InitPageMiddleDate()
        {
            int num = 0;

            _middleButton = null;
            _labMiddle.Text = "二级分类" + _categoriesMiddleList.Count + "个";

            for (int i = 0; i < _categoriesMiddleList.Count; i++)
            {
                var btn = new MetroButton();
                btn.Text = _categoriesMiddleList[i].catname + Environment.NewLine + Convert.ToString(i + 1);
                btn.Name = _categoriesMiddleList[i].catname.ToString();
                btn.BackgroundImageLayout = ImageLayout.Stretch;
                btn.UseCustomBackColor = true;
                btn.UseCustomForeColor = true;
                btn.FontSize = MetroButtonSize.Px20;
                btn.FontWeight = MetroButtonWeight.Regular;
                btn.Tag = _categoriesMiddleList[i];
                btn.Size = new Size(_btnPackWith, _btnPackHigh);
                if (_categoriesMiddleList.Count > 4)
                {
                    btn.Location = new Point((_pnlMiddle.Width - 10 - _btnPackWith) / 2, (_btnPackHigh + 10) * (i + num) + 10);
                }
                else
                {
                    btn.Location = new Point((_pnlMiddle.Width - _btnPackWith) / 2, (_btnPackHigh + 10) * (i + num) + 10);
                }
                btn.Click += MiddleButtonClick;
                btn.TabStop = false;

                _pnlMiddle.Invoke(new MethodInvoker(() =>
                {
                    _pnlMiddle.SuspendLayout();
                    _pnlMiddle.Controls.Add(btn);
                    _pnlMiddle.ResumeLayout();
                }));
            }
        }

        /// <summary>
        /// 选择二级分类点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MiddleButtonClick(object sender, EventArgs e)
        {
            MetroButton packageCounterBtn = sender as MetroButton;
            if (packageCounterBtn != null)
            {
                var cate = packageCounterBtn.Tag as Category;
                if (cate != null)
                {
                    _middleButton = packageCounterBtn;
                    _isMiddleChoosed = true;
                    // Takes the first-level id from the row's parentid rather than from the
                    // current _bigId.
                    _bigId = cate.parentid;
                    _middleId = cate.id;
                    // Only the third level and goods reload; the second-level buttons stay as they
                    // are.
                    InitPageSmall();
                }
            }
        }
        #endregion

        #region 商品优惠--小类卡
        private void InitPageSmall()
        {
            InitDateSmall();
        }

        /// <summary>
        /// 显示三级分类数据
        /// </summary>
        private void InitDateSmall()
        {
            // Loaded by _middleId, which may be a first-level id when the second level was empty.
            _cateSmallList = _posConfigBc.GetSamllCategoriesList(_middleId);
            var buttons = _pnlSmall.Controls.OfType<MetroButton>().Select(c => c).ToList();
            foreach (var metroButton in buttons)
            {
                _pnlSmall.Controls.Remove(metroButton);
            }

            if (_cateSmallList.Count > 0)
            {
                _smallId = _cateSmallList[0].id;
            }
            else
            {
                // Same fallback as the second level: with no third-level rows, goods are queried
                // by the second-level (or first-level) id.
                _smallId = _middleId;
            }

            InitPageGroupDate();
            InitPageGoods(false);
        }

        /// <summary>
        /// 显示三级分类按钮
        /// </summary>
        private void InitPageGroupDate()
        {
            _smallButton = null;
            _labSmall.Text = "三级分类" + _cateSmallList.Count + "个";

            for (int i = 0; i < _cateSmallList.Count; i++)
            {
                var btn = new MetroButton();
                btn.Text = _cateSmallList[i].catname + Environment.NewLine + Convert.ToString(i + 1);
                btn.Name = _cateSmallList[i].catname.ToString();

                btn.BackgroundImageLayout = ImageLayout.Stretch;
                btn.UseCustomBackColor = true;
                btn.UseCustomForeColor = true;
                btn.FontSize = MetroButtonSize.Px20;
                btn.FontWeight = MetroButtonWeight.Regular;
                btn.Tag = _cateSmallList[i];
                btn.Size = new Size(_btnPackWith, _btnPackHigh);
                if (_cateSmallList.Count > 4)
                {
                    // Rows are spaced by i alone; centring follows the same more-than-four rule as
                    // the other levels.
                    btn.Location = new Point((_pnlSmall.Width - 10 - _btnPackWith) / 2, (_btnPackHigh + 10) * i + 10);
                }
                else
                {
                    btn.Location = new Point((_pnlSmall.Width - _btnPackWith) / 2, (_btnPackHigh + 10) * i + 10);
                }
                btn.Click += SmallButtonClick;
                btn.TabStop = false;

                _pnlSmall.Invoke(new MethodInvoker(() =>
                {
                    _pnlSmall.SuspendLayout();
                    _pnlSmall.Controls.Add(btn);
                    _pnlSmall.ResumeLayout();
                }));
            }
        }

        /// <summary>
        /// 选择三级分类点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SmallButtonClick(object sender, EventArgs e)
        {
            MetroButton packageCounterBtn = sender as MetroButton;
            if (packageCounterBtn != null)
            {
                var cate = packageCounterBtn.Tag as Category;
                if (cate != null)
                {
                    _smallButton = packageCounterBtn;
                    // Refreshes _middleId from the row's parent, but the third-level list is not
                    // reloaded, only the goods.
                    _middleId = cate.parentid;
                    _smallId = cate.id;
                    _isSamllChoosed = true;
                    InitPageGoods(false);
                }
            }
        }
        #endregion

        #region 商品优惠--商品卡
        private void InitPageGoods(bool isInit)
        {
            InitDateGood(isInit);
        }

        /// <summary>
        /// 显示商品数据
        /// </summary>
        private void InitDateGood(bool isInit)
        {
             // Goods are always queried by _smallId, which holds whichever level's id the
             // fallbacks passed down.
             _goodsesList = _posConfigBc.GetGoodsesList(_smallId);
            var buttons = _pnlGoods.Controls.OfType<MetroButton>().Select(c => c).ToList();
            foreach (var metroButton in buttons)
            {
                _pnlGoods.Controls.Remove(metroButton);
                // Unlike the category panels, goods buttons are disposed with their background
                // images, releasing the bitmaps built below.
                if (metroButton.BackgroundImage != null) metroButton.BackgroundImage.Dispose();
                metroButton.Dispose();
            }

            if (_goodsesList.Count > 0) //判断有无商品数据
            {
                _goodsId = _goodsesList[0].id;
            }
            else 
            {
                _goodsId = 0;
            }
            InitPageGoodsDate(isInit);
        }

        
        /// <summary>
        /// 显示商品按钮
        /// </summary>
        private void InitPageGoodsDate(bool isInit)
        {
            // Each cell is the panel width divided by _count; an 800 px panel with _count = 4
            // gives 200 px cells and 190 by 192 tiles.
            int wid = _pnlGoods.Width / _count;
            int num = 0;

            _labGoods.Text = "商品" + _goodsesList.Count + "个";

            int rowIndex = 0;
            for (int i = 0; i < _goodsesList.Count; i++)
            {
                var btn = new MetroButton();

                btn.Text = _goodsesList[i].goodsname;
                btn.Text += Environment.NewLine;
                // A goodsstatus of 0 shows the enabled label, any other value the disabled one,
                // followed by the sale price to one decimal place.
                if (_goodsesList[i].goodsstatus == 0)
                {
                    btn.Text += "启用     " + _goodsesList[i].saleprice.ToString("0.0");
                }
                else
                {
                    btn.Text += "停用     " + _goodsesList[i].saleprice.ToString("0.0");
                }

                // A null goodsname makes ToString throw NullReferenceException, so the button is
                // given a placeholder name ending in its index instead.
                try
                {
                    btn.Name = _goodsesList[i].goodsname.ToString();
                }
                catch (Exception)
                {
                    btn.Name = "无名商品"+i;
                }

                btn.BackColor = Color.White;
                btn.UseCustomBackColor = true;

                // A missing image name is filled in on the Goods object itself, choosing a default
                // file by CurrUserLogin.Bussiness; later rebuilds see the filled-in name.
                if (_goodsesList[i].imagename == null)
                {
                    if (CurrUserLogin.Bussiness == "5")
                    {
                        _goodsesList[i].imagename = "lingshou.png";
                    }
                    else
                    {
                        _goodsesList[i].imagename = "66.png";
                    }

                }

                Image img;
                try
                {
                    // Loads from the goods picture folder; a missing or unreadable file falls back
                    // to the Resources._42 image.
                    img = Image.FromFile(Path.Combine(SystemFilePath.GoodsPictures, _goodsesList[i].imagename));
                }
                catch (Exception)
                {
                    img = Resources._42;
                }

                Image bg = Resources._123;

                // Draws the Resources._123 image over the lower 40% of the picture, as a band
                // behind the bottom-left name, status and price text. For a 200 px high image the
                // band covers y = 120 to 200. Graphics.FromImage throws for indexed-pixel images,
                // so the band is drawn on a bitmap copy of the picture, which also lets go of its file.
                Image copy = new Bitmap(img);
                img.Dispose();
                img = copy;
                Graphics g = Graphics.FromImage(img);

                try
                {
                    // Band height is 40 percent of the image, rounded by Convert.ToInt32.
                    Size newSize = new Size(img.Width, Convert.ToInt32(img.Height * 0.4));
                    Rectangle rect = new Rectangle(new Point(0, Convert.ToInt32(img.Height * 0.6)), newSize);
                    g.DrawImage(bg, rect, new Rectangle(0, 0, bg.Width, bg.Height), GraphicsUnit.Pixel);
                }
                finally
                {
                    // Released in finally, so a DrawImage failure still frees the Graphics.
                    if (g != null) g.Dispose();
                }

                // The button now holds the bitmap copy; it is disposed when the goods panel is
                // next rebuilt.
                btn.BackgroundImage = img;

                btn.BackgroundImageLayout = ImageLayout.Stretch;
                btn.UseCustomForeColor = true;
                btn.ForeColor = Color.FromArgb(249, 249, 249);
                btn.FontSize = MetroButtonSize.Px16;
                btn.FontWeight = MetroButtonWeight.Regular;
                btn.TextAlign = ContentAlignment.BottomLeft;
                btn.Tag = _goodsesList[i];
                // Tiles are 10 px narrower and 8 px shorter than their cell, leaving gaps between
                // neighbours.
                btn.Size = new Size(wid - 10, wid - 8);

                // Shows the check mark that GoodsClick and the SelectGoods match toggle.
                btn.IsShowCheck = true;

                if (SelectGoods != null)
                {
                    if (SelectGoods.id == _goodsesList[i].id)
                    {
                        btn.IsChecked = true;
                    }
                }

                // Starts a new row every _count tiles. With _count = 4 the rows begin at i = 4, 8,
                // 12 and so on; i = 0 is skipped so the first row stays at rowIndex = 0.
                if (i > 0 && (i + num) % _count == 0)
                {
                    rowIndex++;
                }

                // The column is i - _count * rowIndex, so with _count = 4 the item at i
                // = 5 lands in column 1, row 1. Each cell is wid pixels square, with a 5 px left
                // and 10 px top margin.
                btn.Location = new Point((i + num - _count * rowIndex) * wid + 5, wid * rowIndex + 10);
                btn.TabStop = false;
                btn.Click += GoodsClick;

                // Added through Invoke for the same thread reason as the category panels.
                _pnlGoods.Invoke(new MethodInvoker(() =>
                {
                    _pnlGoods.SuspendLayout();
                    _pnlGoods.Controls.Add(btn);
                    _pnlGoods.ResumeLayout();
                }));
            }


        }

        /// <summary>
        /// 商品选择点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GoodsClick(object sender, EventArgs e)
        {
            MetroButton groupBtn = sender as MetroButton;
            if (groupBtn != null)
            {
                // Clears every tile first, so at most one tile is checked after the click.
                foreach (var ctl in _pnlGoods.Controls)
                {
                    if (ctl is MetroButton)
                    {
                        MetroButton btn = ctl as MetroButton;
                        btn.IsChecked = false;
                    }
                }

                // A button whose Tag is not a Goods leaves all tiles unchecked and SelectGoods
                // unchanged.
                var cate = groupBtn.Tag as Goods;
                if (cate != null)
                {
                    SelectGoods = cate;
                    groupBtn.IsChecked = true;
                }
            }
        }

        #endregion
    }
}
