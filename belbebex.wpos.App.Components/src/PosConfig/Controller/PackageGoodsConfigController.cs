/*
 * Drives a three-level picker for choosing goods for a package group: category buttons in one
 * panel, subcategory buttons in a second and goods buttons in a third, each filled from
 * PosConfigBC lookups. A normal click on a button moves the highlight and rebuilds the panels
 * below it, keyed by the cached _bigId and _smallId. Toggling a button's check state goes through
 * the selection methods instead, which cascade the choice up and down the hierarchy using the
 * catalogue in CurrUserLogin.CurrReadAllOpt.GoodsInfo. After each selection change the panels are
 * redrawn with isInit false, which only re-syncs every button's IsChecked from the three selection
 * lists. Goods already in the group, passed in through the constructor's Tag, are dropped from
 * every goods list before display.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.Properties;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosConfig.Controller
{
    /// <summary>
    /// 商品初始化
    /// </summary>
    class PackageGoodsConfigController
    {
        //类，包组，商品
        private List<Category> _categoriesList = new List<Category>(); //类目信息
        private List<Category> _cateSmallList = new List<Category>();   //小类信息
        /// <summary>
        /// Reloaded for the current _smallId whenever goods are fetched, minus any goods already in
        /// the package group; InitDateGood sets it to null when that load comes back empty.
        /// </summary>
        private List<Goods> _goodsesList = new List<Goods>();           //商品信息
        /// <summary>
        /// Used only for category and subcategory buttons; goods buttons get a fixed 151×146 size.
        /// </summary>
        private int _btnPackHigh = 132;  //选项按钮高度
        private int _btnPackWith = 165;   //选项按钮宽度

        /// <summary>
        /// Checked state lives in these three lists rather than in the buttons: every redraw reads
        /// them through CheckSelect or the re-sync loops, so check marks survive a panel being
        /// rebuilt.
        /// </summary>
        private List<Category> _selectBigCats = new List<Category>();
        private List<Category> _selectSmallCats = new List<Category>();
        public List<Goods> _selectGoods = new List<Goods>();

        /// <summary>
        /// Filled from the constructor's Tag with an as cast, so anything other than a
        /// List&lt;PackageGroupGoods&gt; leaves it null; it is enumerated each time a goods list is
        /// loaded.
        /// </summary>
        public List<PackageGroupGoods> _existGoods = new List<PackageGroupGoods>();   //包组中原有的商品

        private MetroPanel _pnlBig;
        private MetroPanel _pnlSmall;
        private MetroPanel _pnlGoods;

        private MetroLabel _labBig;
        private MetroLabel _labSmall;
        private MetroLabel _labGoods;

        private PosConfigBC _posConfigBc;

        /// <summary>
        /// _bigId and _smallId key the subcategory and goods lookups; when a category has no
        /// subcategories, _smallId is set to the category id itself so that goods filed directly
        /// under it can still be fetched.
        /// </summary>
        private int _bigId;       //大类ID
        private int _smallId;     //小类ID
        private int _goodsId;     //商品ID



        /// <summary>
        /// Stores the panels, labels and data source, then builds all three panels at once; the
        /// buttons are added through Control.Invoke, so the panels' handles must already exist when
        /// this runs.
        /// </summary>
        public PackageGoodsConfigController(MetroPanel pnlBig, MetroPanel pnlSmall,
            MetroPanel pnlGoods, PosConfigBC posConfigBc, MetroLabel labBig, MetroLabel labSmall, MetroLabel labGoods
            , object Tag)
        {
            _pnlBig = pnlBig;
            _pnlSmall = pnlSmall;
            _pnlGoods = pnlGoods;
            _posConfigBc = posConfigBc;

            _labBig = labBig;
            _labSmall = labSmall;
            _labGoods = labGoods;

            _existGoods = Tag as List<PackageGroupGoods>;

            Init();
        }

        private void Init()
        {
            InitPageBig(true);
            _labBig.Focus(); //让label获得焦点，解决ButtonSelectedClick会被触发
        }

        #region 初始化大类

        /// <summary>
        /// isInit true rebuilds the category panel and makes the first category current; false only
        /// refreshes check marks. Either way the call continues down to the subcategory and goods
        /// panels when any categories exist.
        /// </summary>
        private void InitPageBig(bool isInit)
        {
            // 初始化大类页面
            _categoriesList = _posConfigBc.GetCategoriesList();
            if (_categoriesList.Count > 0)
            {
                InitPackageDate(isInit); //大类日期
                if (isInit)
                {
                    _bigId = _categoriesList[0].id; //缓存主键id
                }
                InitPageSmall(isInit);  //初始化小类
            }
            else
            {
                _pnlBig.Controls.Clear();
                InitPackageDate(isInit); //大类日期
                // With no categories, _bigId keeps its old value, _smallId is zeroed and the
                // subcategory and goods panels are not touched.
                _categoriesList = null;
                _smallId = 0;
            }
        }

        private void InitPageSmall(bool isInit)
        {
            InitDateSmall(isInit); //小类日期
        }

        #endregion

        #region 大类显示

        /// <summary>
        /// The re-sync path marks a button checked when its Category id appears in _selectBigCats
        /// and then returns; the build path removes the old PackageConfigButtons and lays out one
        /// button per category in a single column.
        /// </summary>
        private void InitPackageDate(bool isInit)
        {
            //大类显示方法
            var buttons = (from c in _pnlBig.Controls.OfType<PackageConfigButton>() select c).ToList();

            if (!isInit)
            {
                var index = 0;
                foreach (var button in buttons)
                {
                    var cat = button.Tag as Category;
                    index = _pnlBig.Controls.IndexOf(button);
                    if (cat != null)
                    {
                        var b = _selectBigCats.FindAll(p => (p.id == cat.id)).FirstOrDefault()!=null;
                        var btn = (PackageConfigButton) _pnlBig.Controls[index];
                        btn.IsChecked = b;
                    }
                }
                return;
            }


            foreach (var button in buttons)
            {
                _pnlBig.Controls.Remove(button);
            }

            _labBig.Text = "大类" + _categoriesList.Count + "个";
            for (int i = 0; i < _categoriesList.Count; i++)
            {
                PackageConfigButton btn = new PackageConfigButton();

                // The caption is the name, a 1-based position and a trailing newline, so the third
                // category shows its name over "3".
                btn.Text = _categoriesList[i].catname + System.Environment.NewLine + Convert.ToString(i+1);
                btn.Text += System.Environment.NewLine;

                btn.Name = _categoriesList[i].catname.ToString();
                // Only the first button starts highlighted, matching InitPageBig making the first
                // category current.
                if (i == 0)
                {
                    btn.BackColor = Color.FromArgb(252, 127, 0);
                    btn.ForeColor = Color.FromArgb(255, 255, 255);
                }
                else
                {
                    btn.BackColor = Color.FromArgb(243, 243, 243);
                    btn.ForeColor = Color.FromArgb(71, 71, 71);
                }
                btn.UseCustomBackColor = true;
                btn.UseCustomForeColor = true;
                // This overrides the foreground colour chosen just above, so every category
                // caption ends up black.
                btn.ForeColor = Color.Black;
                btn.FontSize = MetroButtonSize.Px20;
                btn.FontWeight = MetroButtonWeight.Regular;
                btn.TextAlign = ContentAlignment.MiddleCenter;
                btn.IsEditing = true;
                btn.ShowCode = "100000";
                btn.IsChecked = CheckSelect(_categoriesList[i].id, 0);
                btn.Tag = _categoriesList[i];
                btn.Size = new System.Drawing.Size(_btnPackWith, _btnPackHigh);
                // More than four buttons shifts the column 5 px left: with a 200 px panel, x is
                // (200-10-165)/2 = 12 instead of (200-165)/2 = 17. Rows step by 142 px, so the
                // second button sits at y 152.
                if (_categoriesList.Count > 4)
                {
                    btn.Location = new Point((_pnlBig.Width - 10 - _btnPackWith) / 2, (_btnPackHigh + 10) * i + 10);
                }
                else
                {
                    btn.Location = new Point((_pnlBig.Width - _btnPackWith) / 2, (_btnPackHigh + 10) * i + 10);
                }

                // NormalClick changes which category's subcategories are shown; SelectedClick
                // toggles the category's selection.
                btn.NormalClick += BigButtonClick;
                btn.SelectedClick += ButtonSelectedClick;
                btn.BackgroundImageLayout = ImageLayout.Stretch;
                btn.TabStop = false;
                // Control.Invoke runs the add on the panel's UI thread and waits for it to finish
                // before the next button is built.
                _pnlBig.Invoke(new MethodInvoker(() =>
                {
                    _pnlBig.SuspendLayout();
                    _pnlBig.Controls.Add(btn);
                    _pnlBig.ResumeLayout();
                }));
            }
        }

        #endregion

        #region 大类事件处理
        /// <summary>
        /// Shared by category and subcategory buttons: whether the tag's id is in the current
        /// category list decides which level was toggled. After a category toggle only the
        /// subcategory and goods marks are re-synced; after a subcategory toggle the whole chain
        /// from the category panel down is re-synced, because completing or breaking a sibling set
        /// can flip the parent category.
        /// </summary>
        private void ButtonSelectedClick(object obj)
        {
            var btn = obj as PackageConfigButton;
            if (btn != null)
            {
                var cat = btn.Tag as Category;
                if (cat != null)
                {
                    if (_categoriesList.FindAll(p => (p.id == cat.id)).FirstOrDefault()!=null)
                    {
                        //大类
                        if (btn.IsChecked)
                        {
                            BigCatChoosed(cat);
                        }
                        else
                        {
                            BigCatCancel(cat);
                        }

                        InitPageSmall(false);
                    }
                    else
                    {
                        //小类
                        if (btn.IsChecked)
                        {
                            SmallCatChoosed(cat);
                        }
                        else
                        {
                            SmallCatCancel(cat);
                        }

                        InitPageBig(false);
                    }
                }
            }
        }

        /// <summary>
        /// Switches the current category: a click on the one already current does nothing;
        /// otherwise all highlights reset, this button is highlighted, and the subcategory and
        /// goods panels are rebuilt with their first subcategory current.
        /// </summary>
        private void BigButtonClick(object obj)
        {
            int id;

            var btn = obj as PackageConfigButton;

            if (btn.Tag != null)
            {
                id = (btn.Tag as Category).id;
                if (_bigId == id)
                {
                    return;
                }
                else
                {
                    _bigId = id;
                    foreach (var v in _pnlBig.Controls)
                    {
                        if (v is PackageConfigButton)
                        {
                            var b = v as PackageConfigButton;
                            b.BackColor = Color.FromArgb(243, 243, 243);
                            b.ForeColor = Color.FromArgb(71, 71, 71);
                        }
                    }
                    btn.BackColor = Color.FromArgb(252, 127, 0);
                    btn.ForeColor = Color.FromArgb(255, 255, 255);

                    InitPageSmall(true);
                }
            }

        }

        #endregion

        #region 初始化小类


        /// <summary>
        /// Loads the subcategories of _bigId. With subcategories, goods come from the first one on
        /// a build or from the current _smallId on a re-sync; without them, goods filed directly
        /// under the category are loaded using its id, the label shows zero and the subcategory
        /// list is nulled afterwards.
        /// </summary>
        private void InitDateSmall(bool isInit)
        {
            //小类日期
            _cateSmallList = _posConfigBc.GetSamllCategoriesList(_bigId); //小类信息
            if (_cateSmallList.Count > 0)
            {
                InitPageGroupDate(isInit);
                if (isInit)
                {
                    _smallId = _cateSmallList[0].id;
                }

                _goodsesList = _posConfigBc.GetGoodsesList(_smallId); //商品信息

                // Filtering compares goods ids and removes one matching entry per existing group
                // item, so goods already in the package never get a button.
                foreach (PackageGroupGoods g in _existGoods)
                {
                    //从原有包商品数据中去除已经选择的商品
                    var listedGoods =
                    _goodsesList.FindAll(p => (p.id == g.goodsid)).FirstOrDefault();
                    if (listedGoods != null) 
                        _goodsesList.Remove(listedGoods);
                }

                // With isInit false this only re-syncs goods check marks and does not rebuild the
                // goods panel.
                InitPageGoodsDate(isInit);
            }
            else
            {
                InitPageGroupDate(isInit);
                _smallId = _bigId;
                _labSmall.Text = "小类" + "0" + "个";
                _goodsesList = _posConfigBc.GetGoodsesList(_smallId); //商品信息

                foreach (PackageGroupGoods g in _existGoods)
                {
                    //从原有包商品数据中去除已经选择的商品
                    var listedGoods =
                    _goodsesList.FindAll(p => (p.id == g.goodsid)).FirstOrDefault();
                    if (listedGoods != null) 
                        _goodsesList.Remove(listedGoods);
                }

                InitPageGoodsDate(isInit);
                _cateSmallList = null;
            }
        }

        #endregion

        #region 小类数据
        /// <summary>
        /// Same two paths as the category panel: a re-sync against _selectSmallCats, or a full
        /// rebuild of one column of subcategory buttons.
        /// </summary>
        private void InitPageGroupDate(bool isInit)
        {
            //小类显示方法
            var buttons = (from c in _pnlSmall.Controls.OfType<PackageConfigButton>() select c).ToList();

            if (!isInit)
            {
                var index = 0;
                foreach (var button in buttons)
                {
                    var cat = button.Tag as Category;
                    index = _pnlSmall.Controls.IndexOf(button);
                    if (cat != null)
                    {
                        var b = _selectSmallCats.FindAll(p => (p.id == cat.id)).FirstOrDefault() !=null;
                        var btn = (PackageConfigButton) _pnlSmall.Controls[index];
                        btn.IsChecked =b;
                    }
                }
            }
            else
            {

                foreach (var button in buttons)
                {
                    _pnlSmall.Controls.Remove(button);
                }

                _labSmall.Text = "小类" + _cateSmallList.Count + "个";
                for (int i = 0; i < _cateSmallList.Count; i++)
                {

                    PackageConfigButton btn = new PackageConfigButton();
                    btn.Text = _cateSmallList[i].catname + System.Environment.NewLine + Convert.ToString(i+1);
                    btn.Text += System.Environment.NewLine;
                    btn.IsEditing = true;
                    btn.Name = _cateSmallList[i].catname.ToString();
                    if (i == 0)
                    {
                        btn.BackColor = Color.FromArgb(252, 127, 0);
                        btn.ForeColor = Color.FromArgb(255, 255, 255);
                    }
                    else
                    {
                        btn.BackColor = Color.FromArgb(243, 243, 243);
                        btn.ForeColor = Color.FromArgb(71, 71, 71);
                    }
                    btn.UseCustomBackColor = true;
                    btn.UseCustomForeColor = true;
                    btn.ForeColor = Color.Black;
                    btn.FontSize = MetroButtonSize.Px20;
                    btn.FontWeight = MetroButtonWeight.Regular;
                    btn.TextAlign = ContentAlignment.MiddleCenter;
                    btn.IsChecked = CheckSelect(_cateSmallList[i].id, 1);
                    btn.Tag = _cateSmallList[i];
                    btn.ShowCode = "100000";
                    btn.Size = new System.Drawing.Size(_btnPackWith, _btnPackHigh);
                    // Same layout rule as the category column: more than four buttons shifts it 5
                    // px left, and rows step by 142 px from y 10.
                    if (_cateSmallList.Count > 4)
                    {
                        btn.Location = new Point((_pnlSmall.Width - 10 - _btnPackWith) / 2, (_btnPackHigh + 10) * i + 10);
                    }
                    else
                    {
                        btn.Location = new Point((_pnlSmall.Width - _btnPackWith) / 2, (_btnPackHigh + 10) * i + 10);
                    }

                    // Normal clicks here go to SmallButtonClick, while selection toggles share
                    // ButtonSelectedClick with the category panel.
                    btn.NormalClick += SmallButtonClick;
                    btn.SelectedClick += ButtonSelectedClick;
                    btn.BackgroundImageLayout = ImageLayout.Stretch;
                    btn.TabStop = false;
                    _pnlSmall.Invoke(new MethodInvoker(() =>
                    {
                        _pnlSmall.SuspendLayout();
                        _pnlSmall.Controls.Add(btn);
                        _pnlSmall.ResumeLayout();
                    }));
                }
            }
        }
        #endregion

        /// <summary>
        /// Makes the clicked subcategory current: _bigId follows its parentid, only this panel's
        /// highlights change and just the goods panel is rebuilt; a click on the current
        /// subcategory returns early.
        /// </summary>
        private void SmallButtonClick(object obj)
        {
            var btn = obj as PackageConfigButton;
            var cat = btn.Tag as Category;
            int id = cat.parentid;
            if (_smallId == cat.id)
            {
                return;
            }
            else
            {
                _bigId = id;
                foreach (var v in _pnlSmall.Controls)
                {
                    if (v is PackageConfigButton)
                    {
                        var b = v as PackageConfigButton;
                        b.BackColor = Color.FromArgb(243, 243, 243);
                        b.ForeColor = Color.FromArgb(71, 71, 71);
                    }
                }

                btn.BackColor = Color.FromArgb(252, 127, 0);
                btn.ForeColor = Color.FromArgb(255, 255, 255);
                _smallId = cat.id;
                InitPageGoods(true);
            }
        }

        #region 初始化商品
        private void InitPageGoods(bool isInit)
        {
            //初始化商品
            InitDateGood(isInit);
        }

        /// <summary>
        /// Goods are reloaded and filtered even for a re-sync. The panel is drawn before _goodsId
        /// is set to the first goods id; an empty result draws no buttons, shows a count of zero
        /// and leaves the list null.
        /// </summary>
        private void InitDateGood(bool isInit) //商品日期
        {
            _goodsesList = _posConfigBc.GetGoodsesList(_smallId); //商品信息
            foreach (PackageGroupGoods g in _existGoods)
            {
                //从原有包商品数据中去除已经选择的商品
                var listedGoods = _goodsesList.FindAll(p => (p.id == g.goodsid)).FirstOrDefault();
                if (listedGoods != null)
                    _goodsesList.Remove(listedGoods);
            }

            if (_goodsesList.Count > 0)
            {
                InitPageGoodsDate(isInit);
                _goodsId = _goodsesList[0].id;
            }
            else
            {
                InitPageGoodsDate(isInit);
                _goodsesList = null;
            }
        }

        /// <summary>
        /// The re-sync path checks goods buttons against _selectGoods by id; the build path
        /// replaces every goods button with a picture tile carrying name, stock line and price.
        /// </summary>
        private void InitPageGoodsDate(bool isInit)
        {
            //商品显示方法
            var buttons = (from c in _pnlGoods.Controls.OfType<PackageConfigButton>() select c).ToList();

            if (!isInit)
            {
                var index = 0;
                foreach (var button in buttons)
                {
                    var goods = button.Tag as Goods;
                    index = _pnlGoods.Controls.IndexOf(button);
                    if (goods != null)
                    {
                        var b = _selectGoods.FindAll(p => (p.id == goods.id)).FirstOrDefault()!=null;
                        var btn = (PackageConfigButton) _pnlGoods.Controls[index];
                        btn.IsChecked = b;
                    }
                }
            }
            else
            {
                foreach (var button in buttons)
                {
                    _pnlGoods.Controls.Remove(button);
                }

                _labGoods.Text = "商品" + _goodsesList.Count + "个";
                int h = 0;
                for (int i = 0; i < _goodsesList.Count; i++)
                {
                    PackageConfigButton btn = new PackageConfigButton();

                    btn.Text = _goodsesList[i].goodsname.ToString();
                    btn.Text += System.Environment.NewLine;
                    btn.IsEditing = true;
                    // The stock entry is the last PosStackList record for this goods id. If one
                    // exists, the second caption line shows the sold-out text at zero or less,
                    // otherwise the remaining quantity. If none exists, goodsstatus 1 shows the
                    // stopped-sale text and any other value shows the other status text.
                    var activityPriceDAL = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(p => (p.goodsid == _goodsesList[i].id)).LastOrDefault();
                    if (activityPriceDAL != null)
                    {
                        if (activityPriceDAL.quantity <= 0) btn.Text += "已售空";
                        else btn.Text += "             还剩" + activityPriceDAL.quantity + "份";
                    }
                    else
                    {
                        if (_goodsesList[i].goodsstatus == 1) btn.Text += "              停售";
                        else btn.Text += "             未沽清";
                    }
                    btn.Text += System.Environment.NewLine;
                    // The price is formatted with one decimal, so 12 shows as 12.0 and 12.34 as
                    // 12.3.
                    btn.Text += "启用           " + _goodsesList[i].saleprice.ToString("0.0");
                    // If reading the name throws, the button falls back to a generic name followed
                    // by its index.
                    try
                    {
                        btn.Name = _goodsesList[i].goodsname.ToString();
                    }
                    catch (Exception)
                    {
                        btn.Name = "无名商品" + i;
                    }

                    btn.BackColor = Color.White;

                    btn.UseCustomBackColor = true;
                    Image loadImage;
                    // A missing image name is filled in on the Goods object itself, so the default
                    // file name stays on that list entry; business type "5" picks a different
                    // default file.
                    if (_goodsesList[i].imagename == null)
                    {
                        if (CurrUserLogin.Bussiness == "5")
                            _goodsesList[i].imagename = "lingshou.png";
                        else
                            _goodsesList[i].imagename = "66.png";
                    }
                    // Any load failure, such as a missing file, falls back to a built-in resource
                    // picture.
                    try
                    {
                        loadImage = Image.FromFile(Path.Combine(SystemFilePath.GoodsPictures, _goodsesList[i].imagename));
                    }
                    catch (Exception)
                    {
                        loadImage = Resources._42;
                    }
                    Image bandImage = Resources._123;
                    // Overlays the band image on the bottom 40 % of the picture, where the white
                    // caption text sits. For a 200×150 picture, the band covers y 90 to 150 at
                    // full width. Graphics.FromImage throws for indexed-pixel images, so the band is
                    // drawn on a bitmap copy of the picture, which also lets go of the picture file.
                    Image copy = new Bitmap(loadImage);
                    loadImage.Dispose();
                    loadImage = copy;
                    Graphics gra = Graphics.FromImage(loadImage);
                    try
                    {
                        var imgSize = new Size(loadImage.Width, Convert.ToInt32(loadImage.Height * 0.4));
                        var loadRec = new Rectangle(new Point(0, Convert.ToInt32(loadImage.Height * 0.6)), imgSize);
                        gra.DrawImage(bandImage, loadRec, new Rectangle(0, 0, bandImage.Width, bandImage.Height), GraphicsUnit.Pixel);
                    }
                    finally
                    {
                        if (gra != null) gra.Dispose();
                    }

                    btn.BackgroundImage = loadImage;
                    btn.BackgroundImageLayout = ImageLayout.Stretch;
                    btn.UseCustomForeColor = true;
                    btn.ForeColor = Color.FromArgb(249, 249, 249);
                    btn.FontSize = MetroButtonSize.Px16;
                    btn.FontWeight = MetroButtonWeight.Regular;
                    btn.TextAlign = ContentAlignment.BottomLeft;

                    // Goods check marks come from _selectGoods, so goods picked through a category
                    // show as checked when first drawn.
                    btn.IsChecked = CheckSelect(_goodsesList[i].id, 2);

                    btn.IsEditing = true;
                    btn.ShowCode = "100000";

                    btn.Tag = _goodsesList[i];
                    btn.Size = new System.Drawing.Size(151, 146);
                    // Rows hold ten buttons: h goes up at i = 10, 20 and so on. For i = 13, h is
                    // 1, so x = 3×155+5 = 470 and y = 151+10 = 161, while i = 0 sits at (5, 10).
                    if (i > 0)
                    {
                        if (i % 10 == 0)
                        {
                            h = h + 1;
                        }
                    }
                    btn.Location = new Point((i - 10 * h) * 155 + 5, 151 * h + 10);
                    btn.NormalClick += GoodsButtonClick;
                    // For goods, only SelectedClick changes the selection.
                    btn.SelectedClick += GoodsSelectButtonClick;
                    btn.TabStop = false;
                    _pnlGoods.Invoke(new MethodInvoker(() =>
                    {
                        _pnlGoods.SuspendLayout();
                        _pnlGoods.Controls.Add(btn);
                        _pnlGoods.ResumeLayout();
                    }));
                }
            }
        }

        #endregion

        /// <summary>
        /// Toggles one goods item, then re-syncs check marks on all three panels, because
        /// completing or breaking a category's goods set can flip the subcategory and category
        /// above it.
        /// </summary>
        private void GoodsSelectButtonClick(object obj)
        {
            var btn = obj as PackageConfigButton;
            if (btn != null)
            {
                var goods = btn.Tag as Goods;
                if (goods != null)
                {
                    if (btn.IsChecked)
                    {
                        GoodsChoosed(goods);
                    }
                    else
                    {
                        GoodsCancel(goods);
                    }

                    InitPageBig(false);
                    InitPageSmall(false);
                }
            }

        }

        private void GoodsButtonClick(object obj)
        {

        }

        #region 数据处理
        /// <summary>
        /// Adds the category first, so when SmallCatChoosed completes the sibling set it finds the
        /// parent already selected and does not add it again. Each child subcategory not yet
        /// selected is then chosen, which pulls in its goods, and goods filed directly under the
        /// category are added, skipping ids already selected.
        /// </summary>
        private void BigCatChoosed(Category cat)
        {
            _selectBigCats.Add(cat);
            var smallL = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(p => (p.parentid == cat.id)).ToList();
            if (smallL != null && smallL.Count > 0)
            {
                foreach (var smallcat in smallL)
                {
                    var alreadySelected = _selectSmallCats.FindAll(p => (p.id == smallcat.id)).FirstOrDefault();
                    if (alreadySelected == null)
                    {
                        SmallCatChoosed(smallcat);
                    }
                }
            }

            //大类商品
            var goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => (p.catid == cat.id)).ToList();
            if (goods != null && goods.Count > 0)
            {
                foreach (var g in goods)
                {
                    Goods alreadySelected = _selectGoods.FindAll(p => (p.id == g.id)).FirstOrDefault();
                    if (alreadySelected == null)
                    {
                        _selectGoods.Add(g);
                    }
                }
            }
        }

        /// <summary>
        /// Reverses a category choice by dropping it, every child subcategory from the catalogue,
        /// and the goods filed directly under the category. List.Remove drops the first entry that
        /// Equals the argument and ignores any it does not find.
        /// </summary>
        private void BigCatCancel(Category cat)
        {
            //大类
            _selectBigCats.Remove(cat);

            //小类
            var smallL = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(p => (p.parentid == cat.id)).ToList();
            if (smallL != null && smallL.Count > 0)
            {
                foreach (var smallcat in smallL)
                {
                    _selectSmallCats.Remove(smallcat);
                }
            }
           
            //大类商品
            var goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => (p.catid == cat.id)).ToList();
            if (goods != null && goods.Count > 0)
            {
                foreach (var g in goods)
                {
                    _selectGoods.Remove(g);
                }
            }
        }

        /// <summary>
        /// Adds the subcategory, and once the selected subcategories under the same parent equal
        /// all of that parent's subcategories in the catalogue, adds the parent category unless it
        /// is already present. Example: a category has three subcategories and two are selected;
        /// choosing the third gives 3 == 3, so the category is checked too. The subcategory's goods
        /// are then added, skipping ids already selected.
        /// </summary>
        private void SmallCatChoosed(Category cat)
        {
            _selectSmallCats.Add(cat);
            var selectedSiblingCount = _selectSmallCats.FindAll(p => (p.parentid == cat.parentid)).Count();
            var siblingCount = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(p => (p.parentid == cat.parentid)).Count;
            if (selectedSiblingCount == siblingCount)
            {
                Category parentCat = _selectBigCats.FindAll(p => (p.id == cat.parentid)).FirstOrDefault();
                if (parentCat == null)
                {
                    parentCat = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(p => p.id == cat.parentid).FirstOrDefault();
                    _selectBigCats.Add(parentCat);
                }
            }

            //小类商品
            var goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => p.catid == cat.id).ToList();
            if (goods != null && goods.Count > 0)
            {
                foreach (var g in goods)
                {
                    Goods alreadySelected = _selectGoods.FindAll(p => (p.id == g.id)).FirstOrDefault();
                    if (alreadySelected == null)
                    {
                        _selectGoods.Add(g);
                    }
                }
            }
        }

        /// <summary>
        /// Removing any subcategory means its parent is no longer complete, so the parent category
        /// is unselected as well. Then each selected goods item with this catid is removed; the
        /// loop walks the separate list returned by FindAll, so removing from _selectGoods during
        /// it is allowed.
        /// </summary>
        private void SmallCatCancel(Category cat)
        {
            _selectSmallCats.Remove(cat);
            Category parentCat = _selectBigCats.FindAll(p => (p.id == cat.parentid)).FirstOrDefault();
            if (parentCat != null)
            {
                _selectBigCats.Remove(parentCat);
            }

            //小类商品
            List<Goods> goods = _selectGoods.FindAll(p => p.catid == cat.id).ToList(); ;
            if (goods.Count > 0)
            {
                foreach (var g in goods)
                {
                    _selectGoods.Remove(g);
                }
            }
        }

        /// <summary>
        /// Adds the goods item, and when that completes its category, marks the category selected.
        /// A category whose parentid is -1 is top-level and goes into _selectBigCats; any other
        /// goes into _selectSmallCats and may in turn complete its parent, as in SmallCatChoosed.
        /// </summary>
        private void GoodsChoosed(Goods goods)
        {
            _selectGoods.Add(goods);
			
            // selectedGoodsCount counts the selected goods of the category and categoryGoodsCount all of
            // its goods in the catalogue, so equality means the whole category is now picked.
            var selectedGoodsCount = _selectGoods.FindAll(p => p.catid == goods.catid).ToList().Count();
            var categoryGoodsCount = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => p.catid == goods.catid).ToList().Count();
            if (selectedGoodsCount == categoryGoodsCount)
            {
                Category parentCat = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(p => p.id == goods.catid).FirstOrDefault();
                if (parentCat != null)
                {
                    if (parentCat.parentid != -1)
                    {
                        _selectSmallCats.Add(parentCat);

                        var selectedSiblingCount = _selectSmallCats.FindAll(p => p.parentid == parentCat.parentid).Count();
                        var siblingCount = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(p => p.parentid == parentCat.parentid).Count;
                        if (selectedSiblingCount == siblingCount)
                        {
                            Category bcat = _selectBigCats.FindAll(p => (p.id == parentCat.parentid)).FirstOrDefault();
                            if (bcat == null)
                            {
                                var bcat0 =
                                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(p => p.id == parentCat.parentid).
                                        FirstOrDefault();
                                _selectBigCats.Add(bcat0);
                            }
                        }
                    }
                    else
                    {
                        _selectBigCats.Add(parentCat);
                    }
                }
            }
        }

        /// <summary>
        /// Unselects one goods item and breaks the completeness of whatever holds it: its own
        /// category if that is a selected top-level one, otherwise its selected subcategory
        /// together with that subcategory's parent.
        /// </summary>
        private void GoodsCancel(Goods goods)
        {
            _selectGoods.Remove(goods);
            Category parentCat = _selectBigCats.FindAll(p => (p.id == goods.catid)).FirstOrDefault();
            if (parentCat != null)
            {
                _selectBigCats.Remove(parentCat);
            }
            else
            {
                Category smallParentCat = _selectSmallCats.FindAll(p => p.id == goods.catid).FirstOrDefault();
                if (smallParentCat != null)
                {
                    _selectSmallCats.Remove(smallParentCat);

                    var bcat = _selectBigCats.FindAll(p => (p.id == smallParentCat.parentid)).FirstOrDefault();
                    if (bcat != null)
                    {
                        _selectBigCats.Remove(bcat);
                    }
                }
            }
        }


        /// <summary>
        /// type 0 looks in the selected categories, 1 in the selected subcategories and any other
        /// value in the selected goods, each matched by id.
        /// </summary>
        private bool CheckSelect(int id, int type)
        {
            if (type == 0)
            {
                List<Category> cats = _selectBigCats.FindAll((p => p.id == id));
                return cats.Count > 0;
            }
            else if (type == 1)
            {
                List<Category> cats = _selectSmallCats.FindAll((p => p.id == id));
                return cats.Count > 0;
            }
            else
            {
                List<Goods> goods = _selectGoods.FindAll(p => (p.id == id));
                return goods.Count > 0;
            }
        }

        #endregion

    }
}
